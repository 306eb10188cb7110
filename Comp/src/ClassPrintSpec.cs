/*
 * Prints a product specification grouped by section. Print stores the product and spec rows on the
 * instance. ClassDocument then asks for product header fields, for each row's fields, and for
 * whether a section header comes before a row. The header decision remembers the last section in
 * Section, so it carries state from one call to the next. Printing from the preview goes through a
 * replaced toolbar button and PrintDialog on the same document.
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
    public class ClassPrintSpec:ClassPrint
    {
        ClassProduct Product;
        List<ClassSpec> Specs;

        /// <summary>
        /// Stored by the constructor from the caller's configuration.
        /// </summary>
        ClassConfig Config;

        private ClassDocument _Doc;
        /// <summary>
        /// Section name of the last row that received a section header.
        /// </summary>
        string Section;

        public ClassPrintSpec(ClassConfig objConfig)
        {
            Config = objConfig;
            _Doc = new ClassDocument();
            _Doc.EventFieldReport += new ClassDocument.EventHandlerFieldReport(_Doc_EventFieldReport);
            _Doc.EventGroupHeader += new ClassDocument.EventHandlerGroupHeader(_Doc_EventGroupHeader);
            _Doc.EventFieldTable += new ClassDocument.EventHandlerFieldTable(_Doc_EventFieldTable);
        }

        private void _Doc_EventFieldReport(string Field, ref string Value)
        {
            if (Field == "Product") Value = Product.Name;
            if (Field == "ProductName") Value = Product.Description;
        }

        /// <summary>
        /// Row 0 always starts a section; later rows start one only when SectionName changes.
        /// Example: sections X, X, Y, Y print headers at rows 0 and 2 only.
        /// </summary>
        private void _Doc_EventGroupHeader(int RowIndex, out bool FlagPrint)
        {
            FlagPrint = false;
            if (RowIndex == 0 || Specs[RowIndex].SectionName != Section)
            {
                Section = Specs[RowIndex].SectionName;
                FlagPrint = true;
            }
        }

        private void _Doc_EventFieldTable(string Field, int RowIndex, ref string Value)
        {
            if (Field == "GroupName") Value = Specs[RowIndex].SectionName;
            if (Field == "Format") Value = Specs[RowIndex].Format;
            // The SN column shows the record's Pos, and the Pos column shows its Des.
            if (Field == "SN") Value = Specs[RowIndex].Pos;
            if (Field == "Pos") Value =  Specs[RowIndex].Des;
            if (Field == "Name") Value = Specs[RowIndex].Name;
            // Qty arrives as text from sQty, so no format is applied here.
            if (Field == "Qty") Value = Specs[RowIndex].sQty;
            if (Field == "Note") Value = Specs[RowIndex].Note;
        }

        /// <summary>
        /// Returns false when the printer settings are invalid or the preview throws; otherwise
        /// returns true after the window closes.
        /// </summary>
        public bool Print(Report objReport, ClassProduct objProduct, List<ClassSpec> objSpecs)
        {
            _Doc.Rep = objReport;
            _Doc.RowCount = objSpecs.Count;
            Product = objProduct;
            Specs = objSpecs;

            PrintPreviewDialog pPrintPreview = new PrintPreviewDialog();
            ToolStripButton btnPrint = new ToolStripButton();
            btnPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            // Replaces the toolbar's first item with a button using the same icon, so printing
            // runs through btnPrint_Click.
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
        /// Prints only after OK in PrintDialog with valid settings; exceptions are caught and
        /// ignored.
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
