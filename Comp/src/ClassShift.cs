/*
 * Describes a work shift with a short name, begin and end dates and a responsible person. An
 * unassigned person is the placeholder with ID 0.
 */
using System;

namespace Comp
{
    public class ClassShift : ICloneable
    {
        private int _ID;
        private int _SN;
        private string _Des;
        private DateTime _DateBegin;
        private DateTime _DateEnd;
        private ClassPerson _Person;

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
        public string Des
        {
            get { return _Des; }
            // Shift names longer than 20 characters are cut to their first 20.
            set { _Des = value; if (_Des.Length > 20) { _Des = _Des.Remove(20); } }
        }
        public DateTime DateBegin
        {
            get { return _DateBegin; }
            set { _DateBegin = value; }
        }
        public DateTime DateEnd
        {
            get { return _DateEnd; }
            set { _DateEnd = value; }
        }
        public ClassPerson Person
        {
            get { return _Person; }
            set { _Person = value; }
        }
        public string PersonFIO
        {
            get
            {
                // An unassigned person with ID 0 gives an empty name instead of its FIO.
                if (_Person.ID == 0) { return ""; }
                return _Person.FIO;
            }
        }
        public ClassShift()
        {
            _SN = 0;
            _ID = 0;
            _Des = "";
            // Both dates start as today's date without a time, so a new shift spans a single day.
            _DateBegin = DateTime.Now.Date;
            _DateEnd = DateTime.Now.Date;
            _Person = new ClassPerson();
        }
        public object Clone()
        {
            // Shallow copy: the Person object is shared with the source shift.
            return this.MemberwiseClone();
        }
    }
}
