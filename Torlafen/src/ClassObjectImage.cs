/*
 * Image element that stores only a file name, edited in the property grid through the WinForms
 * file-name dialog editor. Alignment and font are hidden there. The default size is 20 by 20, and
 * the copy constructor copies the file name after the base copy.
 */
using System;
using System.Drawing.Design;
using System.Drawing;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Windows.Forms;

namespace Torlafen
{
    public class ClassObjectImage : ClassObject
    {
        string _FileName;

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

        [Editor(typeof(FileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]

        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        public ClassObjectImage()
            : base(ClassLoc.St("Изображение|Image"))
        {
            Type = ClassLoc.St("Изображение|Image");
            Width = 20;
            Height = 20;
        }
        public ClassObjectImage(ClassObjectImage obj)
            : base(obj)
        {
            _FileName = obj.FileName;
        }
    }


}
