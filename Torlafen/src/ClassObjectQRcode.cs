/*
 * Draws a QR code for a given string with the QRCoder library, scaled into the element's rectangle
 * in millimetres. Draw builds the code at error-correction level L, renders it to a bitmap at 10
 * pixels per module, and disposes every intermediate object when done.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Windows.Forms;
using QRCoder;

namespace Torlafen
{
    public class ClassObjectQRcode: ClassObject
    {

        int _Position;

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

        public int Position
        {
            get { return _Position; }
            set { _Position = value; }
        }

        public ClassObjectQRcode() 
            : base(ClassLoc.St("QR-код|QR code"))
        {
            Type = ClassLoc.St("QR-код|QR code");
            Width = 30;
            Height = 30;
            _Position = 0;
        }

        public ClassObjectQRcode(ClassObjectQRcode obj)
            : base(obj)
        {
            _Position = obj.Position;
        }

        public void Draw(string Value, Graphics objGraphics, int newX = 0, int newY = 0)
        {
            Graphics g = objGraphics;
            int x = newX;
            int y = newY;
            g.PageUnit = GraphicsUnit.Millimeter;

            using (QRCodeGenerator qrGenerator = new QRCodeGenerator())
            using (QRCodeData qrCodeData = qrGenerator.CreateQrCode(Value, QRCodeGenerator.ECCLevel.L))
            using (QRCode qrCode = new QRCode(qrCodeData))
            using (System.Drawing.Image qrCodeGraf = qrCode.GetGraphic(10))
            {
                try
                {
                    // The image is drawn 1 mm in from newX and newY and 1 mm smaller than Width
                    // and Height, so a 30 by 30 element gets a 29 mm square at (x+1, y+1). Any
                    // exception from DrawImage is swallowed and nothing is drawn; failures while
                    // building the code are not caught here.
                    g.DrawImage(qrCodeGraf, x + 1, y + 1, Width - 1, Height - 1);
                }
                catch { }
            }
        }
    }
}
