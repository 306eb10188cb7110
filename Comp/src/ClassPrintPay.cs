/*
 * Prints payments grouped by cost item, with a report-level total. Print sums the payments into
 * Summa and resets the remembered cost item. It then either previews the document or sends it to a
 * printer through PrintDialog. While rendering, ClassDocument asks the handlers for fields and,
 * before each row, whether a group header goes first. That group decision keeps state in CostItem
 * from one call to the next.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using Npgsql;
using MySql.Data.MySqlClient;
using System.Web.Script.Serialization;
using Torlafen;

namespace Comp
{
    public class ClassPrintPay : ClassPrint
    {
        ClassList<ClassPayment> Payments;
        ClassConfig Config;
        /// <summary>
        /// Sum of every payment's Summa, computed in Print before the document is rendered.
        /// </summary>
        float Summa;
        /// <summary>
        /// Cost item of the last row that started a group header.
        /// </summary>
        string CostItem;

        private ClassDocument _Doc;

        public ClassPrintPay(ClassConfig objConfig)
        {
            Config = objConfig;

            _Doc = new ClassDocument();
            _Doc.EventFieldReport += new ClassDocument.EventHandlerFieldReport(_Doc_EventFieldReport);
            _Doc.EventFieldTable += new ClassDocument.EventHandlerFieldTable(_Doc_EventFieldTable);
            _Doc.EventGroupHeader += new ClassDocument.EventHandlerGroupHeader(_Doc_EventGroupHeader);
        }

        private void _Doc_EventFieldReport(string Field, ref string Value)
        {
            // Example: payments of 10.5 and 4.25 give "14.75".
            if (Field == "TotalAmount") Value = Summa.ToString("0.00");
        }

        private void _Doc_EventFieldTable(string Field, int RowIndex, ref string Value)
        {
            if (Field == "SN") Value = (RowIndex + 1).ToString();
            if (Field == "PaymentName") Value = Payments[RowIndex].Name;
            if (Field == "Period") Value = Payments[RowIndex].PeriodName;
            if (Field == "Data") Value = Payments[RowIndex].sData;
            if (Field == "Amount") Value = Payments[RowIndex].sSumma;
            if (Field == "Currency") Value = Payments[RowIndex].CurrSymbol;
            if (Field == "GroupName") Value = Payments[RowIndex].CostItem;
        }

        /// <summary>
        /// Row 0 always opens a group. Later rows open one only when their cost item differs from
        /// the remembered one. Example: cost items A, A, B give headers at rows 0 and 2.
        /// </summary>
        private void _Doc_EventGroupHeader(int RowIndex, out bool FlagPrint)
        {
            FlagPrint = false;
            if (RowIndex == 0 || Payments[RowIndex].CostItem != CostItem)
            {
                CostItem = Payments[RowIndex].CostItem;
                FlagPrint = true;
            }
        }

        /// <summary>
        /// OnlyPreview true opens a preview window sized by page orientation; false goes straight
        /// to PrintDialog.
        /// </summary>
        public bool Print(bool OnlyPreview, Report objReport, ClassList<ClassPayment> objPayments)
        {
            _Doc.Rep = objReport;
            _Doc.RowCount = objPayments.Count;
            Payments = objPayments;

            CostItem = "";

            Summa = 0;
            for (int i = 0; i < Payments.Count; i++)
                Summa += Payments[i].Summa;

            if (OnlyPreview)
            {
                PrintPreviewDialog pPrintPreview = new PrintPreviewDialog();
                pPrintPreview.UseAntiAlias = true;
                pPrintPreview.Document = _Doc.Document;
                // Portrait pages get a wider 950 by 670 window at 80% zoom; other orientations use
                // 860 by 660 at 100%.
                if (objReport.Page.Orientation == ClassPage.ePage.Portrait)
                {
                    pPrintPreview.Width = 950;
                    pPrintPreview.Height = 670;
                    pPrintPreview.PrintPreviewControl.Zoom = 0.8;
                }
                else
                {
                    pPrintPreview.Width = 860;
                    pPrintPreview.Height = 660;
                    pPrintPreview.PrintPreviewControl.Zoom = 1.0;
                }
                try
                {
                    if (pPrintPreview.Document.PrinterSettings.IsValid)
                        pPrintPreview.ShowDialog();
                    else
                        return false;
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                PrintDialog pPrintDialog = new PrintDialog();
                pPrintDialog.Document = _Doc.Document;
                // Cancelling the print dialog still returns true; only invalid printer settings or
                // an exception return false.
                if (pPrintDialog.ShowDialog() != DialogResult.OK)
                    return true;
                try
                {
                    if (pPrintDialog.Document.PrinterSettings.IsValid)
                        _Doc.Document.Print();
                    else
                        return false;
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }
    }
}
