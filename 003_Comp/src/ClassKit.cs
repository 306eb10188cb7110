using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using Torlafen;

namespace Comp
{
    //***********************************************************************
    public class ClassKit : GlobalizedObject
    {
        private int _ID;
        private string _Name;
        private string _Description;

        /// <summary>
        /// Browsable(false) hides the property from a PropertyGrid.
        /// </summary>
        [Browsable(false)]
        public int ID { get { return _ID; } set { _ID = value; } }
        /// <summary>
        /// Names longer than 20 characters are cut to their first 20. A null value throws
        /// NullReferenceException at the Length check.
        /// </summary>
        public string Name { get { return _Name; } set { _Name = value; if (_Name.Length > 20) _Name = _Name.Remove(20); } }
        public string Description { get { return _Description; } set { _Description = value; } }
        [Browsable(false)]
        public List<ClassParty> Parties { get { return _Parties; }}

        private List<ClassParty> _Parties;

        //***********************************************************************
        public ClassKit()
        {
            _ID = 0;
            // This is written to the field directly, so the 20-character cut is not applied. The
            // millisecond suffix only runs from 0 to 999, so two new kits can get the same name.
            _Name = ClassLoc.Str("NewKit") + " #" + DateTime.Now.Millisecond.ToString();
            _Description = "";
            _Parties = new List<ClassParty>();
        }

    } // ClassKit
}
