/*
 * Lists finished-goods records loaded from the database, filtered by period and product, and lets
 * the user add them (singly, as a list or from a scanned code), edit, cancel and print them.
 * RefreshTable is the one reload path: it refreshes the cached production orders, fills
 * _FinishedGoods through DB.LogProductsLoad using Filter, swaps in the cached order objects and
 * rebinds the grid. RefreshControls sets which toolbar buttons are enabled from the user's
 * GrantMaster right and the current row, and runs on load and on every current-cell change. The
 * scanner handler is attached in Load only when scanning is configured, and is detached on
 * FormClosing.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
namespace Comp
{
    public partial class FormFinishedGoods : Form
    {
        ClassDB DB;
        /// <summary>
        /// The same list instance is passed to DB.LogProductsLoad on every refresh and is the
        /// grid's data source.
        /// </summary>
        ClassList<ClassFinishedGood> _FinishedGoods;
        /// <summary>
        /// Shared filter state: the period handlers, the product handlers and RefreshTable all read
        /// or change it.
        /// </summary>
        ClassFilterRec Filter;
        /// <summary>
        /// Built over the grid and opened by toolCustom to configure the table's columns.
        /// </summary>
        ClassTabMenu TabMenu;
        public FormFinishedGoods()
        {
            InitializeComponent();
            {
                // Localized texts are set after InitializeComponent so they replace the designer's
                // texts.
                Text = ClassLoc.S(106036);
                toolAdd.Text = ClassLoc.S(205001) + "...";
                toolDel.Text = ClassLoc.S(205003);
                statusInfo.Text = ClassLoc.S(111002) + ":";
            }
            DB = FormMain.DBase;
            _FinishedGoods = new ClassList<ClassFinishedGood>();
            Filter = new ClassFilterRec();
            ClassUI.AdjustForm(this);
            TabMenu = new ClassTabMenu(grid);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }
        private void FormFinishedGoods_Load(object sender, EventArgs e)
        {
            // Processes pending window messages so the form can paint before the columns and data
            // are loaded.
            Application.DoEvents();
            // The grid has no data source yet, so this only enables Add, and only for a
            // GrantMaster user. The block that follows sets the period filter to today as both
            // begin and end, so the first load shows only today's records.
            RefreshControls();
            { Filter.IsPeriod = true; Filter.DTBegin = DateTime.Now.Date; Filter.DTEnd = DateTime.Now.Date; refFilterPeriod.ObjText = Filter.DTBegin.ToShortDateString() + " - " + Filter.DTEnd.ToShortDateString(); }
            // With auto-generation off, only the nine columns below are shown. Each
            // DataPropertyName binds a column to a record property; for example, ProdOrder reads
            // ProdOrderName and Batch reads BatchNum.
            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = false;
            {
                grid.Columns.Add("SN", ClassLoc.S(152002));
                grid.Columns.Add("Data", ClassLoc.S(146002));
                grid.Columns.Add("ProductFullName", ClassLoc.S(106020));
                grid.Columns.Add("Qty", ClassLoc.S(120003));
                grid.Columns.Add("PersonFIO", ClassLoc.S(146003));
                grid.Columns.Add("ProdOrder", ClassLoc.S("Производственный заказ"));
                grid.Columns.Add("Batch", ClassLoc.S("Номер партии"));
                grid.Columns.Add("DocN", ClassLoc.S("Накладная"));
                grid.Columns.Add("Note", ClassLoc.S(345004));
                grid.Columns["SN"].Width = 40;
                grid.Columns["Data"].Width = 70;
                grid.Columns["ProductFullName"].Width = 180;
                grid.Columns["Qty"].Width = 60;
                grid.Columns["PersonFIO"].Width = 100;
                grid.Columns["ProdOrder"].Width = 120;
                grid.Columns["Batch"].Width = 80;
                grid.Columns["DocN"].Width = 80;
                grid.Columns["Note"].Width = 100;
                grid.Columns["SN"].DataPropertyName = "SN";
                grid.Columns["Data"].DataPropertyName = "Data";
                grid.Columns["ProductFullName"].DataPropertyName = "ProductFullName";
                grid.Columns["Qty"].DataPropertyName = "Qty";
                grid.Columns["PersonFIO"].DataPropertyName = "PersonFIO";
                grid.Columns["ProdOrder"].DataPropertyName = "ProdOrderName";
                grid.Columns["Batch"].DataPropertyName = "BatchNum";
                grid.Columns["DocN"].DataPropertyName = "DocN";
                grid.Columns["Note"].DataPropertyName = "Note";
                grid.Columns["SN"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
                grid.Columns["Qty"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            }
            RefreshTable();
            // The product cache refreshed here is the list the scanner handler searches.
            if (FormMain.Conf.Scanner == true)
            {
                Application.DoEvents();
                ClassScanner.EventScannerCode += ClassScanner_EventScannerCode;
                ClassCash.RefreshProducts();
            }
        }
        private void FormFinishedGoods_FormClosing(object sender, FormClosingEventArgs e)
        {
            ClassScanner.EventScannerCode -= ClassScanner_EventScannerCode;
        }
        /// <summary>
        /// Matches the code against each cached product's Name or Description. If the code holds a
        /// comma, the text before the first comma is also tried: "ABC,123" also matches a product
        /// named "ABC". A leading comma gives an empty PartCode, which turns the partial match off.
        /// If nothing matches, the code is ignored. Otherwise the edit dialog opens with the
        /// product already set, and OK passes the record to AddGood.
        /// </summary>
        void ClassScanner_EventScannerCode(string Code)
        {
            string PartCode = "";
            int n = Code.IndexOf(',');
            if (n != -1) PartCode = Code.Substring(0, n);
            ClassProduct product = ClassCash.Products.FirstOrDefault(x => x.Name == Code || x.Description == Code || (PartCode != "" && (x.Name == PartCode || x.Description == PartCode)));
            if (product == null) return;
            ClassFinishedGood obj = new ClassFinishedGood();
            obj.Product = product;
            FormFinishedGood frm = new FormFinishedGood(obj);
            if (frm.ShowDialog(this) != DialogResult.OK) return;
            AddGood(obj);
        }
        /// <summary>
        /// Re-evaluates the buttons whenever the selection moves, including when the grid is
        /// rebound.
        /// </summary>
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            RefreshControls();
        }
        private void toolAdd_Click(object sender, EventArgs e)
        {
            ClassFinishedGood obj = new ClassFinishedGood();
            FormFinishedGood frm = new FormFinishedGood(obj);
            if (frm.ShowDialog(this) != DialogResult.OK) return;
            AddGood(obj);
        }
        /// <summary>
        /// The confirmation defaults to No. The selected record is cancelled through
        /// DB.EventGoodAddCancel. On failure a warning is shown and both the user-log entry and the
        /// reload are skipped. The current row is available because RefreshControls keeps Delete
        /// disabled when there is none.
        /// </summary>
        private void toolDel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine + ClassLoc.S("Требуется подтверждение"), ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
            ClassFinishedGood obj = (ClassFinishedGood)grid.CurrentRow.DataBoundItem;
            if (DB.EventGoodAddCancel(obj) == false) { MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
            FormMain.DBase.UserLogAdd(ClassUserLog.eAction.ProductFinishedCancel, 0, obj.ProductFullName, 0);   // логируем
            RefreshTable();
        }
        /// <summary>
        /// Orders are refreshed first so each record's ProdOrder can be replaced by the cached
        /// order with the same ID. A record whose order ID is not in the cache keeps the object it
        /// was loaded with. The total in the status bar is the number of loaded records.
        /// </summary>
        void RefreshTable()
        {
            ClassCash.RefreshProdOrders();
            DB.LogProductsLoad(Filter, _FinishedGoods);
            foreach (ClassFinishedGood obj in _FinishedGoods)
            {
                ClassKit ProdOrder = ClassCash.ProdOrders.FirstOrDefault(x => x.ID == obj.ProdOrder.ID);
                if (ProdOrder != null) obj.ProdOrder = ProdOrder;
            }
            grid.DataSource = _FinishedGoods;
            grid.Refresh();
            statusTotal.Text = _FinishedGoods.Count.ToString();
        }
        /// <summary>
        /// The dialog opens with the current filter dates. Only OK changes the filter, enables the
        /// clear button and reloads the table; Cancel leaves everything as it was.
        /// </summary>
        private void refFilterPeriod_EventRefClick()
        {
            DialogPeriod frm = new DialogPeriod(Filter.DTBegin, Filter.DTEnd);
            if (frm.ShowDialog(this) != DialogResult.OK) return;
            {
                Filter.IsPeriod = true;
                Filter.DTBegin = frm.DateBegin;
                Filter.DTEnd = frm.DateEnd;
                refFilterPeriod.ObjText = Filter.DTBegin.ToShortDateString() + " - " + Filter.DTEnd.ToShortDateString();
                refFilterPeriod.EnabledDel = true;
            }
            RefreshTable();
        }
        private void refFilterPeriod_EventDelClick()
        {
            // Turning IsPeriod off drops the date condition from the next load, while DTBegin and
            // DTEnd keep their values for the next dialog.
            Filter.IsPeriod = false;
            refFilterPeriod.EnabledDel = false;
            RefreshTable();
        }
        /// <summary>
        /// Picks the product filter from the flat product list; the tree handler below has the same
        /// outcome, using the product structure dialog instead.
        /// </summary>
        private void refFilterProduct_EventRefClick()
        {
            FormProducts frm = new FormProducts(DB, false, 0);
            if (frm.ShowDialog(this) != DialogResult.OK) return;
            {
                Filter.Product = frm.SelectedProduct;
                refFilterProduct.ObjText = Filter.Product.DisplayName;
            }
            RefreshTable();
        }
        private void refFilterProduct_EventTreeClick()
        {
            FormProductStruct frm = new FormProductStruct(DB, FormMain.Conf, null);
            if (frm.ShowDialog(this) != DialogResult.OK) return;
            {
                Filter.Product = frm.SelectedProduct;
                refFilterProduct.ObjText = Filter.Product.DisplayName;
            }
            RefreshTable();
        }
        private void refFilterProduct_EventDelClick()
        {
            // The filter product is replaced with a new, empty ClassProduct rather than set to
            // null.
            Filter.Product = new ClassProduct();
            RefreshTable();
        }
        private void toolPrint_Click(object sender, EventArgs e)
        {
            Torlafen.Report frep = ClassPrint.LoadReport(FormMain.Conf.ReportProduction);
            if (frep == null) return;
            ClassPrintProduction rpt = new ClassPrintProduction();
            if (rpt.Print(frep, refFilterPeriod.ObjText, _FinishedGoods.ToList()) == false)
            {
                MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Печать"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Shared by manual entry and scanning. The over-quantity check runs only when the record
        /// is linked to a production order, meaning a non-zero order ID. A failed insert reports a
        /// possible uniqueness conflict and writes no user-log entry.
        /// </summary>
        private void AddGood(ClassFinishedGood obj)
        {
            if (obj.ProdOrder.ID != 0 && obj.IsOverQty() == true)
            {
                MessageBox.Show(ClassLoc.S("Объем выпуска превысит количество в заказе") + Environment.NewLine + ClassLoc.S("Проверьте состав производственного заказа"), ClassLoc.S("Выпуск продукции"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (DB.EventGoodAdd(obj) == false)
            { MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
            FormMain.DBase.UserLogAdd(ClassUserLog.eAction.ProductFinished, 0, obj.ProductFullName, 0);   // логируем
            RefreshTable();
        }
        private void toolPrintLog_Click(object sender, EventArgs e)
        {
            // Prints every currently loaded record, with the period text shown in the filter field
            // as the report's period label. A missing report template ends the method silently.
            Torlafen.Report frep = ClassPrint.LoadReport(FormMain.Conf.ReportProduction);
            if (frep == null) return;
            ClassPrintProduction rpt = new ClassPrintProduction();
            if (rpt.Print(frep, refFilterPeriod.ObjText, _FinishedGoods.ToList()) == false)
            {
                MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Печать"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void toolPrintDoc_Click(object sender, EventArgs e)
        {
            // Prints an invoice for the selected record only. The menu is enabled only when a
            // current row exists.
            ClassFinishedGood obj = (ClassFinishedGood)grid.CurrentRow.DataBoundItem;
            Torlafen.Report frep = ClassPrint.LoadReport(FormMain.Conf.ReportProductionInvoice);
            if (frep == null) return;
            ClassPrintProductionInvoice rpt = new ClassPrintProductionInvoice();
            if (rpt.Print(frep, obj) == false)
            {
                MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Печать"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void toolCustom_Click(object sender, EventArgs e)
        {
            TabMenu.Show();
        }

        private void toolEdit_Click(object sender, EventArgs e)
        {
            // The dialog edits the bound record in place, and DB.LogProductEdit then saves it. No
            // reload follows, so the grid keeps showing the edited object.
            ClassFinishedGood obj = (ClassFinishedGood)grid.CurrentRow.DataBoundItem;
            FormFinishedGood frm = new FormFinishedGood(obj);
            if (frm.ShowDialog(this) != DialogResult.OK) return;
            if (DB.LogProductEdit(obj) == false) { MessageBox.Show(ClassLoc.S("Сбой при сохранении"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }

        private void toolAddList_Click(object sender, EventArgs e)
        {
            // This form saves nothing itself here; OK only triggers a reload.
            FormFinishedList frm = new FormFinishedList(null);
            if (frm.ShowDialog(this) != DialogResult.OK) return;
            RefreshTable();
        }

        /// <summary>
        /// Every button starts disabled and is then enabled as allowed. Add depends only on
        /// GrantMaster. Print needs a bound grid with a current row. Edit and Delete need both the
        /// row and GrantMaster. For example, a user without GrantMaster who has a row selected gets
        /// only Print.
        /// </summary>
        void RefreshControls()
        {
            toolPrint.Enabled = false;
            toolAdd.Enabled = false;
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            if (DB.Users.ActiveUser.GrantMaster == true)
            {
                toolAdd.Enabled = true;
            }
            if (grid.DataSource == null) return;
            if (grid.CurrentRow == null) return;
            toolPrint.Enabled = true;
            if (DB.Users.ActiveUser.GrantMaster == true)
            {
                toolEdit.Enabled = true;
                toolDel.Enabled = true;
            }
        }
        private void toolRefresh_Click(object sender, EventArgs e)
        {
            // Reloads with the current filter unchanged.
            RefreshTable();
        }
    }
}
