/*
 * Holds a tool or fixture record with a serial number, ID, Des, name and note; the setters cut
 * text to 20, 60 and 40 characters, and Clone returns a field-by-field copy.
 */
using System;

namespace Comp
{
    //Класс оснастки - инструмент, приспособление
    public class ClassTool : ICloneable
    {
        private int _SN;
        private int _ID;
        private string _Des;
        private string _Name;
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
        public string Des
        {
            get { return _Des; }
            set
            {
                _Des = value;
                // Null is not accepted, since Length is read; for example, a 25-character Des
                // keeps its first 20.
                if (_Des.Length > 20)
                    _Des = _Des.Remove(20);
            }
        }
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                if (_Name.Length > 60)
                    _Name = _Name.Remove(60);
            }
        }
        public string Note
        {
            get { return _Note; }
            set
            {
                _Note = value;
                if (_Note.Length > 40)
                    _Note = _Note.Remove(40);
            }
        }

        public ClassTool()
        {
            _SN = 0;
            _ID = 0;
            _Des = "";
            _Name = "";
            _Note = "";
        }

        public object Clone()
        {
            // All fields are ints and strings, so the copy shares no mutable state with the
            // source.
            return MemberwiseClone();
        }
    }
}
