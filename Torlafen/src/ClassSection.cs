/*
 * A report band with a height (40 unless given) and its own list of elements. The list is created
 * once in the constructor and has no setter, so elements are added to it rather than the list
 * being replaced.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Torlafen
{
    public class ClassSection : GlobalizedObject
    {
        int _Height;
        List<ClassObject> _Objects;

        public int Height
        {
            get { return _Height; }
            set { _Height = value; }
        }

        [Browsable(false)]
        public List<ClassObject> Objects
        {
            get { return _Objects; }
        }

        /// <summary>
        /// Chains to the height constructor so the list is always created.
        /// </summary>
        public ClassSection() : this(40)
        {

        }
        public ClassSection(int newHeight)
        {
            _Height = newHeight;
            _Objects = new List<ClassObject>();
        }

    }
}
