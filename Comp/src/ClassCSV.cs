/*
 * Splits CSV lines into field values and writes lists of records out as CSV. Each export method
 * turns its records into arrays of cell values, one array per row, and passes them to Write
 * together with column titles and a caption. Write asks for the file name, then writes the
 * caption, the titles and the rows in UTF-8, and every cell goes through Field for quoting. Write
 * returns false when the dialog is cancelled or when writing throws, and it logs the error message
 * in the second case.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Файлы CSV: разбор строки на поля и выгрузка ведомостей, накладных и заказов.
    /// Выгрузка: файл выбирается в диалоге, первая строка - заголовки столбцов;
    /// false - отказ от выбора файла или ошибка записи.
    /// </summary>
    public static class ClassCSV
    {
        /// <summary>
        /// Значения полей строки. Поле в кавычках может содержать разделитель, кавычка внутри
        /// него удваивается: a;"b;c";"d""e" дает a, b;c, d"e
        /// </summary>
        public static List<string> GetFieldValues(string Line, string Separator)
        {
            // Characters build up in value until a separator outside quotes ends the field; quoted
            // tracks whether the scan is inside quotes, where a separator counts as ordinary text.
            List<string> values = new List<string>();
            StringBuilder value = new StringBuilder();
            bool quoted = false;
            int i = 0;
            while (i < Line.Length)
            {
                // A quote found outside quotes opens a quoted part even in the middle of a field,
                // so ab"c;d"e gives the single field abc;de.
                if (quoted)
                {
                    // Inside quotes, two quote characters in a row stand for one literal quote and
                    // both are consumed; a single quote closes the quoted part and is dropped.
                    if (Line[i] == '"' && i + 1 < Line.Length && Line[i + 1] == '"') { value.Append('"'); i += 2; continue; }
                    if (Line[i] == '"') { quoted = false; i++; continue; }
                    value.Append(Line[i]); i++;
                }
                else if (Line[i] == '"') { quoted = true; i++; }
                else if (string.CompareOrdinal(Line, i, Separator, 0, Separator.Length) == 0)
                {
                    values.Add(value.ToString());
                    value.Clear();
                    // The separator may be longer than one character, and the whole separator is
                    // skipped.
                    i += Separator.Length;
                }
                else { value.Append(Line[i]); i++; }
            }
            // The last field is added after the loop, so an empty line gives one empty field, and
            // a line that ends with the separator, such as a;, gives a and then an empty string.
            values.Add(value.ToString());
            return values;
        }

        // Поле для записи: в кавычках, если в нем разделитель, кавычка или перевод строки
        private static string Field(object Value, string Sym)
        {
            // A null value becomes an empty cell. Quoting doubles the quotes inside, so d"e is
            // written as "d""e", which GetFieldValues reads back as d"e.
            string s = Value == null ? "" : Value.ToString();
            if (s.Contains(Sym) || s.Contains("\"") || s.Contains("\n"))
                s = "\"" + s.Replace("\"", "\"\"") + "\"";
            return s;
        }

        private static bool Write(string Sym, string Caption, string[] Titles, List<object[]> Rows)
        {
            SaveFileDialog sd = new SaveFileDialog();
            sd.AddExtension = true;
            sd.DefaultExt = "csv";
            sd.FileName = "Export.csv";
            sd.Filter = ClassLoc.Str("AllFilesCsv");
            sd.Title = ClassLoc.Str("SaveDocumentToFile");
            // When the dialog is cancelled, the method returns false before any file is touched.
            if (sd.ShowDialog() != DialogResult.OK)
                return false;
            try
            {
                // An existing file is overwritten rather than appended to, and using closes the
                // writer even when a write throws.
                using (StreamWriter w = new StreamWriter(sd.FileName, false, Encoding.UTF8))
                {
                    // With an empty caption there is no caption line, and the column titles become
                    // the first line.
                    if (Caption != "")
                        w.WriteLine(Field(Caption, Sym));
                    w.WriteLine(string.Join(Sym, Array.ConvertAll(Titles, t => Field(t, Sym))));
                    foreach (object[] row in Rows)
                        w.WriteLine(string.Join(Sym, Array.ConvertAll(row, v => Field(v, Sym))));
                }
            }
            catch (Exception e)
            {
                // Any exception thrown while creating or writing the file is logged and reported
                // to the caller only as false.
                ClassLog.WriteEx(e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Ведомость наличия
        /// </summary>
        public static bool ExportVeN(string Sym, string Criteria, IList<ClassComponentEx> Stocks)
        {
            List<object[]> rows = new List<object[]>();
            for (int i = 0; i < Stocks.Count; i++)
            {
                ClassComponentEx c = Stocks[i];
                // Rows are numbered by their position in the list (i + 1), not by SN. Price and
                // total are formatted with two decimals in the current culture, so with a decimal
                // comma and a comma separator, Field puts them in quotes.
                rows.Add(new object[] { i + 1, c.Name, c.BodyName, c.ManufactName, c.Num, c.Price.ToString("0.00"), c.Summa.ToString("0.00"), c.StoreName });
            }
            return Write(Sym, Criteria, new string[] { ClassLoc.Str("NoP"), ClassLoc.Str("ComponentName"), ClassLoc.Str("Package"),
                ClassLoc.Str("Manufacturer"), ClassLoc.Str("Qty"), ClassLoc.Str("Price"), ClassLoc.Str("Total"), ClassLoc.Str("Store") }, rows);
        }

        /// <summary>
        /// Ведомость покупных
        /// </summary>
        public static bool ExportVeP(string Sym, string Criteria, IList<ClassComponentEx> Components)
        {
            List<object[]> rows = new List<object[]>();
            for (int i = 0; i < Components.Count; i++)
            {
                ClassComponentEx c = Components[i];
                // The total is computed here as purchase quantity times price, for example 4 ×
                // 2.50 giving 10.00.
                rows.Add(new object[] { i + 1, c.Name, c.BodyName, c.ManufactName, c.PartNumber, c.ProviderName, c.OrderCode,
                    c.PurchaseNum, c.Price.ToString("0.00"), (c.PurchaseNum * c.Price).ToString("0.00") });
            }
            return Write(Sym, Criteria, new string[] { ClassLoc.Str("NoP"), ClassLoc.Str("ComponentName"), ClassLoc.Str("Package"),
                ClassLoc.Str("Manufacturer"), ClassLoc.Str("PartNumber"), ClassLoc.Str("Vendor"), ClassLoc.Str("OrderCode"),
                ClassLoc.Str("Qty"), ClassLoc.Str("Price"), ClassLoc.Str("Total") }, rows);
        }

        // Строки накладной
        private static bool ExportNa(string Sym, string Caption, List<ClassRec> Recs)
        {
            List<object[]> rows = new List<object[]>();
            foreach (ClassRec r in Recs)
                rows.Add(new object[] { r.SN, r.ItemName, r.ItemManufactName, r.StoreName, r.Num, r.sPrice, r.sSumma });
            return Write(Sym, Caption, new string[] { ClassLoc.Str("NoP"), ClassLoc.Str("ComponentName"), ClassLoc.Str("Manufacturer"),
                ClassLoc.Str("Store"), ClassLoc.Str("Qty"), ClassLoc.Str("Price"), ClassLoc.Str("Total") }, rows);
        }

        /// <summary>
        /// Приходная накладная
        /// </summary>
        public static bool ExportNaP(string Sym, ClassDoc Doc, List<ClassRec> Recs)
        {
            // The caption gives the invoice type, its number, its short date and the vendor;
            // ExportNaR builds the same line with the product in place of the vendor.
            return ExportNa(Sym, ClassLoc.Str("IncomingInvoice") + " " + ClassLoc.Str("N") + " " + Doc.DocN + ", " +
                Doc.Data.ToShortDateString() + ", " + ClassLoc.Str("Vendor") + ": " + Doc.ProviderName, Recs);
        }

        /// <summary>
        /// Расходная накладная
        /// </summary>
        public static bool ExportNaR(string Sym, ClassDoc Doc, List<ClassRec> Recs)
        {
            return ExportNa(Sym, ClassLoc.Str("OutgoingInvoice") + " " + ClassLoc.Str("N") + " " + Doc.DocN + ", " +
                Doc.Data.ToShortDateString() + ", " + ClassLoc.Str("Product") + ": " + Doc.ProductName, Recs);
        }

        /// <summary>
        /// Заказ поставщику
        /// </summary>
        public static bool ExportOrder(string Sym, ClassOrder Order, List<ClassOrderPos> Positions)
        {
            List<object[]> rows = new List<object[]>();
            foreach (ClassOrderPos p in Positions)
                rows.Add(new object[] { p.SN, p.ItemName, p.ItemCode, p.BodyName, p.ManufactName, p.PartNumber, p.CompOrderCode, p.sUnit, p.QtyOrdered });
            return Write(Sym, ClassLoc.Str("PurchaseOrder") + " " + ClassLoc.Str("N") + " " + Order.Num + ", " + Order.Data.ToShortDateString() + ", " +
                ClassLoc.Str("Vendor") + ": " + Order.ProviderName,
                new string[] { ClassLoc.Str("NoP"), ClassLoc.Str("Name"), ClassLoc.Str("Number"), ClassLoc.Str("Package"), ClassLoc.Str("Manufacturer"),
                    ClassLoc.Str("PartNumber"), ClassLoc.Str("OrderCode"), ClassLoc.Str("PCS"), ClassLoc.Str("Qty") }, rows);
        }

        /// <summary>
        /// Ведомость наличия сборочных единиц
        /// </summary>
        public static bool ExportVeAsm(string Sym, string Criteria, List<ClassProductEx> Recs)
        {
            List<object[]> rows = new List<object[]>();
            foreach (ClassProductEx p in Recs)
                rows.Add(new object[] { p.SN, p.Name, p.Description, p.Qty, p.QtyStock, p.Price.ToString("0.00"), p.Amount.ToString("0.00"), p.StoreFullName });
            return Write(Sym, Criteria, new string[] { ClassLoc.Str("NoP"), ClassLoc.Str("RefDes"), ClassLoc.Str("Name"), ClassLoc.Str("Quantity"),
                ClassLoc.Str("QuantityInStock"), ClassLoc.Str("Price"), ClassLoc.Str("Total"), ClassLoc.Str("Store") }, rows);
        }
    }
}
