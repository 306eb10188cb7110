/*
 * Shows the positions of one batch in a read-only grid, with per-item quantities and colour-coded
 * rows, and lets the user switch batch, open lookups for the current row, export, or confirm. The
 * constructor stores the batch, and Load builds the columns before RefreshTable recalculates the
 * batch and binds its BatchPos list. Each change of batch goes back through RefreshTable, so the
 * two status-bar totals are recomputed together with the grid. The context-menu items are enabled
 * only while bound data has a current row, and the three row handlers rely on that.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    public partial class FormBatchPos : Form
    {
        /// <summary>
        /// Batch whose positions are shown; the constructor sets it to a non-null value, and
        /// choosing another batch through the filter reference replaces it.
        /// </summary>
        private ClassBatch _Batch;
        /// <summary>
        /// Column-customisation menu built over the grid in the constructor and opened from the
        /// toolbar button.
        /// </summary>
        private ClassTabMenu TabMenu;

        public FormBatchPos(ClassBatch objBatch)
        {
            InitializeComponent();
            toolSelect.Text = ClassLoc.S("Выбрать");
            statusInfo.Text = ClassLoc.S(121002, "") + ":";
            statusInfo2.Text = ClassLoc.S(121003, "") + ":";
            // A null argument falls back to a new ClassBatch, so Load and RefreshTable can
            // dereference _Batch without checks.
            if (objBatch != null)
            {
                _Batch = objBatch;
            }
            else
            {
                _Batch = new ClassBatch();
            }
            ClassUI.AdjustForm(this);
            TabMenu = new ClassTabMenu(grid);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }

        private void FormBatchPos_Load(object sender, EventArgs e)
        {
            // Row commands start disabled; grid_CurrentCellChanged turns them on once a bound row
            // is current.
            toolContextSubList.Enabled = false;
            toolContextSubStock.Enabled = false;
            toolContextOrderFind.Enabled = false;
            refFilterBatch.EnabledDel = false;
            // An ID of 0 leaves the reference showing its designer default text "..." instead of
            // number and date.
            if (_Batch.ID != 0)
            {
                refFilterBatch.ObjText = _Batch.Num + " " + ClassLoc.S(121001, "") + " " + _Batch.Data.ToShortDateString();
            }
            grid.AllowUserToOrderColumns = true;
            // Only the ten columns added below appear; each DataPropertyName ties a column to the
            // same-named property of the bound items, and this must be in place before
            // RefreshTable assigns the DataSource.
            grid.AutoGenerateColumns = false;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.Columns.Add("SN", ClassLoc.S("№ п/п"));
            grid.Columns.Add("ItemName", ClassLoc.S("Наименование"));
            grid.Columns.Add("BatchQty", ClassLoc.S(121004, ""));
            grid.Columns.Add("ProductQty", ClassLoc.S(121005, ""));
            grid.Columns.Add("RequestQty", ClassLoc.S(121006, ""));
            grid.Columns.Add("StockQty", ClassLoc.S(121007, ""));
            grid.Columns.Add("OrderedQty", ClassLoc.S(121008, ""));
            grid.Columns.Add("ReceivedQty", ClassLoc.S(121009, ""));
            grid.Columns.Add("ExpectedQty", ClassLoc.S(121010, ""));
            grid.Columns.Add("OrderQty", ClassLoc.S(121011, ""));
            grid.Columns["SN"].Width = 40;
            grid.Columns["ItemName"].Width = 200;
            grid.Columns["BatchQty"].Width = 90;
            grid.Columns["ProductQty"].Width = 90;
            grid.Columns["RequestQty"].Width = 90;
            grid.Columns["StockQty"].Width = 90;
            grid.Columns["OrderedQty"].Width = 90;
            grid.Columns["ReceivedQty"].Width = 90;
            grid.Columns["ExpectedQty"].Width = 90;
            grid.Columns["OrderQty"].Width = 90;
            grid.Columns["SN"].DataPropertyName = "SN";
            grid.Columns["ItemName"].DataPropertyName = "ItemName";
            grid.Columns["BatchQty"].DataPropertyName = "BatchQty";
            grid.Columns["ProductQty"].DataPropertyName = "ProductQty";
            grid.Columns["RequestQty"].DataPropertyName = "RequestQty";
            grid.Columns["StockQty"].DataPropertyName = "StockQty";
            grid.Columns["OrderedQty"].DataPropertyName = "OrderedQty";
            grid.Columns["ReceivedQty"].DataPropertyName = "ReceivedQty";
            grid.Columns["ExpectedQty"].DataPropertyName = "ExpectedQty";
            grid.Columns["OrderQty"].DataPropertyName = "OrderQty";
            grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["BatchQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["ProductQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["RequestQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["StockQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["OrderedQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["ReceivedQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["ExpectedQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["OrderQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // All eight quantity columns share the configured quantity format; SN and ItemName
            // keep default formatting.
            grid.Columns["BatchQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
            grid.Columns["ProductQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
            grid.Columns["RequestQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
            grid.Columns["StockQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
            grid.Columns["OrderedQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
            grid.Columns["ReceivedQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
            grid.Columns["ExpectedQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
            grid.Columns["OrderQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
            // Called last so the columns exist when the data is bound.
            RefreshTable();
        }

        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            toolContextSubList.Enabled = false;
            toolContextSubStock.Enabled = false;
            toolContextOrderFind.Enabled = false;
            // Both checks are needed because the event also fires while binding, when there may be
            // no data or no current row.
            if (grid.DataSource == null)
            {
                return;
            }
            if (grid.CurrentRow == null)
            {
                return;
            }
            toolContextSubList.Enabled = true;
            toolContextSubStock.Enabled = true;
            toolContextOrderFind.Enabled = true;
        }

        /// <summary>
        /// Calc runs before binding so BatchPos and both totals reflect the current batch;
        /// statusSumma receives GetQtyReq and statusCount receives GetQtyOrder.
        /// </summary>
        void RefreshTable()
        {
            _Batch.Calc();
            grid.DataSource = _Batch.BatchPos;
            grid.Refresh();
            statusSumma.Text = _Batch.GetQtyReq().ToString();
            statusCount.Text = _Batch.GetQtyOrder().ToString();
        }

        private void grid_Sorted(object sender, EventArgs e)
        {
            // Sorting reorders rows, so SN is rewritten from display position: after any sort the
            // top row reads "1", the next "2", and so on.
            for (int i = 0; i < grid.RowCount; i++)
            {
                grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
            }
        }

        private void toolSelect_Click(object sender, EventArgs e)
        {
            // The OK result tells the calling code that the user confirmed the selection.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Rows are coloured by state, with OrderQty taking precedence over RequestQty:
            // OrderQty 3 gives red even if RequestQty is 5; OrderQty 0 and RequestQty 5 gives
            // yellow; both 0 gives green.
            var r = grid.Rows[e.RowIndex];
            var bp = (ClassBatchPos)r.DataBoundItem;
            Color y;
            if (bp.OrderQty > 0)
            {
                y = Color.FromArgb(255, 128, 128);
            }
            else if (bp.RequestQty > 0)
            {
                y = Color.FromArgb(255, 255, 128);
            }
            else
            {
                y = Color.FromArgb(128, 255, 128);
            }
            r.DefaultCellStyle.BackColor = y;
            // The selection background equals the status colour so a selected row keeps its
            // colour, and dark-blue text marks the selection instead.
            r.DefaultCellStyle.SelectionBackColor = r.DefaultCellStyle.BackColor;
            r.DefaultCellStyle.SelectionForeColor = Color.DarkBlue;
        }

        private void toolCustom_Click(object sender, EventArgs e)
        {
            TabMenu.Show();
        }

        private void refFilterBatch_EventRefClick()
        {
            var f = new FormBatches();
            // Cancelling the dialog leaves the batch, label and grid unchanged.
            if (f.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            _Batch = f.SelectedBatch;
            // Label text is built in the same format as in Load, then RefreshTable recalculates
            // and rebinds the new batch.
            refFilterBatch.ObjText = _Batch.Num + " " + ClassLoc.S(121001, "") + " " + _Batch.Data.ToShortDateString();
            RefreshTable();
        }

        private void toolContextSubList_Click(object sender, EventArgs e)
        {
            // CurrentRow is assumed non-null because this item is enabled only after
            // grid_CurrentCellChanged found a current row.
            var r = (ClassBatchPos)grid.CurrentRow.DataBoundItem;
            var f = new FormAnalogList(r.Comp);
            f.ShowDialog(this);
        }

        private void toolContextSubStock_Click(object sender, EventArgs e)
        {
            var r = (ClassBatchPos)grid.CurrentRow.DataBoundItem;
            var f = new FormAnalogStock(r.Comp);
            f.ShowDialog(this);
        }

        private void toolContextOrderFind_Click(object sender, EventArgs e)
        {
            var r = (ClassBatchPos)grid.CurrentRow.DataBoundItem;
            var f = new FormOrderFind(null, r.Comp, 2);
            f.ShowDialog(this);
        }

        private void toolSave_Click(object sender, EventArgs e)
        {
            // Under a Free licence the purchase form is shown and no export happens.
            if (ClassLic.Lic == ClassLic.LicType.Free)
            {
                var f = new FormBuy(ClassLoc.S(113002, ""));
                f.ShowDialog(this);
                return;
            }
            // Property names of the exported columns in grid order; the same list is passed for
            // both list arguments of ClassExport.Save.
            var h = new List<string>();
            h.Add("SN");
            h.Add("ItemName");
            h.Add("BatchQty");
            h.Add("ProductQty");
            h.Add("RequestQty");
            h.Add("StockQty");
            h.Add("OrderedQty");
            h.Add("ReceivedQty");
            h.Add("ExpectedQty");
            h.Add("OrderQty");
            // The confirmation appears only when Save returns true; a false result ends silently.
            if (ClassExport.Save(_Batch.BatchPos.ToList<object>(), h, "Export", h))
            {
                MessageBox.Show(ClassLoc.S("Экспорт данных завершен"), ClassLoc.S("Экспорт в файл"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
