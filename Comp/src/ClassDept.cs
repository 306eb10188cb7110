/*
 * Describes one department: an ID, the parent's ID, a name cut to 30 characters and a level value.
 * FullName builds a path by walking the parent IDs through the shared department tree in
 * ClassCash.Depts and joining the names with the configured separator.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Torlafen;

namespace Comp
{
    public class ClassDept : GlobalizedObject
    {
        private int _ID;
        private int _Parent;
        private string _Name;
        private int _Level;

        /// <summary>
        /// Browsable(false) hides ID, Parent, Level and FullName from property grids, so Name is
        /// the only property declared here that is shown there.
        /// </summary>
        [Browsable(false)]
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
                if (_Name.Length > 30)
                {
                    _Name = _Name.Remove(30);
                }
            }
        }

        [Browsable(false)]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        [Browsable(false)]
        public string FullName
        {
            // Prepends each ancestor's name until it reaches a parent ID of 0 or an ID that is not
            // found; in the second case it returns the path built so far. For a department Lab
            // whose parent Shop has parent 0, the result is Shop, the separator, then Lab. The
            // loop ends only if the Parent chain reaches 0 or an unknown ID.
            get
            {
                string s = _Name;
                int parent = _Parent;
                while (parent != 0)
                {
                    ClassDept obj = ClassCash.Depts.Find(parent);
                    if (obj == null)
                    {
                        return s;
                    }
                    else
                    {
                        s = obj._Name + FormMain.Conf.SymDel + s;
                        parent = obj.Parent;
                    }
                }
                return s;
            }
        }

        /// <summary>
        /// New departments start at ID 0 with no parent and a localized default name.
        /// </summary>
        public ClassDept()
        {
            _ID = 0;
            _Parent = 0;
            _Name = ClassLoc.S("Новое подразделение");
            _Level = 0;
        }
    }
}
