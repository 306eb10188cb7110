/*
 * Draws a linear barcode (EAN-8, EAN-13 or Code 39) onto a caller's Graphics in millimetres and
 * sizes the report element to match. Draw picks the routine from Standard. Each routine sets the
 * shared fields g, p, Y and x, then calls the guard, digit and symbol helpers, which step x one
 * 0.33 mm module at a time, so those helpers only work after a routine has set that state. The EAN
 * routines reduce the input to a fixed-length digit string that starts with 2 and ends in a check
 * digit, while Code 39 draws the text itself. The readable text is drawn last, below the bars.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace Torlafen
{
    public class ClassObjectBarcode: ClassObject
    {
        /// <summary>
        /// Width of one module in millimetres. Every DrawLine and DrawGuard call moves x by this
        /// much, and the pen is this wide, so adjacent visible modules join into one solid bar.
        /// </summary>
        public const float BarWidth = 0.33f;
        /// <summary>
        /// GetStandardWidth and GetStandardHeight return these for the EAN kinds. Draw13 also sets
        /// the element size from the _13 pair: 37 wide after rounding, 25 high after truncation.
        /// </summary>
        public const float SymbolWidth = 26.73f;
        public const float SymbolHeight = 21.31f;
        public const float SymbolWidth_13 = 37.29f;
        public const float SymbolHeight_13 = 25.93f;

        /// <summary>
        /// Selects which routine Draw runs; any value other than the two EAN ones is drawn as Code
        /// 39.
        /// </summary>
        public enum eStandard { EAN_8, EAN_13, Code_39 };

        /// <summary>
        /// Code 39 width in millimetres, computed and truncated to a whole number by Draw39. It
        /// stays 0 until Draw39 has run, and GetStandardWidth returns it for Code 39.
        /// </summary>
        float SymWidth = 0;
        eStandard _Standard;
        int _Position;

        /// <summary>
        /// Drawing state shared by the helpers, set by Draw8, Draw13 or Draw39 before any helper
        /// runs. x is the horizontal cursor in millimetres that each module advances, and Y is the
        /// top of the bars.
        /// </summary>
        Graphics g;
        Pen p;
        int Y;
        float x;

        /// <summary>
        /// Bar and guard heights in millimetres, replaced per kind by the Standard setter. Data
        /// modules use BarHeight and guards use GuardHeight, so EAN guards reach further down than
        /// the digit bars.
        /// </summary>
        float BarHeight = 18.23f;    
        float GuardHeight = 19.88f;
        /// <summary>
        /// Code 39 element height. Draw39 uses it as Height when it resizes the element, and
        /// GetStandardHeight returns it.
        /// </summary>
        float SymHeight = 14;	// 39 Height

        /// <summary>
        /// Hidden from the property grid; the draw routines here build their own font and ignore
        /// alignment. The getter only passes through to the base.
        /// </summary>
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

        /// <summary>
        /// Only the getter is overridden, so assignments in this class still reach the base setter.
        /// ReadOnly lets the property grid show the size without allowing edits, because the draw
        /// routines set it.
        /// </summary>
        [ReadOnly(true)]
        public override int Width
        {
            get { return base.Width; }
        }

        /// <summary>
        /// Same as Width: shown in the property grid but not editable there.
        /// </summary>
        [ReadOnly(true)]
        public override int Height
        {
            get { return base.Height; }
        }

        /// <summary>
        /// Changing the kind also swaps the bar heights used by DrawLine and DrawGuard, then
        /// repaints the designer widget if one is attached.
        /// </summary>
        public eStandard Standard
        {
            get { return _Standard; }
            set 
            {
                _Standard = value;
                if (_Standard == eStandard.EAN_8)
                {
                    BarHeight = 18.23f;
                    GuardHeight = 19.88f;
                }
                else if (_Standard == eStandard.EAN_13)
                {
                    BarHeight = 22.85f;
                    GuardHeight = 24.5f;
                }
                else
                {
                    // Code 39 changes only BarHeight. GuardHeight keeps whatever the previous kind
                    // set, which does no harm because Draw39 draws no guards.
                    BarHeight = 10.0f;
                }
                if (Widget!=null) Widget.Refresh();
            }
        }

        /// <summary>
        /// Stored, and copied by the copy constructor; nothing in this class reads it.
        /// </summary>
        public int Position
        {
            get { return _Position; }
            set { _Position = value; }
        }

        /// <summary>
        /// Starts as EAN-8. _Standard is assigned directly, so the setter's height switch and
        /// refresh are skipped; the field initializers already hold the EAN-8 heights.
        /// </summary>
        public ClassObjectBarcode()
            : base(ClassLoc.St("Штрих-код|Barcode"))
        {
            Type = ClassLoc.St("Штрих-код|Barcode");
            Width = 26;
            Height = (int)Math.Round(ClassObjectBarcode.SymbolHeight);
            _Standard = eStandard.EAN_8;
            _Position = 0;
        }

        /// <summary>
        /// Copies the kind through the Standard setter rather than the field, so BarHeight and
        /// GuardHeight are set to match the copied kind.
        /// </summary>
        public ClassObjectBarcode(ClassObjectBarcode obj)
            : base(obj)
        {
            _Position = obj.Position;
            Standard = obj.Standard;
        }

        // Рисование в ClassObjectBarcode
        public void Draw(string Value, Graphics objGraphics, int newX = 0, int newY = 0)
        {
            // Each branch gets the same arguments. Once the routine switches the page unit, newX
            // and newY are the top-left corner in millimetres.
            if (_Standard == eStandard.EAN_8)
            {
                Draw8(Value, objGraphics, newX, newY);
            }
            else if (_Standard == eStandard.EAN_13)
            {
                Draw13(Value, objGraphics, newX, newY);
            }
            else
            {
                Draw39(Value, objGraphics, newX, newY);
            }
        }

        // Рисование штрих-кода типа 8
        public void Draw8(string Value, Graphics objGraphics, int newX = 0, int newY = 0)
        {
            // По горизонтали 26 мм+
            Width = 26;
            // The element size is fixed here in whole units, whatever the input.
            Height = 21;

            // Sets the shared state for the helpers. Each helper advances x before it draws, so
            // the first module lands at newX + 2.31 + 0.33.
            g = objGraphics;
            Y = newY;
            x = newX + 2.31f;

            // Формируем 8-значный код
            long temp = IntFromString(Value);
            // Builds the 8-digit code: pad to at least six digits, keep the last six, prefix 2 and
            // append the check digit. Example: "12345" gives 12345, then "012345", then "2012345"
            // with check digit 1, so "20123451". Longer numbers lose their leading digits (1234567
            // keeps "234567"). A minus sign is cut off because only the last six characters are
            // kept. Non-numeric input gives 0, which becomes "20000004".
            Value = temp.ToString("000000");
            Value = Value.Substring(Value.Length - 6, 6);
            Value = "2" + Value;
            Value = Value + CheckSumDigit(Value);

            // All coordinates below are millimetres. The page unit stays changed on the caller's
            // Graphics after this method returns.
            g.PageUnit = GraphicsUnit.Millimeter;

            // A pen exactly one module wide, in the element's ForeColor.
            p = new Pen(ForeColor);
            p.Width = BarWidth;
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            // Start guard: bar, space, bar, three modules at guard height.
            DrawGuard(true);
            DrawGuard(false);
            DrawGuard(true);

            // first - type A
            for (int i = 0; i < 4; i++)
            {
                // Digits 0 to 3 (the leading 2 and the next three) use set A, seven modules each.
                DrawDigitA(Value[i]);
            }

            // Centre guard: space, bar, space, bar, space, five modules.
            DrawGuard(false);
            DrawGuard(true);
            DrawGuard(false);
            DrawGuard(true);
            DrawGuard(false);

            // last type C
            for (int i = 4; i < 8; i++)
            {
                // Digits 4 to 7, including the check digit, use set C. The whole symbol is 3 + 28
                // + 5 + 28 + 3 = 67 modules, about 22.11 mm.
                DrawDigitC(Value[i]);
            }
            // End guard, the same three modules as the start guard.
            DrawGuard(true);
            DrawGuard(false);
            DrawGuard(true);

            // Y is reused as the top of the digit text, 18 below newY.
            Y = Y + 21 - 3;
            SolidBrush brush = new SolidBrush(ForeColor);
            Font fnt = new System.Drawing.Font(FontFamily.GenericMonospace, 8, FontStyle.Bold);
            ClassDocument.DrawText(g, Value.Substring(0, 4), fnt, brush, new RectangleF(newX + 4.5f, Y, 0, 0));
            // The second group of four digits starts at newX + 1.5 + 13.365, which is newX +
            // 14.865.
            ClassDocument.DrawText(g, Value.Substring(4,4), fnt, brush, new RectangleF(newX + 1.5f + 27 * 0.495f, Y, 0, 0));
        }
        // Рисование штрих-кода типа 13
        // newX, newY - начало штрих-кода (верхний левый угол), от которого строится рисунок
        public void Draw13(string Value, Graphics objGraphics, int newX = 0, int newY = 0)
        {
            // Width is rounded (37.29 to 37), but Height is truncated (25.93 to 25).
            Width = (int)Math.Round(ClassObjectBarcode.SymbolWidth_13);
            Height = (int)ClassObjectBarcode.SymbolHeight_13;

            g = objGraphics;
            Y = newY;
            // The first module lands at newX + 3.63 + 0.33, because the helpers advance x before
            // drawing.
            x = newX + 3.63f;

            // Формируем 13-значный код
            long temp = IntFromString(Value);
            // Builds the 13-digit code the same way as Draw8, keeping eleven digits. Example: "5"
            // becomes "00000000005", then "200000000005", and CheckSumDigit_13 appends 3, giving
            // "2000000000053".
            Value = temp.ToString("00000000000");
            Value = Value.Substring(Value.Length - 11, 11);
            Value = "2" + Value;
            Value = Value + CheckSumDigit_13(Value);

            g.PageUnit = GraphicsUnit.Millimeter;

            p = new Pen(ForeColor);
            p.Width = BarWidth;
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            // Start guard. Value[0] is not drawn as bars and is only printed as text. Digits 1 to
            // 6 follow in the fixed set order A, A, B, B, A, B.
            DrawGuard(true);
            DrawGuard(false);
            DrawGuard(true);

            // first is separately A|B Type
            DrawDigitA(Value[1]);
            DrawDigitA(Value[2]);
            DrawDigitB(Value[3]);
            DrawDigitB(Value[4]);
            DrawDigitA(Value[5]);
            DrawDigitB(Value[6]);

            // Centre guard, five modules, as in Draw8.
            DrawGuard(false);
            DrawGuard(true);
            DrawGuard(false);
            DrawGuard(true);
            DrawGuard(false);

            for (int i = 7; i < 13; i++)
            {
                // Digits 7 to 12 use set C. With the guards the symbol is 3 + 42 + 5 + 42 + 3 = 95
                // modules, 31.35 mm.
                DrawDigitC(Value[i]);
            }

            // End guard.
            DrawGuard(true);
            DrawGuard(false);
            DrawGuard(true);

            float yy;
            // The digit text sits 22.43 below the top.
            yy = Y + 23.18f - 0.75f;
            SolidBrush brush = new SolidBrush(ForeColor);
            Font fnt = new System.Drawing.Font(FontFamily.GenericMonospace, 9, FontStyle.Bold);
            // The leading digit goes left of the start guard. The two six-digit groups go at newX
            // + 5.5 and newX + 20.865 (7.5 + 27 × 0.495).
            ClassDocument.DrawText(g, Value.Substring(0, 1), fnt, brush, new RectangleF(newX + 0.2f, yy, 0, 0));
            ClassDocument.DrawText(g, Value.Substring(1, 6), fnt, brush, new RectangleF(newX + 5.5f, yy, 0, 0));
            ClassDocument.DrawText(g, Value.Substring(7, 6), fnt, brush, new RectangleF(newX + 7.5f + 27 * 0.495f, yy, 0, 0));
        }

        // Рисование 39
        public void Draw39(string Value, Graphics objGraphics, int newX = 0, int newY = 0)
        {
            // По горизонтали требуется (Value.Length + 2) * 15 * 0.33f + 6.6f
            SymWidth = (int)((Value.Length + 2) * 15 * BarWidth + (Value.Length + 1) * ClassObjectBarcode.BarWidth + 6.6f);
            
            // Width needed in millimetres: 15 modules per symbol for the text plus the two '*'
            // symbols, one gap module between symbols, and 6.6 (twice the 3.3 start offset),
            // truncated to an int. Example: a 4-character value gives 6 × 15 × 0.33 = 29.7, plus 5
            // × 0.33 = 1.65, plus 6.6, so 37.95, stored as 37. The element is resized and the
            // widget refreshed only when this differs from the current Width.
            if (Width!=SymWidth)
            {
                // Height is reset to 14 (SymHeight truncated) whenever the width changes.
                Height = (int)SymHeight;
                Width = (int)SymWidth;
                if (Widget != null) Widget.Refresh();
            }

            g = objGraphics;
            Y = newY;
            // Starts 3.3 in from newX, so the first module lands at newX + 3.63.
            x = newX + 3.3f;

            g.PageUnit = GraphicsUnit.Millimeter;

            p = new Pen(ForeColor);
            p.Width = BarWidth;
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

            // Each symbol is followed by one narrow space module, except the closing '*'. That
            // gives Value.Length + 1 gaps, the count the width formula assumes.
            DrawSymbol('*');
            DrawLine(false);
            
            for (int i = 0; i < Value.Length; i++)
            {
                DrawSymbol(Value[i]);
                DrawLine(false);
            }

            DrawSymbol('*');

            float yy;
            // The text box is 10.3 below the top, spans the element's whole Width and is 4 high.
            // It shows the value between asterisks, centred.
            yy = Y + 10 + 0.3f;
            SolidBrush brush = new SolidBrush(ForeColor);
            Font fnt = new System.Drawing.Font(FontFamily.GenericMonospace, 9, FontStyle.Bold);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            RectangleF r = new RectangleF(newX, yy, Width, 4);
            ClassDocument.DrawText(g, "*" + Value + "*", fnt, brush, r, sf);
        }

        /// <summary>
        /// EAN-8 check digit over the first seven characters. Positions 0, 2, 4 and 6 count three
        /// times and the others once; the result is what is needed to reach the next multiple of
        /// 10. Example: "2012345" sums to 33 + 6 = 39, so the digit is 1. If Value has fewer than
        /// seven characters or a non-digit among them, Substring or Convert.ToInt32 throws.
        /// </summary>
        private string CheckSumDigit(string Value)
        {
            int sum = 0;
            for (int i = 0; i < 7; i++)
            {
                int digit = Convert.ToInt32(Value.Substring(i, 1));
                if ((i % 2) == 0)
                {
                    digit *= 3;
                }
                sum += digit;
            }
            // When sum is already a multiple of 10, this gives 10 (40 becomes 50 - 40), and the
            // modulo turns it into 0.
            sum = (sum / 10 + 1) * 10 - sum;
            sum %= 10;
            return sum.ToString();
        }

        /// <summary>
        /// EAN-13 check digit over the first twelve characters. The odd positions 1 to 11 are
        /// summed and tripled, then the even positions 0 to 10 are added, and the digit tops the
        /// total up to the next multiple of 10, as in CheckSumDigit. Example: "200000000005" gives
        /// 5 × 3 + 2 = 17, so 3.
        /// </summary>
        private string CheckSumDigit_13(string Value)
        {
            int sum = 0;
            for (int i = 0; i < 6; i++)
            {
                sum += Convert.ToInt32(Value.Substring(2 * i + 1, 1));
            }
            sum *= 3;
            for (int i = 0; i < 6; i++)
            {
                sum += Convert.ToInt32(Value.Substring(2 * i, 1));
            }
            sum = (sum / 10 + 1) * 10 - sum;
            sum %= 10;
            return sum.ToString();
        }

        /// <summary>
        /// Advances x by one module, then draws a guard-height bar at the new position if visible.
        /// A hidden call only leaves a space.
        /// </summary>
        private void DrawGuard(bool BarVisible)
        {
            x += ClassObjectBarcode.BarWidth;
            if (BarVisible)
            {
                g.DrawLine(p, x, Y, x, Y + GuardHeight);
            }
        }
        /// <summary>
        /// Same as DrawGuard but with BarHeight; used for data digits and Code 39 elements.
        /// </summary>
        private void DrawLine(bool BarVisible)
        {
            x += ClassObjectBarcode.BarWidth;
            if (BarVisible)
            {
                g.DrawLine(p, x, Y, x, Y + BarHeight);
            }
        }
        /// <summary>
        /// A wide element: three adjacent one-module steps, so 0.99 mm of bar or space.
        /// </summary>
        private void DrawLineWide(bool BarVisible)
        {
            for (int i = 0; i < 3; i++)
            {
                DrawLine(BarVisible);
            }
        }
        /// <summary>
        /// Set A pattern for one digit: seven modules from left to right, true for a bar. These are
        /// the EAN left-hand odd-parity patterns; each starts with a space and ends with a bar.
        /// </summary>
        private void DrawDigitA(char Digit)
        {
            switch (Digit)
            {
                // Any other character draws nothing and leaves x unchanged, which would shift
                // every later module left. The codes built by Draw8 and Draw13 contain only
                // digits.
                default:
                    break;
                case '0':
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(true);
                    break;
                case '1':
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(true);
                    break;
                case '2':
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(true);
                    break;
                case '3':
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(true);
                    break;
                case '4':
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(true);
                    break;
                case '5':
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(true);
                    break;
                case '6':
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(true);
                    break;
                case '7':
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(true);
                    break;
                case '8':
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(true);
                    break;
                case '9':
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(true);
                    break;
            }
        }

        /// <summary>
        /// Set B: each pattern is the mirror image of the set C pattern for the same digit. Only
        /// Draw13 uses it.
        /// </summary>
        private void DrawDigitB(char Digit)
        {
            switch (Digit)
            {
                default:
                    break;
                case '0':
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(true);
                    break;
                case '1':
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(true);
                    break;
                case '2':
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(true);
                    break;
                case '3':
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(true);
                    break;
                case '4':
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(true);
                    break;
                case '5':
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(true);
                    break;
                case '6':
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(true);
                    break;
                case '7':
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(true);
                    break;
                case '8':
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(true);
                    break;
                case '9':
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(true);
                    break;
            }
        }

        /// <summary>
        /// Set C: each pattern is the bar/space inverse of the set A pattern for the same digit, so
        /// it starts with a bar and ends with a space.
        /// </summary>
        private void DrawDigitC(char Digit)
        {
            switch (Digit)
            {
                default:
                    break;
                case '0':
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(false);
                    break;
                case '1':
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(false);
                    break;
                case '2':
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(false);
                    break;
                case '3':
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(false);
                    break;
                case '4':
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(false);
                    break;
                case '5':
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(false);
                    break;
                case '6':
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(false);
                    break;
                case '7':
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(false);
                    break;
                case '8':
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(false);
                    DrawLine(false);
                    break;
                case '9':
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(true);
                    DrawLine(false);
                    DrawLine(false);
                    break;
            }
        }

        /// <summary>
        /// Draws one Code 39 character from the table. In each entry the first character is the
        /// symbol and the nine after it are its elements, alternating bar and space starting with a
        /// bar. '0' means one module and any other character means three.
        /// </summary>
        private void DrawSymbol(char Symbol)
        {
            string[] Symbols = {
				"0000110100",
				"1100100001",
				"2001100001",
				"3101100000",
				"4000110001",
				"5100110000",
				"6001110000",
				"7000100101",
				"8100100100",
				"9001100100",
				"A100001001",
				"B001001001",
				"C101001000",
				"D000011001",
				"E100011000",
				"F001011000",
				"G000001101",
				"H100001100",
				"I001001100",
				"J000011100",
				"K100000011",
				"L001000011",
				"M101000010",
				"N000010011",
				"O100010010",
				"P001010010",
				"Q000000111",
				"R100000110",
				"S001000110",
				"T000010110",
				"U110000001",
				"V011000001",
				"W111000000",
				"X010010001",
				"Y110010000",
				"Z011010000",
				"-010000101",
				".110000100",
				" 011000100",
				"$010101000",
				"/010100010",
				"+010001010",
				"%000101010",
				"*010010100" };
			// The first pass only checks that the character has an entry. The match is exact, so
			// lower-case letters and any unlisted character fall back to the space entry.
			bool found = false;

			foreach (string s in Symbols)
			{
				if (s[0] == Symbol)
				{
					found = true;
					break;
				}
			}
			if (!found) Symbol = ' ';

			foreach (string s in Symbols)
			{
				if (s[0] == Symbol)
				{
					for (int i = 1; i <= 9; i++)
					{
						// Odd element positions (1, 3, 5, 7, 9) are bars; even ones are spaces.
						bool BarVisible = (i % 2) == 0 ? false : true;
						if (s[i] == '0')
						{
							DrawLine(BarVisible);
						}
						else
						{
							DrawLineWide(BarVisible);
						}
					}
				}
			}
		}
        /// <summary>
        /// Standard size in millimetres: fixed constants for EAN, and the last computed SymWidth
        /// for Code 39 (0 before Draw39 has run).
        /// </summary>
        public float GetStandardWidth()
        {
            if (_Standard == eStandard.EAN_8)
            {
                return SymbolWidth;
            }
            else if (_Standard == eStandard.EAN_13)
            {
                return SymbolWidth_13;
            }
            return SymWidth;
        }
        /// <summary>
        /// Fixed heights for EAN; for Code 39, the untruncated SymHeight of 14.
        /// </summary>
        public float GetStandardHeight()
        {
            if (_Standard == eStandard.EAN_8)
            {
                return SymbolHeight;
            }
            else if (_Standard == eStandard.EAN_13)
            {
                return SymbolHeight_13;
            }
            return SymHeight;
        }
        /// <summary>
        /// Returns the whole string as a long if it parses, otherwise the trailing digit run; an
        /// empty, null or unparseable value gives 0.
        /// </summary>
        private long IntFromString(string s)
        {
            long res = 0;
            if (string.IsNullOrEmpty(s)) return res;

            // When TryParse fails it sets res to 0, so the scan below starts from 0.
            if (Int64.TryParse(s, out res)) return res;

            // Scans from the end for the last non-digit and parses what follows it. "AB-123" gives
            // 123. "12a" leaves an empty tail, so 0. An all-digit string too large for a long
            // finds no non-digit and returns 0.
            for (int i = (s.Length - 1); i >= 0; i--)
            {
                if (!char.IsDigit(s, i) && i < s.Length)
                {
                    Int64.TryParse(s.Substring(i + 1, s.Length - i - 1), out res);
                    break;
                }
            }
            return res;
        }
    }
}
