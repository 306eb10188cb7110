/*
 * Describes one kind of measure: ID numbers, a name cut to 40 characters and a period that starts
 * at 1. Clone makes a memberwise copy, and because every field is a number or a string, the copy
 * can be changed without touching the original.
 */
using System;
using System.Collections.Generic;

namespace Comp
{
    public class ClassRefMeasure : ICloneable
    {
        private int _SN;
        private int _ID;
        private string _Name;
        private int _Period;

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

        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
                if (_Name.Length > 40)
                {
                    _Name = _Name.Remove(40);
                }
            }
        }

        public int Period
        {
            get { return _Period; }
            set { _Period = value; }
        }

        public ClassRefMeasure()
        {
            _SN = 0;
            _ID = 0;
            _Name = "";
            _Period = 1;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
