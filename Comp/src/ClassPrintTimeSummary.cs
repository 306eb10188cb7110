/*
 * Prints a labor-time summary with one row per product and up to twelve operation columns taken
 * from a shared tech card list. Print stores the products and the tech card. While rendering, the
 * document asks _Doc_EventFieldReport for per-operation times and their total,
 * _Doc_EventGroupHeader whether to print a header, and _Doc_EventFieldTable for each row's cells.
 * Column i maps to TechCard[i], so the order of newTechCard sets the column order.
 */
using Torlafen;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    public class ClassPrintTimeSummary : ClassPrint
    {
        private ClassDocument _Doc;
        private List<ClassProduct> Products;
        private List<ClassTechCardPos> TechCard;

        public ClassPrintTimeSummary()
        {
            _Doc = new ClassDocument();
            _Doc.EventFieldReport += new ClassDocument.EventHandlerFieldReport(_Doc_EventFieldReport);
            _Doc.EventGroupHeader += new ClassDocument.EventHandlerGroupHeader(_Doc_EventGroupHeader);
            _Doc.EventFieldTable += new ClassDocument.EventHandlerFieldTable(_Doc_EventFieldTable);
        }

        private void _Doc_EventGroupHeader(int RowIndex, out bool FlagPrint)
        {
            // The group header is printed only before the first row.
            FlagPrint = false;
            if (RowIndex == 0) FlagPrint = true;
        }

        private void _Doc_EventFieldReport(string Field, ref string Value)
        {
            // Fields T1 to T12 take the durations of the first twelve tech card positions; with
            // only 3 positions, T4 to T12 keep their template values.
            for (int i = 0; i < 12; i++)
            {
                if (i >= TechCard.Count) break;
                if (Field == "T" + (i + 1).ToString())
                    Value = TechCard[i].decDuration.ToString("0.000");
            }
            // Total sums every tech card position, including any beyond the twelfth column.
            if (Field == "Total")
            {
                decimal D;
                D = 0;
                for (int i = 0; i < TechCard.Count; i++)
                    D += TechCard[i].decDuration;
                Value = D.ToString("0.000");
            }
        }

        private void _Doc_EventFieldTable(string Field, int RowIndex, ref string Value)
        {
            if (Field == "SN") Value = (RowIndex + 1).ToString();
            if (Field == "Des") Value = Products[RowIndex].Name;
            if (Field == "Name") Value = Products[RowIndex].Description;
            if (Field == "DesDoc") Value = Products[RowIndex].DesDoc;
            if (Field == "Qty") Value = Products[RowIndex].Qty.ToString();
            for (int i = 0; i < 12; i++)
            {
                if (i >= TechCard.Count) break;
                // N1 to N12 print the operation code of each column's tech card position in every
                // row.
                if (Field == "N" + (i + 1).ToString())
                    Value = TechCard[i].OperationCode;
            }
            for (int i = 0; i < 12; i++)
            {
                if (i >= TechCard.Count) break;
                // D1 to D12 look up the product's own tech card entry with the column's operation
                // code. A product without that operation leaves the cell at its template value.
                // Example: if column 2 holds code X and a product's tech card has X at 0.25, the
                // cell shows 0.250.
                if (Field == "D" + (i + 1).ToString())
                {
                    ClassTechCardPos TC = Products[RowIndex].TechCard.FirstOrDefault(x => x.OperationCode == TechCard[i].OperationCode);
                    if (TC != null) Value = TC.decDuration.ToString("0.000");
                }
            }
        }

        public bool Print(Torlafen.Report objReport, List<ClassProduct> lstProducts, List<ClassTechCardPos> newTechCard)
        {
            _Doc.Rep = objReport;
            _Doc.RowCount = lstProducts.Count;
            Products = lstProducts;
            TechCard = newTechCard;

            PrintPreviewDialog V = new PrintPreviewDialog();

            // The preview's first toolbar button is replaced by one that opens a printer dialog
            // before printing.
            ToolStripButton b = new ToolStripButton();
            b.DisplayStyle = ToolStripItemDisplayStyle.Image;
            b.Image = ((ToolStrip)V.Controls[1]).ImageList.Images[0];
            b.ToolTipText = ClassLoc.S(187003, "") + "...";
            b.Click += new System.EventHandler(btnPrint_Click);
            ((ToolStrip)V.Controls[1]).Items.RemoveAt(0);
            ((ToolStrip)V.Controls[1]).Items.Insert(0, b);

            V.UseAntiAlias = true;
            V.Document = _Doc.Document;
            if (objReport.Page.Orientation == ClassPage.ePage.Landscape)
            {
                V.Width = 950;
                V.Height = 670;
                V.PrintPreviewControl.Zoom = 0.8;
            }
            else
            {
                V.Width = 860;
                V.Height = 660;
                V.PrintPreviewControl.Zoom = 1;
            }
            try
            {
                // Returns false for an invalid printer or a failure while previewing.
                if (V.Document.PrinterSettings.IsValid)
                    V.ShowDialog();
                else
                    return false;
            }
            catch
            {
                return false;
            }
            return true;
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            PrintDialog PD = new PrintDialog();
            PD.Document = _Doc.Document;
            if (PD.ShowDialog() != DialogResult.OK) return;
            try
            {
                if (PD.Document.PrinterSettings.IsValid)
                    _Doc.Document.Print();
            }
            catch
            {
            }
        }
    }
}
