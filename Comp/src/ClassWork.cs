/*
 * Holds one work item as an ID and a name, which the setter cuts to 30 characters and the
 * constructor starts as an empty string.
 */
using System.Collections.Generic;

namespace Comp
{
    public class ClassWork
    {
        private int _ID;
        private string _Name;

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
            // A null name fails on the Length check.
            set
            {
                _Name = value;
                if (_Name.Length > 30)
                {
                    _Name = _Name.Remove(30);
                }
            }
        }

        public ClassWork()
        {
            _ID = 0;
            _Name = "";
        }
    }
}
