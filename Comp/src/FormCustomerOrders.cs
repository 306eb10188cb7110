/*
 * Shows a grid of customer orders loaded through ClassDB, filtered by period, client and state,
 * and lets the user add, copy, edit, delete, print and pick orders. The filter panel only changes
 * the Filter object, and RefreshTable applies it when it runs. RefreshTable rebuilds the bound
 * list from the database and cached lookups, then narrows it by the search text. Edits from the
 * edit dialog, the note dialog and the state submenu all go through Save. Save compares the edited
 * object with a clone taken before the change, then writes the log and sends notices.
 * RefreshControls is re-run whenever the current cell changes, so the buttons follow the user's
 * grants and whether a row is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;


namespace Comp
{
    public partial class FormCustomerOrders : Form
    {
        // поля
        private ClassDB DB; // соединение с БД
        /// <summary>
        /// Taken from FormMain when the form is built. It is read for the default-price option and
        /// for the report templates used by the print handlers.
        /// </summary>
        private ClassConfig Config; // конфигурация
        /// <summary>
        /// Set only in Load when the form is shown modally. RefreshControls then enables the Select
        /// button once a row is current.
        /// </summary>
        private bool FlagCanSelect; // флаг доступности кнопки Выбрать
        /// <summary>
        /// Built over the grid in the constructor and shown by the column-settings button.
        /// </summary>
        private ClassTabMenu TabMenu; // объект для настройки таблицы
        /// <summary>
        /// The list bound to the grid. RefreshTable fills it, and when search text is present it
        /// replaces the list with a filtered copy, so the grid and the count always show the
        /// filtered set.
        /// </summary>
        private ClassList<ClassCustomerOrder> _CustomerOrders; // список объектов
        /// <summary>
        /// Holds the period, client and state criteria passed to CustomerOrdersLoad. Filter
        /// controls change it in place, and the change takes effect on the next RefreshTable.
        /// </summary>
        private ClassFilterRec Filter; // объект фильтра для списка заказов
        /// <summary>
        /// Filled by toolSelect_Click from the current row before the dialog closes with OK. It
        /// stays null if the form closes any other way.
        /// </summary>
        private ClassCustomerOrder _SelectedOrder; // заказ, выделенный для дочерних форм
        /// <summary>
        /// Filled from all selected rows, both by toolSelect_Click and by the summary-report menu
        /// item, which passes it to the report form.
        /// </summary>
        private List<ClassCustomerOrder> _SelectedOrders; // заказы, выделенные для дочерних форм


        // выбранный объект
        public ClassCustomerOrder SelectedOrder { get { return _SelectedOrder; } }


        // список объектов
        public List<ClassCustomerOrder> SelectedOrders { get { return _SelectedOrders; } }


        // конструктор
        public FormCustomerOrders()
        {
            // Designer controls must exist before the localised texts below are assigned to them.
            InitializeComponent();

            Text = ClassLoc.S(201031);
            toolAdd.Text = ClassLoc.S("Добавить");
            toolEdit.Text = ClassLoc.S(205002) + "...";
            toolDel.Text = ClassLoc.S("Удалить");
            toolPosition.Text = ClassLoc.S(137002) + "...";
            toolSelect.Text = ClassLoc.S("Выбрать");

            toolContextPosition.Text = ClassLoc.S(137002) + "...";

            statusInfo.Text = ClassLoc.S("Всего") + ":";

            // The database and config are shared objects owned by the main form, not copies
            // created for this form.
            DB = FormMain.DBase;
            Config = FormMain.Conf;

            Filter = new ClassFilterRec();
            // State -1 lines up with cbState index 0, the entry added before the state names.
            // cbState_SelectedIndexChanged keeps the mapping state = index - 1.
            Filter.State = -1;

            _CustomerOrders = new ClassList<ClassCustomerOrder>();

            ClassUI.AdjustForm(this);

            // The menu is bound to the grid here, but the columns are only created in Load.
            TabMenu = new ClassTabMenu(grid);
            ClassKeyPressed.ControlForm(Config, this);
            ClassLoc.Translate(this);

            // The subscription is made on the shared database object. The handler has no body, so
            // the event currently changes nothing on this form.
            FormMain.DBase.EventCustomerOrderPosRefresh += DBase_Refresh;
        }


        // ----------------
        // общие функции
        // ----------------

        // при обновлении БД
        void DBase_Refresh()
        {
        }


        // ------------------
        // события формы
        // ------------------

        // загрузка формы
        private void FormCustomerOrders_Load(object sender, EventArgs e)
        {
            // Lets pending UI messages be processed before the grid is set up.
            Application.DoEvents();
            ClassLog.WriteEx(Name + " Loading");

            // если форма запускается как диалоговая
            if (Modal) FlagCanSelect = true;

            // At this point the grid has no DataSource, so only Add and the order/bill print items
            // can be enabled, according to the user's grants. The grid stays empty until
            // RefreshTable runs from the refresh button, from Enter in the search box, or after an
            // add or delete.
            RefreshControls();

            // фильтр, период
            refFilterPeriod.EmptyText = ClassLoc.S(165003);
            // The period text is shown only if the Filter already has a period; otherwise the
            // control keeps its empty text.
            if (Filter.IsPeriod) refFilterPeriod.ObjText = Filter.DTBegin.ToShortDateString() + " - " + Filter.DTEnd.ToShortDateString();

            // фильтр, клиент
            refFilterClient.EmptyText = ClassLoc.S(111003);

            // таблица
            grid.AllowUserToOrderColumns = true; // перемещение столбцов
            // With auto-generation off, only the columns added below are shown. Each column is
            // bound through its DataPropertyName, so renaming a property on ClassCustomerOrder
            // silently empties its column.
            grid.AutoGenerateColumns = false; // столбцы будут генерироваться вручную
            grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders; // автосжатие строк по всей таблице кроме заголовков
            // This overrides the designer's MultiSelect = false, so the Select button and the
            // summary report can use several rows.
            grid.MultiSelect = true; // выделение многих строк
            grid.RowHeadersVisible = false; // заголовки строк не отображаются

            // таблица, столбцы
            grid.Columns.Clear();
            // Columns are looked up by these names later: Positions in RefreshTable, SuppOrders
            // and File in the cell-click handler, and SN in grid_Sorted. Keep the names in step
            // with that code.
            grid.Columns.Add("SN", ClassLoc.S("№ п/п"));
            grid.Columns.Add("Data", ClassLoc.S(401007));
            grid.Columns.Add("Number", ClassLoc.S(158001));
            grid.Columns.Add("Customer", ClassLoc.S(119003));
            grid.Columns.Add("Contract", ClassLoc.S(137003));
            grid.Columns.Add("DeliveryData", ClassLoc.S(401008));
            grid.Columns.Add("State", ClassLoc.S(137005));
            grid.Columns.Add(new DataGridViewLinkColumn() { Name = "SuppOrders", HeaderText = ClassLoc.S(137001), SortMode = DataGridViewColumnSortMode.Automatic });
            grid.Columns.Add("Person", ClassLoc.S("Менеджер"));
            grid.Columns.Add("Note", ClassLoc.S(345004));
            grid.Columns.Add(new DataGridViewLinkColumn() { Name = "File", HeaderText = ClassLoc.S("Ссылка на файл"), SortMode = DataGridViewColumnSortMode.Automatic });
            grid.Columns.Add("Positions", ClassLoc.S("Состав заказа"));
            grid.Columns.Add("DatePay", ClassLoc.S("Дата оплаты"));
            grid.Columns.Add("DateFinished", ClassLoc.S("Дата завершения"));

            // таблица, ширина столбцов
            grid.Columns["SN"].Width = 40;
            grid.Columns["Data"].Width = 70;
            grid.Columns["Number"].Width = 70;
            grid.Columns["Customer"].Width = 140;
            grid.Columns["Contract"].Width = 70;
            grid.Columns["DeliveryData"].Width = 70;
            grid.Columns["State"].Width = 70;
            grid.Columns["SuppOrders"].Width = 70;
            grid.Columns["Person"].Width = 80;
            grid.Columns["Note"].Width = 140;
            grid.Columns["File"].Width = 70;
            grid.Columns["Positions"].Width = 120;
            grid.Columns["DatePay"].Width = 70;
            grid.Columns["DateFinished"].Width = 70;

            grid.Columns["SN"].DataPropertyName = "SN";
            grid.Columns["Data"].DataPropertyName = "Data";
            grid.Columns["Number"].DataPropertyName = "Number";
            grid.Columns["Customer"].DataPropertyName = "CustomerName";
            grid.Columns["Contract"].DataPropertyName = "Contract";
            grid.Columns["DeliveryData"].DataPropertyName = "DeliveryData";
            grid.Columns["State"].DataPropertyName = "StateName";
            grid.Columns["SuppOrders"].DataPropertyName = "sSuppOrdersQty";
            grid.Columns["Person"].DataPropertyName = "PersonFIO";
            grid.Columns["Note"].DataPropertyName = "Note";
            grid.Columns["File"].DataPropertyName = "Path";
            grid.Columns["Positions"].DataPropertyName = "PositionsList";
            grid.Columns["DatePay"].DataPropertyName = "DatePay";
            grid.Columns["DateFinished"].DataPropertyName = "DateFinished";

            // таблица, выравнивание
            grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["SuppOrders"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // таблица, перенос текста для столбца PositionsList
            grid.Columns["Positions"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;

            // если есть разрешение на просмотр сведений о себестоимости
            if (FormMain.DBase.Users.ActiveUser.GrantCommercialInfo)
            {
                // The Amount and Phone columns exist only for users with commercial access. Code
                // that reads them by name must not assume they are present.
                grid.Columns.Add("Amount", ClassLoc.S(137004));
                grid.Columns["Amount"].DataPropertyName = "Amount";
                grid.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grid.Columns["Amount"].DefaultCellStyle.Format = "0.00";
                grid.Columns["Amount"].Width = 70;

                grid.Columns.Add("Phone", ClassLoc.S("Телефон заказчика"));
                grid.Columns["Phone"].DataPropertyName = "CustomerPhone";
                grid.Columns["Phone"].Width = 80;
            }

            // контекстное меню таблицы, список для выбора состояния заказа
            cbState.Items.Add(ClassLoc.S(120001));
            // cbState gets a leading entry, so its index is the state plus one, while
            // toolStateList has none, so its index equals the state. For example, state 2 is
            // cbState index 3 and toolStateList index 2.
            for (int i = 0; i < ClassCustomerOrder.GetStatesCount(); i++)
            {
                cbState.Items.Add(ClassCustomerOrder.GetStateName(i));
                toolStateList.Items.Add(ClassCustomerOrder.GetStateName(i));
            }

            // Fires cbState_SelectedIndexChanged, which writes the same value back to
            // Filter.State. With the initial -1 this selects index 0.
            cbState.SelectedIndex = Filter.State + 1;

            ClassLog.WriteEx(Name + " Loaded");
        }


        // смена текущей строки таблицы
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            RefreshControls();
        }


        // после сортировки строк
        private void grid_Sorted(object sender, EventArgs e)
        {
            // Rewrites the row numbers in display order after each sort. For example, if five rows
            // are sorted by customer, the top row shows 1 and the bottom row shows 5, whatever
            // their load order.
            for (int i = 0; i < grid.RowCount; i++) grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
        }


        // изменение
        private void toolEdit_Click(object sender, EventArgs e)
        {
            // The clone holds the values from before the dialog, so Save can detect a state change
            // and log the differences. The dialog is given the bound object itself.
            ClassCustomerOrder obj = (ClassCustomerOrder)grid.CurrentRow.DataBoundItem; // изменяемый объект
            ClassCustomerOrder objClone = (ClassCustomerOrder)obj.Clone(); // клон объекта
            FormCustomerOrder frm = new FormCustomerOrder(obj); // форма Заказ
            // On cancel nothing is saved. On OK the object is written to the database and the grid
            // is repainted, but the list is not reloaded.
            if (frm.ShowDialog(this) != DialogResult.OK) return;

            Save(obj, objClone);
        }


        // удаление
        private void toolDel_Click(object sender, EventArgs e)
        {
            // The second button, No, is the default, so pressing Enter does not delete.
            if (MessageBox.Show(ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine + ClassLoc.S("Требуется подтверждение"), ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;

            ClassCustomerOrder obj = (ClassCustomerOrder)grid.CurrentRow.DataBoundItem; // удаляемый объект
            if (!DB.CustomerOrderDel(obj))
            {
                MessageBox.Show(ClassLoc.S("Операция невозможна"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The log entry is written only after the database confirms the delete. RefreshTable
            // then reloads the list, so the deleted row disappears.
            FormMain.DBase.UserLogAdd(ClassUserLog.eAction.CustOrderDel, 0, obj.FullName);

            RefreshTable();
        }


        // позиции заказа покупателя
        private void toolPosition_Click(object sender, EventArgs e)
        {
            // Opens the position editor for the current row as a modal dialog. The order list is
            // not reloaded afterwards.
            FormCustomerOrderItems frm = new FormCustomerOrderItems((ClassCustomerOrder)grid.CurrentRow.DataBoundItem);
            frm.ShowDialog(this);
        }


        // выбрать
        private void toolSelect_Click(object sender, EventArgs e)
        {
            // The current row and the selected rows can differ. SelectedOrder is the current row,
            // while SelectedOrders contains every highlighted row.
            _SelectedOrder = (ClassCustomerOrder)grid.CurrentRow.DataBoundItem; // выбранный объект

            _SelectedOrders = new List<ClassCustomerOrder>(); // список выделенных объектов
            foreach (DataGridViewRow row in grid.SelectedRows)
            {
                var obj = (ClassCustomerOrder)row.DataBoundItem;
                _SelectedOrders.Add(obj);
            }

            // Setting DialogResult lets the caller that opened this form as a dialog read
            // SelectedOrder and SelectedOrders.
            DialogResult = DialogResult.OK;
            Close();
        }


        // кнопка меню для таблицы
        private void toolCustom_Click(object sender, EventArgs e)
        {
            TabMenu.Show();
        }


        // обновить разрешены/запрещены кнопки
        void RefreshControls()
        {
            // устанавливаем разрешения объектам формы
            toolPrint.Enabled = false;
            // Every control is disabled first, and the checks below re-enable only what applies. A
            // control therefore never stays enabled from an earlier row or state.
            toolPrintOrder.Enabled = false;
            toolPrintBill.Enabled = false;
            toolAdd.Enabled = false;
            toolAddOld.Enabled = false;
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            toolPosition.Enabled = false;
            toolSelect.Enabled = false;
            toolContextEdit.Enabled = false;
            toolContextEditNote.Enabled = false;
            toolContextPosition.Enabled = false;

            // The order and bill items depend only on the grant. They are still unusable until a
            // row exists, because their parent Print button is enabled only below.
            if (DB.Users.ActiveUser.GrantCommercialInfo)
            {
                toolPrintOrder.Enabled = true;
                toolPrintBill.Enabled = true;
            }

            if (DB.Users.ActiveUser.GrantEditCatalogs)
            {
                toolAdd.Enabled = true;
            }

            // если таблица с данными не привязана к источнику данных
            if (grid.DataSource == null) return;

            // если в таблице нет активных строк
            if (grid.CurrentRow == null) return;

            // если в таблице имеются активные строки - разрешаем объектам работу с ними
            toolPrint.Enabled = true;
            // These actions need a current row but no edit grant. Copying an order is allowed
            // here, while the Add button itself still needs GrantEditCatalogs.
            toolAddOld.Enabled = true;
            toolPosition.Enabled = true;
            toolContextPosition.Enabled = true;

            if (DB.Users.ActiveUser.GrantEditCatalogs)
            {
                toolEdit.Enabled = true;
                toolDel.Enabled = true;
                toolContextEdit.Enabled = true;
                toolContextEditNote.Enabled = true;
            }

            // Select is enabled only in modal use and only when a row is current, so
            // toolSelect_Click always has a CurrentRow to read.
            if (FlagCanSelect) toolSelect.Enabled = true; // если разрешена опция выбора
        }


        // перечитать данные в таблице
        private void RefreshTable()
        {
            ClassLog.WriteEx("RefreshTable Loading");

            // Loads the orders that match the current Filter into the bound list.
            DB.CustomerOrdersLoad(Filter, _CustomerOrders);

            // прочитать справочники
            ClassCash.RefreshPersons();
            ClassCash.RefreshProducts();

            ClassList<ClassCustomerOrderPos> lstPos = new ClassList<ClassCustomerOrderPos>();
            // All positions of all orders are loaded at once with an empty filter. This happens
            // only when they are needed, either for the Positions column or for the default-price
            // amounts.
            if (grid.Columns["Positions"].Visible == true || Config.ClientOrderDefaultPrice) DB.CustomerOrderPosLoad(new ClassFilterRec(), lstPos);

            foreach (var item in _CustomerOrders)
            {
                // The order holds references that may carry only an ID. Each one with a non-zero
                // ID is swapped for the full cached object when a match is found, so name columns
                // such as CustomerName and PersonFIO can be filled.
                if (item.Customer.ID != 0) {
                    var objCount = FormMain.DBase.Providers.FirstOrDefault(x => x.ID == item.Customer.ID);
                    if (objCount != null) item.Customer = objCount;
                }
                if (item.Store.ID != 0) {
                    var objStore = FormMain.DBase.Stores.Find(item.Store.ID);
                    if (objStore != null) item.Store = objStore;
                }
                if (item.Person.ID != 0) {
                    var objPerson = ClassCash.Persons.FirstOrDefault(x => x.ID == item.Person.ID);
                    if (objPerson != null) item.Person = objPerson;
                }

                // Attaches this order's positions from the shared list. This runs only while the
                // Positions column is visible.
                if (grid.Columns["Positions"].Visible == true) foreach (var pos in lstPos.Where(x => x.Order.ID == item.ID)) item.Positions.Add(pos);

                // For product positions saved with price 0, the catalogue price is added to the
                // order amount. For example, qty 3 with a catalogue price of 12.50 adds 37.50. A
                // position is skipped if its product is not cached or its catalogue price is 0.
                if (Config.ClientOrderDefaultPrice) {
                    foreach (var pos in lstPos.Where(x => x.Order.ID == item.ID)) {
                        if (pos.IsProduct && pos.Price == 0) {
                            var objProd = ClassCash.Products.FirstOrDefault(x => x.ID == pos.Product.ID);
                            if (objProd != null) {
                                if (objProd.Price != 0) {
                                    item.Amount += pos.Qty * (decimal)objProd.Price;
                                }
                            }
                        }
                    }
                }
            }

            // поиск
            if (toolSearch.Text != "") {
                // The search is a case-insensitive substring match over the number, contract,
                // customer, manager and position text. For example, "ab" matches a contract named
                // "LAB-1".
                string s = toolSearch.Text.ToLower();
                var lstFiltered = _CustomerOrders.Where(x =>
                    x.Number.ToLower().Contains(s) ||
                    x.Contract.ToLower().Contains(s) ||
                    x.CustomerName.ToLower().Contains(s) ||
                    x.PersonFIO.ToLower().Contains(s) ||
                    x.PositionsList.ToLower().Contains(s));
                // The loaded list is replaced by the filtered copy, so the status count and any
                // later selection refer only to the matching orders.
                _CustomerOrders = new ClassList<ClassCustomerOrder>(lstFiltered.ToList());
            }

            // The list is rebound on every refresh, which fires CurrentCellChanged and so re-runs
            // RefreshControls for the new rows.
            grid.DataSource = _CustomerOrders;
            grid.Refresh();

            statusCount.Text = _CustomerOrders.Count.ToString();

            ClassLog.WriteEx("RefreshTable Loaded");
        }


        // щелчок в любой ячейке таблицы
        private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means a header click, which has no bound object.
            if (e.RowIndex < 0) return; // щелчок в заголовке
            ClassCustomerOrder obj = (ClassCustomerOrder)grid.Rows[e.RowIndex].DataBoundItem; // объект из текущей строки таблицы

            // столбец "Ссылка на заказы поставщикам"
            if (grid.Columns[e.ColumnIndex].Name == "SuppOrders")
            {
                // A link object holding only the customer order is passed to the dialog that shows
                // its supplier orders.
                var objOrder = new ClassLinkOrder();
                objOrder.CustOrder = obj;
                var frmLinkOrder = new FormLinkOrders(objOrder);
                frmLinkOrder.ShowDialog();
            }

            // столбец "Ссылка на файл"
            if (grid.Columns[e.ColumnIndex].Name == "File")
            {
                // An empty path shows a message. A path containing "http" is opened with the
                // shell. An existing file is opened the same way, and an existing folder is opened
                // in Explorer. Any other path shows a not-found message. Any exception from
                // Process.Start is ignored, so a failed launch gives no feedback.
                string s = obj.Path;
                if (s == "") // если объект не указан
                {
                    MessageBox.Show(ClassLoc.S(195003), ClassLoc.S(151007));
                    return;
                }

                // если это веб-ссылка
                if (s.Contains("http"))
                {
                    try { System.Diagnostics.Process.Start(s); } catch { }
                    return;
                }

                // если файла не существует
                if (!System.IO.File.Exists(s))
                {
                    // если существует папка
                    if (System.IO.Directory.Exists(s))
                    {
                        try { System.Diagnostics.Process.Start("explorer.exe", s); } catch { }
                        return;
                    }

                    MessageBox.Show(ClassLoc.S(195004), ClassLoc.S(151007)); // обьект не найден
                    return;
                }

                // если удалось найти указанный файл, то открываем его
                try { System.Diagnostics.Process.Start(s); } catch { }
            }
        }


        // лампочка без таблицы
        private void toolRefresh_Click(object sender, EventArgs e)
        {
            // Reloads the grid using the current filter and search text.
            RefreshTable();
        }


        // выбор клиента фильтра
        private void refFilterClient_EventRefClick()
        {
            var frmProvider = new FormProvider(FormMain.DBase, ClassProvider.eType.Customer);
            if (frmProvider.ShowDialog(this) != DialogResult.OK) return;

            // Only the Filter and the display text change here. The grid keeps its old rows until
            // the next refresh.
            Filter.Provider = frmProvider.SelectedProvider;
            refFilterClient.ObjText = Filter.Provider.Name;
            refFilterClient.EnabledDel = true;
        }


        // удаление/сброс клиента фильтра
        private void refFilterClient_EventDelClick()
        {
            // A new, empty provider replaces the chosen client in the Filter, and the delete
            // button is disabled until a client is picked again.
            Filter.Provider = new ClassProvider();
            refFilterClient.ObjText = refFilterClient.EmptyText;
            refFilterClient.EnabledDel = false;
        }


        // выбор необходимого состояния заказа
        private void cbState_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Converts the combo index to a state value. For example, index 0 gives -1 and index 3
            // gives state 2. The grid is not reloaded here.
            Filter.State = cbState.SelectedIndex - 1;
        }


        // форматирование ячейки
        private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            ClassCustomerOrder obj = (ClassCustomerOrder)grid.Rows[e.RowIndex].DataBoundItem;
        }


        // ввод в окне поиска
        private void toolSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Enter runs the search, so typing alone does not query the database.
            if (e.KeyCode != Keys.Return) return; // если это не Enter
            RefreshTable();
        }


        // печать счета на оплату
        private void toolPrintBill_Click(object sender, EventArgs e)
        {
            var objOrder = (ClassCustomerOrder)grid.CurrentRow.DataBoundItem;

            // заполняем объект выборки
            var flt = new ClassFilterRec();
            // The position query is limited to the order in the current row.
            flt.Order = objOrder.ID;

            // делаем выборку
            var lstOrderPos = new ClassList<ClassCustomerOrderPos>();
            FormMain.DBase.CustomerOrderPosLoad(flt, lstOrderPos);

            // If no report template is loaded, the handler returns without printing or showing a
            // message.
            var repDoc = ClassPrint.LoadReport(FormMain.Conf.ReportInvoice);
            if (repDoc is null) return;

            var objPrint = new ClassPrintInvoice();
            bool ok = objPrint.Print(repDoc, objOrder, lstOrderPos.ToList());
            // Print returning false shows the printer-unavailable warning.
            if (!ok) MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Печать"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }


        // печать заказа клиента
        private void toolPrintOrder_Click(object sender, EventArgs e)
        {
            var objItem = (ClassCustomerOrder)grid.CurrentRow.DataBoundItem;

            // заполняем объект выборки
            var flt = new ClassFilterRec();
            flt.Order = objItem.ID;

            // делаем выборку
            var lstOrderPos = new ClassList<ClassCustomerOrderPos>();
            FormMain.DBase.CustomerOrderPosLoad(flt, lstOrderPos);

            // чтение ссылок на компоненты
            ClassCash.RefreshComponents();
            // Each position's component is replaced by the cached full component when its ID is
            // non-zero and found, so the report can use the component details.
            foreach (var item in lstOrderPos) {
                if (item.Comp.ID != 0) {
                    var objCheck = ClassCash.Components.FirstOrDefault(x => x.ID == item.Comp.ID);
                    if (objCheck != null) item.Comp = objCheck;
                }
            }

            var repDoc = ClassPrint.LoadReport(FormMain.Conf.ReportCustomerOrder);
            if (repDoc is null) return;

            var objPrint = new ClassPrintCustomerOrder();
            bool ok = objPrint.Print(repDoc, objItem, lstOrderPos.ToList());
            if (!ok) MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Печать"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }


        // выбор периода
        private void refFilterPeriod_EventRefClick()
        {
            // The dialog opens on the Filter's current dates. On OK the period is switched on and
            // its text is shown.
            DialogPeriod frm = new DialogPeriod(Filter.DTBegin, Filter.DTEnd);
            if (frm.ShowDialog(this) != DialogResult.OK) return;

            Filter.IsPeriod = true;
            Filter.DTBegin = frm.DateBegin;
            Filter.DTEnd = frm.DateEnd;
            refFilterPeriod.ObjText = Filter.DTBegin.ToShortDateString() + " - " + Filter.DTEnd.ToShortDateString();
            refFilterPeriod.EnabledDel = true;
        }


        // сброс периода
        private void refFilterPeriod_EventDelClick()
        {
            // Turns off the period criterion for the next load. The dates stay stored in the
            // Filter for the next time the dialog opens.
            Filter.IsPeriod = false;
        }


        // отобразить контекстное меню таблицы заказов
        private void contextMenuTable_Opening(object sender, CancelEventArgs e)
        {
            // With no current row the submenu keeps its previous selection.
            if (grid.CurrentRow == null) return;
            var obj = (ClassCustomerOrder)grid.CurrentRow.DataBoundItem;
            // Setting the index fires toolStateList_SelectedIndexChanged. Because that handler
            // saves only when the index differs from obj.State, opening the menu writes nothing.
            toolStateList.SelectedIndex = obj.State;
        }


        // выбор состояния заказа для текущей строки таблицы
        private void toolStateList_SelectedIndexChanged(object sender, EventArgs e)
        {
            var obj = (ClassCustomerOrder)grid.CurrentRow.DataBoundItem; // изменяемый объект
            var objClone = (ClassCustomerOrder)obj.Clone(); // клон объекта
            // Only a real change is saved. The clone, taken before State is set, gives Save the
            // old state for its transition checks.
            if (obj.State != toolStateList.SelectedIndex)
            {
                obj.State = toolStateList.SelectedIndex;
                Save(obj, objClone);
            }
        }


        // сохранение объекта и отправка уведомлений
        private void Save(ClassCustomerOrder obj, ClassCustomerOrder objClone)
        {
            // If the write fails, a warning is shown and the method stops, so no log entry,
            // supplier-order update or notice happens. The in-memory object keeps the edited
            // values either way.
            if (!DB.CustomerOrderEdit(obj))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Изменить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // если заказ клиента закрыт, то закрываем все заказы на закупку
            if ((obj.State != objClone.State) && (obj.State == 5))
            {
                // When the state changes to 5, every supplier order linked to this customer order
                // is loaded and set to state 4 through OrderEditState.
                ClassList<ClassLinkOrder> lstLinkOrders = new ClassList<ClassLinkOrder>();
                DB.LinkOrdersLoad(0, obj.ID, lstLinkOrders);

                foreach (ClassLinkOrder objLink in lstLinkOrders)
                {
                    DB.OrderEditState(objLink.SuppOrder.ID, 4); // статус МЕЖДУВЕДОМСТВЕННЫЙ ЗАКАЗ - "ВЫПОЛНЕН"
                }
            }

            // лог
            string sDiff = ClassEqObjects.GetDifferences(objClone, obj, obj.FullName);
            // The log text lists the differences between the pre-edit clone and the saved object.
            FormMain.DBase.UserLogAdd(ClassUserLog.eAction.CustOrderEdit, 0, sDiff);

            // уведомления
            if ((obj.State != objClone.State) && (objClone.State == 10))
            {
                // The checks form an else-if chain, so at most one notice is sent, and leaving
                // state 10 takes priority. For example, a change from 10 to 2 sends only the
                // Corrected notice, not the Paid one.
                ClassMail.CheckEvent(ClassNotice.enumEvent.CustomerOrderCorrected, obj);
            }
            else if ((obj.State != objClone.State) && (obj.State == 0))
            {
                ClassMail.CheckEvent(ClassNotice.enumEvent.CustomerOrderCreated, obj);
            }
            else if ((obj.State != objClone.State) && (obj.State == 2))
            {
                ClassMail.CheckEvent(ClassNotice.enumEvent.CustomerOrderPaid, obj);
            }
            else if ((obj.State != objClone.State) && (obj.State == 6))
            {
                ClassMail.CheckEvent(ClassNotice.enumEvent.CustomerOrderReady, obj);
            }
            else if ((obj.State != objClone.State) && (obj.State == 7))
            {
                ClassMail.CheckEvent(ClassNotice.enumEvent.CustomerOrderShipped, obj);
            }

            // Repaints the rows so the changed values show without reloading the list.
            grid.Invalidate();
        }


        // печать листа комплектации
        private void toolPrintOrderList_Click(object sender, EventArgs e)
        {
            // Same flow as the customer-order print, but it uses the order-list report template
            // and ClassPrintCustomerOrderList.
            var objItem = (ClassCustomerOrder)grid.CurrentRow.DataBoundItem;

            // заполняем объект выборки
            var flt = new ClassFilterRec();
            flt.Order = objItem.ID;

            // делаем выборку
            var lstOrderPos = new ClassList<ClassCustomerOrderPos>();
            FormMain.DBase.CustomerOrderPosLoad(flt, lstOrderPos);

            // чтение ссылок на компоненты
            ClassCash.RefreshComponents();
            foreach (var item in lstOrderPos) {
                if (item.Comp.ID != 0) {
                    var objCheck = ClassCash.Components.FirstOrDefault(x => x.ID == item.Comp.ID);
                    if (objCheck != null) item.Comp = objCheck;
                }
            }

            var repDoc = ClassPrint.LoadReport(FormMain.Conf.ReportCustomerOrderList);
            if (repDoc is null) return;

            var objPrint = new ClassPrintCustomerOrderList();
            bool ok = objPrint.Print(repDoc, objItem, lstOrderPos.ToList());
            if (!ok) MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Печать"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }


        // контекстное меню для сводного отчета по выбранным заказам клиентов
        private void toolContextReport_Click(object sender, EventArgs e)
        {
            // получаем выделенные объекты
            _SelectedOrders = new List<ClassCustomerOrder>();
            // Collects every highlighted row. The report form is then opened as a non-modal MDI
            // child of the main form, so this form stays usable.
            foreach (DataGridViewRow row in grid.SelectedRows)
            {
                var obj = (ClassCustomerOrder)row.DataBoundItem;
                _SelectedOrders.Add(obj);
            }

            // вывод формы на экран
            new FormCustomerOrderReport(_SelectedOrders) { MdiParent = FormMain.MainForm }.Show();
        }


        // после показа формы
        private void FormCustomerOrders_Shown(object sender, EventArgs e)
        {
            // Puts the cursor in the search box once the form is visible, so the user can type and
            // press Enter right away.
            toolSearch.Focus();
        }


        // добавить новый заказ
        private void toolAddNew_Click(object sender, EventArgs e)
        {
            ClassCustomerOrder obj = new ClassCustomerOrder(); // добавляемый объект
            FormCustomerOrder frm = new FormCustomerOrder(obj); // форма Заказ
            if (frm.ShowDialog(this) != DialogResult.OK) return;

            // A return value of 0 is treated as a failed insert, and a uniqueness hint is shown.
            // In that case nothing is logged or sent.
            if (DB.CustomerOrderAdd(obj) == 0) // если добавление не выполнено
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            FormMain.DBase.UserLogAdd(ClassUserLog.eAction.CustOrderAdd, 0, obj.FullName); // лог

            // уведомления
            if (obj.State == 0)
            {
                // These ifs are separate, but a single state can match only one of them, so at
                // most one notice is sent for the new order.
                ClassMail.CheckEvent(ClassNotice.enumEvent.CustomerOrderCreated, obj);
            }
            if (obj.State == 2)
            {
                ClassMail.CheckEvent(ClassNotice.enumEvent.CustomerOrderPaid, obj);
            }
            if (obj.State == 6)
            {
                ClassMail.CheckEvent(ClassNotice.enumEvent.CustomerOrderReady, obj);
            }
            if (obj.State == 7)
            {
                ClassMail.CheckEvent(ClassNotice.enumEvent.CustomerOrderShipped, obj);
            }

            // Index 10 maps through cbState_SelectedIndexChanged to Filter.State 9. The refresh
            // that follows then lists the orders in state 9.
            cbState.SelectedIndex = 10; // выбор в фильтре на создание
            RefreshTable();
        }


        // добавить заказ на основе выбранного
        private void toolAddOld_Click(object sender, EventArgs e)
        {
            ClassCustomerOrder obj = (ClassCustomerOrder)grid.CurrentRow.DataBoundItem; // добавляемый объект
            obj = (ClassCustomerOrder)obj.Clone(); // клон объекта
            // The source order's ID is kept so its positions can be loaded, because the clone's ID
            // is cleared before it is inserted as a new order in state 9.
            int nScanedOrderId = obj.ID;
            obj.ID = 0;
            obj.State = 9;
            FormCustomerOrder frm = new FormCustomerOrder(obj); // форма Заказ
            if (frm.ShowDialog(this) != DialogResult.OK) return;

            // выборка позиций заказа
            ClassList<ClassCustomerOrderPos> lstOrderPos = new ClassList<ClassCustomerOrderPos>();
            // The positions are read before the new order is added. If the dialog is cancelled,
            // the method returns earlier and nothing is loaded or written.
            ClassFilterRec flt = new ClassFilterRec();
            flt.Order = nScanedOrderId;
            DB.CustomerOrderPosLoad(flt, lstOrderPos);

            // The new order's ID is used below to point the copied positions at it.
            int nOrderId = DB.CustomerOrderAdd(obj);
            if (nOrderId == 0) // если добавление не выполнено
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            foreach (var item in lstOrderPos)
            {
                // Each loaded position is re-pointed to the new order and added as a new row. The
                // source order's positions stay unchanged in the database.
                item.Order.ID = nOrderId;
                DB.CustomerOrderPosAdd(item);
            }

            FormMain.DBase.UserLogAdd(ClassUserLog.eAction.CustOrderAdd, 0, obj.FullName); // лог

            // уведомления
            if (obj.State == 0)
            {
                ClassMail.CheckEvent(ClassNotice.enumEvent.CustomerOrderCreated, obj);
            }
            if (obj.State == 2)
            {
                ClassMail.CheckEvent(ClassNotice.enumEvent.CustomerOrderPaid, obj);
            }
            if (obj.State == 6)
            {
                ClassMail.CheckEvent(ClassNotice.enumEvent.CustomerOrderReady, obj);
            }
            if (obj.State == 7)
            {
                ClassMail.CheckEvent(ClassNotice.enumEvent.CustomerOrderShipped, obj);
            }

            // The reload uses the current state filter, which unlike toolAddNew is not switched
            // here, so the new copy may not appear under a narrower filter.
            RefreshTable();
        }


        // изменить примечание
        private void toolContextEditNote_Click(object sender, EventArgs e)
        {
            ClassCustomerOrder obj = (ClassCustomerOrder)grid.CurrentRow.DataBoundItem; // изменяемый объект
            ClassCustomerOrder objClone = (ClassCustomerOrder)obj.Clone(); // клон объекта

            // The dialog starts with the current note. On OK the new note is stored on the bound
            // object and saved through Save, which logs the difference against the clone.
            FormNote frm = new FormNote(obj.Note, 100);
            if (frm.ShowDialog(this) != DialogResult.OK) return;

            obj.Note = frm.Note;
            Save(obj, objClone);
        }
    }
}
