/*
 * Line element with an orientation, a thickness and a dash style, which default to horizontal, 0.5
 * and solid on a 50 by 2 element. Alignment and font are hidden from the property grid by
 * overriding them with Browsable(false).
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Torlafen
{
    public class ClassObjectLine : ClassObject
    {
        public enum eOrientation { Horizontal, Vertical };

        eOrientation _Orientation;
        float _Thickness;
        DashStyle _Style;

        #region Browsable
        [Browsable(false)]
        public override ContentAlignment Alignment
        {
            get { return base.Alignment; }
        }

        [Browsable(false)]
        public override Font TextFont
        {
            get { return base.TextFont; }
        }

        #endregion

        /// <summary>
        /// These setters only store the value; unlike ClassObjectBarcode.Standard, nothing here
        /// repaints the widget.
        /// </summary>
        public eOrientation Orientation
        {
            get { return _Orientation; }
            set { _Orientation = value; }
        }
        public float Thickness
        {
            get { return _Thickness; }
            set { _Thickness = value; }
        }
        public DashStyle Style
        {
            get { return _Style; }
            set { _Style = value; }
        }

        public ClassObjectLine()
            : base(ClassLoc.St("Линия|Line"))
        {
            Type = ClassLoc.St("Линия|Line");
            Width = 50;
            Height = 2;
            _Orientation = eOrientation.Horizontal;
            _Thickness = 0.5f;
            _Style = DashStyle.Solid;
        }

        /// <summary>
        /// Copies the three line settings after the base copy.
        /// </summary>
        public ClassObjectLine(ClassObjectLine obj)
            : base(obj)
        {
            _Orientation = obj.Orientation;
            _Thickness = obj.Thickness;
            _Style = obj.Style;
        }
    }
}
