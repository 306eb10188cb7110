/*
 * Holds one equipment classifier entry with ID, name, code and note, which the setters trim to 60,
 * 30 and 40 characters. A new entry has ID 0, a localized default name and the code "0000". Clone
 * returns a field-by-field copy.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Comp
{
    // Классификатор оборудования
    public class ClassRefEquipment: ICloneable
    {
        private int _ID;
        private string _Name;
        private string _Code;
        private string _Note;

        public int ID 
        { 
            get { return _ID; } 
            set { _ID = value; } 
        }
        public string Name 
        { 
            get { return _Name; } 
            set 
            { 
                _Name = value;
                // The setters read Length, so null is not accepted; for example, a 70-character
                // name keeps its first 60.
                if (_Name.Length > 60)
                    _Name = _Name.Remove(60);
            } 
        }
        public string Code
        {
            get { return _Code; }
            set
            {
                _Code = value;
                if (_Code.Length > 30)
                    _Code = _Code.Remove(30);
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

        public ClassRefEquipment()
        {
            _ID = 0;
            _Name = ClassLoc.S(401050);
            _Code = "0000";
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
