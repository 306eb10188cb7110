/*
 * Holds one contact of an organization: a name, email, phone and note, each cut by its setter to a
 * fixed length (50, 50, 20 and 100 characters), plus a link to a ClassProvider. OrgName gives the
 * organization's name for display, or "" while that provider's ID is 0. Clone copies shallowly, so
 * a cloned contact points at the same Org object.
 */
using System;
using System.Collections.Generic;

namespace Comp
{
    public class ClassContact : ICloneable
    {
        private int _SN;
        private int _ID;
        private ClassProvider _Org;
        private string _Name;
        private string _Email;
        private string _Phone;
        private string _Note;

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
        public ClassProvider Org
        {
            get { return _Org; }
            set { _Org = value; }
        }
        public string Name
        {
            get { return _Name; }
            set 
            { 
                _Name = value;
                // A value over 50 characters keeps its first 50; a null value throws at the Length
                // check.
                if (_Name.Length > 50)
                    _Name = _Name.Remove(50);
            }
        }
        public string Email
        {
            get { return _Email; }
            set 
            { 
                _Email = value;
                if (_Email.Length > 50)
                    _Email = _Email.Remove(50);
            }
        }
        public string Phone
        {
            get { return _Phone; }
            set 
            { 
                _Phone = value;
                // Phone is limited to 20 characters, e.g. a 24-character entry loses its last 4.
                if (_Phone.Length > 20)
                    _Phone = _Phone.Remove(20);
            }
        }
        public string Note
        {
            get { return _Note; }
            set 
            {
                _Note = value;
                if (_Note.Length > 100)
                    _Note = _Note.Remove(100);
            }
        }

        public string OrgName
        {
            get 
            {
                // The constructor's new ClassProvider has ID 0, so a contact with no organization
                // assigned shows an empty name instead of that provider's Name.
                if (_Org.ID == 0)
                    return "";
                return _Org.Name;
            }
        }

        public ClassContact()
        {
            _SN = 0;
            _ID = 0;
            _Org = new ClassProvider();
            _Name = "";
            _Email = "";
            _Phone = "";
            _Note = "";
        }

        public object Clone()
        {
            // Only the Org reference is copied; editing the provider through the clone affects the
            // original contact too.
            return MemberwiseClone();
        }
    }
}
