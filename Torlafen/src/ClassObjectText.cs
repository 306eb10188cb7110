/*
 * Text element whose Text defaults to the same ClassLoc.St string as its type. Its setter also
 * pushes the new text to an attached widget, so the designer label follows it.
 */
using System;

namespace Torlafen
{
    public class ClassObjectText : ClassObject
    {
        string _Text;

        public string Text
        {
            get { return _Text; }
            set { _Text = value;
            if (_Widget!=null) _Widget.Text = _Text;
            }
        }

        public ClassObjectText()
            : base(ClassLoc.St("Текст|Text"))
        {
            Type = ClassLoc.St("Текст|Text");
            _Text = ClassLoc.St("Текст|Text");
        }
        public ClassObjectText(ClassObjectText obj)
            : base(obj)
        {
            _Text = obj.Text;
        }

    }
}
