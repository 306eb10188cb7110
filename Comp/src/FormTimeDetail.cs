/*
 * Builds a table of labor time per operation for one selected product and shows the totals in the
 * status bar. The constructor keeps the passed product or an empty one with ID 0, and Load sets up
 * the grid columns. RefreshTable runs whenever the product, the sub-part checkbox, the batch
 * checkbox or the quantity changes. It clears the shared Recs list and fills it using one of three
 * Calc methods, picked by FormMain.Settings.WorkTimeSrc. It then sorts and numbers the rows, binds
 * them to the grid, and sums the hours. Export and print both read Recs, so they show the last
 * computed table.
 */
using Torlafen;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    public partial class FormTimeDetail : Form
    {
        /// <summary>
        /// Never null after construction; ID 0 means no product is chosen yet, and every refresh
        /// trigger checks this before recomputing.
        /// </summary>
        ClassProduct Product;
        /// <summary>
        /// Rows merged by OperationCode. RefreshTable replaces this instance after sorting, so the
        /// grid is bound to whatever instance the last refresh created.
        /// </summary>
        ClassList<ClassTechCardPos> Recs;

        public FormTimeDetail(ClassProduct objProduct = null)
        {
            InitializeComponent();

            toolSave.Text = ClassLoc.S(113001) + "...";
            toolPrint.Text = ClassLoc.S("Печать") + "...";

            // The default product has ID 0, so Load skips the first refresh when the form opens
            // without a product.
            Product = new ClassProduct();

            if (objProduct != null)
            {
                Product = objProduct;
            }

            Recs = new ClassList<ClassTechCardPos>();

            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);

            ClassLoc.Translate(this);
        }

        private void FormTimeDetail_Load(object sender, EventArgs e)
        {
            toolSave.Enabled = false;
            toolPrint.Enabled = false;

            // Only replacing the product is possible: either the list dialog or the structure
            // dialog.
            objRefProduct.EnabledDel = false;

            if (Product.ID != 0)
            {
                objRefProduct.ObjText = Product.DisplayName;
            }

            grid.AllowUserToOrderColumns = true;
            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = false;

            grid.Columns.Add("SN", ClassLoc.S("№ п/п"));
            grid.Columns.Add("Code", ClassLoc.S("Код операции"));
            grid.Columns.Add("Name", ClassLoc.S("Наименование операции"));
            grid.Columns.Add("Duration", ClassLoc.S("Норма времени, ч"));
            grid.Columns.Add("DurationMin", ClassLoc.S("Нвр, мин"));

            grid.Columns["SN"].Width = 40;
            grid.Columns["Code"].Width = 60;
            grid.Columns["Name"].Width = 210;
            grid.Columns["Duration"].Width = 90;
            grid.Columns["DurationMin"].Width = 80;

            grid.Columns["SN"].DataPropertyName = "Position";
            grid.Columns["Code"].DataPropertyName = "OperationCode";
            grid.Columns["Name"].DataPropertyName = "OperationName";
            // Source 1 (technological process) fills the decimal fields, while sources 0 and 2
            // fill the float fields. The same two columns are bound to whichever pair holds the
            // data.
            if (FormMain.Settings.WorkTimeSrc == 1)
            {
                grid.Columns["Duration"].DataPropertyName = "decDuration";
                grid.Columns["DurationMin"].DataPropertyName = "decDurationMin";
            }
            else
            {
                grid.Columns["Duration"].DataPropertyName = "Duration";
                grid.Columns["DurationMin"].DataPropertyName = "DurationMin";
            }

            grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Code"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Duration"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["DurationMin"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Only the hours column gets a fixed format; the minutes column shows the raw bound
            // value.
            grid.Columns["Duration"].DefaultCellStyle.Format = "0.000";

            if (Product.ID != 0)
            {
                RefreshTable();
            }
        }

        /// <summary>
        /// Export and print are enabled only while the grid is bound and has a current row, so an
        /// empty result leaves both disabled.
        /// </summary>
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            toolSave.Enabled = false;
            toolPrint.Enabled = false;

            if (grid.DataSource == null)
            {
                return;
            }
            if (grid.CurrentRow == null)
            {
                return;
            }

            toolSave.Enabled = true;
            toolPrint.Enabled = true;
        }

        private void toolSave_Click(object sender, EventArgs e)
        {
            List<string> nms = new List<string>();

            nms.Add("Position");
            nms.Add("OperationCode");
            nms.Add("OperationName");
            nms.Add("Duration");
            nms.Add("DurationMin");

            // The headers must stay in the same order as nms, because header i labels field i in
            // the export.
            List<string> hs = new List<string>();

            hs.Add(ClassLoc.S("№ п/п"));
            hs.Add(ClassLoc.S("Код операции"));
            hs.Add(ClassLoc.S("Наименование операции"));
            hs.Add(ClassLoc.S("Норма времени, ч"));
            hs.Add(ClassLoc.S("Норматив, мин"));

            if (ClassExport.Save(Recs.ToList<object>(), nms, "Export", hs))
            {
                MessageBox.Show(ClassLoc.S("Экспорт данных завершен"), ClassLoc.S("Экспорт в файл"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void toolPrint_Click(object sender, EventArgs e)
        {
            Report Rep = ClassPrint.LoadReport(FormMain.Conf.ReportTimeProduction);

            if (Rep == null)
            {
                MessageBox.Show(ClassLoc.S("Бланк отчета не доступен"), ClassLoc.S("Печать"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ClassPrintTimeProduction prcTimeProduction = new ClassPrintTimeProduction();

            // The product name and the current Recs are passed to the report; a false result is
            // reported as an unavailable printer.
            if (!prcTimeProduction.Print(Rep, Product.DisplayName, Recs.ToList<ClassTechCardPos>()))
            {
                MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Печать"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        void RefreshTable()
        {
            // Any other WorkTimeSrc hits the default case and returns after this clear, without
            // rebinding the grid or updating the totals.
            Recs.Clear();

            switch (FormMain.Settings.WorkTimeSrc)
            {
                case 0: CalcByTechCard(); break;
                case 1: CalcByTechProc(); break;
                case 2: CalcByRouteMap(); break;
                default: return;
            }

            // Rows are sorted by OperationCode before numbering, so Position follows code order
            // and not load order.
            Recs = new ClassList<ClassTechCardPos>(Recs.OrderBy(x => x.OperationCode).ToList());

            decimal dSumH = 0;

            for (int i = 0; i < Recs.Count; i++)
            {
                Recs[i].Position = i + 1;
                // The total is always summed from decDuration, whichever source filled the rows.
                dSumH += Recs[i].decDuration;
            }

            grid.DataSource = Recs;
            grid.Refresh();

            statusH.Text = (dSumH).ToString("0.000") + " " + ClassLoc.S("ч");
            // Minutes are the hour total times 60; for example, 2.5 h shows as 150.0 min.
            statusM.Text = (dSumH * 60).ToString("0.0") + " " + ClassLoc.S("мин");
        }

        /// <summary>
        /// Renumbers the SN cells in the order shown after the user sorts a column, so numbering
        /// starts at 1 from the top again.
        /// </summary>
        private void grid_Sorted(object sender, EventArgs e)
        {
            for (int i = 0; i < grid.RowCount; i++)
            {
                grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
            }
        }

        private void objRefProduct_EventRefClick()
        {
            FormProducts F = new FormProducts(FormMain.DBase, false);
            // Cancelling the dialog keeps the current product and table unchanged.
            if (F.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            Product = F.SelectedProduct;
            objRefProduct.ObjText = Product.DisplayName;

            RefreshTable();
        }

        /// <summary>
        /// Same as the list picker, but the product is chosen from the structure tree.
        /// </summary>
        private void objRefProduct_EventTreeClick()
        {
            FormProductStruct frm = new FormProductStruct(FormMain.DBase, FormMain.Conf);
            if (frm.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            Product = frm.SelectedProduct;
            objRefProduct.ObjText = Product.DisplayName;

            RefreshTable();
        }

        private void cbFull_CheckedChanged(object sender, EventArgs e)
        {
            if (Product.ID == 0)
            {
                return;
            }

            RefreshTable();
        }

        // По технологической карте
        void CalcByTechCard()
        {
            ClassList<ClassTechCardPos> Ops = new ClassList<ClassTechCardPos>();

            if (cbFull.Checked == false)
            {
                FormMain.DBase.TechCardLoad(Product.ID, Ops);

                foreach (ClassTechCardPos Op in Ops)
                {
                    ClassTechCardPos RecOp = Recs.FirstOrDefault(x => x.OperationCode == Op.OperationCode);
                    if (RecOp != null)
                    {
                        RecOp.Duration += Op.Duration;
                    }
                    else
                    {
                        Recs.Add(Op);
                    }
                }
            }
            else
            {
                // In full mode each entry from GetSubProductsList(1, false) brings its own card.
                // That card's durations are multiplied by the entry's Qty before merging; for
                // example, 0.2 h with Qty 3 adds 0.6 h.
                Product.GetESI();

                List<ClassESI> ESIs = Product.GetSubProductsList(1, false);

                foreach (ClassESI ESI in ESIs)
                {
                    FormMain.DBase.TechCardLoad(ESI.Product.ID, Ops);

                    foreach (ClassTechCardPos Op in Ops)
                    {
                        Op.Duration *= ESI.Qty;

                        ClassTechCardPos RecOp = Recs.FirstOrDefault(x => x.OperationCode == Op.OperationCode);
                        if (RecOp != null)
                        {
                            RecOp.Duration += Op.Duration;
                        }
                        else
                        {
                            Recs.Add(Op);
                        }
                    }
                }
            }
        }

        // По технологическому процессу
        void CalcByTechProc()
        {
            ClassList<ClassTechProc> TPs = new ClassList<ClassTechProc>();

            FormMain.DBase.TechProcsLoad(TPs);

            ClassList<ClassTechProcOp> Ops = new ClassList<ClassTechProcOp>();

            if (cbFull.Checked == false)
            {
                // Takes the first Main, non-archived process whose own product or whose Products
                // list has this product's ID; with none, the table stays empty.
                ClassTechProc TP = TPs.FirstOrDefault(x => (x.State == ClassTechProc.eState.Main) && ((x.Product.ID == Product.ID) || (x.Products.Exists(y => (y.ID == Product.ID)))) && (x.Archive == false));
                if (TP == null)
                {
                    return;
                }

                // The process ID comes first and the route map ID argument is 0; CalcByRouteMap
                // passes them the other way round.
                FormMain.DBase.OpsTPLoad(TP.ID, Ops, 0);

                foreach (ClassTechProcOp Op in Ops)
                {
                    ClassTechCardPos RecOp = Recs.FirstOrDefault(x => x.OperationCode == Op.OperationCode);
                    if (RecOp != null)
                    {
                        RecOp.decDuration += Op.Tst;
                    }
                    else
                    {
                        ClassTechCardPos Rec = new ClassTechCardPos();
                        Rec.Operation = Op.Operation;
                        Rec.decDuration = Op.Tst;
                        // Tpz is taken only from the first operation with a given code; merged
                        // duplicates add Tst but not Tpz.
                        Rec.Tpz = Op.Tpz;

                        Recs.Add(Rec);
                    }
                }
            }
            else
            {
                Product.GetESI();

                List<ClassESI> ESIs = Product.GetSubProductsList(1, false);

                foreach (ClassESI ESI in ESIs)
                {
                    // Unlike the single-product branch, this match checks only the process's own
                    // Product, not its Products list. Sub-parts without a matching process add
                    // nothing.
                    ClassTechProc TPChild = TPs.FirstOrDefault(x => (x.Product.ID == ESI.Product.ID) && (x.State == ClassTechProc.eState.Main) && (x.Archive == false));
                    if (TPChild != null)
                    {
                        FormMain.DBase.OpsTPLoad(TPChild.ID, Ops, 0);

                        foreach (ClassTechProcOp Op in Ops)
                        {
                            ClassTechCardPos RecOp = Recs.FirstOrDefault(x => x.OperationCode == Op.OperationCode);
                            if (RecOp != null)
                            {
                                RecOp.decDuration += (Op.Tst * ESI.Qty);
                            }
                            else
                            {
                                ClassTechCardPos Rec = new ClassTechCardPos();
                                Rec.Operation = Op.Operation;
                                Rec.decDuration = Op.Tst * ESI.Qty;
                                Rec.Tpz = Op.Tpz;

                                Recs.Add(Rec);
                            }
                        }
                    }
                }
            }

            // With NormTime 0, batch mode is applied only when the box is ticked. Example: Tpz
            // 0.5, Tst 0.2, qty 10 gives 0.5 + 0.2 × 10 = 2.5.
            if ((FormMain.Settings.NormTime == 0) && (checkBatch.Checked == true))
            {
                foreach (ClassTechCardPos Rec in Recs)
                {
                    Rec.decDuration = Rec.Tpz + (Rec.decDuration * numQty.Value);
                }
            }

            // NormTime 1 applies no matter what the checkbox says. Example: (0.2 + 0.5 / 10) × 10
            // = 2.5, which matches the batch result; with qty 1 it is simply Tst + Tpz. Dividing
            // by numQty is safe because its Minimum is 1.
            if (FormMain.Settings.NormTime == 1)
            {
                foreach (ClassTechCardPos Rec in Recs)
                {
                    decimal tmp = Rec.decDuration + (Rec.Tpz / numQty.Value);
                    Rec.decDuration = tmp * numQty.Value;
                }
            }
        }

        // По маршрутной карте
        void CalcByRouteMap()
        {
            // Reloads the cached route maps before searching, so maps approved since the last
            // refresh are found.
            ClassCash.RefreshRouteMaps();

            ClassList<ClassTechProcOp> Ops = new ClassList<ClassTechProcOp>();

            if (cbFull.Checked == false)
            {
                // Only an Approved map for this exact product counts; with none, the table stays
                // empty.
                ClassRouteMap RM = ClassCash.RouteMaps.FirstOrDefault(x => (x.Product.ID == Product.ID) && (x.State == ClassRouteMap.eState.Approved));
                if (RM == null)
                {
                    return;
                }

                FormMain.DBase.OpsTPLoad(0, Ops, RM.ID);

                foreach (ClassTechProcOp Op in Ops)
                {
                    ClassTechCardPos RecOp = Recs.FirstOrDefault(x => x.OperationCode == Op.OperationCode);
                    if (RecOp != null)
                    {
                        // Route-map rows store Tst in the float Duration, not in decDuration, and
                        // they never carry Tpz.
                        RecOp.Duration += (float)(Op.Tst);
                    }
                    else
                    {
                        ClassTechCardPos Rec = new ClassTechCardPos();
                        Rec.Operation = Op.Operation;
                        Rec.Duration =  (float)(Op.Tst);

                        Recs.Add(Rec);
                    }
                }
            }
            else
            {
                Product.GetESI();

                List<ClassESI> ESIs = Product.GetSubProductsList(1, false);

                foreach (ClassESI ESI in ESIs)
                {
                    ClassRouteMap RMChild = ClassCash.RouteMaps.FirstOrDefault(x => (x.Product.ID == ESI.Product.ID) && (x.State == ClassRouteMap.eState.Approved));
                    if (RMChild != null)
                    {
                        FormMain.DBase.OpsTPLoad(0, Ops, RMChild.ID);

                        foreach (ClassTechProcOp Op in Ops)
                        {
                            ClassTechCardPos RecOp = Recs.FirstOrDefault(x => x.OperationCode == Op.OperationCode);
                            if (RecOp != null)
                            {
                                RecOp.Duration += (float)(Op.Tst * ESI.Qty);
                            }
                            else
                            {
                                ClassTechCardPos Rec = new ClassTechCardPos();
                                Rec.Operation = Op.Operation;
                                Rec.Duration =  (float)(Op.Tst * ESI.Qty);

                                Recs.Add(Rec);
                            }
                        }
                    }
                }
            }

            // With UnitTO 1, every merged duration is divided by 60 after merging; for example, 90
            // becomes 1.5.
            if (FormMain.Settings.UnitTO == 1)
            {
                foreach (ClassTechCardPos Rec in Recs)
                {
                    Rec.Duration /= 60;
                }
            }
        }

        /// <summary>
        /// The quantity is read by CalcByTechProc, so a change recomputes the table whenever a
        /// product is chosen, whatever the source.
        /// </summary>
        private void numQty_ValueChanged(object sender, EventArgs e)
        {
            if (Product.ID == 0)
            {
                return;
            }

            RefreshTable();
        }

        private void checkBatch_CheckedChanged(object sender, EventArgs e)
        {
            if (Product.ID == 0)
            {
                return;
            }

            RefreshTable();
        }
    }
}
