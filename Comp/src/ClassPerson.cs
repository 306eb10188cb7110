/*
 * Describes an employee with name parts, job title, department, positions and email. Each text
 * setter cuts its value to a fixed length, and the read-only properties format the person for
 * display. FIO and PositionFIO build short names with initials, and Qualification joins the texts
 * of all assigned positions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using Torlafen;

namespace Comp
{
    public class ClassPerson : GlobalizedObject, ICloneable
    {
        private int _ID;
        private string _LastName, _FirstName, _SecondName, _Position;

        /// <summary>
        /// Marks ID as read-only for components that honor ReadOnlyAttribute, such as a property
        /// grid; code can still set it.
        /// </summary>
        [ReadOnly(true)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string LastName
        {
            set
            {
                _LastName = value;
                // Cut to 20 characters like the other name parts; Position is cut to 30 and Email
                // to 50.
                if (_LastName.Length > 20) _LastName = _LastName.Remove(20);
            }
            get { return  _LastName; }
        }
        public string FirstName
        {
            set
            {
                _FirstName = value;
                if (_FirstName.Length > 20) _FirstName = _FirstName.Remove(20);
            }
            get { return _FirstName; }
        }
        public string SecondName
        {
            set
            {
                _SecondName = value;
                if (_SecondName.Length > 20) _SecondName = _SecondName.Remove(20);
            }
            get { return _SecondName; }
        }
        public string Position
        {
            set
            {
                _Position = value;
                if (_Position.Length > 30) _Position = _Position.Remove(30);
            }
            get { return _Position; }
        }
        public ClassDept Dept { get; set; }

        public List<ClassPersonPosition> PersonPositions { get; set; }

        public bool Hidden { get; set; }

        private string _Email;
        public string Email
        {
            set
            {
                _Email = value;
                if (_Email.Length > 50) _Email = _Email.Remove(50);
            }
            get { return _Email; }
        }

        // Properties
        public string FIO  // Фамилия и инициалы
        {
            get
            {
                // A person with ID 0 shows no name, even though the constructor gives LastName a
                // localized default.
                if (_ID == 0) return "";
                string OutString = _LastName;
                // Each non-empty given name adds its first letter and a dot and empty parts are
                // skipped, so a person with only a first name gets one initial.
                if (_FirstName != "") OutString += " " + _FirstName.Substring(0, 1) + ".";
                if (_SecondName != "") OutString += " " + _SecondName.Substring(0, 1) + ".";
                return OutString;
            }
        }
        public string PositionFIO  // Должность и инициалы
        {
            get
            {
                if (_ID == 0) return "";
                string OutString = _Position;
                // The job title comes first, followed by the last name with initials when FIO is
                // not empty.
                if (FIO != "") OutString += " " + FIO;
                return OutString;
            }
        }
        public string Qualification
        {
            get
            {
                string Res = "";
                // Joins the PositionInfo of every assigned position with commas; an empty list
                // gives an empty string.
                foreach (ClassPersonPosition PP in PersonPositions)
                {
                    if (Res != "") Res += ", ";
                    Res += PP.PositionInfo;
                }
                return Res;
            }
        }
        public string DeptName
        {
            get
            {
                // A department with ID 0 means none is assigned.
                if (Dept.ID == 0) return "";
                return Dept.Name;
            }
        }
        public string DeptFullName
        {
            get
            {
                if (Dept.ID == 0) return "";
                return Dept.FullName;
            }
        }

        public ClassPerson()
        {
            _ID = 0;
            _LastName = Comp.ClassLoc.S(402019);
            _FirstName = ""; _SecondName = "";
            _Position = ""; Dept = new ClassDept();
            PersonPositions = new List<ClassPersonPosition>();
            Hidden = false;
            _Email = "";
        }
        
        public object Clone()
        {
            // Shallow copy, so Dept and the PersonPositions list are shared with the original.
            return this.MemberwiseClone();
        }
    }
}
