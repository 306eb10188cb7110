/*
 * Shows, for one chosen product, the labour time of each component per operation, plus totals for
 * the whole product. A product arrives through the constructor, the reference box or the structure
 * dialog. RefreshTable then picks one of three calculators according to a global setting. Each
 * calculator walks the product's component list, rebuilds every listed component's TechCard with
 * unit times and adds quantity-weighted times into Totals. RefreshTable turns Totals into one
 * extra column per operation and _Recs into rows, then adds a subtotal row and a grand-total row.
 * Export, printing, search and the context menu all work on the result of the last refresh.
 */
namespace Comp
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using Torlafen;


    /// <summary>
    /// Форма "Трудоемкость заказа"
    /// </summary>
    public class FormTimeSummary : Form
    {
        /// <summary>
        /// Подсказка для колонок
        /// </summary>
        private ToolTip tipInfo;

        /// <summary>
        /// Изделие
        /// </summary>
        private ClassProduct Product;

        /// <summary>
        /// Сводная трудоемкость
        /// </summary>
        private ClassList<ClassTechCardPos> Totals;

        /// <summary>
        /// Записи
        /// </summary>
        private ClassList<ClassProduct> _Recs;

        /// <summary>
        /// Объект сортировки колонок
        /// </summary>
        private ClassViewSorter lvwColumnSorter;

        /// <summary>
        /// Промежуточнитй итог
        /// </summary>
        private ListViewItem ItemSubTotal;

        /// <summary>
        /// Итог
        /// </summary>
        private ListViewItem ItemTotal;

        /// <summary>
        /// Container disposed in Dispose; the context menu is created inside it.
        /// </summary>
        private IContainer components;

        private ToolStrip toolStrip1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusInfo;
        private ToolStripStatusLabel statusData;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolSave;
        private ToolStripButton toolPrint;
        /// <summary>
        /// Columns 0 to 4 are fixed. RefreshTable appends one column per Totals entry from index 5
        /// on, in Totals order, and view_ColumnClick relies on that mapping.
        /// </summary>
        private ListView view;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripTextBox toolSearch;
        private ToolStripSeparator toolStripSeparator3;
        private ContextMenuStrip contextMenuTable;
        private ToolStripMenuItem toolContextTechCard;
        private ToolStripMenuItem toolContextTP;
        private Label lblComp;
        private PictureBox picInfo;
        private TalleLia.ControlRefT objRefProduct;
        /// <summary>
        /// When unchecked, every calculator skips components whose KindOwn is Purshased, NotUsed or
        /// PurshasedBOM, so they get neither a row nor any time in Totals.
        /// </summary>
        private CheckBox cbFull;
        private Panel panel1;
        private ToolStripButton toolRefresh;
        /// <summary>
        /// Its selected index, 0 or 1 after the two items added on load, is used only by the
        /// tech-process calculation, where it goes to GetActiveTP.
        /// </summary>
        private ComboBox cbKind;
        private Label lblKind;

        /// <summary>
        /// Форма "Трудоемкость заказа"
        /// </summary>
        public FormTimeSummary(ClassProduct objProduct = null)
        {
            //======================
            this.InitializeComponent();
            // Localized captions replace the designer text, so InitializeComponent has to run
            // before these assignments.
            this.toolSave.Text = ClassLoc.S(113001, "") + "...";
            this.toolPrint.Text = ClassLoc.S("Печать") + "...";

            //======================
            this.Product = new ClassProduct();
            // Product is never null. Without an argument it stays an empty ClassProduct, and the
            // rest of the form checks its ID instead of comparing with null.
            if (objProduct != null)
                this.Product = objProduct;

            //======================
            this.Totals = new ClassList<ClassTechCardPos>();
            // Both lists are cleared and refilled on every refresh. The print handler reads
            // whatever they hold at that moment.
            this._Recs = new ClassList<ClassProduct>();

            //======================
            this.tipInfo = new ToolTip();
            // This tooltip is used only to show an operation's name when its column header is
            // clicked.
            this.tipInfo.ToolTipTitle = ClassLoc.S(129005, "");
            this.tipInfo.ToolTipIcon = ToolTipIcon.Info;
            this.tipInfo.UseFading = true;
            this.tipInfo.UseAnimation = true;
            this.tipInfo.IsBalloon = false;

            //======================
            this.lvwColumnSorter = new ClassViewSorter();
            // RefreshTable replaces the sorter again, so sort state does not survive a
            // recalculation.
            this.view.ListViewItemSorter = this.lvwColumnSorter;

            //======================
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            // Translation runs after all controls exist so their texts can be replaced.
            ClassLoc.Translate(this);

        }

        /// <summary>
        /// При загрузке формы
        /// </summary>
        private void FormTimeSummary_Load(object sender, EventArgs e)
        {
            //=========================
            this.objRefProduct.EnabledDel = false;
            // A non-zero ID marks a product given to the constructor; only then is it shown and
            // calculated at once.
            if (this.Product.ID != 0)
                this.objRefProduct.ObjText = this.Product.DisplayName;

            //=========================
            this.cbKind.Items.Add(ClassLoc.S("Изготовление"));
            this.cbKind.Items.Add(ClassLoc.S("Ремонт"));
            // Index 0 becomes the default kind, so the tech-process path has a valid index even if
            // the user never touches the box.
            this.cbKind.SelectedIndex = 0;

            //=========================
            this.view.View = View.Details;
            this.view.GridLines = true;
            this.view.FullRowSelect = true;
            this.view.ShowGroups = false;

            // The order of these five columns matches the order of sub items written in
            // RefreshTable. The search handler reads columns 1 and 2.
            this.view.Columns.Add(ClassLoc.S("№ п/п"), 50);
            this.view.Columns.Add(ClassLoc.S("Обозначение изделия"), 140);
            this.view.Columns.Add(ClassLoc.S("Наименование изделия"), 200);
            this.view.Columns.Add(ClassLoc.S("Обозначение ТД"), 100);
            this.view.Columns.Add(ClassLoc.S("Кол-во"), 50);
            this.view.Columns[4].TextAlign = HorizontalAlignment.Right;

            //=========================
            if (this.Product.ID != 0)
                this.RefreshTable();

        }

        /// <summary>
        /// Сохранить в файл
        /// </summary>
        private void toolSave_Click(object sender, EventArgs e)
        {
            // The confirmation appears only when Save returns true. A false result shows nothing.
            if (ClassExport.Save(this.view, "Export"))
                MessageBox.Show(
                    ClassLoc.S("Экспорт данных завершен"),
                    ClassLoc.S("Экспорт в файл"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

        }

        /// <summary>
        /// Печать
        /// </summary>
        private void toolPrint_Click(object sender, EventArgs e)
        {
            //======================
            Report objReport = ClassPrint.LoadReport(FormMain.Conf.ReportTimeSummary);
            // Without a report template nothing is printed, and the handler returns after the
            // message.
            if (objReport == null)
            {
                MessageBox.Show(
                    ClassLoc.S("Бланк отчета не доступен"),
                    ClassLoc.S("Печать"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                return;
            }

            //======================
            ClassPrintTimeSummary objPrint = new ClassPrintTimeSummary();

            // Lists built from _Recs and Totals are passed, so the print shows the last
            // calculation. A false return is reported as an unavailable printer.
            if (!objPrint.Print(objReport, this._Recs.ToList(), this.Totals.ToList()))
                MessageBox.Show(
                    ClassLoc.S("Принтер не доступен"),
                    ClassLoc.S("Печать"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Выполнить подбор с учетом фильтра и отобразить таблицу
        /// </summary>
        private void RefreshTable()
        {
            //=========================
            for (int i = this.view.Columns.Count - 1; i > 4; i--)
                this.view.Columns.RemoveAt(i);

            // The loop above removed the operation columns from index 5 on, working from the last
            // one backwards. Clearing both lists lets the chosen calculator fill them from
            // scratch.
            this._Recs.Clear();
            this.Totals.Clear();

            //=========================
            switch (FormMain.Settings.WorkTimeSrc)
            {
                // The global WorkTimeSrc setting chooses where the times come from. Every
                // calculator fills _Recs and Totals in the same shape. Any other value returns
                // here, before the rows are rebuilt.
                case 0:   //По ТКарте
                    this.CalcTechCard();
                    break;

                case 1:   //По первому ТП
                    this.CalcTechProc();
                    break;

                case 2:   //По маршрутной карте
                    this.CalcRouteMap();
                    break;

                default:
                    return;
            }


            //сортируем результат
            this.Totals = new ClassList<ClassTechCardPos>(this.Totals.OrderBy(x => x.OperationCode).ToList());

            //Проставляем номера по порядку
            for (int i = 0; i < this._Recs.Count; i++)
                this._Recs[i].SN = i + 1;

            //=========================
            this.view.Items.Clear();
            // By now Totals is ordered by OperationCode, which fixes the column order, and each
            // record's SN holds its 1-based position. A fresh sorter with Sorting set to None
            // keeps rows in calculation order, so the two summary rows are added after all
            // component rows.
            this.lvwColumnSorter = new ClassViewSorter();
            this.view.ListViewItemSorter = this.lvwColumnSorter;
            this.view.Sorting = SortOrder.None;

            //создаем колонки для типов операций
            for (int i = 0; i < this.Totals.Count; i++)
            {
                // The header is the operation code; the column at index 5 + i belongs to
                // Totals[i].
                this.view.Columns.Add(this.Totals[i].OperationCode, 45);
                this.view.Columns[this.view.Columns.Count - 1].TextAlign = HorizontalAlignment.Right;
            }

            for (int i = 0; i < this._Recs.Count; i++)
            {
                ListViewItem item = new ListViewItem();
                // The row number is the position in _Recs, the same value stored in SN.
                item.Text = (i + 1).ToString();
                item.SubItems.Add(this._Recs[i].Name);
                item.SubItems.Add(this._Recs[i].Description);
                item.SubItems.Add(this._Recs[i].DesDoc);
                // Qty was copied from the specification quantity by the calculator.
                item.SubItems.Add(this._Recs[i].Qty.ToString());

                //заполняем трудоемкости
                foreach (ClassTechCardPos timePos in this.Totals)
                {
                    string Est = "";
                    // Each operation column looks up that code in the record's own TechCard. A
                    // missing code, or a null TechCard thanks to ?., leaves an empty cell, so
                    // every row keeps one sub item per column. The cell holds the unit time, not
                    // multiplied by Qty; for example, 0.5 is shown as 0.500.
                    ClassTechCardPos pos = this._Recs[i].TechCard?.FirstOrDefault(x => x.OperationCode == timePos.OperationCode);
                    if (pos != null)
                        Est = pos.Duration.ToString("0.000");

                    item.SubItems.Add(Est);
                }

                // The Tag carries the product to the context-menu handlers. Summary rows get no
                // Tag.
                item.Tag = this._Recs[i];
                this.view.Items.Add(item);
            }


            //Подитог трудоемкости
            float Est2 = 0;

            // The subtotal row fills the five fixed columns with blanks and a label in column 2.
            // It then adds one cell per operation with the quantity-weighted total from Totals.
            this.ItemSubTotal = new ListViewItem();
            this.ItemSubTotal.Font = new Font(this.ItemSubTotal.Font, FontStyle.Bold);
            this.ItemSubTotal.Text = " ";
            this.ItemSubTotal.SubItems.Add("");
            this.ItemSubTotal.SubItems.Add(ClassLoc.S("ИТОГО") + ":");
            this.ItemSubTotal.SubItems.Add("");
            this.ItemSubTotal.SubItems.Add("");

            //заполняем трудоемкости
            for (int j = 0; j < this.Totals.Count; j++)
            {
                this.ItemSubTotal.SubItems.Add(this.Totals[j].Duration.ToString("0.000"));
                // Est2 adds up every operation total. With totals of 2.0 and 1.25 it becomes 3.25,
                // shown as 3.250 in the grand-total row.
                Est2 += this.Totals[j].Duration;
            }

            this.view.Items.Add(this.ItemSubTotal);

            //итоговая строка
            this.ItemTotal = new ListViewItem();
            // The grand-total row has only four cells, so its sum lands in column index 3.
            this.ItemTotal.Font = new Font(this.ItemTotal.Font, FontStyle.Bold);
            this.ItemTotal.Text = " ";
            this.ItemTotal.SubItems.Add("");

            this.ItemTotal.SubItems.Add(ClassLoc.S("ИТОГО ПО ИЗДЕЛИЮ") + ":");
            this.ItemTotal.SubItems.Add(Est2.ToString("0.000"));
            this.view.Items.Add(this.ItemTotal);

            // The status shows how many distinct operation codes were found, which equals the
            // number of operation columns.
            this.statusData.Text = this.Totals.Count.ToString();
        }

        /// <summary>
        /// При нажатии кнопки выбора изделия из списка
        /// </summary>
        private void objRefProduct_EventRefClick()
        {
            // Picking a product only updates Product and the box. The table is recalculated when
            // Refresh is pressed. Cancelling keeps the previous product.
            FormProducts frm = new FormProducts(FormMain.DBase, false, 0);

            if (frm.ShowDialog(this) != DialogResult.OK)
                return;

            this.Product = frm.SelectedProduct;
            this.objRefProduct.ObjText = this.Product.DisplayName;
        }

        /// <summary>
        /// При нажатии кнопки выбора изделия из структуры рабочей документации
        /// </summary>
        private void objRefProduct_EventTreeClick()
        {
            // Same flow as the list picker, but the product is chosen from the structure dialog.
            FormProductStruct frm = new FormProductStruct(FormMain.DBase, FormMain.Conf, null);

            if (frm.ShowDialog(this) != DialogResult.OK)
                return;

            this.Product = frm.SelectedProduct;
            this.objRefProduct.ObjText = this.Product.DisplayName;
        }

        /// <summary>
        /// При нажатии на заголовок колонки в таблице
        /// </summary>
        private void view_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            //=========================
            if (e.Column > 4)
            {
                // Operation columns start at index 5, so e.Column - 5 indexes Totals. Clicking
                // them shows the code as the title and the name as the text, and does not sort.
                this.tipInfo.ToolTipTitle = this.Totals[e.Column - 5].OperationCode;
                this.tipInfo.Show(this.Totals[e.Column - 5].OperationName, panel1, 5);
                return;
            }

            //=========================
            if (e.Column == this.lvwColumnSorter.SortColumn)
            {
                //если тот же - то меняем порядок на противоположный
                if (this.lvwColumnSorter.Order == SortOrder.Ascending)
                    this.lvwColumnSorter.Order = SortOrder.Descending;
                else
                    this.lvwColumnSorter.Order = SortOrder.Ascending;
            }
            else
            {
                //новый - выставляем сортировку по возрастанию
                this.lvwColumnSorter.SortColumn = e.Column;
                // A new column always starts ascending, and clicking the same column again flips
                // the order. view.Sort then applies the sorter to every row in the view.
                this.lvwColumnSorter.Order = SortOrder.Ascending;
            }

            //выполняем сортировку
            this.view.Sort();
        }

        /// <summary>
        /// При вводе текст для поиска компонента
        /// </summary>
        private void toolSearch_KeyUp(object sender, KeyEventArgs e)
        {
            //=========================
            if (e.KeyCode != Keys.Return)
                return;

            // Search runs only on Enter, and lower-casing both sides makes the match ignore case.
            // Empty text matches the first row, because every string contains the empty string.
            string Value = this.toolSearch.Text.ToLower();

            // Rows are scanned in their current display order. The first row whose column 1 or 2
            // contains the text is focused and selected, and the break stops at that first match.
            for (int i = 0; i < this.view.Items.Count; i++)
            {
                ListViewItem item = this.view.Items[i];

                //если нашли наименование или обозначение - делаем строку текущей
                if (item.SubItems[1].Text.ToLower().Contains(Value) ||
                    item.SubItems[2].Text.ToLower().Contains(Value))
                {
                    this.view.Items[i].Focused = true;
                    this.view.Items[i].Selected = true;
                    break;
                }
            }

        }

        /// <summary>
        /// При открытии контекстного меню в таблице
        /// </summary>
        private void contextMenuTable_Opening(object sender, CancelEventArgs e)
        {
            // Both items start disabled and are enabled only for a selected row whose index is
            // below _Recs.Count. After a refresh, the summary rows sit at _Recs.Count and beyond.
            this.toolContextTechCard.Enabled = false;
            this.toolContextTP.Enabled = false;

            if (this.view.SelectedIndices.Count == 0)
                return;

            if (this.view.SelectedIndices[0] >= this._Recs.Count)
                return;

            this.toolContextTechCard.Enabled = true;
            this.toolContextTP.Enabled = true;
        }

        /// <summary>
        /// При нажатии кнопки "Показать технологическую карту"
        /// </summary>
        private void toolContextTechCard_Click(object sender, EventArgs e)
        {
            // The menu items are enabled only with a selection, so SelectedItems[0] exists here.
            // Rows without a Tag, such as the summary rows, are ignored.
            if (this.view.SelectedItems[0].Tag == null)
                return;

            FormTechCard frm2 = new FormTechCard((ClassProduct)this.view.SelectedItems[0].Tag);
            frm2.ShowDialog(this);
        }

        /// <summary>
        /// При нажатии кнопки "Показать техпроцессы"
        /// </summary>
        private void toolContextTP_Click(object sender, EventArgs e)
        {
            if (this.view.SelectedItems[0].Tag == null)
                return;

            // Opens the processes of the tagged product as a modal dialog.
            FormTPs frm2 = new FormTPs((ClassProduct)this.view.SelectedItems[0].Tag);
            frm2.ShowDialog(this);
        }

        /// <summary>
        /// Расчет трудоемкости по ТехКарте
        /// </summary>
        private void CalcTechCard()
        {
            // Temp receives each component's tech-card rows from the database. The same list
            // object is passed to TechCardLoad for every component.
            ClassList<ClassTechCardPos> Temp = new ClassList<ClassTechCardPos>();

            //собираем спецификацию
            this.Product.GetESI(true);

            // GetESI(true) runs first, and GetSubProductsList then yields the components, each
            // with its quantity in the product. Unless cbFull is checked, the three KindOwn checks
            // below drop purchased, unused and excluded components.
            foreach (ClassESI ESI in this.Product.GetSubProductsList(1, false, 0))
            {
                //пропускаем покупные
                if (!this.cbFull.Checked &&
                    ESI.Product.KindOwn == ClassProduct.eOwn.Purshased)
                    continue;

                //пропускаем не используемые
                if (!this.cbFull.Checked &&
                    ESI.Product.KindOwn == ClassProduct.eOwn.NotUsed)
                    continue;

                //пропускаем исключения из спецификации
                if (!this.cbFull.Checked &&
                    ESI.Product.KindOwn == ClassProduct.eOwn.PurshasedBOM)
                    continue;

                //Подгружаем технологическую карту                                                           
                ESI.Product.Qty = ESI.Qty;
                // Qty is copied from the specification before loading. TechCard is replaced with a
                // new list so that repeated refreshes do not add onto old values.
                FormMain.DBase.TechCardLoad(ESI.Product.ID, Temp);
                ESI.Product.TechCard = new ClassList<ClassTechCardPos>();

                // Rows sharing an OperationCode are merged: two rows of 0.3 and 0.2 give 0.5. The
                // first row for a code is itself stored in TechCard, and later rows add into that
                // object. The last non-empty DocDes becomes the component's DesDoc.
                foreach (ClassTechCardPos item in Temp)
                {
                    //если есть обозначение документа ТП запоминаем
                    if (item.DocDes != "")
                        ESI.Product.DesDoc = item.DocDes;

                    //проверяем есть ли такая операция уже
                    ClassTechCardPos pos = ESI.Product.TechCard.FirstOrDefault(x =>
                    x.OperationCode == item.OperationCode);

                    //если есть - добавляем
                    if (pos != null)
                        pos.Duration += item.Duration;
                    else
                        //если нет - добавляем новую
                        ESI.Product.TechCard.Add(item);


                    //=============================                    
                    float Est = (item.Duration * ESI.Qty);
                    // Totals holds quantity-weighted time. With a duration of 0.5 and ESI.Qty of
                    // 4, Est is 2.0. It is added to that operation's total, or it starts a new
                    // entry that copies the Operation.
                    pos = this.Totals.FirstOrDefault(x => x.OperationCode == item.OperationCode);

                    //нет такой операции - добавляем ее
                    if (pos != null)
                        pos.Duration += Est;
                    else
                    {
                        pos = new ClassTechCardPos();
                        pos.Operation = item.Operation;
                        pos.Duration = Est;

                        this.Totals.Add(pos);
                    }
                }

                // Every component that passed the filter is listed, even when its tech card turned
                // out empty.
                this._Recs.Add(ESI.Product);
            }

        }

        /// <summary>
        /// Расчет трудоемкости по ТехПроцессу
        /// </summary>
        private void CalcTechProc()
        {
            //Пересоздаем кеш объектов
            ClassCash.RefreshProducts();

            // After the product cache is rebuilt, all tech processes are loaded once. GetActiveTP
            // then picks from this list for each component, using the kind selected in cbKind.
            ClassList<ClassTechProc> ListTP = new ClassList<ClassTechProc>();
            FormMain.DBase.TechProcsLoad(ListTP);

            // One operation list is reused for every component whose process is found.
            ClassList<ClassTechProcOp> ListOp = new ClassList<ClassTechProcOp>();

            //собираем спецификацию
            this.Product.GetESI(true);

            foreach (ClassESI ESI in this.Product.GetSubProductsList(1, false, 0))
            {
                //пропускаем покупные
                if (!this.cbFull.Checked &&
                    ESI.Product.KindOwn == ClassProduct.eOwn.Purshased)
                    continue;

                //пропускаем не используемые
                if (!this.cbFull.Checked &&
                    ESI.Product.KindOwn == ClassProduct.eOwn.NotUsed)
                    continue;

                //пропускаем исключения из спецификации
                if (!this.cbFull.Checked &&
                    ESI.Product.KindOwn == ClassProduct.eOwn.PurshasedBOM)
                    continue;

                //Ищем ТехПроцессы
                ClassTechProc TechProc = ESI.Product.GetActiveTP(ListTP, this.cbKind.SelectedIndex);
                // Qty is set before the null check, so components without a process still show
                // their quantity.
                ESI.Product.Qty = ESI.Qty;


                //если нет то идем дальше
                if (TechProc != null)
                {
                    //Подгружаем операции                                                            
                    FormMain.DBase.OpsTPLoad(TechProc.ID, ListOp, 0);
                    // Only components with an active process get a rebuilt TechCard.
                    ESI.Product.TechCard = new ClassList<ClassTechCardPos>();

                    foreach (ClassTechProcOp item in ListOp)
                    {
                        // DesDoc takes the process designation. Because it is set inside the loop,
                        // a process with no operations leaves DesDoc as it was.
                        ESI.Product.DesDoc = TechProc.Des;

                        //проверяем есть ли такая операция уже
                        ClassTechCardPos pos = ESI.Product.TechCard.FirstOrDefault(x =>
                        x.OperationCode == item.OperationCode);

                        //если есть - добавляем
                        if (pos != null)
                            pos.Duration += (float)item.Tst;
                        else
                        {
                            //если нет - добавляем новую
                            pos = new ClassTechCardPos();
                            // Here a new position is created for each new code, copying Operation
                            // and converting Tst to float. Later operations with the same code add
                            // their Tst to it.
                            pos.Operation = item.Operation;
                            pos.Duration = (float)item.Tst;
                            ESI.Product.TechCard.Add(pos);
                        }


                        //=============================                    
                        float Est = (float)(item.Tst * ESI.Qty);
                        // Est is Tst times ESI.Qty, computed before conversion to float. With Tst
                        // 1.25 and Qty 2 it adds 2.5 to the operation total.
                        pos = this.Totals.FirstOrDefault(x => x.OperationCode == item.OperationCode);

                        //нет такой операции - добавляем ее
                        if (pos != null)
                            pos.Duration += Est;
                        else
                        {
                            pos = new ClassTechCardPos();
                            pos.Operation = item.Operation;
                            pos.Duration = Est;

                            this.Totals.Add(pos);
                        }
                    }
                }

                // Components without an active process are still listed, and their TechCard is not
                // replaced here.
                this._Recs.Add(ESI.Product);
            }
        }

        /// <summary>
        /// Расчет трудоемкости по Маршрутной Карте
        /// </summary>
        private void CalcRouteMap()
        {
            //Пересоздаем кеш объектов
            ClassCash.RefreshRouteMaps();

            // After the route-map cache is rebuilt, one operation list is reused for each
            // component's map.
            ClassList<ClassTechProcOp> ListOp = new ClassList<ClassTechProcOp>();

            //собираем спецификацию
            this.Product.GetESI(true);

            foreach (ClassESI ESI in this.Product.GetSubProductsList(1, false, 0))
            {
                //пропускаем покупные
                if (!this.cbFull.Checked &&
                    ESI.Product.KindOwn == ClassProduct.eOwn.Purshased)
                    continue;

                //пропускаем не используемые
                if (!this.cbFull.Checked &&
                    ESI.Product.KindOwn == ClassProduct.eOwn.NotUsed)
                    continue;

                //пропускаем исключения из спецификации
                if (!this.cbFull.Checked &&
                    ESI.Product.KindOwn == ClassProduct.eOwn.PurshasedBOM)
                    continue;

                //Ищем Маршрутные карты
                ClassRouteMap RouteMap = ClassCash.RouteMaps.FirstOrDefault(x => x.Product.ID == ESI.Product.ID && x.State == ClassRouteMap.eState.Approved);
                // The first approved map in the cache whose product ID matches the component is
                // used. Qty is set whether or not a map was found.
                ESI.Product.Qty = ESI.Qty;


                //если нет то идем дальше
                if (RouteMap != null)
                {
                    //Подгружаем операции                                                            
                    FormMain.DBase.OpsTPLoad(0, ListOp, RouteMap.ID);
                    // OpsTPLoad is called with a zero process ID and the map ID, which loads the
                    // map's operations into ListOp. TechCard is then rebuilt from them.
                    ESI.Product.TechCard = new ClassList<ClassTechCardPos>();

                    foreach (ClassTechProcOp item in ListOp)
                    {
                        // DesDoc takes the map's FullInfo and stays unchanged when the map has no
                        // operations.
                        ESI.Product.DesDoc = RouteMap.FullInfo;

                        //проверяем есть ли такая операция уже
                        ClassTechCardPos pos = ESI.Product.TechCard.FirstOrDefault(x =>
                        x.OperationCode == item.OperationCode);

                        //если есть - добавляем
                        if (pos != null)
                            pos.Duration += (float)item.Tst;
                        else
                        {
                            //если нет - добавляем новую
                            pos = new ClassTechCardPos();
                            // Same merging as the process path: the first operation of a code
                            // creates a position, and later ones add their Tst.
                            pos.Operation = item.Operation;
                            pos.Duration = (float)item.Tst;
                            ESI.Product.TechCard.Add(pos);
                        }


                        //=============================                    
                        float Est = (float)(item.Tst * ESI.Qty);
                        // The quantity-weighted time goes into Totals just as in the other
                        // calculators.
                        pos = this.Totals.FirstOrDefault(x => x.OperationCode == item.OperationCode);

                        //нет такой операции - добавляем ее
                        if (pos != null)
                            pos.Duration += Est;
                        else
                        {
                            pos = new ClassTechCardPos();
                            pos.Operation = item.Operation;
                            pos.Duration = Est;

                            this.Totals.Add(pos);
                        }
                    }
                }

                // Components without an approved map are still listed.
                this._Recs.Add(ESI.Product);
            }
        }


        /// <summary>
        /// При нажатии кнопки "Обновить"
        /// </summary>
        private void toolRefresh_Click(object sender, EventArgs e)
        {
            // Recalculates with the current Product, cbFull, cbKind and the global WorkTimeSrc
            // setting.
            this.RefreshTable();
        }

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        #region Windows Form Designer generated code

        //======================================================
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, and base.Dispose always runs
            // afterwards.
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and attaches the handlers for Load, the toolbar buttons, the search
        /// box, column clicks, the context menu and the reference box. None of the form's logic
        /// runs without this call.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTimeSummary));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSearch = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolRefresh = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusData = new System.Windows.Forms.ToolStripStatusLabel();
            this.view = new System.Windows.Forms.ListView();
            this.contextMenuTable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolContextTechCard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextTP = new System.Windows.Forms.ToolStripMenuItem();
            this.lblComp = new System.Windows.Forms.Label();
            this.picInfo = new System.Windows.Forms.PictureBox();
            this.objRefProduct = new TalleLia.ControlRefT();
            this.cbFull = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbKind = new System.Windows.Forms.ComboBox();
            this.lblKind = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextMenuTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolSave,
            this.toolStripSeparator1,
            this.toolPrint,
            this.toolStripSeparator2,
            this.toolSearch,
            this.toolStripSeparator3,
            this.toolRefresh});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(644, 39);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolSave
            // 
            this.toolSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSave.Image = global::Comp.Properties.Resources.Document_Disk;
            this.toolSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSave.Name = "toolSave";
            this.toolSave.Size = new System.Drawing.Size(36, 36);
            this.toolSave.Text = "Экспорт в файл...";
            this.toolSave.Click += new System.EventHandler(this.toolSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolPrint
            // 
            this.toolPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPrint.Image = global::Comp.Properties.Resources.Document_Print;
            this.toolPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPrint.Name = "toolPrint";
            this.toolPrint.Size = new System.Drawing.Size(36, 36);
            this.toolPrint.Text = "Печать...";
            this.toolPrint.Click += new System.EventHandler(this.toolPrint_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // toolSearch
            // 
            this.toolSearch.AutoSize = false;
            this.toolSearch.Name = "toolSearch";
            this.toolSearch.Size = new System.Drawing.Size(110, 39);
            this.toolSearch.ToolTipText = "Введите наименование компонента для поиска";
            this.toolSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.toolSearch_KeyUp);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // toolRefresh
            // 
            this.toolRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolRefresh.Image")));
            this.toolRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolRefresh.Name = "toolRefresh";
            this.toolRefresh.Size = new System.Drawing.Size(36, 36);
            this.toolRefresh.Text = "Обновить";
            this.toolRefresh.Click += new System.EventHandler(this.toolRefresh_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusInfo,
            this.statusData});
            this.statusStrip1.Location = new System.Drawing.Point(0, 289);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(644, 22);
            this.statusStrip1.TabIndex = 10;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusInfo
            // 
            this.statusInfo.Name = "statusInfo";
            this.statusInfo.Size = new System.Drawing.Size(98, 17);
            this.statusInfo.Text = "Всего операций:";
            // 
            // statusData
            // 
            this.statusData.Name = "statusData";
            this.statusData.Size = new System.Drawing.Size(13, 17);
            this.statusData.Text = "0";
            this.statusData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // view
            // 
            this.view.ContextMenuStrip = this.contextMenuTable;
            this.view.Dock = System.Windows.Forms.DockStyle.Fill;
            this.view.HideSelection = false;
            this.view.Location = new System.Drawing.Point(0, 91);
            this.view.MultiSelect = false;
            this.view.Name = "view";
            this.view.ShowItemToolTips = true;
            this.view.Size = new System.Drawing.Size(644, 198);
            this.view.TabIndex = 14;
            this.view.UseCompatibleStateImageBehavior = false;
            this.view.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.view_ColumnClick);
            // 
            // contextMenuTable
            // 
            this.contextMenuTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolContextTechCard,
            this.toolContextTP});
            this.contextMenuTable.Name = "contextMenuTable";
            this.contextMenuTable.Size = new System.Drawing.Size(230, 48);
            this.contextMenuTable.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuTable_Opening);
            // 
            // toolContextTechCard
            // 
            this.toolContextTechCard.Image = ((System.Drawing.Image)(resources.GetObject("toolContextTechCard.Image")));
            this.toolContextTechCard.Name = "toolContextTechCard";
            this.toolContextTechCard.Size = new System.Drawing.Size(229, 22);
            this.toolContextTechCard.Text = "Технологическая карта...";
            this.toolContextTechCard.Click += new System.EventHandler(this.toolContextTechCard_Click);
            // 
            // toolContextTP
            // 
            this.toolContextTP.Image = ((System.Drawing.Image)(resources.GetObject("toolContextTP.Image")));
            this.toolContextTP.Name = "toolContextTP";
            this.toolContextTP.Size = new System.Drawing.Size(229, 22);
            this.toolContextTP.Text = "Технологический процесс...";
            this.toolContextTP.Click += new System.EventHandler(this.toolContextTP_Click);
            // 
            // lblComp
            // 
            this.lblComp.AutoSize = true;
            this.lblComp.Location = new System.Drawing.Point(27, 7);
            this.lblComp.Name = "lblComp";
            this.lblComp.Size = new System.Drawing.Size(54, 13);
            this.lblComp.TabIndex = 8;
            this.lblComp.Text = "Изделие:";
            // 
            // picInfo
            // 
            this.picInfo.Image = ((System.Drawing.Image)(resources.GetObject("picInfo.Image")));
            this.picInfo.Location = new System.Drawing.Point(5, 5);
            this.picInfo.Name = "picInfo";
            this.picInfo.Size = new System.Drawing.Size(16, 16);
            this.picInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picInfo.TabIndex = 37;
            this.picInfo.TabStop = false;
            // 
            // objRefProduct
            // 
            this.objRefProduct.EmptyText = "...";
            this.objRefProduct.Location = new System.Drawing.Point(115, 2);
            this.objRefProduct.MaximumSize = new System.Drawing.Size(350, 22);
            this.objRefProduct.MinimumSize = new System.Drawing.Size(120, 22);
            this.objRefProduct.Name = "objRefProduct";
            this.objRefProduct.Obj = null;
            this.objRefProduct.ObjText = "...";
            this.objRefProduct.Size = new System.Drawing.Size(340, 22);
            this.objRefProduct.TabIndex = 41;
            this.objRefProduct.EventRefClick += new TalleLia.ControlRefT.DelegateRefClick(this.objRefProduct_EventRefClick);
            this.objRefProduct.EventTreeClick += new TalleLia.ControlRefT.DelegateTreeClick(this.objRefProduct_EventTreeClick);
            // 
            // cbFull
            // 
            this.cbFull.AutoSize = true;
            this.cbFull.Location = new System.Drawing.Point(241, 28);
            this.cbFull.Name = "cbFull";
            this.cbFull.Size = new System.Drawing.Size(324, 17);
            this.cbFull.TabIndex = 43;
            this.cbFull.Text = "Учитывать трудоемкость изготовления покупных изделий";
            this.cbFull.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.cbKind);
            this.panel1.Controls.Add(this.lblKind);
            this.panel1.Controls.Add(this.cbFull);
            this.panel1.Controls.Add(this.objRefProduct);
            this.panel1.Controls.Add(this.picInfo);
            this.panel1.Controls.Add(this.lblComp);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(644, 52);
            this.panel1.TabIndex = 12;
            // 
            // cbKind
            // 
            this.cbKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKind.FormattingEnabled = true;
            this.cbKind.Location = new System.Drawing.Point(115, 26);
            this.cbKind.Name = "cbKind";
            this.cbKind.Size = new System.Drawing.Size(101, 21);
            this.cbKind.TabIndex = 52;
            // 
            // lblKind
            // 
            this.lblKind.AutoSize = true;
            this.lblKind.Location = new System.Drawing.Point(27, 29);
            this.lblKind.Name = "lblKind";
            this.lblKind.Size = new System.Drawing.Size(84, 13);
            this.lblKind.TabIndex = 51;
            this.lblKind.Text = "Вид получения:";
            // 
            // FormTimeSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 311);
            this.Controls.Add(this.view);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTimeSummary";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Сводная трудоемкость";
            this.Load += new System.EventHandler(this.FormTimeSummary_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
