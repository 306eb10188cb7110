/*
 * Shows production tasks in a grid and lets the user narrow the list by date, shift, worker,
 * batch, order, product and status. Each filter control stores its choice in a field and calls
 * RefreshTable. RefreshTable reloads every task from the database, attaches cached reference
 * objects to each task, applies the active filters one after another and binds the result to the
 * grid. Grid and context-menu actions change the bound task objects directly and save them through
 * the database object. Which actions are enabled depends on the active user's grants (master,
 * worker, task cancel) and on the state of the current task.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TalleLia;
using System.Linq;
using MySql.Data.MySqlClient;

namespace Comp
{
    /// <summary>
    /// Список назначений на выполнение
    /// </summary>
    public partial class FormProdTasks : Form
    {
        /// <summary>
        /// База данных
        /// </summary>
        private ClassDB DB;
        /// <summary>
        /// Управление пользовательским меню
        /// </summary>
        private ClassTabMenu TabMenu;
        /// <summary>
        /// Список назначений на выполнение
        /// </summary>
        private ClassList<ClassProdTask> _ProdTasks;
        /// <summary>
        /// Выбранное назначение на выполнение
        /// </summary>
        public ClassProdTask SelectedObject
        {
            get
            {
                return _SelectedObject;
            }
        }
        /// <summary>
        /// Set only by toolSelect_Click just before the form closes with OK, so a caller reads
        /// SelectedObject after ShowDialog returns OK; in other cases it keeps its previous value.
        /// </summary>
        private ClassProdTask _SelectedObject;
        /// <summary>
        /// Выбранный исполнитель
        /// </summary>
        private ClassPerson _Person;
        /// <summary>
        /// Выбранная партия
        /// </summary>
        private ClassBatch _Batch;
        /// <summary>
        /// Выбранный заказ
        /// </summary>
        private ClassKit _ProdOrder;
        /// <summary>
        /// Выбранное изделие
        /// </summary>
        private ClassProduct _Product;
        /// <summary>
        /// Выбранная смена смена
        /// </summary>
        private ClassShift _Shift;


        /// <summary>
        /// Конструктор
        /// </summary>
        public FormProdTasks(ClassShift newShift)
        {
            // Designer controls must exist before the localized captions below are assigned to
            // them.
            InitializeComponent();
            //Установка надписей на кнопках и в контекстном меню
            toolAdd.Text = ClassLoc.S("Добавить");
            toolEdit.Text = ClassLoc.S(205002, "")+"...";
            toolDel.Text = ClassLoc.S("Удалить");
            toolSelect.Text = ClassLoc.S("Выбрать");
            toolContextEdit.Text = ClassLoc.S(205002, "") + "...";
            //Установка надписей в строке состояния
            statusInfo.Text = ClassLoc.S("Всего")+":";
            //Базы данных
            DB = FormMain.DBase;
            //Создание списков
            _ProdTasks = new ClassList<ClassProdTask>();
            // Fresh objects stand for "no selection": RefreshTable filters by person, batch, order
            // or product only when that object's ID is non-zero, and the clear handlers reset
            // these fields to new instances in the same way.
            _Person = new ClassPerson();
            _Batch = new ClassBatch();
            _ProdOrder = new ClassKit();
            _Product = new ClassProduct();
            // The shift passed in acts as a preset filter; a shift with ID 0 means no shift
            // filter, and the same value decides whether toolAdd_Click pre-fills the shift of a
            // new task.
            _Shift = newShift;
            //
            ClassUI.AdjustForm(this);
            //Создание управления пользовательским меню
            TabMenu = new ClassTabMenu(this.grid);
            //
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }

        /// <summary>
        /// Обработка события при загрузке формы
        /// </summary>
        private void FormProdTasks_Load(object sender, EventArgs e)
        {
            // Processes pending window messages so the form paints before the slower setup and the
            // first load below.
            Application.DoEvents();
            //добавление недоступно без прав Мастера
            if (!DB.Users.ActiveUser.GrantMaster)
            {
                // Only users with the master grant may add tasks; the toolbar stays otherwise
                // unchanged.
                toolAdd.Enabled = false;
            }
            ////
            toolView.Enabled = false;
            // Everything that needs a current row starts disabled; grid_CurrentCellChanged enables
            // these again once a row is current.
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            toolSelect.Enabled = false;
            toolContextEdit.Enabled = false;
            //
            cbState.Items.Add(ClassLoc.S("Все"));
            cbState.Items.Add(ClassLoc.S("Сформировано"));
            cbState.Items.Add(ClassLoc.S("Выполняется"));
            cbState.Items.Add(ClassLoc.S("Приостановлено"));
            cbState.Items.Add(ClassLoc.S("Выполнено"));
            //Смена
            if (_Shift.ID!=0)
            {
                // With a shift preset, the date checkbox is cleared so the date filter does not
                // further narrow that shift's tasks.
                refShift.ObjText = _Shift.Des;
                this.dtData.Checked = false;
            }
            //Исполнитель
            refPerson.EmptyText = ClassLoc.S(111003,"");
            if (DB.Users.ActiveUser.GrantWorker)
            {
                // A worker cannot choose another person, so the person filter is pinned to the
                // worker's own record.
                refPerson.EnabledBtn = false;
                if (DB.Users.ActiveUser.Person.ID!=0)
                {
                    // The person cache is refreshed and the user's person is replaced by the
                    // cached instance, which gives the FIO shown in the reference control. If no
                    // cached match exists, the filter stays empty.
                    ClassCash.RefreshPersons();
                    ClassPerson person = ClassCash.Persons.FirstOrDefault(x => x.ID == DB.Users.ActiveUser.Person.ID);
                    if (person!=null)
                    {
                        DB.Users.ActiveUser.Person = person;
                        _Person = DB.Users.ActiveUser.Person;
                        refPerson.ObjText = _Person.FIO;
                    }
                }    
            }
            //
            grid.AllowUserToOrderColumns = true;
            // Columns are defined by hand and bound through DataPropertyName, so only these
            // properties of the task appear.
            grid.AutoGenerateColumns = false;
            grid.MultiSelect = false;
            grid.RowHeadersVisible = false;
            //
            grid.Columns.Clear();
            grid.Columns.Add("SN", ClassLoc.S("№ п/п"));
            grid.Columns.Add("Shift", ClassLoc.S("Смена"));
            grid.Columns.Add("DT", ClassLoc.S("Дата начала"));
            grid.Columns.Add("Person", ClassLoc.S("Исполнитель"));
            grid.Columns.Add("Batch", ClassLoc.S("Партия"));
            grid.Columns.Add("OperationNum", ClassLoc.S("Номер операции"));
            grid.Columns.Add("OperationName", ClassLoc.S("Наименование операции"));
            grid.Columns.Add("DurationPlan", ClassLoc.S("Трудоемкость план., ч"));
            grid.Columns.Add("DurationFact", ClassLoc.S("Трудоемкость факт., ч"));
            grid.Columns.Add("TimeBegin", ClassLoc.S("Время начала"));
            grid.Columns.Add("TimeEnd", ClassLoc.S("Время окончания"));
            grid.Columns.Add("State", ClassLoc.S("Статус"));
            grid.Columns.Add("Note", ClassLoc.S("Примечание"));
            grid.Columns.Add("Order", ClassLoc.S("Заказ"));
            grid.Columns.Add("ProductDes", ClassLoc.S("Обозначение изделия"));
            grid.Columns.Add("ProductName", ClassLoc.S("Наименование изделия"));
            grid.Columns.Add("Qty", ClassLoc.S("Кол-во"));
            grid.Columns.Add("MadeQty", ClassLoc.S("Изготовлено"));
            //
            grid.Columns["SN"].Width = 40;
            grid.Columns["Shift"].Width = 50;
            grid.Columns["DT"].Width = 70;
            grid.Columns["Person"].Width = 140;
            grid.Columns["Batch"].Width = 110;
            grid.Columns["OperationNum"].Width = 60;
            grid.Columns["OperationName"].Width = 120;
            grid.Columns["DurationPlan"].Width = 90;
            grid.Columns["DurationFact"].Width = 90;
            grid.Columns["TimeBegin"].Width = 70;
            grid.Columns["TimeEnd"].Width = 70;
            grid.Columns["State"].Width = 100;
            grid.Columns["Note"].Width = 150;
            grid.Columns["Order"].Width = 70;
            grid.Columns["ProductDes"].Width = 70;
            grid.Columns["ProductName"].Width = 70;
            grid.Columns["Qty"].Width = 50;
            grid.Columns["MadeQty"].Width = 50;
            //
            grid.Columns["SN"].DataPropertyName = "SN";
            // Several columns bind to flattened display properties (ShiftDes, PersonFIO, BatchNum,
            // StateName, OrderNum), whose text depends on the reference objects that
            // LoadTaskAttributes attaches.
            grid.Columns["Shift"].DataPropertyName = "ShiftDes";
            grid.Columns["DT"].DataPropertyName = "DT";
            grid.Columns["Person"].DataPropertyName = "PersonFIO";
            grid.Columns["Batch"].DataPropertyName = "BatchNum";
            grid.Columns["OperationNum"].DataPropertyName = "OperationNum";
            grid.Columns["OperationName"].DataPropertyName = "OperationName";
            grid.Columns["DurationPlan"].DataPropertyName = "DurationPlan";
            grid.Columns["DurationFact"].DataPropertyName = "DurationFact";
            grid.Columns["TimeBegin"].DataPropertyName = "TimeBegin";
            grid.Columns["TimeEnd"].DataPropertyName = "TimeEnd";
            grid.Columns["State"].DataPropertyName = "StateName";
            grid.Columns["Note"].DataPropertyName = "Note";
            grid.Columns["Order"].DataPropertyName = "OrderNum";
            grid.Columns["ProductDes"].DataPropertyName = "ProductDes";
            grid.Columns["ProductName"].DataPropertyName = "ProductName";
            grid.Columns["Qty"].DataPropertyName = "Qty";
            grid.Columns["MadeQty"].DataPropertyName = "MadeQty";
            //
            grid.Columns["SN"].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["OperationNum"].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["DurationPlan"].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;
            grid.Columns["DurationFact"].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;
            grid.Columns["TimeBegin"].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["TimeEnd"].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Qty"].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;
            grid.Columns["MadeQty"].DefaultCellStyle.Alignment =
                DataGridViewContentAlignment.MiddleRight;

            // Durations show three decimals (for example 1.5 shows as 1.500) and times are shown
            // as 24-hour clock values.
            grid.Columns["DurationPlan"].DefaultCellStyle.Format = "0.000";
            grid.Columns["DurationFact"].DefaultCellStyle.Format = "0.000";
            grid.Columns["TimeBegin"].DefaultCellStyle.Format = "HH:mm:ss";
            grid.Columns["TimeEnd"].DefaultCellStyle.Format = "HH:mm:ss";
            // Changing the index from -1 to 0 raises SelectedIndexChanged, which calls
            // RefreshTable; this is the first load of the grid, so the columns and the person
            // filter above must be set up before this line.
            cbState.SelectedIndex = 0;
        }

        /// <summary>
        /// Изменение текущего объекта таблицы
        /// </summary>
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            // All row-dependent buttons are reset first, so they stay disabled when there is no
            // data source or no current row.
            toolView.Enabled = false;
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            toolSelect.Enabled = false;
            toolContextEdit.Enabled = false;
            if (grid.DataSource == null) return;
            if (grid.CurrentRow == null) return;
            // The row's bound item is the ClassProdTask object from the list bound in
            // RefreshTable, so later edits to it show up on repaint.
            ClassProdTask pr = (ClassProdTask)grid.CurrentRow.DataBoundItem;
            //Просмотр
            toolView.Enabled = true;
            //Мастер может исправить и удалить только задание в статусе "Создано"
            if ((DB.Users.ActiveUser.GrantMaster)&&(pr.State == ClassProdTask.enumState.Created))
            {
                // Edit and delete need both the master grant and the Created state; a task in any
                // later state can only be viewed or selected.
                toolEdit.Enabled = true;
                toolDel.Enabled = true;
                toolContextEdit.Enabled = true;
            }
            //Выбрать
            toolSelect.Enabled = true;
        }

        /// <summary>
        /// Обработка события отсортировки таблицы
        /// </summary>
        private void grid_Sorted(object sender, EventArgs e)
        {
            //Перенумерация количества результатов
            for (int i = 0;i < grid.RowCount; i++)
            {
                // Numbers rows by their displayed position after a column sort, so the first
                // visible row always shows 1 whatever the task's original order.
                grid.Rows[i].Cells["SN"].Value = (i+1).ToString();
            }
        }

        /// <summary>
        /// Добавление задания в БД
        /// </summary>
        private void toolAdd_Click(object sender, EventArgs e)
        {
            ClassProdTask newProdTask = new ClassProdTask();
            if (_Shift.ID!=0)
                newProdTask.Shift=_Shift;
            newProdTask.Qty = 1;
            newProdTask.State = ClassProdTask.enumState.Created;
            FormProdTask f = new FormProdTask(newProdTask, false);
            // The task object is filled in by the dialog; nothing is saved when the dialog returns
            // anything other than OK.
            if (f.ShowDialog(this) != DialogResult.OK) return;
            //
            if (DB.ProdTaskAdd(newProdTask) == 0)
            {
                // A return value of 0 is treated as a failed insert.
                MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            //
            RefreshTable();
        }

        /// <summary>
        /// Изменение задания в БД
        /// </summary>
        private void toolEdit_Click(object sender, EventArgs e)
        {
            // Reachable only while a row is current, because grid_CurrentCellChanged enables the
            // edit buttons only then. The dialog edits the bound object itself.
            ClassProdTask newProdTask = (ClassProdTask)grid.CurrentRow.DataBoundItem;
            FormProdTask f = new FormProdTask(newProdTask, false);
            if (f.ShowDialog(this) != DialogResult.OK) return;
            //
            if (!DB.ProdTaskEdit(newProdTask))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Изменить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Only repaints; filters are not re-applied, so an edited task stays visible even when
            // it no longer matches them.
            grid.Invalidate();
        }

        /// <summary>
        /// Удаление задания
        /// </summary>
        private void toolDel_Click(object sender, EventArgs e)
        {
            // No is the default button, so pressing Enter cancels the deletion.
            if (MessageBox.Show(ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine + ClassLoc.S("Требуется подтверждение"), ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
            ClassProdTask prodTask = (ClassProdTask)grid.CurrentRow.DataBoundItem;
            // Deletion is by ID; a false result leaves the list unchanged and shows a message.
            if (!DB.ProdTaskDel(prodTask.ID))
            {
                MessageBox.Show(ClassLoc.S("Операция невозможна"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            RefreshTable();
        }

        /// <summary>
        /// Выбор задания
        /// </summary>
        private void toolSelect_Click(object sender, EventArgs e)
        {
            this._SelectedObject = (ClassProdTask)grid.CurrentRow.DataBoundItem;
            // Setting DialogResult ends a modal ShowDialog with OK, which tells the caller that
            // SelectedObject is valid.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Окно настройки пользовательского меню
        /// </summary>
        private void toolCustom_Click(object sender, EventArgs e)
        {
            TabMenu.Show();
        }

        /// <summary>
        /// Обновление списка назначений на выполнение
        /// </summary>
        private void RefreshTable()
        {
            // Filtering happens in memory: each refresh loads the full task list and then narrows
            // it locally.
            DB.ProdTasksLoad(_ProdTasks);
            //
            ClassCash.RefreshRefEquipments();
            ClassCash.RefreshTools();
            ClassCash.RefreshPersons();
            ClassCash.RefreshBatches();
            ClassCash.RefreshProdOrders();
            ClassCash.RefreshShifts();
            ClassCash.RefreshTOperations();

            foreach(var t in _ProdTasks)
            {
                // Must run before the filters: the order and product filters read
                // x.Batch.ProdOrder and x.Batch.Product from the batch objects attached here.
                LoadTaskAttributes(t);
            }

            //По выбранной дате
            if (this.dtData.Checked)
            {
                IEnumerable<ClassProdTask> list1 =
                    from x in _ProdTasks
                    where x.DT.Date == this.dtData.Value.Date
                    select x;
                // Each filter replaces _ProdTasks with a new list, so filters combine as AND.
                // Example: 10 tasks, 4 on the chosen date, 2 of those for the chosen worker, gives
                // 2 rows.
                _ProdTasks = new ClassList<ClassProdTask>(list1.ToList());
            }
            //По выбранной смене
            if (_Shift.ID!=0)
            {
                IEnumerable<ClassProdTask> list2 =
                    from x in _ProdTasks
                    where x.Shift.ID == _Shift.ID
                    select x;
                // This filter compares shift IDs only, so it works whether or not the shift object
                // was replaced from the cache.
                _ProdTasks = new ClassList<ClassProdTask>(list2.ToList());
            }
            //По выбранному исполнителю
            if (_Person.ID != 0)
            {
                IEnumerable<ClassProdTask> list1 =
                    from x in _ProdTasks
                    where x.Person.ID == _Person.ID
                    select x;
                _ProdTasks = new ClassList<ClassProdTask>(list1.ToList());
            }
            //По выбранной партии
            if (_Batch.ID != 0)
            {
                IEnumerable<ClassProdTask> list2 =
                    from x in _ProdTasks
                    where x.Batch.ID == _Batch.ID
                    select x;
                _ProdTasks = new ClassList<ClassProdTask>(list2.ToList());
            }
            //По выбранному производственному заказу
            if (_ProdOrder.ID != 0)
            {
                IEnumerable<ClassProdTask> list3 =
                    from x in _ProdTasks
                    where x.Batch.ProdOrder.ID == _ProdOrder.ID
                    select x;
                _ProdTasks = new ClassList<ClassProdTask>(list3.ToList());
            }
            //По выбранному изделию
            if (_Product.ID != 0)
            {
                IEnumerable<ClassProdTask> list4 =
                    from x in _ProdTasks
                    where x.Batch.Product.ID == _Product.ID
                    select x;
                _ProdTasks = new ClassList<ClassProdTask>(list4.ToList());
            }
            //По статусу
            //Все
            if (cbState.SelectedIndex!=0)
            {
                // Index 0 ("all") skips this filter; for index k > 0 only tasks whose state value
                // as an integer equals k remain.
                IEnumerable<ClassProdTask> list =
                    from x in _ProdTasks
                    where (int)x.State == cbState.SelectedIndex
                    select x;
                _ProdTasks = new ClassList<ClassProdTask>(list.ToList());
            }
            //
            for (int i = 0; i < _ProdTasks.Count; i++)
            {
                // Serial numbers follow the filtered order, so the 2-row example above shows 1 and
                // 2; grid_Sorted renumbers them again after a sort.
                _ProdTasks[i].SN = i + 1;
            }
            //
            grid.DataSource = _ProdTasks;
            grid.Refresh();
            statusCount.Text = _ProdTasks.Count.ToString();
        }

        /// <summary>
        /// Выбор исполнителя
        /// </summary>
        private void refPerson_EventRefClick()
        {
            FormPersons f = new FormPersons();
            if (f.ShowDialog(this) != DialogResult.OK) return;
            // The chosen person becomes the filter, and the clear button is enabled so the user
            // can remove it again.
            _Person = f.SelectedPerson;
            refPerson.ObjText = _Person.FIO;
            refPerson.EnabledDel = true;
            RefreshTable();
        }

        private void refPerson_EventDelClick()
        {
            // Removes the person filter by going back to an empty object with ID 0.
            _Person = new ClassPerson();
            refPerson.EnabledDel = false;
            RefreshTable();
        }

        private void refBatch_EventRefClick()
        {
            FormBatches f = new FormBatches();
            if (f.ShowDialog(this) != DialogResult.OK) return;
            _Batch = f.SelectedBatch;
            // The batch filter compares batch IDs against the batch objects that
            // LoadTaskAttributes attached from the cache.
            refBatch.ObjText = _Batch.Num;
            RefreshTable();
        }

        private void refBatch_EventDelClick()
        {
            _Batch = new ClassBatch();
            RefreshTable();
        }

        private void dtData_ValueChanged(object sender, EventArgs e)
        {
            // Fires on date changes; each change reloads the full list from the database.
            RefreshTable();
        }

        private void refOrder_EventRefClick()
        {
            // The chosen kit becomes the order filter, which compares against
            // x.Batch.ProdOrder.ID.
            FormKits f = new FormKits(FormMain.DBase, FormMain.Conf);
            if (f.ShowDialog(this) != DialogResult.OK) return;
            _ProdOrder = f.SelectedKit;
            refOrder.ObjText = _ProdOrder.Name;
            RefreshTable();
        }

        private void refOrder_EventDelClick()
        {
            _ProdOrder = new ClassKit();
            RefreshTable();
        }

        private void refProduct_EventRefClick_1()
        {
            // A product picked from the product list; the product filter matches
            // x.Batch.Product.ID.
            FormProducts f = new FormProducts(FormMain.DBase, false,0);
            if (f.ShowDialog(this) != DialogResult.OK) return;
            _Product = f.SelectedProduct;
            refProduct.ObjText = _Product.FullName;
            RefreshTable();
        }

        private void refProduct_EventTreeClick()
        {
            // A second way to choose the same product filter, this time from the product structure
            // tree; both paths set _Product and reload.
            FormProductStruct f = new FormProductStruct(FormMain.DBase, FormMain.Conf, null);
            if (f.ShowDialog(this) != DialogResult.OK) return;
            _Product = f.SelectedProduct;
            refProduct.ObjText = _Product.FullName;
            RefreshTable();
        }

        private void refProduct_EventDelClick()
        {
            _Product = new ClassProduct();
            RefreshTable();
        }

        private void cbState_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also raised by the SelectedIndex assignment at the end of the load handler, which
            // performs the first table load.
            RefreshTable();
        }

        private void toolView_Click(object sender, EventArgs e)
        {
            // Opens the task dialog with true as the second argument, where add and edit pass
            // false; the result is not checked and nothing is saved.
            FormProdTask f = new FormProdTask((ClassProdTask)grid.CurrentRow.DataBoundItem,
                true);
            f.ShowDialog(this);
        }

        #region "ContextMenu"
        /// <summary>
        /// Открытие контекстного меню таблицы
        /// </summary>
        private void contextMenuTable_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Every item is disabled first, so with no current row the menu opens with all of them
            // inactive.
            toolContextReturn.Enabled = false;
            toolContextStart.Enabled = false;
            toolContextPause.Enabled = false;
            toolContextStop.Enabled = false;
            toolContextExecute.Enabled = false;
            if (grid.CurrentRow == null) return;
            //Вернуть задание Мастеру (статус Формируется)
            if (DB.Users.ActiveUser.GrantCancelTask)
            {
                // The cancel-task grant enables Return for a task in any state.
                toolContextReturn.Enabled = true;
            }
            //Выполнение задания Исполнителем
            if (DB.Users.ActiveUser.GrantWorker)
            {
                // Worker commands follow the task state: Created or Paused allows Start; Started
                // allows Pause and Stop; Finished allows neither.
                ClassProdTask pr = (ClassProdTask)grid.CurrentRow.DataBoundItem;
                switch (pr.State)
                {
                    case ClassProdTask.enumState.Created:
                        toolContextStart.Enabled = true;
                        break;
                    case ClassProdTask.enumState.Started:
                        toolContextPause.Enabled = true;
                        toolContextStop.Enabled = true;
                        break;
                    case ClassProdTask.enumState.Paused:
                        toolContextStart.Enabled = true;
                        break;
                    case ClassProdTask.enumState.Finished:
                        break;
                }
                // The execution window is available to a worker whatever the task's state.
                toolContextExecute.Enabled = true;
            }
        }

        /// <summary>
        /// Обработка действия меню "Начать выполнять"
        /// </summary>
        private void toolContextStart_Click(object sender, EventArgs e)
        {
            ClassProdTask pr = (ClassProdTask)grid.CurrentRow.DataBoundItem;
            String errDes;
            // Start is refused when IsReadyToRun reports that earlier route operations are
            // unfinished; errDes holds the details shown to the user.
            if (!pr.IsReadyToRun(out errDes))
            {
                MessageBox.Show(ClassLoc.S("Предыдущие операции МК не выполнены") + Environment.NewLine + errDes, ClassLoc.S("Начать выполнение"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            pr.SetState(ClassProdTask.enumState.Started);
            grid.Invalidate();
            // The shared timer is started with the task's duration; pause and stop below act on
            // the same timer.
            ClassTimer.Start(pr.Duration);
        }

        /// <summary>
        /// Обработка действия меню приостановить выполнение
        /// </summary>
        private void toolContextPause_Click(object sender, EventArgs e)
        {
            ClassProdTask pr = (ClassProdTask)grid.CurrentRow.DataBoundItem;
            pr.SetState(ClassProdTask.enumState.Paused);
            grid.Invalidate();
            // Unlike Stop, Pause calls nothing on the database object here.
            ClassTimer.Pause();
        }

        /// <summary>
        /// Обработка действия меню завершить выполнение
        /// </summary>
        private void toolContextStop_Click(object sender, EventArgs e)
        {
            ClassProdTask pr = (ClassProdTask)grid.CurrentRow.DataBoundItem;
            pr.SetState(ClassProdTask.enumState.Finished);
            grid.Invalidate();
            ClassTimer.Stop();
            //
            if (pr.IsFirst())
            {
                // A task for the first operation reports its whole quantity as made.
                pr.MadeQty = pr.Qty;
            }
            else
            {
                // Any later operation can report no more than QtyReadyToRun, capped at its own
                // Qty. Example: Qty 10 with 7 ready gives MadeQty 7; with 12 ready it gives 10.
                Int32 ql = pr.QtyReadyToRun();
                if (ql<pr.Qty)
                    pr.MadeQty = ql;
                else
                    pr.MadeQty = pr.Qty;
            }
            // Saves the finished state and the computed quantity before any finished-goods step
            // runs.
            FormMain.DBase.ProdTaskEdit(pr);
            //
            if (FormMain.Settings.LastOperationCheck)
            {
                // Runs only when the LastOperationCheck setting is on.
                pr.CreateFinishedGoods();
            }
        }
        #region Верхнее меню
        private void refShift_EventRefClick()
        {
            FormShifts f = new FormShifts();
            if (f.ShowDialog(this) != DialogResult.OK) return;
            // Changing the shift also changes the default shift for tasks added later through
            // toolAdd_Click.
            _Shift = f.SelectedShift;
            this.refShift.ObjText = _Shift.Des;
            RefreshTable();
        }

        private void refShift_EventDelClick()
        {
            // An empty shift (ID 0) removes the shift filter and stops new tasks from getting a
            // preset shift.
            _Shift = new ClassShift();
            RefreshTable();
        }
        #endregion

        /// <summary>
        /// Открытие окна выполнения
        /// </summary>
        private void toolContextExecute_Click(object sender, EventArgs e)
        {
            // Without the CanTask license flag the execution window is not opened; a purchase
            // dialog is shown instead.
            if (!ClassLic.CanTask)
            {
                FormBuy f = new FormBuy(ClassLoc.S(113002, ""));
                f.ShowDialog(this);
                return;
            }
            ClassProdTask activeTask;
            activeTask = (ClassProdTask)grid.CurrentRow.DataBoundItem;
            bool isActiveTask = false;
            //Проверка наличия активных заданий у выбранного исполнителя
            ClassList<ClassProdTask> list = new ClassList<ClassProdTask>();
            // Loads every task fresh from the database and keeps those of the same worker that are
            // in the Started state.
            FormMain.DBase.ProdTasksLoad(list);
            list = new ClassList<ClassProdTask>(list.Where(x => x.Person.ID == activeTask.Person.ID && x.State == ClassProdTask.enumState.Started).ToList());
            //Если есть другое активное задание - запрос
            if ((list.Count != 0) && (list[0].ID != activeTask.ID))
            {
                if (MessageBox.Show(ClassLoc.S("Найдено активное задание") + Environment.NewLine + ClassLoc.S("Открыть окно выполнения активного задания?"), ClassLoc.S("Открыть окно выполнения"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
                activeTask = list[0];
                // A task loaded here is not one of the grid's objects, so it gets its reference
                // objects from the caches that the last RefreshTable filled.
                LoadTaskAttributes(activeTask);
                isActiveTask = true;
            }
            FormExecution fe = new FormExecution(activeTask);
            // The task is saved only when the execution window returns OK.
            if (fe.ShowDialog(this) != DialogResult.OK) return;
            DB.ProdTaskEdit(activeTask);
            if (isActiveTask)
            {
                // The edited task may not be a grid row, so a full reload is needed; when it is
                // the row's own object, a repaint is enough.
                RefreshTable();
            }
            else
            {
                grid.Invalidate();
            }
        }

        /// <summary>
        /// Вернуть задание на Выполнение
        /// </summary>
        private void toolContextReturn_Click(object sender, EventArgs e)
        {
            // No is the default, and confirming discards the task's recorded progress.
            if (MessageBox.Show(ClassLoc.S("Прогресс выполнения задания будет отменен") + Environment.NewLine + ClassLoc.S("Требуется подтверждение"), ClassLoc.S("Вернуть"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
            ClassProdTask activeTask;
            activeTask = (ClassProdTask)grid.CurrentRow.DataBoundItem;
            // The task goes back to Created with a zero made quantity and no end time. The state
            // is set directly rather than through SetState, and the result is saved at once.
            activeTask.State = ClassProdTask.enumState.Created;
            activeTask.MadeQty = 0;
            activeTask.TimeEnd = null;
            DB.ProdTaskEdit(activeTask);
            grid.Invalidate();
        }
        #endregion

        /// <summary>
        /// Replaces each task's reference objects (shift, person, batch, the batch's order,
        /// operation) with cached instances that have the same ID. When the cache has no match, the
        /// task keeps its own object.
        /// </summary>
        private void LoadTaskAttributes(ClassProdTask item)
        {
            var shift = ClassCash.Shifts.FirstOrDefault(x => x.ID == item.Shift.ID);
            if (shift != null)
            {
                item.Shift = shift;
            }
            var person = ClassCash.Persons.FirstOrDefault(x => x.ID == item.Person.ID);
            if (person != null)
            {
                item.Person = person;
            }
            var batch = ClassCash.Batches.FirstOrDefault(x => x.ID == item.Batch.ID);
            if (batch != null)
            {
                item.Batch = batch;
            }
            // Runs after the batch is replaced, so it looks up the order of the cached batch and
            // sets it on that shared cached instance.
            var prodOrder = ClassCash.ProdOrders.FirstOrDefault(x => x.ID == item.Batch.ProdOrder.ID);
            if (prodOrder != null)
            {
                item.Batch.ProdOrder = prodOrder;
            }
            // The operation is replaced before the loops below, so they walk the equipment and
            // tool lists of the cached operation.
            var operation = ClassCash.TOperations.FirstOrDefault(x => x.ID == item.Operation.ID);
            if (operation != null)
            {
                item.Operation = operation;
            }
            foreach (var itemEq in item.Operation.Equipments)
            {
                var eq = ClassCash.RefEquipments.FirstOrDefault(x => x.ID == itemEq.ID);
                if (eq != null)
                {
                    // Equipment entries are not replaced; only their code and name are copied from
                    // the cache into the existing objects.
                    itemEq.Code = eq.Code;
                    itemEq.Name = eq.Name;
                }
            }
            foreach (var itemTools in item.Operation.Tools)
            {
                var tool = ClassCash.Tools.FirstOrDefault(x => x.ID == itemTools.ID);
                if (tool != null)
                {
                    // Tool entries are kept as objects; only their name is copied from the
                    // matching cached tool.
                    itemTools.Name = tool.Name;
                }
            }
        }
    }
}
