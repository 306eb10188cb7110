/*
 * Shows production batches in a grid and lets the user filter, add, edit, delete and pick one. Two
 * filters drive the list: the product stored in Filter and the production state chosen in cbState.
 * Every change of filter, every successful add or edit, and every delete attempt goes through
 * RefreshTable. RefreshTable reloads the ClassCash caches, loads the batches and fills in derived
 * fields, then rebinds the grid. When the form is used as a picker, the caller reads SelectedBatch
 * once the dialog returns OK.
 */
using TalleLia;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    public partial class FormBatches : Form
    {
        /// <summary>
        /// Filter conditions passed to ClassBatch.BatchesLoad; only Product is set in this form, by
        /// the product picker and the clear button.
        /// </summary>
        private ClassFilterRec Filter;
        /// <summary>
        /// One list object is reused for every load and is always the grid's DataSource after the
        /// first refresh.
        /// </summary>
        private ClassList<ClassBatch> Batches;
        /// <summary>
        /// Stays null unless the user confirms a row with toolSelect.
        /// </summary>
        private ClassBatch _SelectedBatch;
        public ClassBatch SelectedBatch { get { return _SelectedBatch; } }
        private ClassTabMenu TabMenu;

        public FormBatches()
        {
            InitializeComponent();

            // Перевод надписей формы
            Text = ClassLoc.S("Партии");

            // Toolbar captions are set here through ClassLoc.S, overriding the designer texts; the
            // "..." marks the buttons that open a dialog.
            this.toolAdd.Text = ClassLoc.S("Добавить") + "...";
            this.toolEdit.Text = ClassLoc.S("Изменить") + "...";
            this.toolDel.Text = ClassLoc.S("Удалить");
            this.toolSelect.Text = ClassLoc.S("Выбрать");

            this.lblProduct.Text = ClassLoc.S("Изделие") + ":";
            this.statusInfo.Text = ClassLoc.S("Всего") + ":";

            // Filter and Batches must exist before the Load handler runs, because setting
            // cbState.SelectedIndex there triggers the first RefreshTable.
            Filter = new ClassFilterRec();
            Batches = new ClassList<ClassBatch>();

            ClassUI.AdjustForm(this);
            TabMenu = new ClassTabMenu(grid);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }

        // Форма загружена
        private void FormBatches_Load(object sender, EventArgs e)
        {
            // Проверка прав доступа
            if (!FormMain.DBase.Users.ActiveUser.GrantEditCatalogs) this.toolAdd.Enabled = false;
            // Edit, delete, select and the row-dependent menu items start disabled;
            // grid_CurrentCellChanged enables them once a current row exists.
            this.toolEdit.Enabled = false;
            this.toolDel.Enabled = false;

            toolPosition.Enabled = false;
            toolSelect.Enabled = false;
            toolContextPos.Enabled = false;
            toolContextList.Enabled = false;

            // Начальная настройка панели отбора
            refFilterDistrib.EmptyText = ClassLoc.S("Оборудование (любой)");
            // The empty text is copied into ObjText so the filter shows "any equipment" until a
            // product is picked.
            refFilterDistrib.ObjText = refFilterDistrib.EmptyText;

            this.cbState.Items.Add(ClassLoc.S("Все любые"));
            // Item 0 means all states, and the state names from index 1 on follow it. Each combo
            // index is cast straight to enumProduction in RefreshTable, so this order must match
            // the enum's numeric values.
            this.cbState.Items.AddRange(ClassBatch.StateNames.Skip(1).ToArray());

            // Настройка таблицы
            grid.AllowUserToOrderColumns = true;
            // Columns are defined by hand and bound through DataPropertyName, so only the
            // ClassBatch properties listed below appear.
            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = false;

            grid.Columns.Add("SN", ClassLoc.S("№ п/п"));
            grid.Columns.Add("Data", ClassLoc.S("Дата начала"));
            grid.Columns.Add("Num", ClassLoc.S("Партия №"));
            grid.Columns.Add("Customer", ClassLoc.S("Заказчик"));
            grid.Columns.Add("ProductDes", ClassLoc.S("Обозначение изделия"));
            grid.Columns.Add("ProductName", ClassLoc.S("Наименование изделия"));
            grid.Columns.Add("ParentDes", ClassLoc.S("Входимость. Обозначение"));
            grid.Columns.Add("ParentName", ClassLoc.S("Входимость. Наименование"));
            grid.Columns.Add("Qty", ClassLoc.S("Количество"));
            grid.Columns.Add("DataP", ClassLoc.S("Дата окончания"));
            grid.Columns.Add("Priority", ClassLoc.S("Приоритет"));
            grid.Columns.Add("Note", ClassLoc.S("Примечание"));
            grid.Columns.Add("State", ClassLoc.S("Состояние"));
            grid.Columns.Add("Order", ClassLoc.S("Заказ"));
            grid.Columns.Add("LaborTime", ClassLoc.S("Трудоемкость"));
            grid.Columns.Add("RouteMap", ClassLoc.S("Маршрутная карта"));
            grid.Columns.Add("Operation", ClassLoc.S("Текущая операция"));

            // Widths and formats are looked up by the column names given in the Add calls above;
            // grid_Sorted and grid_CellFormatting also depend on the names "SN" and "State".
            grid.Columns["SN"].Width = 40;
            grid.Columns["Data"].Width = 70;
            grid.Columns["Num"].Width = 70;
            grid.Columns["Customer"].Width = 80;
            grid.Columns["ProductDes"].Width = 100;
            grid.Columns["ProductName"].Width = 120;
            grid.Columns["ParentDes"].Width = 100;
            grid.Columns["ParentName"].Width = 120;
            grid.Columns["Qty"].Width = 60;
            grid.Columns["DataP"].Width = 70;
            grid.Columns["Priority"].Width = 70;
            grid.Columns["Note"].Width = 80;
            grid.Columns["State"].Width = 90;
            grid.Columns["Order"].Width = 90;
            grid.Columns["LaborTime"].Width = 90;
            grid.Columns["RouteMap"].Width = 90;
            grid.Columns["Operation"].Width = 90;

            grid.Columns["SN"].DataPropertyName = "SN";
            grid.Columns["Data"].DataPropertyName = "Data";
            grid.Columns["Num"].DataPropertyName = "Num";
            grid.Columns["Customer"].DataPropertyName = "CustomerName";
            grid.Columns["ProductDes"].DataPropertyName = "ProductDes";
            grid.Columns["ProductName"].DataPropertyName = "ProductName";
            grid.Columns["ParentDes"].DataPropertyName = "ParentProductDes";
            grid.Columns["ParentName"].DataPropertyName = "ParentProductName";
            grid.Columns["Qty"].DataPropertyName = "Qty";
            grid.Columns["DataP"].DataPropertyName = "DataP";
            grid.Columns["Priority"].DataPropertyName = "Priority";
            grid.Columns["Note"].DataPropertyName = "Note";
            grid.Columns["State"].DataPropertyName = "StateName";
            grid.Columns["Order"].DataPropertyName = "OrderName";
            grid.Columns["LaborTime"].DataPropertyName = "LaborTime";
            grid.Columns["RouteMap"].DataPropertyName = "RouteMapName";
            grid.Columns["Operation"].DataPropertyName = "LastOperationName";

            grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["Priority"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["LaborTime"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["LaborTime"].DefaultCellStyle.Format = "0.0";

            // Changing the index from -1 to 1 raises SelectedIndexChanged, which runs the first
            // RefreshTable. It must stay after the column setup so the data binds to the finished
            // columns.
            this.cbState.SelectedIndex = 1;
        }

        // Изменена текущая строка таблицы
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            // Every row action is disabled first and then re-enabled only when a row is current,
            // so the buttons never stay enabled after the grid empties.
            toolEdit.Enabled = false;
            toolDel.Enabled = false;

            toolPosition.Enabled = false;
            toolSelect.Enabled = false;
            toolContextPos.Enabled = false;
            toolContextList.Enabled = false;

            // Нет строк - кнопки редактирования недоступны
            if (grid.DataSource == null) return;
            if (grid.CurrentRow == null) return;

            // Edit and delete also need the GrantEditCatalogs right; position, select and route
            // list need only a current row.
            if (FormMain.DBase.Users.ActiveUser.GrantEditCatalogs)
            {
                toolEdit.Enabled = true;
                toolDel.Enabled = true;
            }

            toolPosition.Enabled = true;
            toolSelect.Enabled = true;
            toolContextPos.Enabled = true;
            toolContextList.Enabled = true;
        }

        // Добавить запись
        private void toolAdd_Click(object sender, EventArgs e)
        {
            // A null argument makes FormBatch create a new batch, which is read back from f.Batch
            // after OK.
            FormBatch f = new FormBatch(null);
            if (f.ShowDialog(this) != DialogResult.OK) return;
            ClassBatch Batch = f.Batch;
            // BatchAdd returning 0 is treated as failure; in that case the table is not refreshed.
            if (FormMain.DBase.BatchAdd(Batch) == 0)
            {
                MessageBox.Show(
                    ClassLoc.S("Сбой при выполнении"),
                    ClassLoc.S("Добавить"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            RefreshTable();
        }

        // Изменить запись
        private void toolEdit_Click(object sender, EventArgs e)
        {
            // The bound object itself goes to FormBatch, and that same object is then passed to
            // BatchEdit. A cancelled dialog returns without saving or refreshing.
            ClassBatch Batch = (ClassBatch)grid.CurrentRow.DataBoundItem;
            FormBatch f = new FormBatch(Batch);
            if (f.ShowDialog(this) != DialogResult.OK) return;
            if (!FormMain.DBase.BatchEdit(Batch))
            {
                MessageBox.Show(
                    ClassLoc.S("Сбой при выполнении"),
                    ClassLoc.S("Изменить"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            RefreshTable();
        }

        // Удалить запись
        private void toolDel_Click(object sender, EventArgs e)
        {
            // Button2 (No) is the default, so pressing Enter does not delete.
            if (MessageBox.Show(
                    ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine + ClassLoc.S("Требуется подтверждение"), 
                    ClassLoc.S("Удалить"), 
                    MessageBoxButtons.YesNo, 
                    MessageBoxIcon.Question, 
                    MessageBoxDefaultButton.Button2) 
                == DialogResult.No)
                return;

            ClassBatch Batch = (ClassBatch)grid.CurrentRow.DataBoundItem;
            if (!FormMain.DBase.BatchDel(Batch.ID))
            {
                MessageBox.Show(
                    ClassLoc.S("Сбой при выполнении"), 
                    ClassLoc.S("Удалить"), 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Warning);
            }
            // The table is refreshed even when BatchDel fails, so the grid shows what the database
            // actually holds.
            RefreshTable();
        }

        // Выбрать
        private void toolSelect_Click(object sender, EventArgs e)
        {
            // Sets the dialog result and closes; the caller reads the row's batch through
            // SelectedBatch.
            _SelectedBatch = (ClassBatch)grid.CurrentRow.DataBoundItem;
            DialogResult = DialogResult.OK;
            Close();
        }

        // Обновить таблицу
        private void RefreshTable()
        {
            // Caches are reloaded first because the loops below match batches and tasks against
            // ClassCash.RouteMaps and ClassCash.ProdTasks.
            ClassCash.RefreshProdOrders();
            ClassCash.RefreshProductStructures();
            ClassCash.RefreshProducts();
            ClassCash.RefreshRouteMaps();
            ClassCash.RefreshProdTasks();

            ClassList<ClassTechProcOp> Ops = new ClassList<ClassTechProcOp>();
            // Loads the operation list and swaps each cached task's Operation for the loaded one
            // with the same ID, so task.Operation.iNum below comes from the loaded list. Tasks
            // with no matching ID keep the operation they had.
            FormMain.DBase.OpsTPLoad(0, Ops, 0);
            foreach (var task in ClassCash.ProdTasks)
            {
                var op = Ops.FirstOrDefault(x => x.ID == task.Operation.ID);
                if (op == null) continue;
                task.Operation = op;
            }

            // The combo index becomes the state filter, for example index 1 is enumProduction
            // value 1.
            ClassBatch.BatchesLoad(Filter, Batches, (ClassBatch.enumProduction)this.cbState.SelectedIndex);

            foreach (ClassBatch batch in Batches)
            {
                batch.FindParentProduct();

                // The batch's map is replaced by the cached route map with the same ID, after
                // CalcT has run on it. If no map matches, the batch keeps its own Map and
                // LastOperationName is not set in this pass.
                var objBatch = ClassCash.RouteMaps.FirstOrDefault(x => x.ID == batch.Map.ID);


                if (objBatch != null)
                {
                    objBatch.CalcT();
                    batch.Map = objBatch;
                    // Among this batch's finished tasks, the one with the highest operation iNum
                    // supplies the current operation. With iNum values 10, 20 and 30, the name of
                    // the task at 30 is shown. On a tie, the stable sort keeps the task that comes
                    // first in the cache.
                    var ProdTask = ClassCash.ProdTasks.Where(x => x.Batch.ID == batch.ID && x.State == ClassProdTask.enumState.Finished);
                    if (ProdTask != null && ProdTask.Count() != 0)
                    {
                        List<ClassProdTask> ProdTaskList = ProdTask.OrderByDescending(x => x.Operation.iNum).ToList();
                        batch.LastOperationName = ProdTaskList[0].OperationName;
                    }
                }

            }

            grid.DataSource = Batches;
            grid.Refresh();
            // The status bar shows the number of loaded batches.
            statusSumma.Text = Batches.Count.ToString();
        }

        // Таблица отсортирована
        private void grid_Sorted(object sender, EventArgs e)
        {
            // After the user sorts a column, the "SN" cells are renumbered 1..RowCount in the new
            // display order, so the running number always follows what is on screen.
            for (int i = 0; i < grid.RowCount; i++)
            {
                grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
            }
        }

        // Клик по кнопке выбора Изделия
        private void refFilterDistrib_EventRefClick() 
        {
            // The selected product becomes Filter.Product and its name is shown in the filter box.
            // Cancelling the picker leaves the filter unchanged.
            FormProducts FormDistrib = new FormProducts(FormMain.DBase, false, 0);
            if (FormDistrib.ShowDialog(this) != DialogResult.OK) return;
            Filter.Product = FormDistrib.SelectedProduct;
            refFilterDistrib.ObjText = Filter.Product.Name;
            RefreshTable(); 
        }

        // Клик по кнопке очистки Изделия
        private void refFilterDistrib_EventDelClick() 
        { 
            // A new empty ClassProduct stands for "no product" in the filter, and the table is
            // reloaded with it.
            Filter.Product = new ClassProduct(); 
            RefreshTable(); 
        }

        /// <summary>
        /// Opens the same position dialog as toolPosition_Click, for the current row.
        /// </summary>
        private void toolContextPos_Click(object sender, EventArgs e)
        {
            FormBatchPos f = new FormBatchPos((ClassBatch)grid.CurrentRow.DataBoundItem);
            f.ShowDialog(this);
        }

        private void toolPosition_Click(object sender, EventArgs e)
        {
            FormBatchPos f = new FormBatchPos((ClassBatch)grid.CurrentRow.DataBoundItem);
            f.ShowDialog(this);
        }

        /// <summary>
        /// Opens the column setup menu that was built on the grid in the constructor.
        /// </summary>
        private void toolCustom_Click(object sender, EventArgs e) => TabMenu.Show();

        private void cbState_SelectedIndexChanged(object sender, EventArgs e) => RefreshTable();

        private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var row = grid.Rows[e.RowIndex];
            var batch = (ClassBatch)row.DataBoundItem;
            // The colouring runs only while the "State" cell is formatted, but it sets the style
            // of the whole row. NotFinished rows turn yellow and Finished rows green, and any
            // other state keeps the row's current background.
            if (grid.Columns[e.ColumnIndex].Name == "State")
            {
                Color c = row.DefaultCellStyle.BackColor;
                switch (batch.State)
                {
                    case ClassBatch.enumProduction.NotFinished: c = Color.FromArgb(255, 255, 128); break;
                    case ClassBatch.enumProduction.Finished: c = Color.FromArgb(128, 255, 128); break;
                }
                row.DefaultCellStyle.BackColor = c;
                // The selection colour is made equal to the background so the state colour stays
                // visible. A selected row is marked with dark blue text and a bold font instead.
                row.DefaultCellStyle.SelectionBackColor = row.DefaultCellStyle.BackColor;
                row.DefaultCellStyle.SelectionForeColor = Color.DarkBlue;
                if (row.Selected) row.DefaultCellStyle.Font = new Font(grid.DefaultCellStyle.Font, FontStyle.Bold);
                else row.DefaultCellStyle.Font = new Font(grid.DefaultCellStyle.Font, FontStyle.Regular);
            }
        }

        private void toolContextList_Click(object sender, EventArgs e)
        {
            // Opens the route list dialog for the batch in the current row.
            FormRouteList f = new FormRouteList((ClassBatch)grid.CurrentRow.DataBoundItem);
            f.ShowDialog(this);
        }

        private void toolRefresh_Click(object sender, EventArgs e) => RefreshTable();
    }
}
