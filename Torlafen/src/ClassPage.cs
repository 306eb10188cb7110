/*
 * Page settings: orientation, size (210 by 297 by default), a margins object, a SpecCol flag and
 * the list of elements on the page. Margins and Objects are hidden from the property grid. Objects
 * has no setter, so callers, and XmlSerializer when loading, add to the list created in the
 * constructor.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Torlafen
{
    public class ClassPage : GlobalizedObject
    {
        public enum ePage { Portrait, Landscape };

        ClassMargins _Margins;
        List<ClassObject> _Objects;

        public ClassPage.ePage Orientation { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool SpecCol { get; set; }

        [Browsable(false)]
        public ClassMargins Margins
        {
            get { return _Margins; }
            set { _Margins = value; }
        }

        [Browsable(false)]
        public List<ClassObject> Objects
        {
            get { return _Objects; }
        }

        public ClassPage()
        {
            Width = 210;
            Height = 297;
            _Margins = new ClassMargins();
            _Objects = new List<ClassObject>();
        }
    }
}
