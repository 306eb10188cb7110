/*
 * Builds a "technological audit" table for one product and shows it in a read-only grid. The
 * product is chosen through objRefProduct, from either a list dialog or a structure-tree dialog,
 * and stored in _Product. Refresh runs Calc, which walks the product and the sub-products of its
 * specification through CalcProduct. CalcProduct appends one record per operation of the active
 * technological process, plus a totals record, to the shared Recs list. RefreshTable then sorts
 * Recs and binds it to the grid. Cell formatting and painting hide repeated values in columns 0,
 * 1, 2 and 7 so that each group reads as one merged cell, and export, search and the context menu
 * work from the same Recs and grid rows.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using TalleLia;
using System.Linq;

namespace Comp
{
    public partial class FormTechAudit : Form
    {
        /// <summary>
        /// Column-settings menu for the grid, opened by the toolCustom button.
        /// </summary>
        private ClassTabMenu TabMenu;
        /// <summary>
        /// Starts as a freshly constructed product, so a refresh before any selection calculates on
        /// that empty instance; only the two selection dialogs replace it.
        /// </summary>
        private ClassProduct _Product;
        /// <summary>
        /// Filled by CalcProduct through Calc and bound to the grid; RefreshTable replaces this
        /// instance with a sorted copy on every refresh.
        /// </summary>
        private ClassList<ClassTechAudit> Recs;

        public FormTechAudit()
        {
            // InitializeComponent must run first, because ClassTabMenu below receives the grid it
            // creates.
            InitializeComponent();

            _Product = new ClassProduct();

            Recs = new ClassList<ClassTechAudit>();

            TabMenu = new ClassTabMenu(grid);

            ClassUI.AdjustForm(this);
            // Columns are added later in Load, which is why each header text is passed through
            // ClassLoc.S itself rather than being translated here.
            ClassKeyPressed.ControlForm(FormMain.Conf, this);            
            ClassLoc.Translate(this);
        }

        private void FormTechAudit_Load(object sender, EventArgs e)
        {            
            objRefProduct.EnabledDel = false;

            // The position of each item matters: SelectedIndex (0 for manufacturing, 1 for repair)
            // is passed to GetActiveTP as the kind of process.
            cbKind.Items.Add(ClassLoc.S("Изготовление"));
            cbKind.Items.Add(ClassLoc.S("Ремонт"));

            cbKind.SelectedIndex = 0;

            // The cell handlers identify columns by e.ColumnIndex 0, 1, 2 and 7, which are
            // MainProduct, ProductDes, ProductName and Qty only because of the order of the Add
            // calls below; inserting a column earlier shifts those indexes.
            grid.AllowUserToOrderColumns = false;
            // With generation off, only the columns added here appear, each filled from the record
            // property named in its DataPropertyName.
            grid.AutoGenerateColumns = false;

            grid.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            grid.RowHeadersVisible = false;

            grid.Columns.Add("MainProduct", ClassLoc.S("Наименование и обозначение изделия") + Environment.NewLine + "[1]");
            grid.Columns.Add("ProductDes", ClassLoc.S("Обозначение ДСЕ") + Environment.NewLine + "[2]");
            grid.Columns.Add("ProductName", ClassLoc.S("Наименование ДСЕ") + Environment.NewLine + "[3]");

            grid.Columns.Add("DesTD", ClassLoc.S("Обозначение ТД") + Environment.NewLine + "[4]");
            grid.Columns.Add("ActTP", ClassLoc.S("Акт внедрения ТП") + Environment.NewLine + "[5]");
            grid.Columns.Add("ActH", ClassLoc.S("Акт о проведении хронометражных работ и определения норм труда") + Environment.NewLine + "[6]");
            grid.Columns.Add("ActN", ClassLoc.S("Трудоемкость по акту, н.ч.") + Environment.NewLine + "[7]");

            grid.Columns.Add("Qty", ClassLoc.S("Количество единиц на изделие") + Environment.NewLine + "[8]");

            grid.Columns.Add("OpNum", ClassLoc.S("Номер операции технологического процесса") + Environment.NewLine + "[9]");
            grid.Columns.Add("OpCode", ClassLoc.S("Код операции по классификатору") + Environment.NewLine + "[10]");
            grid.Columns.Add("OpName", ClassLoc.S("Наименование операции") + Environment.NewLine + "[11]");
            grid.Columns.Add("LaborUnit", ClassLoc.S("Трудоемкость н/ч на единицу") + Environment.NewLine + "[12]");
            grid.Columns.Add("LaborAll", ClassLoc.S("Трудозатраты общие") + Environment.NewLine + "[13]");
            grid.Columns.Add("Note", ClassLoc.S("Примечание") + Environment.NewLine + "[14]");

            grid.Columns["MainProduct"].Width = 140;
            grid.Columns["ProductDes"].Width = 100;
            grid.Columns["ProductName"].Width = 160;

            grid.Columns["DesTD"].Width = 80;
            grid.Columns["ActTP"].Width = 80;
            grid.Columns["ActH"].Width = 160;
            grid.Columns["ActN"].Width = 80;
            grid.Columns["Qty"].Width = 70;

            grid.Columns["OpNum"].Width = 100;
            grid.Columns["OpCode"].Width = 100;
            grid.Columns["OpName"].Width = 110;
            grid.Columns["LaborUnit"].Width = 90;
            grid.Columns["LaborAll"].Width = 80;
            grid.Columns["Note"].Width = 80;

            grid.Columns["MainProduct"].DataPropertyName = "MainProductInfo";

            grid.Columns["ProductDes"].DataPropertyName = "ProductDes";

            grid.Columns["ProductName"].DataPropertyName = "ProductName";

            
            grid.Columns["DesTD"].DataPropertyName = "DesTD";

            grid.Columns["ActTP"].DataPropertyName = "ActTP";

            grid.Columns["ActH"].DataPropertyName = "ActH";

            grid.Columns["ActN"].DataPropertyName = "ActN";


            grid.Columns["Qty"].DataPropertyName = "sQty";

            grid.Columns["OpNum"].DataPropertyName = "OperationNum";
            grid.Columns["OpCode"].DataPropertyName = "OperationCode";
            grid.Columns["OpName"].DataPropertyName = "OperationName";
            grid.Columns["LaborUnit"].DataPropertyName = "LaborUnit";
            grid.Columns["LaborAll"].DataPropertyName = "LaborAll";
            grid.Columns["Note"].DataPropertyName = "Note";

            grid.Columns["MainProduct"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["ProductDes"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["ProductName"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            grid.Columns["DesTD"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["ActTP"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["ActH"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["ActN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            grid.Columns["OpNum"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["OpCode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["OpName"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["LaborUnit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["LaborAll"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Note"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            //устанавливаем сортировку запрещенной для всех столбцов
            foreach (DataGridViewColumn cl in grid.Columns)
                cl.SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        /// <summary>
        /// Clearing first matters because Calc only appends. OrderBy is stable, so within one
        /// MainProductInfo the rows keep their insertion order: operations first, then that
        /// product's totals row. The status count includes totals rows.
        /// </summary>
        private void RefreshTable()
        {
            Recs.Clear();

            Calc();

            Recs = new ClassList<ClassTechAudit>(Recs.OrderBy(x => x.MainProductInfo).ToList());

            grid.DataSource = Recs;
            grid.Refresh();

            statusData.Text = Recs.Count.ToString();
        }

        /// <summary>
        /// Cancelling keeps the previous product. Choosing one only updates the displayed text; the
        /// table changes on the next Refresh.
        /// </summary>
        private void objRefProduct_EventRefClick()
        {
            FormProducts F = new FormProducts(FormMain.DBase, false, 0);
            if (F.ShowDialog(this) != DialogResult.OK) return;
            _Product = F.SelectedProduct;
            objRefProduct.ObjText = _Product.DisplayName;
        }

        /// <summary>
        /// Same as the list selection, but picking from the product structure tree.
        /// </summary>
        private void objRefProduct_EventTreeClick()
        {
            FormProductStruct F = new FormProductStruct(FormMain.DBase, FormMain.Conf, null);
            if (F.ShowDialog(this) != DialogResult.OK) return;
            _Product = F.SelectedProduct;
            objRefProduct.ObjText = _Product.DisplayName;
        }

        
        /// <summary>
        /// Caches are reloaded first because CalcProduct takes processes from ClassCash.TPs. The
        /// top product is audited with quantity 1 as its own main product; each product in its
        /// specification then becomes the main product for its own sub-products.
        /// </summary>
        private void Calc()
        {
            ClassCash.RefreshProducts();
            ClassCash.RefreshTPs();            

            List<ClassItem> tree = _Product.GetSpecification();

            CalcProduct(_Product, _Product, 1);

            foreach (ClassItem item in tree)
            {
                if (item is ClassProduct)
                {
                    ClassProduct P = item as ClassProduct;
                    P.GetESI(true);
                    // If QtyRequired is a fractional type, this cast truncates toward zero, so 2.7
                    // becomes 2.
                    List<ClassESI> subpos = P.GetSubProductsList((int)item.QtyRequired, false, 0);
                    foreach (ClassESI subpos1 in subpos)
                    {
                        CalcProduct(P, subpos1.Product, subpos1.Qty);
                    }
                }
            }
        }

        // ТОП для продукта
        private void CalcProduct(ClassProduct MainProduct, ClassProduct Product, int Qty)
        {
            // Unless the full-labor box is checked, purchased, unused and purchased-BOM products
            // produce no rows at all.
            if (!cbFull.Checked)
            {
                if (Product.KindOwn == ClassProduct.eOwn.Purshased) return;
                if (Product.KindOwn == ClassProduct.eOwn.NotUsed) return;
                if (Product.KindOwn == ClassProduct.eOwn.PurshasedBOM) return;
            }

            // With no active process of the selected kind, the product contributes no rows.
            ClassTechProc tp = Product.GetActiveTP(ClassCash.TPs, cbKind.SelectedIndex);
            if (tp == null) return;
            // When the process has no product attached (ID 0), the current product is attached to
            // it.
            if (tp.Product.ID ==0) tp.Product = Product;

            ClassList<ClassTechProcOp> ops = new ClassList<ClassTechProcOp>();
            FormMain.DBase.OpsTPLoad(tp.ID, ops, 0);

            // A process without operations yields neither operation rows nor a totals row.
            if (ops.Count == 0) return;
            Decimal LaborUnit = 0;

            foreach (ClassTechProcOp op in ops)
            {
                op.TP = tp;
                ClassTechAudit rec = new ClassTechAudit();

                rec.MainProduct = MainProduct;
                rec.Product = Product;

                // Operation rows receive copies of ID, designation, act and act date in the
                // record's own TP object, whereas the totals row below shares tp itself.
                rec.TP.ID = tp.ID;
                rec.TP.Des = tp.Des;
                rec.TP.Act = tp.Act;
                rec.TP.ActDate = tp.ActDate;
                rec.Operation = op;
                rec.Qty = Qty;
                // Labor is stored as text with three decimals. For example, Tst 1.25 with Qty 4
                // gives "1.250" per unit and "5.000" in total.
                rec.LaborUnit = op.Tst.ToString("0.000");
                rec.LaborAll = (rec.Qty * op.Tst).ToString("0.000");

                Recs.Add(rec);

                // The per-unit sum of all operations, used by the totals row.
                LaborUnit += op.Tst;
            }

            // строка с итогами
            ClassTechAudit recT = new ClassTechAudit();

            // Totals row without an operation. For operations of 1.25 and 0.5 with Qty 4, it shows
            // "1.750" per unit and "7.000" overall; its own Qty is set to 0 while LaborAll uses
            // the parameter Qty.
            recT.MainProduct = MainProduct;
            recT.Product = Product;
            recT.TP = tp;
            recT.Qty = 0;
            recT.LaborUnit = LaborUnit.ToString("0.000");
            recT.LaborAll = (Qty * LaborUnit).ToString("0.000");
            
            Recs.Add(recT);
        }

        private void toolRefresh_Click(object sender, EventArgs e)
        {
            RefreshTable();
        }

        private void toolCustom_Click(object sender, EventArgs e)
        {
            TabMenu.Show();
        }

        private void toolExport_Click(object sender, EventArgs e)
        {
            // Exports whatever Recs currently holds, which is an empty list before the first
            // refresh; the message depends only on the returned flag.
            if (ClassExcel.ExportTechAudit(Recs))
                MessageBox.Show(ClassLoc.S("Экспорт данных завершен"), ClassLoc.S("Экспорт в файл"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
                MessageBox.Show(ClassLoc.S("Сбой при экспорте"), ClassLoc.S("Экспорт  в файл"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }



        /// <summary>
        /// Compares a cell with the one directly above it, so row must be at least 1; both callers
        /// check this. Cell.Value is the bound value rather than the formatted one, so a value
        /// blanked in the row above is still compared in full. A null on either side never counts
        /// as a repeat.
        /// </summary>
        private bool IsTheSameCellValue(int column, int row)
        {
            DataGridViewCell cell1 = grid[column, row];
            DataGridViewCell cell2 = grid[column, row - 1];
            if (cell1.Value == null || cell2.Value == null)
            {
                return false;
            }
            return cell1.Value.ToString() == cell2.Value.ToString();
        }

        private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Only the main product, designation, name and quantity columns are grouped; row 0
            // always shows its values.
            if (e.ColumnIndex != 0 && e.ColumnIndex != 1 && e.ColumnIndex != 2 && e.ColumnIndex != 7) return;
            if (e.RowIndex < 1) return;
            if (e.ColumnIndex == 2) //столбец с наименованием ДСЕ
            {
                // A name is blanked only when the designation also repeats, so two parts with the
                // same name but different designations both show their names.
                if (IsTheSameCellValue(e.ColumnIndex, e.RowIndex) && IsTheSameCellValue(e.ColumnIndex - 1, e.RowIndex))
                {
                    e.Value = "";
                    e.FormattingApplied = true;
                }
            }
            else
            {
                if (IsTheSameCellValue(e.ColumnIndex, e.RowIndex))
                {
                    e.Value = "";
                    e.FormattingApplied = true;
                }
            }
        }

        /// <summary>
        /// Mirrors the formatting rules for borders. Grouped columns never draw a bottom line, and
        /// the top line is drawn only where a new value starts, restored from the grid's own style,
        /// so each group appears framed as one cell.
        /// </summary>
        private void grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex != 0 && e.ColumnIndex != 1 && e.ColumnIndex != 2 && e.ColumnIndex != 7) return;
            
            // убираем линию между содержимым ячеек одинаковыми значениями
            e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;

            if (e.RowIndex < 1) return;

            if (e.ColumnIndex == 2) //столбец с наименованием ДСЕ
            {
                if (IsTheSameCellValue(e.ColumnIndex, e.RowIndex) && IsTheSameCellValue(e.ColumnIndex - 1, e.RowIndex))
                {
                    e.AdvancedBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
                }
                else
                {
                    e.AdvancedBorderStyle.Top = grid.AdvancedCellBorderStyle.Top;
                }
            }
            else
            {
                // убираем линию между содержимым ячеек одинаковыми значениями
                if (IsTheSameCellValue(e.ColumnIndex, e.RowIndex))
                {
                    e.AdvancedBorderStyle.Top = DataGridViewAdvancedCellBorderStyle.None;
                }
                else
                {
                    e.AdvancedBorderStyle.Top = grid.AdvancedCellBorderStyle.Top;
                }
            }
        }

        private void toolSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Searching runs only on Enter. It always scans from the first row, so pressing Enter
            // again stops on the same first match; with no match the current cell stays where it
            // was.
            if (e.KeyCode != Keys.Return) return;

            string val = toolSearch.Text.ToLower();

            for (int i = 0; i < grid.Rows.Count; i++)
            {
                ClassTechAudit TA = (ClassTechAudit)grid.Rows[i].DataBoundItem;
                // Case-insensitive substring match on either the part designation or the part
                // name.
                if (TA.ProductDes.ToLower().Contains(val) || TA.ProductName.ToLower().Contains(val))
                {
                    grid.CurrentCell = grid.Rows[i].Cells[0];
                    return;
                }
            }
        }

        private void toolContextTP_Click(object sender, EventArgs e)
        {
            // Relies on a current row, which the Opening handler requires before enabling this
            // item.
            ClassTechAudit TA = (ClassTechAudit)grid.CurrentRow.DataBoundItem;
            FormTPs F = new FormTPs(TA.Product);
            F.ShowDialog(this);
        }

        private void contextMenuTable_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Disabled first so the item stays off when nothing is bound or no row is current.
            toolContextTP.Enabled = false;
            if (grid.DataSource == null) return;
            if (grid.CurrentRow == null) return;

            toolContextTP.Enabled = true;
        }
    }
}
