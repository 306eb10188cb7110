/*
 * Builds an outgoing stock document: rows of ClassRec are gathered in Recs, which is bound to the
 * grid, from several sources, then written through DB.DocAddFull. The sources are a manual stock
 * pick, barcode scans, drag and drop, product or assembly BOMs, a batch, and production order
 * kits. Component rows come from AddComp or from ClassAuto results appended by AddRecs, product
 * rows from AddItem or the AddProduct overload for ClassProductEx, and request rows from
 * AddRecVirtual; each add path ends in RefreshTable, which rebinds the grid and recomputes the
 * total. Doc holds the header and the linked production and client orders; those orders steer
 * reserve lookups while rows are added and ReserveCancel after a save. A save needs a document
 * number, which toolNew_Click or toolOpen_Click supply, and a successful save clears Recs and
 * disables the Add menu until a document is chosen again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using Npgsql;
using System.Diagnostics.Eventing.Reader;
using System.Linq;

namespace Comp
{
    public partial class FormOutputs : Form
    {
        /// <summary>
        /// Database gateway handed in by the creator; every stock lookup, reserve change and
        /// document write in this form goes through it, except CheckMail, which uses FormMain.DBase
        /// instead.
        /// </summary>
        ClassDB DB;  // класс, обеспечивающий доступ к БД
        /// <summary>
        /// Supplies the quantity and price display formats and the flags that switch branches
        /// below: ReserveIssue (FindEx versus Find and cache refresh), MailEnable,
        /// MailRequestDocSave and ReportInvOut for printing.
        /// </summary>
        ClassConfig Config; // конфигурация
        /// <summary>
        /// Data source of the grid and the only list the save, print, total and close check read;
        /// SN is kept 1-based and sequential by AddRecs, toolDel_Click and
        /// toolContextDelZero_Click, and toolContextDelZero_Click replaces the instance, which is
        /// why RefreshTable reassigns DataSource.
        /// </summary>
        ClassList<ClassRec> Recs;  // список записей
        /// <summary>
        /// Starts empty and is attached to Doc in the constructor; toolAddBatch_Click replaces this
        /// field with the batch picked in FormBatches before calculating it.
        /// </summary>
        ClassBatch Batch;  // комплектация партии
        /// <summary>
        /// Header of the document being built; toolNew_Click and toolOpen_Click replace it with the
        /// dialog's SelectedDoc, and its ProdOrder and ClientOrders feed ClassAuto, the reserve
        /// quantity in toolAddComp_Click, the order check in toolSave_Click and ReserveCancel.
        /// </summary>
        ClassDoc Doc;  // данные накладной
        /// <summary>
        /// Column display settings for the grid, created after AdjustForm and opened by
        /// toolCustom_Click.
        /// </summary>
        ClassTabMenu TabMenu; // настройка отображения таблицы 

        // конструктор
        public FormOutputs(ClassDB objDB, ClassConfig objConfig)
        {
            // Must run first: the localization lines below assign Text on controls that only exist
            // once the designer code has created them.
            InitializeComponent();

            // локализация
            this.Text = ClassLoc.S(203001, "");  // Выбытие со склада

            // локализация воспроизводится до вызова AdjustForm, чтобы надписи могли влиять на размер кнопок
            this.toolNew.Text = ClassLoc.S(155004, "") + "...";  // Новая накладная
            // Each button and label text is replaced by a localized string before AdjustForm
            // measures the form, so the button sizes follow the translated captions.
            this.toolOpen.Text = ClassLoc.S(155005, "") + "...";  // Добавить к существующей накладной
            this.toolSave.Text = ClassLoc.S(155006, "");  // Сохранить накладную
            this.toolAdd.Text = ClassLoc.S("Добавить");
            this.toolAddBatch.Text = ClassLoc.S(180001, "") + "...";  // Добавить на партию
            this.toolDel.Text = ClassLoc.S("Удалить");
            this.lblDoc.Text = ClassLoc.S(155009, "") + ":";  // Накладная
            this.toolContextDel.Text = ClassLoc.S(183008, "");  // Удалить позицию
            this.toolContextDelZero.Text = ClassLoc.S(183009, "");  // Удалить нулевые
            this.toolContextDelAll.Text = ClassLoc.S(183010, "");  // Удалить все
            this.statusInfo.Text = ClassLoc.S("Итого на сумму") + ":";

            // ссылки на входящие объекты
            DB = objDB;
            Config = objConfig;

            // создаем связанные объекты
            Recs = new ClassList<ClassRec> ();
            // A fresh batch and document are made per form instance, so state from an earlier use
            // of the form never carries over.
            Batch = new ClassBatch();
            Doc = new ClassDoc();
            // Output kind makes toolNew_Click request an output auto-number and toolSave_Click
            // mark rows as Issue; the Request branches in AddProduct and AddKitComp only run if a
            // replaced Doc carries the Request kind.
            Doc.Kind = ClassDoc.enumKind.Output;
            Doc.Batch = Batch;

            // рассчитать размер формы и её кнопок
            ClassUI.AdjustForm(this);

            // 27.06.25
            TabMenu = new ClassTabMenu (grid);

            // спец. обработка комбинаций клавиш
            ClassKeyPressed.ControlForm(Config, this);

            // локализация
            ClassLoc.Translate(this);
        }

        // форма загружается
        private void FormOutputs_Load(object sender, EventArgs e)
        {
            // Save, Edit and Delete stay off until grid_CurrentCellChanged sees a current row; the
            // Add menu is not touched here and is switched on by toolNew_Click or toolOpen_Click
            // and off again after a successful save.
            toolSave.Enabled = false;
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            // refDoc only displays the chosen document's date and number; the document itself is
            // chosen through the New and Open buttons.
            refDoc.EnabledBtn = false;  // нельзя вручную выбрать накладную

            // настройки таблицы
            grid.AllowUserToOrderColumns = true;
            // With generation turned off only the columns added below appear, each bound by
            // DataPropertyName to a ClassRec property; otherwise every public property of ClassRec
            // would get its own column.
            grid.AutoGenerateColumns = false;
            // A fixed header height with resizing disabled overrides the AutoSize mode the
            // designer set for the column headers.
            grid.ColumnHeadersHeight = 38;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grid.RowHeadersVisible = false;

            // столбцы таблицы -- создаем текстовые столбцы
            grid.Columns.Add ("SN", ClassLoc.S("№ п/п"));
            grid.Columns.Add("Name", ClassLoc.S("Наименование"));
            grid.Columns.Add("Code", ClassLoc.S(183001, ""));  // Код 1С
            grid.Columns.Add("Body", ClassLoc.S("Типоразмер"));
            grid.Columns.Add("Manufact", ClassLoc.S("Производитель"));
            grid.Columns.Add("PartNumber", ClassLoc.S("Номер по каталогу"));
            grid.Columns.Add("Store", ClassLoc.S("Секция склада"));
            grid.Columns.Add("Unit", ClassLoc.S(401009, ""));  // Ед. изм.
            grid.Columns.Add("QtyReq", ClassLoc.S(183011, ""));  // Потребность
            grid.Columns.Add("QtyStock", ClassLoc.S(115004, ""));
            grid.Columns.Add("QtyResAll", ClassLoc.S("Кол-во в резерве"));
            grid.Columns.Add("QtyResOrder", ClassLoc.S("Резерв на заказ"));
            grid.Columns.Add("QtyAvailable", ClassLoc.S("Кол-во доступно"));
            grid.Columns.Add("Num", ClassLoc.S(183012, ""));
            grid.Columns.Add("Price", ClassLoc.S("Цена"));
            grid.Columns.Add("Summa", ClassLoc.S("Сумма"));

            // ширина
            grid.Columns["SN"].Width = 40;
            grid.Columns["Name"].Width = 200;
            grid.Columns["Code"].Width = 90;
            grid.Columns["Body"].Width = 80;
            grid.Columns["Manufact"].Width = 100;
            grid.Columns["PartNumber"].Width = 80;
            grid.Columns["Store"].Width = 90;
            grid.Columns["Unit"].Width = 40;
            grid.Columns["QtyReq"].Width = 60;
            grid.Columns["QtyStock"].Width = 60;
            grid.Columns["QtyResAll"].Width = 60;
            grid.Columns["QtyResOrder"].Width = 60;
            grid.Columns["QtyAvailable"].Width = 60;
            grid.Columns["Num"].Width = 60;
            grid.Columns["Price"].Width = 70;
            grid.Columns["Summa"].Width = 70;

            // источник данных для отображения в столбцах
            grid.Columns["SN"].DataPropertyName = "SN";
            grid.Columns["Name"].DataPropertyName = "ItemName";
            grid.Columns["Code"].DataPropertyName = "ItemCode";
            grid.Columns["Body"].DataPropertyName = "BodyName";
            grid.Columns["Manufact"].DataPropertyName = "ItemManufactName";
            grid.Columns["PartNumber"].DataPropertyName = "PartNumber";
            grid.Columns["Store"].DataPropertyName = "ItemStoreFullName";
            grid.Columns["Unit"].DataPropertyName = "UnitSymbol";
            grid.Columns["QtyReq"].DataPropertyName = "QtyReq";
            grid.Columns["QtyStock"].DataPropertyName = "Qty";
            grid.Columns["QtyResAll"].DataPropertyName = "QtyResAll";
            grid.Columns["QtyResOrder"].DataPropertyName = "QtyResOrder";
            grid.Columns["QtyAvailable"].DataPropertyName = "QtyAvailable";
            grid.Columns["Num"].DataPropertyName = "Num";
            grid.Columns["Price"].DataPropertyName = "Price";
            grid.Columns["Summa"].DataPropertyName = "Summa";

            // выравнивание
            grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Unit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["QtyReq"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["QtyStock"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["QtyResAll"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["QtyResOrder"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["QtyAvailable"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["Num"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["Price"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["Summa"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // формат
            grid.Columns["QtyReq"].DefaultCellStyle.Format = Config.QtyFormat;
            grid.Columns["QtyStock"].DefaultCellStyle.Format = Config.QtyFormat;
            grid.Columns["QtyResAll"].DefaultCellStyle.Format = Config.QtyFormat;
            grid.Columns["QtyResOrder"].DefaultCellStyle.Format = Config.QtyFormat;
            grid.Columns["QtyAvailable"].DefaultCellStyle.Format = Config.QtyFormat;
            grid.Columns["Num"].DefaultCellStyle.Format = Config.QtyFormat;
            grid.Columns["Price"].DefaultCellStyle.Format = Config.PriceFormat;
            grid.Columns["Summa"].DefaultCellStyle.Format = "0.00";

            // таблица является видом на список: привязка
            grid.DataSource = Recs;
            grid.Refresh();

            // The scanner hook is only installed when scanning is configured; DoEvents lets
            // pending window messages run first, and RefreshComponents fills ClassCash.Components,
            // the cache that ClassScanner_EventScannerCode searches.
            if (FormMain.Conf.Scanner)
            {
                Application.DoEvents();
                ClassScanner.EventScannerCode += new ClassScanner.DelegateScannerCode(ClassScanner_EventScannerCode);
                ClassCash.RefreshComponents();
            }
        }

        // форма закрывается
        private void FormOutputs_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing asks for confirmation only while rows exist, with No as the default button;
            // after a successful save Recs is empty, so the form closes without a prompt.
            if (Recs.Count != 0 && MessageBox.Show(ClassLoc.S("Введенные данные не сохранены и будут утеряны") + "\r\n" +
                ClassLoc.S("Закрыть диалоговое окно?"),
                ClassLoc.S("Закрыть"), MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                e.Cancel = true;
                return;
            }
            // Runs on every accepted close, even when the scanner was never hooked; a newly built
            // delegate for the same target and method compares equal, and removing one that is not
            // subscribed leaves the event unchanged.
            ClassScanner.EventScannerCode -= new ClassScanner.DelegateScannerCode(ClassScanner_EventScannerCode);
        }

        // запуск операции передачи компонента по сканеру штрих-кода
        void ClassScanner_EventScannerCode(string Code)
        {
            // проверка на попадание кода в кэш компонентов
            String PartCode = "";
            // A scan such as "A1,7" yields PartCode "A1"; without a comma PartCode stays empty and
            // the third match condition below is skipped entirely.
            int i = Code.IndexOf(',');
            // 08.07.16 если код составной, то отделить логистическую часть (до запятой), т.к. именно она входит в состав QRCode
            if (i != -1)
                PartCode = Code.Substring(0, i);
            // Takes the first cached component whose Code or QRCode equals the whole scan, or
            // whose QRCode equals the part before the comma; an unknown scan returns silently.
            ClassComponent comp = ClassCash.Components.FirstOrDefault(x => x.Code == Code || x.QRCode == Code || (PartCode != "" && x.QRCode == PartCode));
            if (comp == null)
                return;

            // найдем остатки по компоненту
            BindingList<ClassComponentEx> stockList = new BindingList<ClassComponentEx>();
            ClassFilter f = new ClassFilter();
            f.IsComp = true;
            f.CompID = comp.ID;
            DB.StocksLoadByFilter(f, stockList, false);

            // With no stock positions at all the scan ends with an information message and nothing
            // is added.
            if (stockList.Count == 0)
            {
                MessageBox.Show(ClassLoc.S("Компонент отсутствует на складе"),
                    ClassLoc.S("Поиск"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // выведем остатки на форму выбора
            FormWhere formW = new FormWhere(stockList);
            if (formW.ShowDialog(this) != DialogResult.OK)
                return;
            ClassComponentEx objC = formW.SelectedComp;

            // проверим остаток
            if (FormMain.Settings.AllowNegativeStocks == false && objC.AvailableQty  == 0)
            {
                MessageBox.Show(ClassLoc.S("Нет доступного количества" + "\r\n" + "'" + objC.Name + "'"),
                    ClassLoc.S("Добавить компонент"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // создадим информационную запись для добавления компонента в комплектацию
            AddComp(objC);
        }

        // выбрана другая строка
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            // All three buttons are reset first so they stay disabled whenever there is no data
            // source or current row.
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            toolSave.Enabled = false;
            if (grid.DataSource == null)
                return;
            if (grid.CurrentRow == null)
                return;
            toolDel.Enabled = true;
            toolSave.Enabled = true;

            // редактировать позволяем только записи, в которых выделялось количество
            ClassRec obj = (ClassRec)grid.CurrentRow.DataBoundItem;
            // Only rows with a positive issued quantity can be edited from the button; rows left
            // at zero by a shortage can still be opened by double-clicking, which calls
            // ShowDetails without this check.
            if (obj.Num > 0)
                toolEdit.Enabled = true;
        }

        // подсказки к ячейкам
        private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Runs for every cell, so each cell of a flagged row gets the same tooltip; the
            // shortage is QtyReq minus Num, e.g. QtyReq 10 and Num 6 shows 4 plus the unit symbol,
            // and rows with neither flag keep whatever tooltip they had.
            DataGridViewRow row = grid.Rows[e.RowIndex];
            ClassRec rec = (ClassRec)row.DataBoundItem;
            DataGridViewCell cell = row.Cells[e.ColumnIndex];
            if (rec.NotEnough && rec.Alternative)
                cell.ToolTipText = ClassLoc.S(183002, "") + " '" + rec.BaseComp.Name + "'" + "\r\n" + // Замена компонента
                    ClassLoc.S(183003, "") + ": " + (rec.QtyReq - rec.Num).ToString(Config.QtyFormat) + " " + rec.sUnit; // Не хватает
            else if (rec.NotEnough)
                cell.ToolTipText = ClassLoc.S(183003, "") + ": " + (rec.QtyReq - rec.Num).ToString(Config.QtyFormat) + " " + rec.sUnit; // Не хватает
            else if (rec.Alternative)
                cell.ToolTipText = ClassLoc.S(183002, "") + " '" + rec.BaseComp.Name + "'"; // Замена компонента
        }

        // обновить таблицу
        private void RefreshTable()
        {
            // Reassigning the source is needed after toolContextDelZero_Click swaps Recs for a new
            // list; the QtyResOrder tooltip is cleared here, which is why AddKitComp sets it again
            // after calling this method.
            grid.DataSource = Recs;
            grid.Refresh();
            if (grid.Columns.Contains("QtyResOrder"))
                grid.Columns["QtyResOrder"].ToolTipText = "";
            ShowStatistic();
        }

        // добавить новые записи к списку
        private void AddRecs (BindingList <ClassRec> newRecs)
        {
            // Numbers continue from the current list length, e.g. with 3 rows present two new rows
            // get SN 4 and 5; the grid is not refreshed here, so callers finish with RefreshTable.
            for (int i = 0; i < newRecs.Count; i++)
            {
                newRecs[i].SN = Recs.Count + 1;
                Recs.Add(newRecs[i]);
            }
        }

        // добавить компонент
        private void toolAddComp_Click(object sender, EventArgs e)
        {
            // While FormStocks is open its EventComponentExSelected is routed to AddComp, so
            // several components can be added before the dialog closes; on OK the selected
            // component then goes through the same path once more.
            FormStocks form = new FormStocks(DB, Config);
            form.EventComponentExSelected += new FormStocks.DelegateComponentExSelected(OnEventComponentExSelected);
            if (form.ShowDialog(this) != DialogResult.OK)
                return;
            if (form.SelectedObj == null)
                return;
            ClassComponentEx c = form.SelectedObj;

            // посчитаем резервы
            if (Doc.ProdOrder.ID != 0 || Doc.ClientOrders.Count > 0)
            {
                int custID = 0;
                if (Doc.ClientOrders.Count > 0)
                    custID = Doc.ClientOrders[0].ID;
                decimal qtyResDocumentByOrder = DB.ResPosQtyByOrder(c.StockID, Doc.ProdOrder.ID, custID);
                c.ReservedOrderQty = qtyResDocumentByOrder;
            }

            // проверим остаток
            if (FormMain.Settings.AllowNegativeStocks == false && c.AvailableQty == 0)
            {
                MessageBox.Show(ClassLoc.S("Нет доступного количества" + "\r\n" + "'" + c.Name + "'"),
                    ClassLoc.S("Добавить компонент"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // создадим информационную запись для добавления компонента в комплектацию
            AddComp(c);
        }

        // обработчик события выбора компонента в форме остатков
        void OnEventComponentExSelected(ClassComponentEx objComponentEx)
        {
            // Each component picked inside the stock form goes through the same quantity prompt
            // and stock check as a normal pick.
            AddComp(objComponentEx);
        }

        // добавить изделие или СЕ
        void AddProduct(ClassProduct Product, int Levels = 0)
        {
            // считываем кэши справочников, которые изменились после запуска формы
            if (Config.ReserveIssue == true)
            {
                // Caches are only refreshed when issuing against reserves, since FindEx relies on
                // current store, product and reserve data.
                ClassCash.RefreshStores();
                ClassCash.RefreshProducts();
                ClassCash.RefreshResItems();
            }

            // количество для производства
            FormQuantity form = new FormQuantity(ClassLoc.S(183013, "") + " '" + Product.Name + "'", 1, 0, 1); 
            // Cancelling the quantity prompt adds nothing and leaves Doc.Product unchanged.
            if (form.ShowDialog(this) != DialogResult.OK)
                return;

            // сформируем список комплектации
            int aQty = form.Num;
            // запоминаем описание изделия
            if (Doc.Product.ID == 0)
                Doc.Product = Product;

            // получим сразу из ESI
            List<ClassBOM> a = Product.GetESI_BOM (FormMain.Settings.SemiGoods, aQty, Levels);

            // анализируем результат
            bool rFlagNotEnough = false;  // флаг наличия ненайденных записей (не хватает)
            bool rFlagAlt = false;  // найдены альтернативные компоненты
            // Each BOM line either becomes a record without stock linkage, for request documents,
            // or is matched against stock by a new ClassAuto; both flags collect over all lines
            // before any message is shown.
            for (int ai = 0; ai < a.Count; ai++)  // цикл по записям
            {
                // в накладную расхода на производственные ресурсы компонент не добавляется
                if (Doc.Kind == ClassDoc.enumKind.Request)
                {
                    AddRecVirtual(a[ai]);
                    continue;
                }

                //ищем компонент на складе
                ClassAuto auto = new ClassAuto(Doc.ProdOrder, Doc.ClientOrders);
                if (Config.ReserveIssue == true)
                    auto.FindEx(a[ai].Comp, Product.ID, a[ai].ID, a[ai].Num);
                else
                    auto.Find(a[ai].Comp, Product.ID, a[ai].ID, a[ai].Num);

                // реакция
                AddRecs(auto.Recs);  // добавляем найденные записи
                if (auto.Result == ClassAuto.eResult.NotFound)
                    rFlagNotEnough = true;
                if (auto.FlagAlt == true)  // автоподбор записал альтернативный компонент
                    rFlagAlt = true;
            }
            // Answering No clears the whole list, including rows that were added before this
            // product, not only the rows of this BOM.
            if (rFlagNotEnough == true && MessageBox.Show(ClassLoc.S("Для полной комплектации недостаточно компонентов") + "\r\n" +
                ClassLoc.S("Продолжить в любом случае?"),
                ClassLoc.S("Поиск по комплектации"), MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.No)
                Recs.Clear();  // если пользователя не устраивает дефицит, то очищаем список
            if (rFlagAlt == true)
                MessageBox.Show(ClassLoc.S(183014, ""),
                    ClassLoc.S("Поиск по комплектации"), MessageBoxButtons.OK, MessageBoxIcon.Information);  // В комплектации указан альтернативный компонент

            // 8.10.12 при учете по полуфабрикатам сообщим об использованных полуфабрикатах
            if (FormMain.Settings.SemiGoods && Product.SemiGoods.Count > 0)
            {
                // The list of semi-finished products is built from Product.SemiGoods after the BOM
                // call, showing each product's full name and quantity on its own line.
                string s = "";
                foreach (ClassProduct p in Product.SemiGoods)
                    s += Environment.NewLine + p.FullName + " - " + p.Qty + " шт.";
                MessageBox.Show(ClassLoc.S(183015, "") + ":" + s,
                    ClassLoc.S("Поиск по комплектации"), MessageBoxButtons.OK, MessageBoxIcon.Information);  // В комплектации используются полуфабрикаты
            }

            RefreshTable();
        }

        // добавить на партию
        private void toolAddBatch_Click(object sender, EventArgs e)
        {
            // The chosen batch replaces the Batch field and Calc fills its positions with the
            // requested quantities before they are matched.
            FormBatches form = new FormBatches();
            if (form.ShowDialog(this) != DialogResult.OK)
                return;
            Batch = form.SelectedBatch;
            Batch.Calc();  // расчет комплектации

            // анализируем результат комплектации
            bool rFlagNotEnough = false;  // флаг наличия ненайденных записей (не хватает)
            bool rFlagAlt = false;  // найдены альтернативные компоненты
            for (int ai = 0; ai < Batch.BatchPos.Count; ai++)  // цикл по записям
            {
                // Positions with nothing requested are skipped; the others are matched by Find
                // with no order context and no product or BOM IDs, so reserves of the document's
                // orders are not considered here.
                decimal nQty = Batch.BatchPos[ai].RequestQty;
                if (nQty == 0)
                    continue;
                
                // ищем компонент
                ClassAuto auto = new ClassAuto(null, null);
                auto.Find(Batch.BatchPos[ai].Comp, 0, 0, nQty);

                // реакция
                AddRecs(auto.Recs);  // добавляем найденные записи
                if (auto.Result == ClassAuto.eResult.NotFound)
                    rFlagNotEnough = true;
                if (auto.FlagAlt == true)  // автоподбор записал альтернативный компонент
                    rFlagAlt = true;
            }
            if (rFlagNotEnough == true && MessageBox.Show(ClassLoc.S("Для полной комплектации недостаточно компонентов") + "\r\n" +
                ClassLoc.S("Продолжить в любом случае?"),
                ClassLoc.S("Поиск по комплектации"), MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.No)
                Recs.Clear();  // если пользователя не устраивает дефицит, то очищаем список
            if (rFlagAlt == true)
                MessageBox.Show(ClassLoc.S(183014, ""),
                    ClassLoc.S("Поиск по комплектации"), MessageBoxButtons.OK, MessageBoxIcon.Information);  // В комплектации указан альтернативный компонент

            RefreshTable();
        }

        // удалить запись
        private void toolDel_Click(object sender, EventArgs e)
        {
            // Shared by the toolbar button and the context menu item; No is the default answer,
            // and after removal every row is renumbered from 1, e.g. deleting row 2 of 4 turns SN
            // 3 and 4 into 2 and 3.
            if (MessageBox.Show(ClassLoc.S("Удалить запись?"),
                ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;
            ClassRec o = (ClassRec)grid.CurrentRow.DataBoundItem;
            Recs.Remove(o);
            for (int i = 0; i < Recs.Count; i++)  // перенумеровываем строки
                Recs[i].SN = i + 1;
            // Invalidate rather than RefreshTable, so the QtyResOrder tooltip set by AddKitComp
            // survives a single-row delete.
            grid.Invalidate();
            ShowStatistic();
        }

        // подсчитаем статистику
        void ShowStatistic()
        {
            // Sums Summa over every row, including rows with zero Num, e.g. 12.5 and 7.25 display
            // as "19.75"; an empty list shows "0.00".
            float iStatSumma = 0;  // сумма документа в рублях
            for (int i = 0; i < Recs.Count; i++)
                iStatSumma += Recs[i].Summa;
            statusSumma.Text = iStatSumma.ToString("0.00");
        }

        // создать новую накладную
        private void toolNew_Click(object sender, EventArgs e)
        {
            // номер накладной
            if (FormMain.Settings.AutoNo == true)
                Doc.DocN = DB.DocsGetAutoNo(Doc.Kind).ToString();  // автонумерация накладных

            FormDocOut form = new FormDocOut(DB, Config, Doc);
            form.ShowDialog(this);
            if (form.DialogResult != DialogResult.OK)
                return;
            Doc = form.SelectedDoc;
            // The ID is reset to 0 so the save treats the document as new, which also turns on the
            // duplicate number check in toolSave_Click.
            Doc.ID = 0;
            refDoc.ObjText = Doc.Data.ToShortDateString() + " " + ClassLoc.S(155010, "") +  // Накладная 
                " " + Doc.DocN;
            toolAdd.Enabled = true;
        }

        // открыть накладную
        private void toolOpen_Click(object sender, EventArgs e)
        {
            // Picks an existing outgoing document; its ID is kept, so toolSave_Click skips the
            // duplicate number check for it.
            FormNaclOut form = new FormNaclOut(DB, Config, true, null);
            form.ShowDialog(this);
            if (form.DialogResult != DialogResult.OK)
                return;
            Doc = form.SelectedDoc;
            refDoc.ObjText = Doc.Data.ToShortDateString() + " " + ClassLoc.S(155010, "") +  // Накладная 
                " " + Doc.DocN;
            toolAdd.Enabled = true;
        }

        // сохранить накладную
        private void toolSave_Click(object sender, EventArgs e)
        {
            // A document without a number is refused before anything is written.
            if (Doc.DocN == "")
            {
                MessageBox.Show(ClassLoc.S(183004, ""),
                    ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // 9.02.16 если создается новый документ и номер документа уникален, то проверим что такого еще не было
            if (Doc.ID == 0 && DB.DocFind(Doc.Kind, Doc.Data, Doc.DocN) != 0)
            {
                MessageBox.Show(ClassLoc.S("Обнаружено дублирование номера накладной") + "\r\n" + ClassLoc.S("Рекомендуется сгенерировать новый номер"),
                    ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // 19.12.16 Контроль выборки по заказу
            if (Doc.ProdOrder.ID != 0)
            {
                // For a production order, every component row is checked against what the order
                // still needs; rows without a component ID are skipped, and a component missing
                // from the order or exceeding its remainder raises the warning, e.g. order 10,
                // issued 7, row Num 4 exceeds the remaining 3.
                bool f = false;
                List<ClassComponentEx> lstComps = Doc.ProdOrder.GetComps(true, 0);
                foreach (var rec in Recs)
                {
                    if (rec.Comp.ID == 0)
                        continue;
                    ClassComponentEx c = lstComps.FirstOrDefault(x => x.ID == rec.Comp.ID);
                    if (c == null)
                    {
                        f = true;
                        continue;
                    }
                    decimal QtyIssued = DB.RecsGetQtyIssuedOnOrder(Doc.ProdOrder.ID, rec.Comp.ID);  // количество расхода по документам
                    if (rec.Num > c.Num - QtyIssued)
                        f = true;
                }
                // The warning can be overridden; answering No, the default, cancels the save with
                // the rows kept.
                if (f == true && MessageBox.Show(ClassLoc.S(183005, "") + "'" + Doc.ProdOrderName + "'" + "\r\n" +
                    ClassLoc.S(183006, ""), ClassLoc.S("Сохранить"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return;  // если пользователя не устраивает дефицит, то отмена операции
            }

            // делаем копию списка, из которого убираем пустые записи
            ClassList<ClassRec> lstR = new ClassList<ClassRec>(Recs.Where(x => x.Num != 0).ToList());
            foreach (ClassRec rec in lstR)
                if (Doc.Kind == ClassDoc.enumKind.Request)
                    rec.EventCode = ClassRec.enumEvent.Request;
                else
                    rec.EventCode = ClassRec.enumEvent.Issue;

            // выполняем запись
            if (DB.DocAddFull (Doc, lstR) == false)
            {
                MessageBox.Show(ClassLoc.S("Сбой при сохранении"),
                    ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // One link is written per client order, using Doc.ID as it stands after DocAddFull.
            if (Doc.ClientOrders.Count > 0)
            {
                foreach (ClassCustomerOrder item in Doc.ClientOrders)
                {
                    ClassLinkDocOrder l = new ClassLinkDocOrder();
                    l.Doc.ID = Doc.ID;
                    l.CustOrder.ID = item.ID;
                    DB.LinkDocOrderAdd(l);
                }
            }
            // The user action log records the document number.
            DB.UserLogAdd(ClassUserLog.eAction.InvoiceOutAdd, 0, Doc.DocN);

            // если есть резервы по этой накладной, то их надо отменить
            ReserveCancel(lstR);

            // почтовое оповещение
            if (Config.MailEnable == true)
            {
                // спрашивать или отсылать без подтверждения
                bool fSave = true;
                // With confirmation configured the user is asked first, Yes being the default;
                // CheckMail checks MailEnable again on its own.
                if (Config.MailRequestDocSave == true)
                    if (MessageBox.Show(ClassLoc.S("Оповестить о сохранении накладной?"),
                        ClassLoc.S("Почтовое оповещение"), MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1) == DialogResult.No)
                        fSave = false;
                if (fSave == true)
                    CheckMail();
            }

            // Reset after saving: the total drops to "0.00", Add is disabled and refDoc shows its
            // empty text, but the Doc object is kept until New or Open replaces it.
            Recs.Clear();
            grid.Invalidate();
            ShowStatistic();
            MessageBox.Show(ClassLoc.S("Операция успешно завершена"),
                ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            toolAdd.Enabled = false;
            refDoc.ObjText = refDoc.EmptyText;
        }

        // нумеруем строки
        private void grid_Sorted(object sender, EventArgs e)
        {
            // After the user sorts a column the rows are renumbered in their displayed order, so
            // the top row always shows 1.
            for (int i = 0; i < grid.RowCount; i++)
                grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
        }

        // кнопка "Изменить"
        private void toolEdit_Click(object sender, EventArgs e)
        {
            // Relies on the button being enabled only while a current row exists, as
            // grid_CurrentCellChanged arranges.
            ClassRec obj = (ClassRec)grid.CurrentRow.DataBoundItem;
            ShowDetails(obj);
        }

        // 17.07.16 выбор по списку продукции
        private void toolAddProductList_Click(object sender, EventArgs e)
        {
            // The same picker serves products and assemblies; the only difference from
            // toolAddAssemblyList_Click is the depth of 0 passed to AddProduct.
            FormProducts formP = new FormProducts (DB, false, 0);
            if (formP.ShowDialog(this) != DialogResult.OK)
                return;

            // выделим комплектацию на изделие
            ClassProduct p = formP.SelectedProduct;
            AddProduct(p, 0);
        }

        // 17.07.16 выбор по структуре
        private void toolAddProductTree_Click(object sender, EventArgs e)
        {
            FormProductStruct formT = new FormProductStruct(DB, Config, null);
            if (formT.ShowDialog(this) != DialogResult.OK)
                return;

            ClassProduct p = formT.SelectedProduct;
            AddProduct(p, 0);
        }

        // добавление выбранного компонента в комплектацию
        void AddComp(ClassComponentEx comp)
        {
            // количество для добавления
            FormMove form = new FormMove(comp, 1);
            // Cancelling the quantity prompt adds nothing; Num is the amount entered in the unit
            // chosen in FormMove.
            if (form.ShowDialog(this) != DialogResult.OK)
                return;
            decimal num = form.Num;

            // 15.12.16 проверка возможности дополнительного расхода из партии
            if (FormMain.Settings.AllowNegativeStocks == false)
            {
                // Sums what earlier rows already issue from the same stock position, e.g. stock 10
                // with rows of 6 and a new entry of 5 gives 11 and is refused.
                decimal n = 0;  // определяем текущий расход по позиции запаса
                for (int i = 0; i < Recs.Count; i++)
                    if (Recs[i].Comp.StockID == comp.StockID)
                        n += Recs[i].Num;
                if (n + num > comp.Num)
                {
                    MessageBox.Show(ClassLoc.S("Суммарное количество превышает имеющееся на складе") + "\r\n" + ClassLoc.S("Операция невозможна"),
                        ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            // создаем информационную запись и добавляем её в список
            ClassRec rec = new ClassRec();
            // SN is the grid row count plus one, so a new row continues the numbering; Qty
            // converts the position's stock into the chosen unit, e.g. 100 with Koef 10 gives 10,
            // and the reserve and availability figures are copied from the component.
            rec.EventCode = ClassRec.enumEvent.Issue;
            rec.SN = grid.Rows.Count + 1;
            rec.Qty = comp.Num / form.Unit.Koef;
            rec.QtyResAll = comp.ReservedQty;
            rec.QtyResOrder = comp.ReservedOrderQty;
            rec.QtyAvailable = comp.AvailableQty;
            rec.Num = num;
            rec.Unit = form.Unit;
            rec.Comp = comp;
            rec.Price = comp.SalePrice;
            Recs.Add(rec);
            RefreshTable();
        }

        // перетаскивание
        private void grid_DragEnter(object sender, DragEventArgs e)
        {
            // Only a ClassComponentEx payload is accepted, as a copy; anything else shows the
            // no-drop cursor.
            if (e.Data.GetDataPresent(typeof(ClassComponentEx)))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        // перетаскивание закончено
        private void grid_DragDrop(object sender, DragEventArgs e)
        {
            // A dropped component goes through AddComp, so the quantity prompt and stock total
            // check apply, but not the zero-availability check done in the other add paths.
            ClassComponentEx d;
            // выбран компонент -- получаем его
            d = (ClassComponentEx)e.Data.GetData(typeof(ClassComponentEx));
            // создаем информационную запись для добавления компонента в комплектацию
            AddComp(d);
        }

        // настройка отображения таблицы 27.06.25
        private void toolCustom_Click(object sender, EventArgs e)
        {
            // Opens the column settings built in the constructor for this grid.
            TabMenu.Show();
        }

        // удалить нулевые
        private void toolContextDelZero_Click(object sender, EventArgs e)
        {
            // Keeps rows with a positive quantity, so rows with zero or negative Num are dropped;
            // the new list instance must be rebound, which RefreshTable does after the
            // renumbering.
            var query = Recs.Where(x => x.Num > 0);
            Recs = new ClassList<ClassRec>(query.ToList());
            for (int i = 0; i < Recs.Count; i++)  // перенумеровываем строки
                Recs[i].SN = i + 1;
            RefreshTable();
        }

        // удалить все
        private void toolContextDelAll_Click(object sender, EventArgs e)
        {
            // Clears without asking; RefreshTable then zeroes the total and clears the production
            // order tooltip.
            Recs.Clear();
            RefreshTable();
        }

        // удалить все
        private void toolDelAll_Click(object sender, EventArgs e)
        {
            // Same effect as the context menu command: no confirmation, list emptied and total
            // reset.
            Recs.Clear();
            RefreshTable();
        }

        // 17.07.16 выбор по списку сборочных единиц
        private void toolAddAssemblyList_Click(object sender, EventArgs e)
        {
            // Same as the product list choice but with a depth of 1 passed to AddProduct for the
            // BOM.
            FormProducts formP = new FormProducts(DB, false, 0);
            if (formP.ShowDialog(this) != DialogResult.OK)
                return;

            // выделим комплектацию на изделие
            ClassProduct p = formP.SelectedProduct;
            AddProduct(p, 1);
        }

        // 17.07.16 выбор по структуре
        private void toolAddAssemblyTree_Click(object sender, EventArgs e)
        {
            // Same as the product tree choice but with a depth of 1 passed to AddProduct.
            FormProductStruct formT = new FormProductStruct(DB, Config, null);
            if (formT.ShowDialog(this) != DialogResult.OK)
                return;

            ClassProduct p = formT.SelectedProduct;
            AddProduct(p, 1);
        }

        // 18.02.17 контекстная команда
        private void toolContextEdit_Click(object sender, EventArgs e)
        {
            // Changes the stock location of the current row; component rows pick a new position,
            // product rows pick a stock entry of the same product, and a row could go through both
            // branches.
            ClassRec obj = (ClassRec)grid.CurrentRow.DataBoundItem;

            // компонент
            if (obj.Comp.ID != 0)
            {
                // All positions of the component are loaded and shown; the first one whose store
                // matches the chosen StoreID is used.
                BindingList<ClassComponentEx> compList = new BindingList<ClassComponentEx>();
                ClassFilter f = new ClassFilter();
                f.IsComp = true;
                f.CompID = obj.Comp.ID;
                DB.StocksLoadByFilter(f, compList, false);
                FormWhere formW = new FormWhere(compList);
                if (formW.ShowDialog(this) != DialogResult.OK)
                    return;

                foreach (ClassComponentEx compX in compList)
                {
                    if (compX.Store.ID == formW.StoreID)
                    {
                        // The new location must hold the issued amount, or for a shortage row the
                        // full requirement, e.g. QtyReq 8, Num 5 and location stock 9 is accepted,
                        // Num becomes 8 and the shortage flag is cleared.
                        if (obj.Num <= compX.Num || (obj.NotEnough && obj.QtyReq <= compX.Num))
                        {
                            obj.Qty = compX.Num;

                            // если это ранее записанный компонент, то позиция резерва должна быть исправлена
                            // при записи документа

                            obj.Comp.Store = compX.Store;
                            // Store and StockID are switched so the save writes the record against
                            // the new position.
                            obj.Comp.StockID = compX.StockID;

                            // если была нехватка, то произведем замену автоматически
                            if (obj.NotEnough)
                            {
                                obj.Num = obj.QtyReq;
                                obj.NotEnough = false;
                            }
                            grid.Invalidate();
                        }
                        else
                            MessageBox.Show(ClassLoc.S("Недостаточное количество"), ClassLoc.S("Место хранения"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    }
                }
            }

            // изделие
            if (obj.Item is ClassProductEx)
            {
                // The chosen product must be the same item, and its stock must cover the
                // requirement; then the item, stock and price are replaced while Num stays as it
                // was.
                FormStockGoods formG = new FormStockGoods("");
                if (formG.ShowDialog(this) != DialogResult.OK)
                    return;
                if (formG.SelectedGood.ID != obj.Item.ID)
                {
                    MessageBox.Show(ClassLoc.S("Замена изделия недопускается"), ClassLoc.S("Место хранения"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (formG.SelectedGood.QtyStock < obj.QtyReq)
                    MessageBox.Show(ClassLoc.S("Количества не достаточно"), ClassLoc.S("Место хранения"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                {
                    obj.Item = formG.SelectedGood;
                    obj.Qty = formG.SelectedGood.QtyStock;
                    obj.Price = formG.SelectedGood.Price;
                    grid.Invalidate();
                }
            }
        }

        // добавление информационной записи без привязки к остаткам
        void AddRecVirtual(ClassBOM bom)
        {
            // Used for request documents: the component is loaded fully and the record gets Qty,
            // QtyReq and Num all equal to the BOM quantity, priced from FindPrice, without any
            // stock position lookup.
            DB.ComponentLoad(bom.Comp);  // загружаем из БД полностью

            ClassRec rec = new ClassRec();
            rec.EventCode = ClassRec.enumEvent.Request;
            rec.SN = grid.Rows.Count + 1;
            rec.Qty = bom.Num;
            rec.QtyReq = bom.Num;
            rec.Num = bom.Num;
            rec.Comp = new ClassComponentEx (bom.Comp);
            rec.Comp.FindPrice(null);
            rec.Price = rec.Comp.SalePrice;
            Recs.Add(rec);
        }

        // печать накладной
        private void toolPrint_Click(object sender, EventArgs e)
        {
            // загрузка из файла и проверка
            var rep = ClassPrint.LoadReport(Config.ReportInvOut);
            // Without a loaded report the print silently stops; otherwise the current rows,
            // including zero-quantity ones, are printed with the document header.
            if (rep == null)
                return;

            // печать
            ClassPrintNaR printNaR = new ClassPrintNaR(Config);
            if (printNaR.Print(rep, Doc, Recs.ToList()) == false)
                MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Просмотр"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        // возможно при записи выдачи будут отменены резервы накладной, обеспечивающих этот расход
        void ReserveCancel (ClassList<ClassRec> lstRecs)
        {
            // получим загруженные в форму позиции резерва
            if (Doc.ProdOrder.ID == 0 && Doc.ClientOrders.Count == 0)
                return;  // резервов нет
            ClassList<ClassReserve> reserves = new ClassList<ClassReserve>();
            ClassFilterRec f = new ClassFilterRec();
            f.State = (int)ClassReserve.eState.Active;
            // Active reserves of the production order are loaded first; the first client order is
            // only tried when that finds none.
            if (Doc.ProdOrder.ID != 0)
            {
                f.Order = Doc.ProdOrder.ID;
                DB.ReservesLoad(f, reserves);
            }
            if (reserves.Count == 0 && Doc.ClientOrders.Count != 0)
            {
                f = new ClassFilterRec();
                f.State = (int)ClassReserve.eState.Active;
                f.CustomerOrder.ID = Doc.ClientOrders[0].ID;
                DB.ReservesLoad(f, reserves);
            }
            // Only the first reserve found is processed; its positions are loaded by the reserve
            // ID.
            if (reserves.Count == 0)
                return;

            f = new ClassFilterRec();
            f.ReserveID = reserves[0].ID;
            ClassList<ClassResItem> resItems = new ClassList<ClassResItem>();
            DB.ResPosLoad(f, resItems);

            // если позиции резерва полностью перекрываются текущей накладной, то в принципе можно
            // все удалить, независимо поиска
            bool fAllEnough = true;
            // Each reserve position is matched by stock position against the saved rows; if any
            // position has no row or a smaller row quantity, the full cover flag is cleared.
            foreach (ClassResItem item in resItems)
            {
                ClassRec rec = lstRecs.FirstOrDefault(x => x.Comp.StockID == item.Comp.StockID);
                if (rec == null)
                    fAllEnough = false;
                else if (rec.Num < item.Qty)
                    fAllEnough = false;
            }
            // если накладная перекрывает все элементы резерва, то резерв гасится сразу
            bool fIsOk = false;
            // Full cover cancels every reserve of the order at once, without touching the
            // positions one by one.
            if (fAllEnough == true)
                DB.ReservesCancelByOrder(reserves[0].Order.ID);
            else
            {
                foreach (ClassResItem item in resItems)
                {
                    ClassRec rec = lstRecs.FirstOrDefault(x => x.Comp.StockID == item.Comp.StockID);
                    if (rec != null)
                    {
                        // если хватает накладной, то количество в резерве уменьшается
                        // иначе -- удаляем из резерва
                        if (rec.Num < item.Qty)
                        {
                            // A partly covered position is reduced and kept, e.g. 10 reserved and
                            // 4 issued leaves 6; an issued amount equal to or above the reserve
                            // deletes the position.
                            item.Qty -= rec.Num;
                            DB.ResPosEdit(item);
                        }
                        else
                        {
                            DB.ResPosDel(item.ID);
                            fIsOk = true;  // 26.08.16 хотя бы одна позиция удалена
                        }
                    }
                }
            }
            // если после удаления обнаружилось, что все позиции убрали, то резерв отменяется
            if (fIsOk)
            {
                // After at least one deletion the positions are reloaded with the same filter, and
                // if none remain the order's reserve is cancelled.
                resItems.Clear();
                DB.ResPosLoad(f, resItems);
                if (resItems.Count == 0)
                    DB.ReservesCancelByOrder(reserves[0].Order.ID);
             }
        }

        // кнопка "Компоненты ЗИП"
        private void toolAddDetail_Click(object sender, EventArgs e)
        {
            // While the goods form is open each selection raised through EventProductExSelected is
            // added with its own quantity prompt; the selected good is added once more on OK.
            FormStockGoods form = new FormStockGoods("");
            form.EventProductExSelected += new FormStockGoods.DelegateProductExSelected(OnEventProductExSelected);
            if (form.ShowDialog(this) != DialogResult.OK)
                return;
            // получим выбранное изделие
            AddProduct(form.SelectedGood);
        }

        // событие формы компонентов ЗИП при выборе одного из элементов
        private void OnEventProductExSelected(ClassProductEx objProductEx)
        {
            // Uses the ClassProductEx overload of AddProduct, which asks for a quantity and adds a
            // product row.
            AddProduct(objProductEx);
        }

        // добавить все ЦК на производственном заказе
        private void toolAddKitCompAll_Click(object sender, EventArgs e)
        {
            // A depth of 0 is passed, whereas toolAddKitCompDirect_Click passes 1.
            AddKitComp(0);
        }

        // добавление записи с изделием (полуфабрикатом, или ЗИП)
        void AddItem(ClassProductEx product)
        {
            // создадим информационную запись для добавления изделия в комплектацию
            ClassRec rec = new ClassRec();
            // Builds a product row from the prepared figures: stock in Qty, requirement in QtyReq
            // and the amount chosen by the caller in Num; stock below the requirement sets the
            // shortage flag, e.g. stock 3 against 5 required.
            rec.ProductKind = (int)ClassProduct.eKind.Own;
            rec.EventCode = ClassRec.enumEvent.Issue;
            rec.SN = grid.Rows.Count + 1;
            rec.Item = product;
            rec.Qty = product.QtyStock;
            rec.QtyReq = product.QtyRequired;
            rec.Num = product.Qty;
            rec.Price = product.Price;
            if (product.QtyStock < product.QtyRequired) // 18.02.17
                rec.NotEnough = true;
            Recs.Add(rec);
        }

        // кнопка "Доукомплектовать"
        void toolAddKitOrder_Click(object sender, EventArgs e)
        {
            // Adds only what the selected production order items still lack; each item's remainder
            // is QtyRequired minus QtyReleased.
            FormProdOrderState form = new FormProdOrderState (null);
            if (form.ShowDialog(this) != DialogResult.OK)
                return;

            // зацепим выделенные строки
            List<ClassItem> lst = form.SelectedItems;

            // анализируем результат
            bool rFlagNotEnough = false;  // флаг наличия ненайденных записей (не хватает)
            bool rFlagNotEnoughSemi = false;  // не хватает полуфабрикатов
            bool rFlagAlt = false;  // найдены альтернативные компоненты

            // 14.04.17 загружаем изделия на складе для поиска остатков
            ClassList<ClassProductEx> lstProducts = new ClassList<ClassProductEx>();
            int storeID = 0;
            // Goods are loaded from the first client order's store only when stores are kept
            // separate and that store is set; otherwise store 0 is passed.
            if (FormMain.Settings.Separate == true && Doc.ClientOrders != null && Doc.ClientOrders.Count > 0)
                if (Doc.ClientOrders[0].Store.ID != 0)
                    storeID = Doc.ClientOrders[0].Store.ID;
            DB.GoodsLoad(storeID, 0, 0, 0, "", lstProducts);  // загружаем изделия сразу ВСЕ, не обращая внимания на сортировку

            foreach (ClassItem aRec in lst)
            {
                // компонент
                if (aRec is ClassComponent)
                {
                    ClassComponent item = (ClassComponent)aRec;
                    // Items whose remainder is zero are skipped; the rest are matched against
                    // stock with the document's orders, as in AddProduct.
                    decimal nQty = aRec.QtyRequired - aRec.QtyReleased;
                    if (nQty == 0)
                        continue;

                    // ищем компонент
                    ClassAuto auto = new ClassAuto(Doc.ProdOrder, Doc.ClientOrders);
                    if (Config.ReserveIssue == true)
                        auto.FindEx(item, 0, 0, nQty);
                    else
                        auto.Find(item, 0, 0, nQty);

                    // реакция
                    AddRecs(auto.Recs);  // добавляем найденные записи
                    if (auto.Result == ClassAuto.eResult.NotFound)
                        rFlagNotEnough = true;
                    if (auto.FlagAlt == true)  // автоподбор записал альтернативный компонент
                        rFlagAlt = true;
                }

                // это изделие: ZIP или Полуфабрикат
                if (aRec is ClassProduct)
                {
                    ClassProductEx p = new ClassProductEx((ClassProduct)aRec);
                    // A copy of the product carries the remainder as its requirement so the
                    // original item is not changed.
                    p.QtyRequired = aRec.QtyRequired - aRec.QtyReleased;
                    // обновляемся из загруженного списка
                    foreach (ClassProductEx prod in lstProducts.Where(x => x.ID == p.ID).OrderBy(x => x.Qty))
                    {
                        // Every match overwrites the previous one, so the stock, store and good ID
                        // kept come from the entry sorted last by Qty, e.g. of entries with Qty 2
                        // and 7 the one with 7.
                        p.QtyStock = prod.QtyStock;
                        p.Store = prod.Store;
                        p.GoodID = prod.GoodID;
                    }

                    // составим запись информационную; без связи с остатками
                    if (p.QtyStock >= p.QtyRequired)
                        p.Qty = (int)p.QtyRequired;
                    else
                    {
                        // With too little stock the row takes what is there, truncated to a whole
                        // number, e.g. 3.6 in stock gives Num 3, and the shortage flag is raised.
                        p.Qty = (int)p.QtyStock;
                        rFlagNotEnough = true;
                    }
                    AddItem(p);
                }
            }

            // Answering No clears every row in the list, not only the rows added by this command.
            if (rFlagNotEnough == true && MessageBox.Show(ClassLoc.S("Для полной комплектации недостаточно компонентов") + "\r\n" +
                ClassLoc.S("Продолжить в любом случае?"),
                ClassLoc.S("Поиск по комплектации"), MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.No)
                Recs.Clear();  // если пользователя не устраивает дефицит, то очищаем список
            if (rFlagNotEnoughSemi == true)
                MessageBox.Show(ClassLoc.S("Полуфабрикатов на складе недостаточно для производства заказа"),
                    ClassLoc.S("Поиск полуфабрикатов"), MessageBoxButtons.OK, MessageBoxIcon.Information);  // Полуфабрикатов на складе для производства заказа недостаточно
            if (rFlagAlt == true)
                MessageBox.Show(ClassLoc.S(183014, ""),
                    ClassLoc.S("Поиск по комплектации"), MessageBoxButtons.OK, MessageBoxIcon.Information);  // В комплектации указан альтернативный компонент

            RefreshTable();
        }

        // когда дважды щелкаем по строка, то тоже редактируем
        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on no row does nothing; otherwise the row opens in the same editor as
            // the Edit button, without its positive quantity condition.
            if (grid.CurrentRow == null)
                return;
            ClassRec rec = (ClassRec)grid.CurrentRow.DataBoundItem;
            ShowDetails(rec);
        }

        // форма параметров, загруженная, в зависимости от типа данных, формами деталей для соответствующего типа
        void ShowDetails(ClassRec obj)
        {
            // компоненты
            if (obj.Comp.ID != 0)
            {
                // The component's Num is set to the row's stock before the dialog, so FormMove
                // shows the location stock; after OK, Num, Unit and Qty are taken back from the
                // dialog.
                FormMove form;
                obj.Comp.Num = obj.Qty;  // количество для диалога = общее количество на складе по компоненту
                form = new FormMove(obj.Comp, obj.Num, obj.Unit);
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;
                obj.Num = form.Num;
                obj.Unit = form.Unit;
                obj.Qty = obj.Comp.Num;
            }

            // изделия
            if (obj.Item is ClassProductEx)
            {
                FormQuantity form;
                // Product rows are edited in FormQuantity with the current amount and the stock
                // figure; cancelling either dialog leaves the row unchanged and skips the refresh.
                form = new FormQuantity (ClassLoc.S("Количество"), obj.Num, obj.Qty, 1);
                if (form.ShowDialog(this) != DialogResult.OK)
                    return;
                obj.Num = form.Num;
            }

            grid.Invalidate();
            ShowStatistic();
        }

        // 19.05.17 добавление в накладную полуфабриката
        void AddProduct (ClassProductEx obj)
        {
            // количество
            FormQuantity form = new FormQuantity(ClassLoc.S("Количество"), 1, obj.QtyStock, 1);
            if (form.ShowDialog(this) != DialogResult.OK)
                return;
            // Builds a product row like AddItem but with the amount from the dialog and without
            // setting QtyReq or the shortage flag.
            ClassRec rec = new ClassRec();
            rec.ProductKind = (int)ClassProduct.eKind.Own;
            rec.EventCode = ClassRec.enumEvent.Issue;
            rec.SN = grid.Rows.Count + 1;
            rec.Item = obj;
            rec.Qty = obj.QtyStock;
            rec.Price = obj.Price;
            rec.Num = form.Num;
            Recs.Add(rec);
            RefreshTable();
        }

        // проверка условий отсылки почтовых сообщений
        void CheckMail()
        {
            // Skipped entirely when mail is off; the document saved event is sent first, then the
            // minimum stock check runs only if such a notice is configured.
            if (Config.MailEnable == false)
                return;
            ClassMail.CheckEvent(ClassNotice.enumEvent.InvoiceOutSaved, Doc);

            // контроль минимального остатка, если настроено соответствующее уведомление
            ClassList<ClassNotice> lst = new ClassList<ClassNotice>();
            FormMain.DBase.NoticesLoad(lst);
            if (lst.FirstOrDefault(x => x.Event == ClassNotice.enumEvent.LessMinQty) == null)
                return;
            // Runs over Recs before toolSave_Click clears it; a component's total stock is
            // recounted per row, so a component in two rows can raise the low-stock event twice.
            foreach (ClassRec rec in Recs)
            {
                if (rec.Comp.ID != 0 && rec.Comp.MinQty != 0)
                {
                    // пересчитываем общее количество по компоненту
                    rec.Comp.QtyStockAll = FormMain.DBase.StockCompCount(rec.Comp.ID, 0);
                    if (rec.Comp.QtyStockAll < rec.Comp.MinQty)
                        ClassMail.CheckEvent(ClassNotice.enumEvent.LessMinQty, rec.Comp);
                }
            }
        }

        // контекстная команда "Наличие на складе"
        private void toolContextLocation_Click(object sender, EventArgs e)
        {
            // Component rows show all their stock positions, and the selection is ignored; product
            // rows open the goods form filtered by the item name.
            ClassRec obj = (ClassRec)grid.CurrentRow.DataBoundItem;
            if (obj.Comp.ID != 0)
            {
                // данные о компоненте для заголовка
                ClassFilter f = new ClassFilter();
                f.IsComp = true;
                f.CompID = obj.Comp.ID;
                BindingList<ClassComponentEx> c = new BindingList<ClassComponentEx>();

                // поиск компонента
                DB.StocksLoadByFilter(f, c, false);

                FormWhere formW = new FormWhere(c);
                formW.ShowDialog(this);
                return;
            }
            if (obj.Item != null && obj.Item.ID != 0)
            {
                FormStockGoods formG = new FormStockGoods(obj.Item.ItemName);
                formG.ShowDialog(this);
                return;
            }
        }

        // открытие контекстного меню
        private void contextMenuTable_Opening(object sender, CancelEventArgs e)
        {
            // Row commands start disabled and are enabled only with a current row; the delete zero
            // and delete all items are never disabled here.
            toolContextLocation.Enabled = false;
            toolContextResFind.Enabled = false;
            toolContextEdit.Enabled = false;
            toolContextDel.Enabled = false;
            if (grid.DataSource == null)
                return;
            if (grid.CurrentRow == null)
                return;
            toolContextLocation.Enabled = true;
            toolContextEdit.Enabled = true;
            toolContextDel.Enabled = true;

            // поиск в резервах -- только для компонентов
            ClassRec o = (ClassRec)grid.CurrentRow.DataBoundItem;
            // Only rows with a component ID can be searched in reserves.
            if (o.Comp.ID != 0)
                toolContextResFind.Enabled = true;
        }

        // контекстная команда "Поиск в резервах" 27.08.16
        private void toolContextResFind_Click(object sender, EventArgs e)
        {
            // Opens the reserve search for the row's component.
            ClassRec obj = (ClassRec)grid.CurrentRow.DataBoundItem;
            FormResFind form = new FormResFind(null, obj.Comp, 1, null);
            form.ShowDialog(this);
        }

        // 28.08.16 рисование строк разным цветом в зависимости от состояния строки
        private void grid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Colours follow the flags with this precedence: both flags pink, shortage red,
            // alternative yellow, otherwise green; the colour is set on every paint, so a change
            // of flags shows after Invalidate.
            DataGridViewRow row = grid.Rows[e.RowIndex];
            ClassRec rec = (ClassRec)row.DataBoundItem;

            // фон строки по её состоянию
            if (rec.NotEnough && rec.Alternative)
                row.DefaultCellStyle.BackColor = Color.Pink;
            else if (rec.NotEnough)
                row.DefaultCellStyle.BackColor = Color.FromArgb(255, 128, 128);  // красный
            else if (rec.Alternative)
                row.DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 128);  // желтый
            else
                row.DefaultCellStyle.BackColor = Color.FromArgb(128, 255, 128);  // зеленый
        }

        // 23.10.17 кнопка отдельного вхождения без дублей
        private void toolAddKitCompDirect_Click(object sender, EventArgs e)
        {
            // A depth of 1 is passed to AddKitComp.
            AddKitComp(1);
        }

        // нажатие кнопки "Компоненты"
        void AddKitComp (int Levels)
        {
            // считываем кэши справочников, которые изменились после запуска формы
            ClassCash.RefreshStores();
            ClassCash.RefreshProducts();
            ClassCash.RefreshResItems();

            FormKits form = new FormKits (DB, Config);
            if (form.ShowDialog(this) != DialogResult.OK)
                return;
            ClassKit k = form.SelectedKit;

            // если это новая накладная, укажем на связанный производственный заказ
            if (Doc.ProdOrder.ID == 0)
                Doc.ProdOrder = k;

            // составим комплектацию на ЦК
            BindingList<ClassBOM> a = new BindingList<ClassBOM>();
            BindingList<ClassComplex> prod = new BindingList<ClassComplex>();
            // The kit's member products are loaded, and each is replaced by its cached instance
            // when one exists so that GetESI_BOM sees the full structure.
            DB.ComplexLoad(k.ID, prod);
            for (int i = 0; i < prod.Count; i++)
            {
                // 6.11.14 из кэша вытянем экземпляр со всей спецификацией (сборкой)
                ClassProduct fullK = ClassCash.Products.FirstOrDefault(x => x.ID == prod[i].Product.ID);
                if (fullK != null)
                    prod[i].Product = fullK;

                List<ClassBOM> c = prod[i].Product.GetESI_BOM (false, 1, Levels);
                for (int j = 0; j < c.Count; j++)
                {
                    ClassBOM t = c[j];
                    // BOM quantities per single unit are scaled by the member count and merged by
                    // component ID, e.g. X is 3 per unit of member A counted 2 and 4 in member B
                    // counted 1, giving 10.
                    decimal n = t.Num * prod[i].Num;  // оптимальное кол-во для производства
                    bool found = false;
                    foreach (ClassBOM otvet in a)
                        if (t.Comp.ID == otvet.Comp.ID)
                        {
                            otvet.Num += n;
                            found = true;
                            break;
                        }
                    // если этого компонента еще не было в списке комплектации -- добавляем
                    if (found == false)
                    {
                        // The first occurrence stores the BOM object itself with its quantity
                        // replaced by the scaled total.
                        t.Num = n;
                        a.Add(t);
                    }
                }
            }
            // The merged list is sorted by component name, so the rows appear in that order.
            a = new BindingList<ClassBOM>(a.OrderBy(x => x.Comp.Name).ToList());

            // анализируем результат комплектации
            bool rFlagNotEnough = false;  // флаг наличия ненайденных записей (не хватает)
            bool rFlagAlt = false;  // найдены альтернативные компоненты
            for (int ai = 0; ai < a.Count; ai++)  // цикл по записям
            {
                // в накладную расхода на производственные ресурсы компонент не добавляется
                if (Doc.Kind == ClassDoc.enumKind.Request)
                {
                    AddRecVirtual(a[ai]);
                    continue;
                }

                // ищем компонент на складе
                ClassAuto auto = new ClassAuto(Doc.ProdOrder, Doc.ClientOrders);
                if (Config.ReserveIssue == true)
                    auto.FindEx(a[ai].Comp, 0, 0, a[ai].Num);
                else
                    auto.Find(a[ai].Comp, 0, 0, a[ai].Num);

                // реакция
                AddRecs(auto.Recs);  // добавляем найденные записи
                if (auto.Result == ClassAuto.eResult.NotFound)
                    rFlagNotEnough = true;
                if (auto.FlagAlt == true)  // автоподбор записал альтернативный компонент
                    rFlagAlt = true;
            }
            if (rFlagNotEnough == true && MessageBox.Show(ClassLoc.S("Для полной комплектации недостаточно компонентов") + "\r\n" +
                ClassLoc.S("Продолжить в любом случае?"),
                ClassLoc.S("Поиск по комплектации"), MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.No)
                Recs.Clear();  // если пользователя не устраивает дефицит, то очищаем список
            if (rFlagAlt == true)
                MessageBox.Show(ClassLoc.S(183014, ""),
                    ClassLoc.S("Поиск по комплектации"), MessageBoxButtons.OK, MessageBoxIcon.Information);

            RefreshTable();
            // Set after RefreshTable, which clears this tooltip, so the quantity-by-order column
            // names the kit used.
            if (grid.Columns.Contains("QtyResOrder"))
                grid.Columns["QtyResOrder"].ToolTipText = ClassLoc.S("Производственный заказ") + ": " + k.Name;
        }

        // 10.01.18 кнопка Отдельое вхождение ГП
        private void toolAddKitGoodDirect_Click(object sender, EventArgs e)
        {
            // false limits the structure expansion in AddKitGood to direct entries.
            AddKitGood (false);
        }

        // 10.01.18 кнопка Все вхождение ГП
        private void toolAddKitGoodAll_Click(object sender, EventArgs e)
        {
            // true expands the structure of each kit member over all its levels.
            AddKitGood (true);
        }

        /// <summary>
        /// Adds the products needed by a kit: parts made in-house from a detail add that detail,
        /// while other members have their structure expanded; duplicates are merged and each
        /// product is matched against goods in stock, and Doc.ProdOrder is not set here.
        /// </summary>
        void AddKitGood (bool AllLevels)
        {
            FormKits form = new FormKits(DB, Config);
            if (form.ShowDialog(this) != DialogResult.OK)
                return;
            ClassKit k = form.SelectedKit;

            // комплектация на ЦК
            BindingList<ClassComplex> compx = new BindingList<ClassComplex>();
            DB.ComplexLoad(k.ID, compx);
            List<ClassProductEx> lstReq = new List<ClassProductEx>();
            foreach (ClassComplex c in compx)
            {
                // загружаем изделие полностью
                DB.ProductLoadByID(c.Product.ID, c.Product, false);
                if (c.Product.Kind == ClassProduct.eKind.Part)
                {
                    if (c.Product.KindOwn == ClassProduct.eOwn.Own && c.Product.Blank == ClassProduct.eBlank.Detail && c.Product.Detail.ID != 0)
                    {
                        ClassProductEx p1 = new ClassProductEx(c.Product.Detail);
                        DB.ProductLoadByID(p1.ID, p1, false);  // 6.11.14 сперва загружаем полную спецификацию
                        // The detail is needed in the member's own count.
                        p1.Qty = c.Num;
                        lstReq.Add(p1);
                    }
                }
                else
                {
                    // разворачиваем структуру изделия
                    List<ClassStructure> strs = c.Product.GetESI(AllLevels);
                    // The first structure entry is the member itself and is dropped, so the list
                    // must hold at least one entry, as RemoveAt(0) on an empty list throws
                    // ArgumentOutOfRangeException.
                    strs.RemoveAt(0);  // сперва добавлялась ЦК, но надо только те, которые внутри
                    foreach (ClassStructure item in strs)
                    {
                        ClassProductEx p = new ClassProductEx(item.Product);
                        DB.ProductLoadByID(p.ID, p, false);  // 6.11.14 сперва загружаем полную спецификацию
                        // The member count scales each structure quantity, e.g. 2 kits needing 3
                        // each gives 6.
                        p.Qty = c.Num * item.Qty;  // оптимальное кол-во для производства
                        lstReq.Add(p);
                    }
                }
            }

            // схлопываем повторяющиеся строки, суммируя Qty 24.05.17
            List<ClassProductEx> lstRequest = new List<ClassProductEx>();
            foreach (ClassProductEx product in lstReq)
            {
                // Products with the same ID are merged by adding quantities, e.g. 6 and 2 become
                // 8, keeping the first object.
                ClassProductEx p = lstRequest.FirstOrDefault(x => x.ID == product.ID);
                if (p != null)
                    p.Qty += product.Qty;
                else
                    lstRequest.Add(product);
            }
            lstReq = lstRequest;

            // 14.04.17 загружаем изделия на складе
            ClassList<ClassProductEx> lstProducts = new ClassList<ClassProductEx>();
            int storeID = 0;
            if (FormMain.Settings.Separate == true && Doc.ClientOrders != null && Doc.ClientOrders.Count > 0)
                if (Doc.ClientOrders[0].Store.ID != 0)
                    storeID = Doc.ClientOrders[0].Store.ID;
            DB.GoodsLoad(storeID, 0, 0, 0, "", lstProducts);  // загружаем изделия сразу ВСЕ, не обращая внимания на сортировку

            // анализируем результат комплектации
            bool rFlagNotEnoughSemi = false;  // не хватает полуфабрикатов
            foreach (ClassProductEx item in lstReq)
            {
                // обновляемся из загруженного списка
                item.QtyRequired = item.Qty;
                foreach (ClassProductEx prod in lstProducts.Where(x => x.ID == item.ID).OrderBy(x => x.Qty))
                {
                    item.QtyStock = prod.QtyStock;
                    item.Store = prod.Store;
                    item.GoodID = prod.GoodID;
                }

                // составим запись; без связи с остатками
                // если чего-то не хватает, берем то, что есть
                if (item.QtyStock >= item.QtyRequired)
                    item.Qty = (int)item.QtyRequired;
                else
                {
                    // Short stock takes what is there, truncated to a whole number, and raises the
                    // semi-finished shortage message, which does not clear the list.
                    item.Qty = (int)item.QtyStock;
                    rFlagNotEnoughSemi = true;
                }
                AddItem(item);
            }

            if (rFlagNotEnoughSemi == true)
                MessageBox.Show(ClassLoc.S("Полуфабрикатов на складе недостаточно для производства заказа"),
                    ClassLoc.S("Поиск полуфабрикатов"), MessageBoxButtons.OK, MessageBoxIcon.Information);  // Полуфабрикатов на складе для производства заказа недостаточно

            // Rebinds the grid and updates the total after all product rows are added.
            RefreshTable();
        }
    }
}
