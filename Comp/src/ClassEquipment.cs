/*
 * Holds one piece of equipment: serial and ID numbers, a model name and an inventory number kept
 * within fixed lengths, and links to its classifier entry, person, workplace and department. The
 * constructor fills every link with a new empty object, so the name properties can read through
 * them on a fresh instance. Clone makes a shallow copy whose links point to the same four objects
 * as the source.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Comp
{
    // Класс оборудования (реальное)
    public class ClassEquipment: ICloneable 
    {
        private int _SN;
        private int _ID;
        private string _Model;
        private string _Inv;
        private ClassRefEquipment _RefEquipment;
        private ClassPerson _Person;
        private ClassWorkplace _Workplace;
        private ClassDept _Dept;

        public int SN 
        { 
            get { return _SN; } 
            set { _SN = value; } 
        }
        public int ID 
        {
            get { return _ID; } 
            set { _ID = value; } 
        }
        public string Model 
        { 
            get { return _Model; } 
            set
            {
                _Model = value;
                // Model must not be null, since its Length is read; text past 20 characters is cut
                // off, so a 25-character value keeps its first 20.
                if (_Model.Length > 20)
                    _Model = _Model.Remove(20);
            }
        }
        public string Inv 
        { 
            get { return _Inv; } 
            set
            {
                _Inv = value;
                // Same rule as Model, with a 10-character limit.
                if (_Inv.Length > 10)
                    _Inv = _Inv.Remove(10);
            }
        }
        public ClassRefEquipment RefEquipment 
        { 
            get { return _RefEquipment; } 
            set { _RefEquipment = value; } 
        }
        public ClassPerson Person 
        { 
            get { return _Person; } 
            set { _Person = value; } 
        }
        public ClassWorkplace Workplace
        {
            get { return _Workplace; }
            set { _Workplace = value; }
        }
        public ClassDept Dept
        {
            get { return _Dept; }
            set { _Dept = value; }
        }
        public string TypeName
        {
            get { return _RefEquipment.Name; }
        }
        public string PersonFIO
        {
            get { return _Person.FIO; }
        }
        public string WorkplaceName
        {
            get { return _Workplace.Name; }
        }
        public string DeptName
        {
            // A department with ID 0 counts as unset and shows as an empty string instead of its
            // Name.
            get { return (_Dept.ID != 0) ? _Dept.Name : ""; }
        }

        public ClassEquipment()
        {
            _SN = 0;
            _ID = 0;
            _Model = "";
            _Inv = "";
            _RefEquipment = new ClassRefEquipment();
            _Person = new ClassPerson();
            _Workplace = new ClassWorkplace();
            _Dept = new ClassDept();
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
