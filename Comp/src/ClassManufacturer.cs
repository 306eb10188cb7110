/*
 * Describes one manufacturer record with an ID, a short name capped at 25 characters, a full name,
 * a site and a note. The ReadOnly attribute makes property grids show the ID as read-only, and a
 * new instance gets a localized placeholder name.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;


using System.ComponentModel;
using Torlafen;

namespace Comp
{
    public class ClassManufacturer : GlobalizedObject
    {

        private int _ID;
        [ReadOnly(true)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private string _Name;
        public string Name
        {
            get { return _Name; }
            // Longer names are cut to their first 25 characters, e.g. a 30-character name loses
            // its last 5.
            set
            {
                _Name = value;
                if (_Name.Length > 25)
                {
                    _Name = _Name.Remove(25);
                }
            }
        }

        private string _FullName;
        public string FullName
        {
            get { return _FullName; }
            set { _FullName = value; }
        }

        private string _Site;
        public string Site
        {
            get { return _Site; }
            set { _Site = value; }
        }

        private string _Note;
        public string Note
        {
            get { return _Note; }
            set { _Note = value; }
        }




        public ClassManufacturer()
        {

            _ID = 0;
            // The placeholder appends the current millisecond, a number from 0 to 999, to the
            // localized label.
            _Name = ClassLoc.Str("NewManufacturer") + " #" + System.DateTime.Now.Millisecond.ToString();
            _FullName = "";
            _Site = "";
            _Note = "";
        }

    }
}
