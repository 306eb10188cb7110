/*
 * Prints a task list, either as a preview or straight to a chosen printer, depending on
 * OnlyPreview. Print stores the tasks and row count so that _Doc_EventFieldTable can fill each
 * row's cells by field name while the document renders. No header fields are handled.
 */
using Torlafen;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Comp
{
    public class ClassPrintTL : ClassPrint
    {
        private ClassConfig Config;
        private List<ClassTask> Recs;

        private ClassDocument _Doc;

        public ClassPrintTL(ClassConfig objConfig)
        {
            Config = objConfig;
            _Doc = new ClassDocument();
            _Doc.EventFieldTable += new ClassDocument.EventHandlerFieldTable(_Doc_EventFieldTable);
        }

        private void _Doc_EventFieldTable(string Field, int RowIndex, ref string Value)
        {
            // Sequence numbers come from the row position, so row 0 prints 1 whatever the task
            // data holds.
            if (Field == "SN") Value = (RowIndex + 1).ToString();
            if (Field == "Data") Value = Recs[RowIndex].Data.ToShortDateString();
            if (Field == "Name") Value = Recs[RowIndex].Name;
            if (Field == "Duration") Value = Recs[RowIndex].Duration.ToString();
            if (Field == "Topic") Value = Recs[RowIndex].Topic;
            if (Field == "Priority") Value = Recs[RowIndex].Priority.ToString();
            if (Field == "Note") Value = Recs[RowIndex].Note;
            if (Field == "State") Value = Recs[RowIndex].StateName;
        }

        /// <summary>
        /// Returns false on an invalid printer or an exception in either branch.
        /// </summary>
        public bool Print(bool OnlyPreview, Torlafen.Report objReport, List<ClassTask> objRecs)
        {
            _Doc.Rep = objReport;
            // RowCount must equal the list size, because the table handler indexes Recs by
            // RowIndex.
            _Doc.RowCount = objRecs.Count;
            Recs = objRecs;
            if (OnlyPreview)
            {
                PrintPreviewDialog V = new PrintPreviewDialog();
                V.UseAntiAlias = true;
                V.Document = _Doc.Document;
                // Landscape pages get a wider window at 0.8 zoom; portrait uses 860 by 660 at full
                // zoom.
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
                    if (V.Document.PrinterSettings.IsValid)
                        V.ShowDialog();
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
                PrintDialog PD = new PrintDialog();
                PD.Document = _Doc.Document;
                // A cancelled printer dialog counts as success and returns true, unlike an invalid
                // printer.
                if (PD.ShowDialog() != DialogResult.OK) return true;
                try
                {
                    if (PD.Document.PrinterSettings.IsValid)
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
