/*
 * A modal search window that lists stored records for one operation type, filtered by component or
 * product and optionally by store and production order, and returns the record the user picks. The
 * constructor saves the starting component and operation. Load builds the grid columns and then
 * selects the operation in the combo, whose change handler runs the first search. Each filter
 * picker or clear handler replaces its field and reruns RefreshTable, which loads records,
 * attaches their documents, filters in memory and rebinds the grid. The select button stores the
 * current row in SelectedRec, sets DialogResult to OK and closes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Класс окна подбора документов
/// </summary>
/// 

namespace Comp
{
    public partial class FormNaclFind : Form
    {
        /// <summary>
        /// Both are taken from FormMain's shared DBase and Conf in the constructor; RefreshTable
        /// also calls FormMain.DBase directly when loading documents.
        /// </summary>
        private ClassDB DB = null; //Класс информационной базы
        private ClassConfig Config = null; //Класс конфигурации
        /// <summary>
        /// RefreshTable can replace this list with a filtered copy, so the grid is bound to
        /// whichever instance the last search produced.
        /// </summary>
        private ClassList<ClassRec> Recs = null; //Список приходов
        /// <summary>
        /// Set only by toolSelect_Click, so it stays null unless the form closed with OK.
        /// </summary>
        private ClassRec _SelectedRec = null; //Выбранный приход приходов
        /// <summary>
        /// When not null, the component filter wins over _Product in RefreshTable; null means
        /// search by product or show nothing.
        /// </summary>
        private ClassComponent _Comp = null; //Компонент
        /// <summary>
        /// Product, store and production order are cleared by assigning a new object, and
        /// RefreshTable treats an ID of 0 as no filter.
        /// </summary>
        private ClassProduct _Product = null;
        /// <summary>
        /// The combo index is this enum value minus one, and RefreshTable converts back by adding
        /// one, so the combo items must follow the enum order.
        /// </summary>
        private ClassRec.enumEvent _Operation;
        //
        private ClassTabMenu TabMenu = null;
        private ClassStore _Store = null;
        private ClassKit _ProdOrder = null;

        /// <summary>
        /// Выбранный приход
        /// </summary>
        public ClassRec SelectedRec
        {
            get { return _SelectedRec; }
        }

        /// <summary>
        /// Класс окна подбора прихода
        /// </summary>
        /// <param name="objComp">Компонент</param>
        /// <param name="newOperation">Операция по умолчанию</param>
        public FormNaclFind(ClassComponent objComp, ClassRec.enumEvent newOperation = ClassRec.enumEvent.Receipt)
        {
            // Controls must exist before their texts are set and before the UI adjustments, key
            // handling and translation below touch them.
            this.InitializeComponent();
            toolSelect.Text = ClassLoc.S(205006);
            statusInfo.Text = ClassLoc.S(111002) + ":";

            // objComp may be null; the search then falls back to the product filter.
            _Comp = objComp;

            _Product = new ClassProduct();

            this._Operation = newOperation;

            this.DB = FormMain.DBase;
            this.Config = FormMain.Conf;
            Recs = new ClassList<ClassRec>();

            _Store = new ClassStore();

            _ProdOrder = new ClassKit();

            //Применяем пользовательские настройки шрифта и цвета
            ClassUI.AdjustForm(this);

            //Menu
            TabMenu = new ClassTabMenu(grid);

            ClassKeyPressed.ControlForm(Config, this);
            ClassLoc.Translate(this);
        }


        /// <summary>
        /// Завгрузка окна подбора
        /// </summary>
        private void FormNaclFind_Load(object sender, EventArgs e)
        {
            // Stays off until grid_CurrentCellChanged sees a bound grid with a current row.
            toolSelect.Enabled = false;

            //Тип операции...
            comboEvent.Items.Add(ClassLoc.S(172002)); //Приход
            // The order of these three items must match the enum values 1, 2 and 3 used in
            // RefreshTable.
            comboEvent.Items.Add(ClassLoc.S(172003)); //Расход
            comboEvent.Items.Add(ClassLoc.S(172004)); //Списание

            //Отображение компонента
            if (_Comp != null)
            {
                // Only the caption is set here; the search itself starts when the combo selection
                // is set at the end of Load.
                refComp.ObjText = _Comp.Name;
            }

            //Создание колонок таблицы
            grid.AllowUserToOrderColumns = true; //Перетаскивание колонок
            // With auto generation off, only the columns added below appear, each bound through
            // its DataPropertyName.
            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = false;
            //Создание колонок
            grid.Columns.Add("SN", ClassLoc.S("№ п/п"));
            grid.Columns.Add("Name", ClassLoc.S("Наименование"));
            grid.Columns.Add("Manufact", ClassLoc.S(401030));
            grid.Columns.Add("Unit", ClassLoc.S(401009));
            grid.Columns.Add("Qty", ClassLoc.S(120003));
            grid.Columns.Add("Price", ClassLoc.S("Цена"));
            grid.Columns.Add("Summa", ClassLoc.S("Сумма"));

            // A link column, so clicking a document number reaches grid_CellContentClick, which
            // recognises it by the column name "Doc".
            grid.Columns.Add(new DataGridViewLinkColumn()
            {
                Name = "Doc",
                HeaderText = ClassLoc.S(155009),
                SortMode = DataGridViewColumnSortMode.Automatic
            });

            grid.Columns.Add("Data", ClassLoc.S(401036));
            grid.Columns.Add("Note", ClassLoc.S("Примечание"));
            //Ширина колонок
            grid.Columns["SN"].Width = 40;
            grid.Columns["Name"].Width = 210;
            grid.Columns["Manufact"].Width = 90;
            grid.Columns["Unit"].Width = 40;
            grid.Columns["Qty"].Width = 70;
            grid.Columns["Price"].Width = 70;
            grid.Columns["Summa"].Width = 70;
            grid.Columns["Doc"].Width = 70;
            grid.Columns["Data"].Width = 70;
            grid.Columns["Note"].Width = 140;
            //Привязка данных
            grid.Columns["SN"].DataPropertyName = "SN";
            grid.Columns["Name"].DataPropertyName = "ItemName";
            grid.Columns["Manufact"].DataPropertyName = "Manufact";
            grid.Columns["Unit"].DataPropertyName = "UnitSymbol";
            grid.Columns["Qty"].DataPropertyName = "Num";
            grid.Columns["Price"].DataPropertyName = "Price";
            grid.Columns["Summa"].DataPropertyName = "sSumma";
            grid.Columns["Doc"].DataPropertyName = "DocNumber";
            grid.Columns["Data"].DataPropertyName = "Data";
            grid.Columns["Note"].DataPropertyName = "DocNote";
            //Выравнивание
            grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; //SN по центру
            grid.Columns["Unit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; //ЕИ по центру
            grid.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; //Кол-во вправо
            grid.Columns["Price"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; //Цена вправо
            grid.Columns["Summa"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; //Сумма вправо
            grid.Columns["Doc"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; //Документ по центру
            grid.Columns["Data"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; //Дата по центру
            //Форматирование
            grid.Columns["Qty"].DefaultCellStyle.Format = Config.QtyFormat;
            grid.Columns["Price"].DefaultCellStyle.Format = Config.PriceFormat;

            // Lets the form finish painting before the first, possibly slow, search.
            Application.DoEvents(); 

            //Выбор операции по умолчанию
            comboEvent.SelectedIndex = (int)_Operation - 1;
            
        }


        /// <summary>
        /// Доступность кнопки выбора при смене текущей ячейки
        /// </summary>

        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            // Disabled first so any early return leaves it off; toolSelect_Click depends on
            // CurrentRow being set whenever the button is enabled.
            toolSelect.Enabled = false;
            if (grid.DataSource == null) { return; }
            if (grid.CurrentRow == null) { return; }
            toolSelect.Enabled = true;
        }



        /// <summary>
        /// Сохранение номеров строк после сортировки таблицы
        /// </summary>

        private void grid_Sorted(object sender, EventArgs e)
        {
            // Renumbers the visible rows after a sort so the first displayed row shows "1",
            // whatever column the sort used.
            for (int i = 0; i < grid.RowCount; i++)
            {
                grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
            }
        }





        /// <summary>
        /// /// Обновление списка товаров
        /// </summary>
        private void RefreshTable()
        {
            //Фильтр заданий
            ClassFilterRec filterRec = new ClassFilterRec();
            // With neither a component nor a product set, the list is emptied and the grid shows
            // zero rows.
            if (_Comp != null)
            {
                filterRec.CompID = _Comp.ID;
                filterRec.Event = (ClassRec.enumEvent)(comboEvent.SelectedIndex + 1);          //Операция из списка
                filterRec.DocFlag = ClassFilterRec.EnumDoc.DocWith; //Только актвные накладные
                // The list is filled in place; the same call is repeated below with an item filter
                // instead.
                DB.RecsLoad(filterRec, Recs);
            }
            else if (_Product.ID != 0)
            {
                filterRec.ItemID = _Product.ID;
                filterRec.Event = (ClassRec.enumEvent)(comboEvent.SelectedIndex + 1);          //Операция из списка
                filterRec.DocFlag = ClassFilterRec.EnumDoc.DocWith; //Только актвные накладные
                DB.RecsLoad(filterRec, Recs);
                // Refreshes the product cache so each record's item can be replaced by the full
                // cached product with the same ID; records without a match keep the item they were
                // loaded with.
                ClassCash.RefreshProducts();
                foreach (var rec in Recs)
                {
                    // Находим первый элемент в products с ID, равным ID записи rec
                    ClassProduct product =
                        ClassCash.Products.FirstOrDefault(x => x.ID == rec.Item.ID);

                    // Если элемент найден, присваиваем его записи rec
                    if (product != null)
                    {
                        rec.Item = product;
                    }
                }
            }
            else { Recs.Clear(); }
            


            //Фильтр
            filterRec = new ClassFilterRec();

            //Прочитанные накладные
            filterRec.Event = (ClassRec.enumEvent)(comboEvent.SelectedIndex + 1);          //Операция из списка
            BindingList<ClassDoc> blist = new BindingList<ClassDoc>();
            FormMain.DBase.DocsLoad(filterRec, blist);
            foreach (var item in Recs)
            {
                    ClassDoc newdoc = blist.FirstOrDefault(x => x.ID == item.Doc.ID);

                    // Если элемент найден, присваиваем его записи rec
                    if (newdoc != null)
                    {
                        item.Doc = newdoc;
                    }
                }

            // Склад
            if (_Store.ID != 0)
            {
                // Store filtering is done in memory after loading and builds a new list, changing
                // the Recs reference.
                var recFiltered = Recs.Where(x => x.Store.ID == _Store.ID);
                Recs = new ClassList<ClassRec>(recFiltered.ToList());
            }

            // ПЗ
            if (_ProdOrder.ID != 0)
            {
                // Uses Doc.ProdOrder from the documents attached above; combined with the store
                // filter, a record must match both.
                var recFiltered = Recs.Where(x => x.Doc.ProdOrder.ID == _ProdOrder.ID);
                Recs = new ClassList<ClassRec>(recFiltered.ToList());

            }

            //Отобразим найденные навки
            grid.DataSource = Recs;
            grid.Refresh(); //жесткое обновление
            statusCount.Text = Recs.Count.ToString();

        }



        /// <summary>
        /// Выбрать продукцию
        /// </summary>
        private void toolSelect_Click(object sender, EventArgs e)
        {
            // CurrentRow is not null here because the button is enabled only when a current row
            // exists.
            _SelectedRec = (ClassRec)grid.CurrentRow.DataBoundItem;
            this.DialogResult = DialogResult.OK;
            this.Close();  //выход
        }



        /// <summary>
        /// Выбор компонента для поиска
        /// </summary>
        private void refComp_EventRefClick()
        {
            FormComponents frm = new FormComponents(
                DB,
                Config,
                FilterMode: 0,
                FilterText: ""
                );

            // Cancelling keeps the current component, caption and grid unchanged.
            if (frm.ShowDialog(this) != DialogResult.OK) { return; }
            // A chosen component takes precedence over any chosen product from now on.
            _Comp = frm.SelectedComponent;
            refComp.ObjText = _Comp.Name;
            RefreshTable();
        }




        // Обработчик нажатия на кнопку для отображения меню
        private void toolCustom_Click(object sender, EventArgs e)
        {
            TabMenu.Show();
        }


        /// <summary>
        /// Движkение по ссылкам
        /// </summary>
        private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Проверяем, что клик был по строке (а не на заголовок)
            if (e.RowIndex < 0)
                return;

            // Проверяем, что клик был именно по ссылке (гиперссылке)
            if (grid.Columns[e.ColumnIndex].Name == "Doc")
            {
                ClassRec rec;
                rec = (ClassRec)grid.Rows[e.RowIndex].DataBoundItem;
                // The document is reloaded from the database before the position window opens, so
                // it shows current data; the window is modal.
                DB.DocLoad(rec.Doc);
                FormNaclPos frm = new FormNaclPos(rec.Doc);
                frm.ShowDialog();

            }
        }

        private void comboEvent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every operation change reruns the whole search, including the first change made at
            // the end of Load.
            RefreshTable();
        }

        private void refStore_EventRefClick()
        {
            FormStore frm = new FormStore(DB);

            // On cancel the store filter and grid stay as they were.
            if (frm.ShowDialog(this) != DialogResult.OK) { return; }

            _Store = frm.SelectedStore;
            refStore.ObjText = _Store.FullName;
            RefreshTable();
        }

        private void refStore_EventDelClick()
        {
            // Clearing assigns a new store object, removing the store filter before the search
            // reruns.
            _Store = new ClassStore();
            RefreshTable();
        }

        private void refProdOrder_EventRefClick()
        {
            FormKits frm = new FormKits(DB, Config);

            if (frm.ShowDialog(this) != DialogResult.OK) { return; }

            _ProdOrder = frm.SelectedKit;
            // The kit becomes the production order filter matched against each record's document.
            refProdOrder.ObjText = _ProdOrder.Name;
            RefreshTable();
        }

        private void refProdOrder_EventDelClick()
        {
            _ProdOrder = new ClassKit();
            RefreshTable();
        }

        private void refDetail_EventRefClick()
        {
            FormProducts frm = new FormProducts(DB, false, 0);

            if (frm.ShowDialog(this) != DialogResult.OK) { return; }

            // The product filter only takes effect while no component is set.
            _Product = frm.SelectedProduct;
            refDetail.ObjText = _Product.Name;
            RefreshTable();
        }

        private void refDetail_EventDelClick()
        {
            _Product = new ClassProduct();
            RefreshTable();
        }

        private void refComp_EventDelClick()
        {
            // With no component, RefreshTable falls back to the product filter or shows an empty
            // list.
            _Comp = null;
            RefreshTable();

        }
    }
}
