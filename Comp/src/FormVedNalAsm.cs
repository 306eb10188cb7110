/*
 * Builds a report of parts and assemblies with their required quantities and stock, in one of four
 * modes: a single assembly, one product's full structure, a production order, or everything,
 * optionally limited to one storage place. Each Find method sets KindReport and sCriteria, fills
 * the shared list Recs, and then calls RefreshTable, which numbers the rows, counts stock and
 * binds Recs to the grid. For product and order modes, CreateFullList lays out Recs as a
 * requirement row followed by its matching stock rows. Changing the store filter calls
 * RefreshReport, which reruns the last mode. Print, export and the two context-menu commands that
 * create a new production order all read Recs or the selected grid rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Comp.Properties;

namespace Comp
{
    /// <summary>Форма "Ведомость деталей и сборочных единиц"</summary>
    public partial class FormVedNalAsm : Form
    {
        #region Перечисления

        /// <summary>Что выполнять</summary>
        private enum eKindReport
        {
            /// <summary>
            /// None is the default value of KindReport, so RefreshReport does nothing until one of
            /// the Find methods has run.
            /// </summary>
            None,//None

            Assembly,//Найти по сборочной единице

            Good,//Найти по изделию

            Order,//Найти по производственному заказу

            All,//Все сборочные единицы
        };

        #endregion

        #region Переменные

        /// <summary>Список записей</summary>
        private ClassList<ClassProductEx> Recs;


        /// <summary>Меню вкладки</summary>
        private ClassTabMenu TabMenu;

        /// <summary>Критерии поиска</summary>
        private string sCriteria;

        /// <summary>ID выбранного склада (если =0, то все)</summary>
        private int StoreID;

        /// <summary>Выбранная сборочная единица</summary>
        private ClassProduct Assembly;

        /// <summary>Выбранное изделие</summary>
        private ClassProduct Good;

        /// <summary>Заказ на производство</summary>
        private ClassKit Order;

        /// <summary>Тип отчета</summary>
        private eKindReport KindReport;

        #endregion

        #region Конструктор

        /// <summary>Конструктор</summary>
        public FormVedNalAsm(ClassKit newOrder = null)
        {
            // Designer controls must exist before their texts are replaced and before ClassUI and
            // ClassTabMenu are given the form and the grid.
            InitializeComponent();

            //Перевод текста
            toolPrint.Text = ClassLoc.S("Печать") + "...";
            statusInfo.Text = ClassLoc.S("Число сборочных единиц") + ":";

            // Order may be null. When it is set, the Load handler builds the order report straight
            // away.
            Order = newOrder;
            // Recs is created once and reused by every mode. The grid stays bound to this same
            // instance, and CreateFullList clears it before refilling.
            Recs = new ClassList<ClassProductEx>();

            //Делаем  форму по размеру
            ClassUI.AdjustForm(this);
            //Инициализация меню вкладки
            TabMenu = new ClassTabMenu(grid);
            //Примечание о клавишах
            ClassKeyPressed.ControlForm(FormMain.Conf, this);

            ClassLoc.Translate(this);
        }

        #endregion

        #region События формы

        /// <summary>Событие при загрузке формы</summary>
        void FormVedNalAsm_Load(object sender, EventArgs e)
        {
            #region Настройка таблицы

            // Export and print stay disabled until grid_CurrentCellChanged sees a bound grid with
            // a current row.
            toolExport.Enabled = false;
            toolPrint.Enabled = false;

            //Включим возможность перемещать колонки
            grid.AllowUserToOrderColumns = true;
            // With auto-generation off, only the columns defined below are shown when Recs is
            // bound. Each column is matched to a record property through its DataPropertyName.
            grid.AutoGenerateColumns = false;
            // This overrides the designer's single selection. toolContextOrderSelected_Click walks
            // grid.SelectedRows, so it relies on this line.
            grid.MultiSelect = true;
            grid.RowHeadersVisible = false;

            //Создаем колонки для просмотра таблицы
            grid.Columns.Add("SN", ClassLoc.S("№ п/п"));
            // The +/- column gets no DataPropertyName. Its picture is supplied per cell in
            // grid_CellFormatting.
            grid.Columns.Add(new DataGridViewImageColumn() { Name = "Plus", HeaderText = "+/-", SortMode = DataGridViewColumnSortMode.Automatic });
            // A link column, so clicking a product designation raises CellContentClick, and
            // Grid_CellContentClick opens the product card.
            grid.Columns.Add(new DataGridViewLinkColumn() { Name = "ProductName", HeaderText = ClassLoc.S("Обозначение изделия"), SortMode = DataGridViewColumnSortMode.Automatic });
            grid.Columns.Add("ProductDescription", ClassLoc.S("Наименование изделия"));
            grid.Columns.Add("KindOwn", ClassLoc.S("Способ получения"));
            grid.Columns.Add("ReqQty", ClassLoc.S("Требуемое кол-во"));
            grid.Columns.Add("ProducedQty", ClassLoc.S("Использовано при производстве заказа"));
            grid.Columns.Add("LackQty", ClassLoc.S("Нехватка (кол-во)"));
            grid.Columns.Add("StockQty", ClassLoc.S("Кол-во в наличии"));
            grid.Columns.Add("Price", ClassLoc.S("Цена"));
            grid.Columns.Add("Amount", ClassLoc.S("Стоимость запасов"));
            grid.Columns.Add("Store", ClassLoc.S("Место хранения"));

            //Ширина колонок
            grid.Columns["SN"].Width = 40;
            grid.Columns["Plus"].Width = 30;
            grid.Columns["ProductName"].Width = 120;
            grid.Columns["ProductDescription"].Width = 180;
            grid.Columns["KindOwn"].Width = 80;
            grid.Columns["ReqQty"].Width = 75;
            grid.Columns["ProducedQty"].Width = 80;
            grid.Columns["LackQty"].Width = 75;
            grid.Columns["StockQty"].Width = 75;
            grid.Columns["Price"].Width = 65;
            grid.Columns["Amount"].Width = 75;
            grid.Columns["Store"].Width = 90;

            //Поля данных
            grid.Columns["SN"].DataPropertyName = "SN";
            grid.Columns["ProductName"].DataPropertyName = "Name";
            grid.Columns["ProductDescription"].DataPropertyName = "Description";
            grid.Columns["KindOwn"].DataPropertyName = "KindOwnName";
            grid.Columns["ReqQty"].DataPropertyName = "Qty";
            grid.Columns["ProducedQty"].DataPropertyName = "QtyProduced";
            grid.Columns["LackQty"].DataPropertyName = "QtyLack";
            grid.Columns["StockQty"].DataPropertyName = "QtyStock";
            grid.Columns["Price"].DataPropertyName = "Price";
            grid.Columns["Amount"].DataPropertyName = "Amount";
            grid.Columns["Store"].DataPropertyName = "StoreFullName";

            //Выравнивания и форматы данных
            grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["ReqQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["ProducedQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["LackQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["StockQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["ReqQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
            grid.Columns["ProducedQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
            grid.Columns["LackQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
            grid.Columns["StockQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
            grid.Columns["Price"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["Price"].DefaultCellStyle.Format = FormMain.Conf.PriceFormat;
            // Amount uses a fixed two-decimal format, while Price and the quantity columns use
            // formats taken from the configuration.
            grid.Columns["Amount"].DefaultCellStyle.Format = "0.00";

            // A null NullValue makes an image cell with no value draw nothing, instead of the
            // image column's default placeholder picture.
            grid.Columns["Plus"].DefaultCellStyle.NullValue = null;

            #endregion

            // Only the constructor's optional order triggers an automatic report. Otherwise the
            // grid stays empty until the user picks a search.
            if (Order != null)
                FindOrder();
        }

        /// <summary>Событие при смене текущей ячейки</summary>
        void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            // Both buttons are disabled first and re-enabled only after both checks pass, so a
            // grid that loses its data or current row leaves them off.
            toolExport.Enabled = false;
            toolPrint.Enabled = false;

            if (grid.DataSource == null) return;
            if (grid.CurrentRow == null) return;

            toolExport.Enabled = true;
            toolPrint.Enabled = true;
        }

        #endregion

        #region События панели инструментов

        /// <summary>Cобытие при нажатии кнопки Печать</summary>
        void toolPrint_Click(object sender, EventArgs e)
        {
            //Подготовим отчет
            Torlafen.Report rep = ClassPrint.LoadReport(FormMain.Conf.ReportStockAssembly);
            // If the report template for assembly stock cannot be loaded, the user is warned and
            // nothing is printed.
            if (rep == null) { MessageBox.Show(ClassLoc.S("Бланк отчета не доступен"), ClassLoc.S("Печать"), MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }

            ClassPrintStockAsm prn = new ClassPrintStockAsm();
            // The whole of Recs is printed in list order with the current criteria text, whatever
            // the grid's sort or selection.
            if (!prn.Print(rep, sCriteria, Recs)) { MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Печать"), MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
        }

        /// <summary>Обновить отчет после загрузки данных</summary>
        private void RefreshTable()
        {
            //Обновить кэш "Продукция"
            ClassCash.RefreshProducts();

            // Sums QtyStock over the rows whose Qty is zero, truncating each row to an integer.
            // For example, stock of 2.5 and 1.7 gives 2 + 1 = 3 in the status bar.
            int countInStock = 0;
            for (int i = 0; i < Recs.Count; i++)
            {
                // SN numbers rows 1..n in list order. grid_Sorted renumbers them later if the user
                // sorts a column.
                Recs[i].SN = i + 1;

                //Если изделие
                if (Recs[i].Qty == 0)
                {
                    countInStock += (int)Recs[i].QtyStock;
                }
                
                //Найти актуальные способы получения
                ClassProduct oProduct = ClassCash.Products.FirstOrDefault(x => x.ID == Recs[i].ID);
                // A product missing from the cache keeps the KindOwn value it was loaded with.
                if (oProduct != null)
                {
                    Recs[i].KindOwn = oProduct.KindOwn; //Способ получения 
                }
            }

            grid.DataSource = Recs;
            grid.Refresh();

            // The status bar shows the stock count computed above and the criteria built by the
            // Find method that called here.
            statusSumma.Text = countInStock.ToString();
            statusCriteria.Text = sCriteria;
        }

        /// <summary>
        /// After the user sorts a column, SN cells are rewritten 1..n in display order, so the
        /// numbering follows what is on screen rather than the order of Recs.
        /// </summary>
        private void grid_Sorted(object sender, EventArgs e)
        {
            for (int i = 0; i < grid.RowCount; i++)
            {
                grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
            }
        }

        /// <summary>Событие при нажатии на ссылку в ячейке</summary>
        void Grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and have no bound record.
            if (e.RowIndex < 0) return;

            ClassProduct cProduct = (ClassProduct)grid.Rows[e.RowIndex].DataBoundItem;
            string sColName = grid.Columns[e.ColumnIndex].Name;

            switch (sColName)
            {
                case "ProductName":
                    //Открыть карточку продукции

                    //Загрузить данные изделия
                    FormMain.DBase.ProductLoadByID(cProduct.ID, cProduct, false);

                    //Открыть карточку продукции
                    FormProduct fProduct = new FormProduct(cProduct);
                    fProduct.ShowDialog(this);

                    break;
            }
        }

        /// <summary>Выбрать из каталога</summary>
        void toolFindProductList_Click(object sender, EventArgs e)
        {
            //Открыть форму перечня продукции для выбора элемента
            FormProducts fProduct = new FormProducts(FormMain.DBase, false, 0);
            // Cancelling the selection leaves the current report and mode unchanged.
            if (fProduct.ShowDialog(this) != DialogResult.OK) return;
            Good = fProduct.SelectedProduct;

            // Good is assigned before FindGood, which reads Good.Name and Good.ID. RefreshReport
            // later reuses the same Good.
            FindGood();
        }

        /// <summary>Выбрать из древовидной структуры</summary>
        void toolFindProductTree_Click(object sender, EventArgs e)
        {
            //Открыть древовидную структуру
            FormProductStruct fStruct = new FormProductStruct(FormMain.DBase, FormMain.Conf, null);
            if (fStruct.ShowDialog(this) != DialogResult.OK) return;
            Good = fStruct.SelectedProduct;

            FindGood();
        }

        /// <summary>Событие при выборе (добавлении) объекта из справочника</summary>
        void objRefStore_EventRefClick()
        {
            //Открыть справочник
            FormStore fStore = new FormStore(FormMain.DBase);
            if (fStore.ShowDialog(this) != DialogResult.OK) return;
            // A dialog confirmed without a selection is also ignored, so the filter stays as it
            // was.
            if (fStore.SelectedStore == null) return;

            //Запомнить новую связь
            objRefStore.Obj = fStore.SelectedStore;
            objRefStore.ObjText = fStore.SelectedStore.FullName;
            // A nonzero StoreID limits every later GoodsLoad call. RefreshReport then rebuilds the
            // current mode with the new filter.
            StoreID = fStore.SelectedStore.ID;

            //Обновить отчет
            RefreshReport();
        }

        /// <summary>Событие при удалении объекта сылки</summary>
        void objRefStore_EventDelClick()
        {
            //Сбрасываем ссылку
            objRefStore.Obj = null;
            // Zero means all storage places, and the criteria text then reads "whole warehouse".
            StoreID = 0;

            //Обновить отчет
            RefreshReport();
        }

        /// <summary>Выбрать заказ на производство</summary>
        void toolFindOrder_Click(object sender, EventArgs e)
        {
            FormKits fKits = new FormKits(FormMain.DBase, FormMain.Conf);
            if (fKits.ShowDialog(this) != DialogResult.OK) return;
            // The chosen order is also kept in Order, which both context-menu commands use as the
            // parent of any new production order.
            Order = fKits.SelectedKit;

            FindOrder();
        }

        /// <summary>Выбрать сборочную единицу</summary>
        void toolFindAsm_Click(object sender, EventArgs e)
        {
            //Открыть форму перечня продукции для выбора элемента
            FormProducts fProduct = new FormProducts(FormMain.DBase, false, 0);
            if (fProduct.ShowDialog(this) != DialogResult.OK) return;
            // The product picked here is treated as the assembly to report on. It goes to
            // FindAssembly and is reused by RefreshReport.
            Assembly = fProduct.SelectedProduct;

            FindAssembly();
        }

        /// <summary>Все сборочные единицы</summary>
        void toolFindAll_Click(object sender, EventArgs e)
        {
            FindAll();
        }

        /// <summary>Событие при форматировании ячейки</summary>
        void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewRow row = grid.Rows[e.RowIndex];
            ClassProductEx rec = (ClassProductEx)row.DataBoundItem;

            // Rows with a positive required quantity are drawn bold. In the product and order
            // modes these are the requirement rows added by CreateFullList.
            if (rec.Qty > 0)
            {
                row.DefaultCellStyle.Font = new Font(grid.DefaultCellStyle.Font, FontStyle.Bold);
            }

            if (grid.Columns[e.ColumnIndex].Name == "Plus")
            {
                // A requirement row gets Plus when its summed QtyStock is positive and Minus when
                // nothing is in stock. Every other row gets a green bullet.
                if (rec.Qty > 0)
                {
                    if (rec.QtyStock > 0)
                        e.Value = Resources.Plus;
                    else
                        e.Value = Resources.Minus;
                }
                else
                    e.Value = Resources.bullet_green;

            }

            if (grid.Columns[e.ColumnIndex].Name == "ReqQty")
            {
                // A zero requirement is shown as an empty cell rather than 0.
                if (rec.Qty == 0) e.Value = "";
            }

            if (grid.Columns[e.ColumnIndex].Name == "LackQty")
            {
                // Zero or negative shortage is shown empty, so only real shortages appear.
                if (rec.QtyLack <= 0) e.Value = "";
            }
        }

        #endregion

        #region Обработчики событий контекстного меню

        /// <summary>Настройка таблицы</summary>
        private void toolCustom_Click(object sender, EventArgs e)
        {
            //Вызвать форму настройки 
            TabMenu.Show();
        }

        /// <summary>Выбрать сборочную единицу</summary>
        void FindAssembly()
        {
            // The mode is recorded first so that RefreshReport can repeat this search after the
            // store filter changes.
            KindReport = eKindReport.Assembly;
            
            //Формируем критерий
            sCriteria = "Сборочная единица '" + Assembly.Name + "'";
            // The criteria text is shared by the status bar, printing and export.
            if (StoreID == 0) sCriteria += " (весь склад)";
            else sCriteria += " (место хранения: " + objRefStore.ObjText + ")";

            //Заполняем значения в таблице   
            FormMain.DBase.GoodsLoad(StoreID, 0, Assembly.ID, 0, "", Recs);

            RefreshTable();
        }

        /// <summary>Выбрать изделие</summary>
        void FindGood()
        {
            // The same pattern as FindAssembly: set the mode, build the criteria, load, then
            // RefreshTable.
            KindReport = eKindReport.Good;

            //Формируем критерий
            sCriteria = "Изделие '" + Good.Name + "'";
            if (StoreID == 0) sCriteria += " (весь склад)";
            else sCriteria += " (место хранения: " + objRefStore.ObjText + ")";

            //Заполняем значения в таблице   
            ClassList<ClassProductEx> ReqList = new ClassList<ClassProductEx>();

            //Загружаем комплектующие в изделии
            FormMain.DBase.GoodsLoad(StoreID, 0, 0, Good.ID, "", ReqList);

            //Получить структуру изделия
            List<ClassStructure> lstReqAsm = new List<ClassStructure>();
            // The TreeNode is a throwaway. Only the flat lstReqAsm list filled here is used, and
            // it gives the required parts of the product.
            FormMain.DBase.ProductStructLoad(new TreeNode(), Good.ID, false, lstReqAsm); //Загрузить весь список

            CreateFullList(lstReqAsm, ReqList);

            RefreshTable();
        }

        /// <summary>Выбрать заказ на производство</summary>
        void FindOrder()
        {
            // Order must be non-null here. The toolbar handler and the Load handler both set it
            // before calling.
            KindReport = eKindReport.Order;

            //Формируем критерий
            sCriteria = "Производственный заказ '" + Order.Name + "'";
            if (StoreID == 0) sCriteria += " (весь склад)";
            else sCriteria += " (место хранения: " + objRefStore.ObjText + ")";

            //Заполняем значения в таблице   
            ClassList<ClassComplex> lstSum = new ClassList<ClassComplex>();
            // lstSum receives the order lines, each with a product and its ordered count Num.
            FormMain.DBase.ComplexLoad(Order.ID, lstSum); //Получить структуру заказа на производство
            // QtyProduced on each order line is read in the loop below, after this call.
            Order.CalcProducedQty(lstSum);

            //Получить структуру изделий
            List<ClassStructure> lstReqAsm = new List<ClassStructure>();
            foreach (ClassComplex Compl in lstSum)
            {
                //Получить структуру изделия
                List<ClassStructure> lstStruct = new List<ClassStructure>();
                // The structure of each ordered product is loaded separately, then scaled and
                // merged into lstReqAsm.
                FormMain.DBase.ProductStructLoad(new TreeNode(), Compl.Product.ID, false, lstStruct); //Загрузить весь список
     
                //Расчитать кол-во для заказа: сумма = кол-во сбор.ед. в изделии * кол-во изделий в заказе
                foreach (ClassStructure Struct in lstStruct)
                {
                    //Рассчитать кол-во выпущенных сбор.ед.
                    Struct.Product.QtyProduced = Struct.Qty * Compl.QtyProduced;

                    //Рассчитать общее кол-во ДСЕ под заказ
                    Struct.Qty = Struct.Qty * Compl.Num;

                    //Проверим наличие этой ДСЕ
                    ClassStructure ssExist = lstReqAsm.FirstOrDefault(x => x.Product.ID == Struct.Product.ID);
                    if (ssExist == null)
                        lstReqAsm.Add(Struct);
                    else
                    {
                        ssExist.Qty += Struct.Qty;
                        ssExist.Product.QtyProduced += Struct.Product.QtyProduced;
                    }                
                }
            }

            //Получить перечень хранения ДСЕ
            ClassList<ClassProductEx> lstStockAsm = new ClassList<ClassProductEx>();
            foreach (ClassComplex Compl in lstSum)
            {
                ClassList<ClassProductEx> tmpStockAsm = new ClassList<ClassProductEx>();
                // Stock is loaded once per ordered product with the current store filter.
                FormMain.DBase.GoodsLoad(StoreID, 0, 0, Compl.Product.ID, "", tmpStockAsm);

                //Скопируем данные
                foreach (ClassProductEx product in tmpStockAsm)
                {
                    //Проверим наличие этой ДСЕ
                    ClassProductEx ssExist = lstStockAsm.FirstOrDefault(x => x.GoodID == product.GoodID);
                    if (ssExist == null)
                        lstStockAsm.Add(product);
                }
                
            }

            // The merged requirements and stock are interleaved into Recs before numbering and
            // binding.
            CreateFullList(lstReqAsm, lstStockAsm);

            RefreshTable();
        }

        /// <summary>Все сборочные единицы</summary>
        void FindAll()
        {
            // All stock records for the current store filter are loaded directly into Recs, with
            // no requirement rows.
            KindReport = eKindReport.All;

            //Формируем критерий
            sCriteria = "Все сборочные единицы";
            if (StoreID == 0) sCriteria += " (весь склад)";
            else sCriteria += " (место хранения: " + objRefStore.ObjText + ")";

            //Заполняем значения в таблице   
            FormMain.DBase.GoodsLoad(StoreID, 0, 0, 0, "", Recs);

            RefreshTable();
        }

        /// <summary>Обновить отчет</summary>
        private void RefreshReport()
        {
            // Reruns whichever search ran last, reusing the stored Assembly, Good or Order. For
            // None nothing is reloaded.
            switch (KindReport)
            {
                case eKindReport.Assembly:
                    FindAssembly();
                    break;

                case eKindReport.Good:
                    FindGood();
                    break;

                case eKindReport.Order:
                    FindOrder();
                    break;

                case eKindReport.All:
                    FindAll();
                    break;
            }
        }

        #endregion

        /// <summary>Сформировать полный список сборочных единиц</summary>
        /// <param name="lstReqAsm">Список для требуемых сбор.ед. по структурам</param>
        /// <param name="lstStockAsm">Перечень хранения</param>
        private void CreateFullList(List<ClassStructure> lstReqAsm, ClassList<ClassProductEx> lstStockAsm)
        {
            // Recs is emptied here, so the rows from the previous report are discarded.
            Recs.Clear();
            foreach (ClassStructure Struct in lstReqAsm)
            {
                //Сформируем требуемые ДСЕ
                ClassProductEx rec = new ClassProductEx();
                rec.ID = Struct.Product.ID;
                rec.Name = Struct.Product.Name;
                rec.Description = Struct.Product.Description;
                // The requirement row's Qty is the total needed. grid_CellFormatting uses a
                // positive value here to bold the row and choose the +/- icon.
                rec.Qty = Struct.Qty;
                rec.Price = Struct.Product.Price; //Цена из справочника

                //сформируем кол-во использованное при производстве
                if (KindReport == eKindReport.Order)
                {
                    // Only the order mode has produced quantities. In the other modes QtyProduced
                    // keeps its default.
                    rec.QtyProduced = Struct.Product.QtyProduced;
                }

                // The requirement row is added before its stock rows, so each group appears as a
                // summary line followed by its details.
                Recs.Add(rec);

                //Сформируем результат                
                foreach (ClassProductEx item in lstStockAsm)
                {
                    // Every stock record with the same product ID is listed under the requirement
                    // and its QtyStock is added to the summary. For example, need 10 with stock
                    // rows of 3 and 4 gives a summary stock of 7. Stock records with no matching
                    // requirement are left out.
                    if (item.ID == Struct.Product.ID)
                    {
                        Recs.Add(item);

                        rec.QtyStock += item.QtyStock;
                    }
                }
            }
        }

        private void toolExport_Click(object sender, EventArgs e)
        {
            //Обязательно проверяем это, перед использованием функций.
            if (ClassLic.Lic == ClassLic.eLic.Demo)
            {
                FormBuy fBuy = new FormBuy(ClassLoc.S(113002));
                fBuy.ShowDialog(this);
                return;
            }

            // The export receives a list copy of Recs in list order, plus the criteria text.
            List<ClassProductEx> lstRecs = Recs.ToList();
            if (ClassCSV.ExportVeAsm(FormMain.Conf.SymbolCSV, sCriteria, lstRecs))
                MessageBox.Show(ClassLoc.S("Экспорт данных завершен"), ClassLoc.S("Экспорт в файл"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(ClassLoc.S("Сбой при сохранении"), ClassLoc.S("Экспорт"), MessageBoxButtons.OK, MessageBoxIcon.Warning);            
        }

        /// <summary>Событие по открытию контекстного меню таблицы</summary>
        private void contextMenuTable_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The "order missing parts" item is enabled only if at least one row has a positive
            // shortage. The "order selected" item is never disabled here.
            bool sv = false;
            foreach(var item in Recs)
            {
                if(item.QtyLack > 0)
                {
                    sv = true;
                    break;
                }
            }
            toolContextOrder.Enabled = sv;


        }

        /// <summary>Менюшка создать заказ на производство по потребности в ДСЕ</summary>
        private void toolContextOrder_Click(object sender, EventArgs e)
        {
            // The new production order starts in the Created state with the current order as its
            // parent. Order may be null, and then no customer or store is copied.
            ClassKit kit = new ClassKit();
            kit.State = ClassKit.enumProduction.Created;
            kit.ParentOrder = Order;
            if (Order != null)
            {
                kit.CustomerOrder = Order.CustomerOrder;
                kit.Customer = Order.Customer;
                kit.Store = Order.Store;
            }

            // The user reviews the new order first. Cancelling returns before anything is written
            // to the database.
            FormKit form = new FormKit(kit);
            if (form.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            //Сразу запишем в БД
            int Res = FormMain.DBase.KitAdd(kit);
            // KitAdd returns the new ID, and zero is treated as failure, for example a duplicate
            // value.
            if (Res == 0)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The ID is stored before the lines below, which link to the order through KitID.
            kit.ID = Res;

            //Занесем в сумму 
            foreach (var item in Recs)
            {
                // One line is added for each row in Recs with a positive shortage, ordering
                // exactly that shortage.
                if(item.QtyLack > 0)
                {
                    ClassComplex compl = new ClassComplex();
                    compl.KitID = kit.ID;
                    compl.Product.ID = item.ID;
                    compl.Num = item.QtyLack;
                    FormMain.DBase.ComplexAdd(compl);
                }
            }

            //Показать окошко комплектующих
            FormKS fKits = new FormKS(FormMain.DBase, FormMain.Conf, kit);
            fKits.ShowDialog(this);
        }

        /// <summary>Менюшка создать заказ на производство выбранных ДСЕ</summary>
        private void toolContextOrderSelected_Click(object sender, EventArgs e)
        {
            // Creates the order exactly as toolContextOrder_Click does. Only the choice of lines
            // below differs.
            ClassKit kit = new ClassKit();
            kit.State = ClassKit.enumProduction.Created;
            kit.ParentOrder = Order;
            if (Order != null)
            {
                kit.CustomerOrder = Order.CustomerOrder;
                kit.Customer = Order.Customer;
                kit.Store = Order.Store;
            }

            FormKit form = new FormKit(kit);
            if (form.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            //Сразу запишем в БД
            int Res = FormMain.DBase.KitAdd(kit);
            if (Res == 0)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            kit.ID = Res;

            //Занесем в сумму 
            foreach (DataGridViewRow item in grid.SelectedRows)
            {
                var product = (ClassProductEx)item.DataBoundItem;
                // The quantity is the shortage when it exceeds 1, otherwise 1. For example, a
                // shortage of 4 orders 4, while a shortage of 0, 1 or a negative value orders 1.
                int countOne=1;
                if(product.QtyLack > 1)
                {
                    countOne = product.QtyLack;
                }    

                ClassComplex compl = new ClassComplex();
                compl.KitID = kit.ID;
                compl.Product.ID = product.ID;
                compl.Num = countOne;
                FormMain.DBase.ComplexAdd(compl);
                
            }

            //Показать окошко комплектующих
            FormKS fKits = new FormKS(FormMain.DBase, FormMain.Conf, kit);
            // As in the other command, the new order's components are shown after the lines are
            // written.
            fKits.ShowDialog(this);

        } 
    }
}
