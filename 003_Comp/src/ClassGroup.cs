using System.ComponentModel;
using Torlafen;

namespace Comp
{
    /// <summary>
    /// Category record. Parent and ParentName are hidden from the property grid.
    /// </summary>
    public class ClassGroup : GlobalizedObject
    {
        private int _ID;
        private int _Parent;

        private string _Name;
        private string _Description;

        private string _ParentName;

        [ReadOnly(true)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [Browsable(false)]
        public int Parent
        {
            get { return _Parent; }
            set { _Parent = value; }
        }

        public string Name
        {
            get { return _Name; }
            set 
            {
                _Name = value;
                // Names longer than 30 characters are cut to their first 30. A null value throws
                // at Length.
                if (_Name.Length > 30) _Name = _Name.Remove(30);
            }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        [Browsable(false)]
        public string ParentName
        {
            get { return _ParentName; }
            set { _ParentName = value; }
        }

        /// <summary>
        /// A new category starts with ID 0, Parent 0 and a localized placeholder name.
        /// </summary>
        public ClassGroup()
        {
            _ID = 0;
            _Parent = 0;

            _Name = ClassLoc.Str("NewCategory");
            _Description = "";

            _ParentName = "";
        }
    }
}
