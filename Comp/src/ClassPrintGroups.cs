/*
 * Prints a list of ClassGroup records through ClassDocument, answering one report-level field and
 * several per-row fields from the stored list. Print records the report, row count and list, then
 * opens a preview window. In that window the first toolbar item is swapped for a button that opens
 * PrintDialog on the same document, so preview and printing render identical pages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Web.Script.Serialization;
using Npgsql;
using MySql.Data.MySqlClient;
using Torlafen;

namespace Comp
{
    public class ClassPrintGroups: ClassPrint
    {
        private ClassDocument _Doc;
        /// <summary>
        /// Filled by Print; the handlers index into it with the row number that ClassDocument
        /// passes.
        /// </summary>
        List<ClassGroup> Groups;

        public ClassPrintGroups()
        {
            _Doc = new ClassDocument();
            _Doc.EventFieldReport += new ClassDocument.EventHandlerFieldReport(_Doc_EventFieldReport);
            _Doc.EventFieldTable += new ClassDocument.EventHandlerFieldTable(_Doc_EventFieldTable);
        }

        private void _Doc_EventFieldReport(string Field, ref string Value)
        {
            // Total is the number of groups in the list, e.g. "12" for twelve rows.
            if (Field == "Total") Value = Groups.Count.ToString();
        }

        private void _Doc_EventFieldTable(string Field, int RowIndex, ref string Value)
        {
            // SN is one-based, so RowIndex 0 prints "1".
            if (Field == "SN") Value = (RowIndex + 1).ToString();
            if (Field == "Name") Value = Groups[RowIndex].Name;
            if (Field == "FullName") Value = Groups[RowIndex].FullName;
            if (Field == "Level") Value = Groups[RowIndex].Level.ToString();
            if (Field == "Description") Value = Groups[RowIndex].Description;
        }

        /// <summary>
        /// Returns false when the printer settings are invalid or the preview throws; otherwise
        /// returns true once the window is closed.
        /// </summary>
        public bool Print(Report objReport, List<ClassGroup> objGroups)
        {
            _Doc.Rep = objReport;
            _Doc.RowCount = objGroups.Count;
            Groups = objGroups;


            PrintPreviewDialog pPrintPreview = new PrintPreviewDialog();
            ToolStripButton btnPrint = new ToolStripButton();
            btnPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            // Reuses the toolbar's first icon for a replacement button that routes printing
            // through btnPrint_Click.
            btnPrint.Image = ((ToolStrip)pPrintPreview.Controls[1]).ImageList.Images[0];
            btnPrint.ToolTipText = ClassLoc.S(187003) + "...";
            btnPrint.Click += new EventHandler(btnPrint_Click);
            ((ToolStrip)pPrintPreview.Controls[1]).Items.RemoveAt(0);
            ((ToolStrip)pPrintPreview.Controls[1]).Items.Insert(0, btnPrint);

            pPrintPreview.Width = 860;
            pPrintPreview.Height = 660;
            pPrintPreview.UseAntiAlias = true;
            pPrintPreview.PrintPreviewControl.Zoom = 1.0;
            pPrintPreview.Document = _Doc.Document;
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
            return true;
        }

        /// <summary>
        /// Opens PrintDialog on the shared document and prints only after OK with valid settings;
        /// exceptions are caught and ignored.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintDialog pPrintDialog = new PrintDialog();
            pPrintDialog.Document = _Doc.Document;
            if (pPrintDialog.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                if (pPrintDialog.Document.PrinterSettings.IsValid)
                    _Doc.Document.Print();
            }
            catch { }
        }
    }
}
