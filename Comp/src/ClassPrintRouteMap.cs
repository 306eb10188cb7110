/*
 * Prints a route map whose header fields describe the ClassRouteMap itself and whose table rows
 * list its operations. Print stores the map, the operation list and a row count equal to the list
 * size. The report handler reads only the map, and the table handler reads Recs by row index. The
 * preview toolbar's first button is replaced with one that opens a print dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using Torlafen;

namespace Comp
{
    public class ClassPrintRouteMap : ClassPrint
    {
        private ClassRouteMap Map;
        private List<ClassTechProcOp> Recs;
        private ClassDocument _Doc;

        public ClassPrintRouteMap()
        {
            _Doc = new ClassDocument();
            _Doc.EventFieldReport += new Torlafen.ClassDocument.EventHandlerFieldReport(_Doc_EventFieldReport);
            _Doc.EventFieldTable += new Torlafen.ClassDocument.EventHandlerFieldTable(this._Doc_EventFieldTable);
        }

        /// <summary>
        /// Each name is compared separately with no early return, so an unrecognized field leaves
        /// Value as passed in. Times print to three decimals; for example, 2 prints as "2.000".
        /// </summary>
        void _Doc_EventFieldReport(string Field, ref string Value)
        {
            if (Field == "MapNum")
                Value = Map.Num;

            if (Field == "MapVersion")
                Value = Map.Version;

            if (Field == "ProductDes")
                Value = Map.ProductDes;

            if (Field == "ProductName")
                Value = Map.ProductName;

            if (Field == "Tpz")
                Value = Map.Tpz.ToString("0.000");

            if (Field == "Tst")
                Value = Map.Tst.ToString("0.000");

            if (Field == "MapState")
                Value = Map.StateName;

            // True gives the first fixed label, and anything else gives the second.
            if (Field == "MapRepair")
                Value = Map.Repair == true ? "ДА" : "НЕТ";

            if (Field == "MapRepairInfo")
                Value = Map.RepairInfo;

            if (Field == "MapNote")
                Value = Map.Note;

            // A missing signing or approval date prints as empty; otherwise only the date part is
            // shown, in short form.
            if (Field == "MapDateSigned")
                Value = Map.DateSigned == null ? "" : Map.DateSigned.Value.Date.ToShortDateString();

            if (Field == "MapDateApproved")
                Value = Map.DateApproved == null ? "" : Map.DateApproved.Value.Date.ToShortDateString();

            // A user whose ID is 0 counts as none and prints as empty, so the name property is
            // read only for a nonzero ID.
            if (Field == "MapUserSigned")
                Value = Map.UserSigned.ID == 0 ? "" : Map.UserSignedName;

            if (Field == "MapUserApproved")
                Value = Map.UserApproved.ID == 0 ? "" : Map.UserApprovedName;
        }

        /// <summary>
        /// Each row reads Recs[RowIndex]. The SN column shows the operation's Num rather than a
        /// running counter, and Tpz and Tst use the same three-decimal format as the header.
        /// </summary>
        void _Doc_EventFieldTable(string Field, int RowIndex, ref string Value)
        {
            if (Field == "SN")
                Value = Recs[RowIndex].Num;

            if (Field == "OpCode")
                Value = Recs[RowIndex].OperationCode;

            if (Field == "OpName")
                Value = Recs[RowIndex].OperationName;

            if (Field == "Labor")
                Value = Recs[RowIndex].LaborDetails;

            if (Field == "Tpz")
                Value = Recs[RowIndex].Tpz.ToString("0.000");

            if (Field == "Tst")
                Value = Recs[RowIndex].Tst.ToString("0.000");

            if (Field == "Dept")
                Value = Recs[RowIndex].DeptName;
        }

        public bool Print(Torlafen.Report objReport, ClassRouteMap objMap, List<ClassTechProcOp> objRecs)
        {
            _Doc.Rep = objReport;
            // The row count follows the operation list, so an empty list gives no table rows.
            _Doc.RowCount = objRecs.Count;
            Map = objMap;
            Recs = objRecs;

            PrintPreviewDialog d = new PrintPreviewDialog();

            ToolStripButton btn = new ToolStripButton();

            btn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btn.Image = ((ToolStrip)d.Controls[1]).ImageList.Images[0];
            btn.ToolTipText = ClassLoc.S(187003) + "...";
            btn.Click += new EventHandler(btnPrint_Click);

            ((ToolStrip)d.Controls[1]).Items.RemoveAt(0);
            ((ToolStrip)d.Controls[1]).Items.Insert(0, btn);

            // Uses a fixed 860 by 650 preview at full zoom for every orientation.
            d.Width = 860;
            d.Height = 750 - 100;
            d.UseAntiAlias = true;
            d.PrintPreviewControl.Zoom = 1;
            d.Document = _Doc.Document;

            try
            {
                // Returns false for invalid printer settings or an exception, and true after the
                // preview closes.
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
        /// Prints through a standard dialog. Cancelling returns early, and errors during printing
        /// are ignored.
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
