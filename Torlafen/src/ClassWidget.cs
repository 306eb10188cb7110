/*
 * Abstract designer label that shows one report element on screen at four times its size. The
 * ClassObject constructor copies position, size, text, alignment, font and colour from the element
 * and keeps the element in Tag and PObject. It also subscribes to the element's alignment, font
 * and colour events, so later changes show on the label. OnPaint adds a dotted border that turns
 * blue while Active is set.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using System.Drawing.Drawing2D;

namespace Torlafen
{
    public abstract class ClassWidget : Label
    {
        Panel _ParentPanel;
        ClassObject _PObject;
        bool _Active;
        public Panel ParentPanel
        {
            get { return _ParentPanel; }
            set { _ParentPanel = value; }

        }
        public ClassObject PObject
        {
            get { return _PObject; }
        }

        public bool Active
        {
            get { return _Active; }
            set { _Active = value; }
        }

        /// <summary>
        /// Scale from element units to pixels: an element 20 wide becomes an 80-pixel label.
        /// </summary>
        protected const int Zoom = 4;

        /// <summary>
        /// Leaves PObject null and subscribes to no element events.
        /// </summary>
        public ClassWidget()
        {
        }

        public ClassWidget(ClassObject obj)
        {
            Text = obj.Name;
            // Position and size are copied only once here; only alignment, font and colour are
            // kept in sync by the handlers below.
            Left = obj.Left * Zoom;
            Top = obj.Top * Zoom;
            Width = obj.Width * Zoom;
            Height = obj.Height * Zoom;
            this.TextAlign = obj.Alignment;
            this.Font = obj.TextFont;
            this.ForeColor = obj.ForeColor;
            this.Tag = obj;
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Cursor = Cursors.Hand;

            // Свойства
            _PObject = obj;
            _PObject.EventChangedAlignment += new ClassObject.EventHandlerChangedAlignment(_PObject_EventChangedAlignment);
            _PObject.EventChangedFont += new ClassObject.EventHandlerChangedFont(_PObject_EventChangedFont);
            _PObject.EventChangedColor += new ClassObject.EventHandlerChangedColor(_PObject_EventChangedColor);
        }

        void _PObject_EventChangedColor(Color newColor)
        {
            this.ForeColor = newColor;
        }

        void _PObject_EventChangedAlignment(ContentAlignment newAlignment)
        {
            this.TextAlign = newAlignment;
        }

        void _PObject_EventChangedFont(Font newFont)
        {
            this.Font = newFont;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Color c = Color.Black;
            if (Active) c = Color.Blue;

            Pen blackPen = new Pen(c);
            blackPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            e.Graphics.DrawRectangle(blackPen, 0, 0, Width - 1, Height - 1);
        }
    }
}
