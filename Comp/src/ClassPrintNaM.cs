/*
 * Fills a report template for one document and shows it in a print preview. ClassDocument asks for
 * values through two events: _Doc_EventFieldReport supplies single fields from the document, the
 * records and global settings, and _Doc_EventFieldTable supplies one cell per record row. Print
 * must run before the document renders, because it stores the document and records, sets the row
 * count and computes the totals that both handlers read. The preview's first toolbar button is
 * replaced by one that opens a printer dialog and prints the same document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using Torlafen;

namespace Comp
{
    public class ClassPrintNaM : ClassPrint
    {
        private ClassDoc Nacl;
        private List<ClassRec> Recs;
        private ClassConfig Config;

        /// <summary>
        /// Sum of the records' Summa values. It is recomputed on every Print call and shown as the
        /// "Total" field with two decimals.
        /// </summary>
        private float Summa;
        private ClassDocument _Doc;

        /// <summary>
        /// VAT and gross totals, summed in Print from each record's VATDefault and
        /// GrossAmountDefault. The report shows each one split into a whole part and a fractional
        /// part.
        /// </summary>
        private float TotalVAT;
        private float TotalGrossAmount;

        public ClassPrintNaM(ClassConfig objConfig)
        {
            Config = objConfig;

            _Doc = new ClassDocument();
            // Both handlers are attached once, here. Each later Print call reuses them with
            // whatever document and records it stored last.
            _Doc.EventFieldReport += new Torlafen.ClassDocument.EventHandlerFieldReport(_Doc_EventFieldReport);
            _Doc.EventFieldTable += new Torlafen.ClassDocument.EventHandlerFieldTable(_Doc_EventFieldTable);
        }

        /// <summary>
        /// Each field name is checked by its own if. A name that matches none of them leaves Value
        /// as the template passed it.
        /// </summary>
        private void _Doc_EventFieldReport(string Field, ref string Value)
        {
            if (Field == "Num")
                Value = Nacl.DocN;

            if (Field == "Product")
                Value = Nacl.ProductDisplayName;

            if (Field == "Batch")
                Value = Nacl.BatchNumber;

            if (Field == "Date")
                Value = Nacl.Data.ToShortDateString();

            if (Field == "Total")
                Value = Summa.ToString("0.00");

            if (Field == "ReleasedPerson")
                Value = Nacl.ReleasedPersonFIO;

            if (Field == "ReceivedPerson")
                Value = Nacl.ReceivedPersonFIO;

            if (Field == "Note")
                Value = Nacl.Note;

            if (Field == "OrgName")
                Value = FormMain.Settings.OrgName;

            if (Field == "OKPO")
                Value = FormMain.Settings.OKPO;

            if (Field == "ReleasedPersonPosition")
                Value = Nacl.ReleasedPersonPosition;

            if (Field == "ReceivedPersonPosition")
                Value = Nacl.ReceivedPersonPosition;

            if (Field == "WhomPersonPositionFIO")
                Value = Nacl.WhomPersonPositionFIO;

            if (Field == "RequestedPersonPositionFIO")
                Value = Nacl.RequestedPersonPositionFIO;

            if (Field == "AllowedPersonPositionFIO")
                Value = Nacl.AllowedPersonPositionFIO;

            if (Field == "TotalVATInt")
                Value = ((int)(TotalVAT)).ToString("0");

            // The fraction is in hundredths and is truncated, not rounded. For TotalVAT 123.456,
            // 0.456*100 = 45.6 prints as "45", while TotalVATInt prints "123".
            if (Field == "TotalVATDec")
                Value = ((int)(TotalVAT % 1 * 100)).ToString("00");

            if (Field == "TotalGrossAmountDec")
                Value = ((int)(TotalGrossAmount % 1 * 100)).ToString("00");

            if (Field == "TotalPositions")
                Value = ClassSumma.GetCountString(Recs.Count.ToString());

            // Only the whole part is passed on. For 1234.5 this is "1234", and TotalGrossAmountDec
            // supplies the "50".
            if (Field == "TotalGrossAmount")
                Value = ClassSumma.GetCountString(((int)TotalGrossAmount).ToString());

            if (Field == "ClientOrder")
                Value = Nacl.ClientOrderInfo;
        }

        /// <summary>
        /// RowIndex indexes Recs directly, so it must stay below the RowCount set in Print.
        /// </summary>
        private void _Doc_EventFieldTable(string Field, int RowIndex, ref string Value)
        {
            if (Field == "SN")
                Value = Recs[RowIndex].SN.ToString();

            if (Field == "Name")
                Value = Recs[RowIndex].ItemName;

            if (Field == "Code")
                Value = Recs[RowIndex].ItemCode;

            if (Field == "Vendor")
                Value = Recs[RowIndex].ItemManufactName;

            // Quantity uses the format from the configuration passed to the constructor. Price
            // below uses the global FormMain.Conf format.
            if (Field == "Qty")
                Value = Recs[RowIndex].Num.ToString(Config.QtyFormat);

            if (Field == "Price")
                Value = Recs[RowIndex].Price.ToString(FormMain.Conf.PriceFormat);

            if (Field == "Amount")
                Value = Recs[RowIndex].Summa.ToString("0.00");

            if (Field == "Storage")
                Value = Recs[RowIndex].Comp.StoreFullName;

            if (Field == "PartNumber")
                Value = Recs[RowIndex].ItemPartNumber;

            if (Field == "UOM")
                Value = Recs[RowIndex].UnitSymbol;

            if (Field == "UnitCode")
                Value = Recs[RowIndex].UnitCode;

            if (Field == "VAT")
                Value = Recs[RowIndex].VATDefault.ToString("0.00");

            if (Field == "GrossAmount")
                Value = Recs[RowIndex].GrossAmountDefault.ToString("0.00");
        }

        public bool Print(Torlafen.Report objReport, ClassDoc objNacl, List<ClassRec> objRecs)
        {
            _Doc.Rep = objReport;
            _Doc.RowCount = objRecs.Count;
            Nacl = objNacl;
            Recs = objRecs;

            // Production orders are reloaded before the lookup. When both the document's
            // production order and its customer order are found, the freshly loaded customer order
            // is attached to the document's production order. Otherwise the attachment is left as
            // it was.
            ClassCash.RefreshProdOrders();

            ClassKit order = ClassCash.ProdOrders.FirstOrDefault(x => x.ID == Nacl.ProdOrder.ID);

            if(order != null)
            {
                ClassCash.RefreshCustOrders();

                ClassCustomerOrder custOrder = ClassCash.CustOrders.FirstOrDefault(x => x.ID == order.CustomerOrder.ID);

                if(custOrder != null)
                {
                    Nacl.ProdOrder.CustomerOrder = custOrder;
                }
            }

            // The totals are reset before summing, so repeated calls do not add up. With no
            // records all three stay 0.
            Summa = 0;
            TotalVAT = 0;
            TotalGrossAmount = 0;
            for (int i = 0; i < Recs.Count; i++)
            {
                Summa += Recs[i].Summa;

                TotalVAT += Recs[i].VATDefault;
                TotalGrossAmount += Recs[i].GrossAmountDefault;
            }

            PrintPreviewDialog d = new PrintPreviewDialog();

            ToolStripButton btn = new ToolStripButton();

            btn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            // The new button reuses image 0 of the preview toolbar's image list. The two lines
            // after the handler swap it in for the toolbar's first item.
            btn.Image = ((ToolStrip)d.Controls[1]).ImageList.Images[0];
            btn.ToolTipText = ClassLoc.S(187003) + "...";
            btn.Click += new EventHandler(btnPrint_Click);

            ((ToolStrip)d.Controls[1]).Items.RemoveAt(0);
            ((ToolStrip)d.Controls[1]).Items.Insert(0, btn);

            d.UseAntiAlias = true;

            d.Document = _Doc.Document;

            // Landscape pages get a wider window at zoom 0.8. Portrait pages are shown at zoom 1.
            if (objReport.Page.Orientation == ClassPage.ePage.Landscape)
            {
                d.Width = 950;
                d.Height = 750 - 80;
                d.PrintPreviewControl.Zoom = 0.8;
            }
            else
            {
                d.Width = 860;
                d.Height = 750 - 90;
                d.PrintPreviewControl.Zoom = 1;
            }

            // Returns false when the printer settings are invalid or showing the dialog throws.
            // Otherwise it returns true once the preview closes, whether or not anything was
            // printed.
            try
            {
                if (d.Document.PrinterSettings.IsValid == true)
                    d.ShowDialog();
                else
                    return false;
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Prints only after the user confirms the printer dialog and the chosen settings are
        /// valid. Print errors are swallowed.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintDialog printWindow = new PrintDialog();

            printWindow.Document = _Doc.Document;

            if (printWindow.ShowDialog() != DialogResult.OK)
                return;

            try
            {
                if (printWindow.Document.PrinterSettings.IsValid == true)
                    _Doc.Document.Print();
            }
            catch
            {
            }
        }
    }
}
