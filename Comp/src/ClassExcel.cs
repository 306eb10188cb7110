/*
 * Exports application lists to .xlsx workbooks with ClosedXML. Every Export method first asks
 * SelectSaveFile for a target path, then builds one sheet named "Sheet 1" with styled header rows
 * and one row per record, and saves it to that path. Each export returns false both when the user
 * cancels the dialog and when building or saving throws; in the second case only the exception
 * message goes to ClassLog. True means the file was written. Header texts pass through ClassLoc.S,
 * so their wording follows the current localization.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using ClosedXML.Excel;
using System.Windows.Forms;
using System.IO.Compression;

namespace Comp
{
	public static class ClassExcel
	{
		/// <summary>
		/// Shows a save dialog that proposes FileName plus ".xlsx" as the name. On success the ref
		/// argument is replaced by the full chosen path and true is returned; on Cancel it is left
		/// unchanged and false is returned. Callers pass a bare base name such as "Export".
		/// </summary>
		public static bool SelectSaveFile(ref string FileName)
		{
			SaveFileDialog sd = new SaveFileDialog();

			// With AddExtension and DefaultExt set, a name typed without an extension gets ".xlsx"
			// appended.
			sd.AddExtension = true;
			sd.DefaultExt = "xlsx"; // расширение по умолчанию
			sd.FileName = FileName + ".xlsx";

			// There are two filter entries, Excel files and then all files; FilterIndex is
			// 1-based, so index 1 preselects the xlsx filter.
			sd.Filter =	ClassLoc.S("Excel файлы") + " (*.xlsx)|*.xlsx|" + ClassLoc.S("Все файлы") + " (*.*)|*.*";
			sd.FilterIndex = 1;
			sd.Title = ClassLoc.S("Сохранить как Excel файл");

			// Only Cancel is treated as refusal; any other dialog result goes on to the path
			// check.
			if (sd.ShowDialog() == DialogResult.Cancel)
			{
				return false;
			}

			if (sd.FileName == null)
			{
				return false;
			}

			FileName = sd.FileName;
            // Processes pending window messages before returning, so queued UI work runs before
            // the caller starts building the workbook.
            Application.DoEvents();
            return true;
        }

        // Экспорт данных в Excel
        public static bool ExportPayments(ClassList<ClassPayment> Payments)
        {
            // The dialog comes before any workbook is built, so cancelling creates nothing and
            // returns false.
            string FileName = "Export";
            if (!SelectSaveFile(ref FileName))
            {
                return false;
            }
            try
            {
                var wb = new XLWorkbook();
                var ws = wb.Worksheets.Add("Sheet 1");
                
                ws.Cell("A1").Value = ClassLoc.S("№ п/п");
                ws.Cell("B1").Value = ClassLoc.S("Наименование платежа");
                ws.Cell("C1").Value = ClassLoc.S("Статья затрат");
                ws.Cell("D1").Value = ClassLoc.S("Периодичность");
                ws.Cell("E1").Value = ClassLoc.S("Дата платежа");
                ws.Cell("F1").Value = ClassLoc.S("Сумма платежа");

                // Header row 1 is centred with a thin bottom border; column 1 keeps the default
                // width.
                ws.Range("A1:F1").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                ws.Range("A1:F1").Style.Border.BottomBorder = XLBorderStyleValues.Thin;
                ws.Column(2).Width = 30;
                ws.Column(3).Width = 20;
                ws.Column(4).Width = 15;
                ws.Column(5).Width = 15;
                ws.Column(6).Width = 15;

                // i starts at the header row and is incremented before each write, so the first
                // payment lands on row 2. Three payments fill rows 2 to 4, and an empty list saves
                // a file with headers only.
                int i = 1;
                foreach (ClassPayment Item in Payments)
                {
                    i++;
                    ws.Cell(i, 1).Value = Item.SN;
                    ws.Cell(i, 2).Value = Item.Name;
                    ws.Cell(i, 3).Value = Item.CostItem;
                    ws.Cell(i, 4).Value = Item.PeriodName;
                    ws.Cell(i, 5).Value = Item.Data;
                    ws.Cell(i, 6).Value = Item.Summa;
                }
                // Any exception from the cell writes or from SaveAs is caught below; only
                // e.Message is logged, and the caller just sees false.
                wb.SaveAs(FileName);
            }
            catch (Exception e)
            {
                ClassLog.WriteEx(e.Message);
                return false;
            }

            return true;
        }


        // Экспорт данных в Excel
        public static bool ExportMovements(string Caption, ClassList<ClassRec> Recs)
        {
            string FileName = "Export";
            if (!SelectSaveFile(ref FileName))
            {
                return false;
            }
            try
            {
                var wb = new XLWorkbook();
                var ws = wb.Worksheets.Add("Sheet 1");

                // Row 1 is a caption band: A1:D1 is merged, bold 12 pt, centred, with a thick top
                // and thin bottom border and a light yellow fill. The caption value goes into A1,
                // the top-left cell of the merge.
                var range = ws.Range("A1:D1");
                range.Merge();
                range.Style.Font.SetBold().Font.FontSize = 12;
                range.Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                range.Style.Border.TopBorder = XLBorderStyleValues.Thick;
                range.Style.Border.BottomBorder = XLBorderStyleValues.Thin;
                range.Style.Fill.BackgroundColor = XLColor.LightYellow;
                ws.Cell("A1").Value = Caption;
                ws.Column(2).Width = 20;

                // Row 2 holds the column headers, so data starts one row lower than in
                // ExportPayments.
                ws.Cell("A2").Value = ClassLoc.S("№ п/п");
                ws.Cell("B2").Value = ClassLoc.S("Дата");
                ws.Cell("C2").Value = ClassLoc.S("Приход");
                ws.Cell("D2").Value = ClassLoc.S("Расход");
                ws.Range("A2:D2").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                ws.Range("A2:D2").Style.Border.BottomBorder = XLBorderStyleValues.Thin;
                // Starting at 2 and incrementing first puts the first record on row 3.
                int i = 2;
                foreach (ClassRec Item in Recs)
                {
                    i++;
                    ws.Cell(i, 1).Value = Item.SN;
                    // .Date drops the time part, so the cell holds midnight of that day.
                    ws.Cell(i, 2).Value = Item.DT.Date;
                    ws.Cell(i, 3).Value = Item.Num;
                    ws.Cell(i, 4).Value = Item.Qty;
                }
                wb.SaveAs(FileName);
            }
            catch (Exception e)
            {
                ClassLog.WriteEx(e.Message);
                return false;
            }

            return true;
        }

        // Экспорт данных в Excel
        public static bool ExportPrices(ClassFilterRec Filter, ClassList<ClassRec> Recs)
        {
            string FileName = "Export";
            if (!SelectSaveFile(ref FileName))
            {
                return false;
            }
            try
            {
                var wb = new XLWorkbook();
                var ws = wb.Worksheets.Add("Sheet 1");

                // Rows 1 and 2 are merged across A:H and carry the filter's component name and
                // provider name. A null Filter.Provider throws here, and the catch turns that into
                // false.
                ws.Range("A1:H1").Merge();
                ws.Range("A2:H2").Merge();
                ws.Cell("A1").Value = ClassLoc.S("Компонент") + ": " + Filter.CompName;
                ws.Cell("A2").Value = ClassLoc.S("Поставщик") + ": " + Filter.Provider.Name;

                ws.Column(2).Width = 30;
                ws.Column(3).Width = 15;
                ws.Column(4).Width = 20;
                ws.Column(5).Width = 10;
                ws.Column(6).Width = 15;
                ws.Column(7).Width = 15;
                ws.Column(8).Width = 15;

                // Column headers sit in row 3 with thin top and bottom borders.
                ws.Cell("A3").Value = ClassLoc.S("№ п/п");
                ws.Cell("B3").Value = ClassLoc.S("Наименование компонента");
                ws.Cell("C3").Value = ClassLoc.S("Дата");
                ws.Cell("D3").Value = ClassLoc.S("Поставщик");
                ws.Cell("E3").Value = ClassLoc.S("Ед.изм.");
                ws.Cell("F3").Value = ClassLoc.S("Кол-во");
                ws.Cell("G3").Value = ClassLoc.S("Цена");
                ws.Cell("H3").Value = ClassLoc.S("Сумма");

                ws.Range("A3:H3").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                ws.Range("A3:H3").Style.Border.TopBorder = XLBorderStyleValues.Thin;
                ws.Range("A3:H3").Style.Border.BottomBorder = XLBorderStyleValues.Thin;
                // i starts at 3, so the first record is on row 4.
                int i = 3;
                foreach (ClassRec Item in Recs)
                {
                    i++;
                    ws.Cell(i, 1).Value = Item.SN;
                    ws.Cell(i, 2).Value = Item.CompName;
                    ws.Cell(i, 3).Value = Item.DT.Date;
                    ws.Cell(i, 4).Value = Item.VendorName;
                    ws.Cell(i, 5).Value = Item.sUnit;
                    // Only the unit column is centred, cell by cell in each data row.
                    ws.Cell(i, 5).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                    ws.Cell(i, 6).Value = Item.Num;
                    ws.Cell(i, 7).Value = Item.Price;
                    ws.Cell(i, 8).Value = Item.Summa;
                }
                wb.SaveAs(FileName);
            }
            catch (Exception e)
            {
                ClassLog.WriteEx(e.Message);
                return false;
            }

            return true;
        }

        // Экспорт данных в Excel
        public static bool ExportCustomerOrdersReport(ClassList<ClassCustomerOrderReport> Recs, List<ClassCustomerOrder> Orders, int SortOrder)
        {
            string FileName = "Export";
            if (!SelectSaveFile(ref FileName))
            {
                return false;
            }
            try
            {
                var wb = new XLWorkbook();
                var ws = wb.Worksheets.Add("Sheet 1");

                ws.Cell("A1").Value = ClassLoc.S("№ п/п");
                ws.Cell("B1").Value = ClassLoc.S("Наименование");
                ws.Cell("C1").Value = ClassLoc.S("Обозначение");
                ws.Cell("D1").Value = ClassLoc.S("Заказано");
                ws.Cell("E1").Value = ClassLoc.S("На складе");
                ws.Range("A1:E1").Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                ws.Range("A1:E1").Style.Border.BottomBorder = XLBorderStyleValues.Thin;

                ws.Column(1).Width = 8;
                ws.Column(2).Width = 40;
                ws.Column(3).Width = 20;
                ws.Column(4).Width = 12;
                ws.Column(5).Width = 12;

                // Row 1 is 45 points high so the wrapped order captions in the per-order columns
                // fit.
                ws.Row(1).Height = 45;

                // The fixed columns end at E (5), and each order gets its own column from F onward
                // in the order of the Orders list. For example, three orders occupy columns 6 to
                // 8.
                int c = 5;
                
                foreach (ClassCustomerOrder Order in Orders)
                {
                    c++;
                    // With SortOrder 0 the caption shows the order date; with any other value it
                    // shows the delivery date followed by the customer name.
                    ws.Cell(1, c).Value = ClassLoc.S("Заказ") + " " + Order.Number + " " + (SortOrder == 0 ? Order.Data.ToShortDateString() : Order.DeliveryData.ToShortDateString() + " "+ Order.CustomerName);
                    ws.Column(c).Width = 13;
                    ws.Cell(1, c).Style.Alignment.WrapText = true;
                    ws.Cell(1, c).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                    ws.Cell(1, c).Style.Border.BottomBorder = XLBorderStyleValues.Thin;

                }


                // Data rows start at 2, directly under the single header row.
                int i = 1;
                foreach (ClassCustomerOrderReport Item in Recs)
                {
                    i++;
                    ws.Cell(i, 1).Value = Item.SN;
                    ws.Cell(i, 2).Value = Item.ItemName;
                    ws.Cell(i, 3).Value = Item.ItemCode;
                    ws.Cell(i, 4).Value = Item.QtyOrdered;
                    ws.Cell(i, 5).Value = Item.QtyStock;

                    // c is reset to 5 and the same Orders list is walked again, so each quantity
                    // lands in the column whose header names that order. GetQtyDetail is asked
                    // once per order ID.
                    c = 5;
                    foreach (ClassCustomerOrder Order in Orders)
                    {
                        c++;
                        ws.Cell(i, c).Value = Item.GetQtyDetail(Order.ID);
                    }
                }
                wb.SaveAs(FileName);
            }
            catch (Exception e)
            {
                ClassLog.WriteEx(e.Message);
                return false;
            }

            return true;
        }

        public static bool ExportTechAudit(ClassList<ClassTechAudit> Recs)
        {
            string FileName = "Export";
            if (!SelectSaveFile(ref FileName))
            {
                return false;
            }
            try
            {
                var wb = new XLWorkbook();
                var ws = wb.Worksheets.Add("Sheet 1");
                
                // A1:N2 covers the header row and the column-number row; both are centred, wrapped
                // and bordered.
                var range = ws.Range("A1:N2");
                range.Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                range.Style.Alignment.WrapText = true;
                range.Style.Border.TopBorder = XLBorderStyleValues.Thin;
                range.Style.Border.BottomBorder = XLBorderStyleValues.Thin;

                ws.Cell("A1").Value = ClassLoc.S("Наименование и обозначение изделия");
                ws.Cell("B1").Value = ClassLoc.S("Обозначение ДСЕ");
                ws.Cell("C1").Value = ClassLoc.S("Наименование ДСЕ");
                ws.Cell("D1").Value = ClassLoc.S("Обозначение ТД");
                ws.Cell("E1").Value = ClassLoc.S("Акт внедрения ТП");
                ws.Cell("F1").Value = ClassLoc.S("Акт по проведении хронометражных работ и определения норм труда");
                ws.Cell("G1").Value = ClassLoc.S("Трудоемкость по акту, н.ч.");
                ws.Cell("H1").Value = ClassLoc.S("Количество единиц на изделие");
                ws.Cell("I1").Value = ClassLoc.S("Номер операции технологического процесса");
                ws.Cell("J1").Value = ClassLoc.S("Код операции по классификатору");
                ws.Cell("K1").Value = ClassLoc.S("Наименование операции");
                ws.Cell("L1").Value = ClassLoc.S("Трудоемкость н/ч на единицу");
                ws.Cell("M1").Value = ClassLoc.S("Трудозатраты общие");
                ws.Cell("N1").Value = ClassLoc.S("Примечание");
                
                ws.Column(1).Width = 20;
                ws.Column(2).Width = 20;
                ws.Column(3).Width = 20;
                ws.Column(4).Width = 20;
                ws.Column(5).Width = 20;
                ws.Column(6).Width = 20;
                ws.Column(7).Width = 15;
                ws.Column(8).Width = 15;
                ws.Column(9).Width = 20;
                ws.Column(10).Width = 20;
                ws.Column(11).Width = 15;
                ws.Column(12).Width = 15;
                ws.Column(13).Width = 15;
                ws.Column(14).Width = 14;

                // Нумерация колонок
                for (int i = 1; i <= 14; i ++)
                {
                    // Row 2 numbers the 14 columns from 1 to 14.
                    ws.Cell(2, i).Value = i;
                }

                // Record i goes to row i + 3, below the two header rows.
                for (int i = 0; i < Recs.Count; i ++)
                {
                    ClassTechAudit Item = Recs[i];
                    int j = i + 3;
                    // Columns A, B and H are written only when the value differs (by !=) from the
                    // previous record's, so runs of equal consecutive values show once. For
                    // MainProductInfo X, X, Y, cells A3 to A5 hold X, blank and Y. Each column is
                    // checked on its own, so a change in A does not force B or H to be written.
                    if (i == 0 || Recs[i].MainProductInfo != Recs[i - 1].MainProductInfo)
                    {
                        ws.Cell(j, 1).Value = Item.MainProductInfo;
                    }
                    if (i == 0 || Recs[i].ProductDes != Recs[i - 1].ProductDes)
                    {
                        ws.Cell(j, 2).Value = Item.ProductDes;
                    }
                    ws.Cell(j, 3).Value = Item.ProductName;
                    ws.Cell(j, 4).Value = Item.DesTD;
                    ws.Cell(j, 5).Value = Item.ActTP;
                    ws.Cell(j, 6).Value = Item.ActH;
                    ws.Cell(j, 7).Value = Item.ActN;
                    if (i == 0 || Recs[i].sQty != Recs[i - 1].sQty)
                    {
                        ws.Cell(j, 8).Value = Item.sQty;
                    }
                    // Number and code are written as strings prefixed with an apostrophe instead
                    // of as their own values.
                    ws.Cell(j, 9).Value = "'" + Item.OperationNum;
                    ws.Cell(j, 10).Value = "'" + Item.OperationCode;
                    ws.Cell(j, 11).Value = Item.OperationName;
                    // Convert.ToDecimal makes these cells numeric; a value it cannot convert
                    // throws, and the export returns false.
                    ws.Cell(j, 12).Value = Convert.ToDecimal(Item.LaborUnit);
                    ws.Cell(j, 13).Value = Convert.ToDecimal(Item.LaborAll);
                    ws.Cell(j, 14).Value = Item.Note;
                    // Every data row across A:N is centred.
                    ws.Range(j, 1, j, 14).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                }
                wb.SaveAs(FileName);
            }
            catch (Exception e)
            {
                ClassLog.WriteEx(e.Message);
                return false;
            }

            return true;
        }
    }
}
