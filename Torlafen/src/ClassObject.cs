/*
 * Base for every report element: position, size, text alignment, font and colour, plus a tree node
 * whose text follows Name and a widget reference. The XmlInclude list lets XmlSerializer read and
 * write each listed subtype through this base. Font and Color are not serialized directly; they
 * travel as the StrFont string and the FColor ARGB integer. Setting Alignment, TextFont or
 * ForeColor raises a change event, while the StrFont and FColor setters write the fields without
 * raising any event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Globalization;

namespace Torlafen
{
    /// <summary>
    /// Without an entry here, a subtype held as ClassObject could not be serialized.
    /// </summary>
    [XmlInclude(typeof(ClassObjectDate))]
    [XmlInclude(typeof(ClassObjectField))]
    [XmlInclude(typeof(ClassObjectLine))]
    [XmlInclude(typeof(ClassObjectNumber))]
    [XmlInclude(typeof(ClassObjectText))]
    [XmlInclude(typeof(ClassObjectTime))]
    [XmlInclude(typeof(ClassObjectImage))]
    [XmlInclude(typeof(ClassObjectBarcode))]
    [XmlInclude(typeof(ClassObjectQRcode))]
    public abstract class ClassObject : GlobalizedObject
    {
        #region EventHandlers delegates
        public delegate void EventHandlerChangedAlignment(ContentAlignment newAlignment);
        public delegate void EventHandlerChangedFont(Font newFont);
        public delegate void EventHandlerChangedColor(Color newColor);
        #endregion

        #region Свойства

        /// <summary>
        /// Excluded from XML and read-only in the property grid.
        /// </summary>
        private string _Type;
        [ReadOnly(true)]
        [XmlIgnore]
        public string Type {
            get { return _Type; }
            set { _Type = value; } 
        }

        private string _Name;
        public string Name {
            get { return _Name; }
            // Keeps the tree node's text equal to the name whenever a node is attached.
            set { 
                _Name = value;
                if (_Node != null) 
                    _Node.Text = _Name;
            }
        }

        private int _Left;
        public int Left { 
            set { _Left = value; }
            get { return _Left; }
        }

        private int _Top;
        public int Top { 
            set { _Top = value; }
            get { return _Top; }
        }

        private int _Width;
        public virtual int Width { 
            set { _Width = value; }
            get { return _Width; }
        }

        private int _Height;
        public virtual int Height { 
            set { _Height = value; }
            get { return _Height; }
        }

        private ContentAlignment _Alignment;
        public virtual ContentAlignment Alignment { 
            // Listeners are notified only through this setter, not by the copy constructor or the
            // defaults.
            set 
            {
                _Alignment = value;
                if (EventChangedAlignment != null)
                    EventChangedAlignment(_Alignment);
            }
            get { return _Alignment; }
        }

        private Font _TextFont;
        /// <summary>
        /// Persisted through StrFont instead.
        /// </summary>
        [XmlIgnore]
        public virtual Font TextFont
        {
            set 
            { 
                _TextFont = value;
                if (EventChangedFont != null)
                    EventChangedFont(_TextFont);
            }
            get { return _TextFont; }
        }

        private Color _ForeColor;
        /// <summary>
        /// Persisted through FColor instead.
        /// </summary>
        [XmlIgnore]
        public Color ForeColor { 
            set 
            {
                _ForeColor = value;
                if (EventChangedColor != null)
                    EventChangedColor(_ForeColor);
            }
            get { return _ForeColor; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public TreeNode PNode { 
            set { _Node = value; }
            get { return _Node; }
        }

        [Browsable(false)]
        [XmlIgnore]
        public ClassWidget Widget
        {
            set { _Widget = value; }
            get { return _Widget; }
        }
        #endregion

        #region Свойства С побочным эффектом
        [Browsable(false)]
        public string StrFont
        {
            // Format "Family;Size;Style" with the style as an integer, for example "Arial;10.5;1"
            // for bold Arial at 10.5.
            get { return _TextFont.FontFamily.Name + ";" + _TextFont.Size.ToString() + ";" + ((int)_TextFont.Style).ToString(); }
            set
            {
                string str = value;
                // Both '.' and ',' become the current decimal separator, so sizes written under
                // either culture parse.
                str = str.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
                str = str.Replace(",", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);

                Font tfont = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Regular);
                int n = 0, n1 = 0, n2 = 0;
                for (int i = 0; i < str.Length; i++)
                {
                    if (str.Substring(i, 1) == ";")
                    {
                        n++;
                        // The first ';' sets the family; the second sets the size and then the
                        // style from the text after it. With only one ';' the size stays 8.
                        if (n == 1) 
                        { 
                            n1 = i; 
                            tfont = new Font(str.Substring(0, n1), tfont.Size, tfont.Style); 
                        }
                        else
                        { 
                            n2 = i; 
                            tfont = new Font(tfont.FontFamily, Convert.ToSingle(str.Substring(n1 + 1, n2 - n1 - 1))); 
                            tfont = new Font(tfont, (FontStyle)Convert.ToInt32(str.Substring(n2 + 1))); 
                        }
                    }
                }
                _TextFont = tfont;
            }
        }

        [Browsable(false)]
        public int FColor
        {
            get { return _ForeColor.ToArgb(); }
            set
            {
                int i = value;
                // The ARGB integer keeps the alpha channel as well as the colour.
                _ForeColor = Color.FromArgb(i);
            }
        }

        #endregion Свойства С побочным эффектом

        #region Конструкторы

        /// <summary>
        /// Defaults: origin 0,0, a 30 x 7 box, centred text, 8-point serif font and black.
        /// </summary>
        public ClassObject() : this("") { }
        public ClassObject(string newName)
        {
            _Name = newName;
            _Left = 0;
            _Top = 0;
            _Width = 30;
            _Height = 7;
            _Alignment = ContentAlignment.MiddleCenter;
            _TextFont = new Font(FontFamily.GenericSerif, 8, FontStyle.Regular);
            _ForeColor = Color.Black;
        }

        /// <summary>
        /// The copy sits 3 units right and down from the source. It shares the same Font instance
        /// and gets neither the tree node nor the event subscribers.
        /// </summary>
        public ClassObject(ClassObject obj)
        {
            _Type = obj.Type;
            _Name = obj.Name;
            _Left = obj.Left + 3;
            _Top = obj.Top + 3;
            _Width = obj.Width;
            _Height = obj.Height;
            _Alignment = obj.Alignment;
            _TextFont = obj.TextFont;
            _ForeColor = obj.ForeColor;
        }
        #endregion
     
        #region EventOperation for EventHandlerChanged*
        public event EventHandlerChangedAlignment EventChangedAlignment;
        public event EventHandlerChangedFont EventChangedFont;
        public event EventHandlerChangedColor EventChangedColor;
        #endregion;

        #region tree node
        /// <summary>
        /// Tree node whose Text the Name setter keeps in step.
        /// </summary>
        protected TreeNode _Node;
        protected ClassWidget _Widget;
        #endregion

    }
}
