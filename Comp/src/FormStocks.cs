/*
 * Shows stock lines from the database in a grid, chosen either by storage section (first tab) or
 * by category (second tab). Picking a tree node, switching tabs or ticking a subsection box
 * rebuilds a ClassFilter in RefreshTable, reloads the shared Stocks list from DB, rebinds the grid
 * and recounts the status-bar totals. grid_CurrentCellChanged enables each toolbar and context
 * action from the user's grants and records the current row as moveObj, which the move handlers
 * read. Receipt, write-off, edit, move and delete run through modal dialogs and then either reload
 * the whole table or patch the current row in place.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;

#endregion

namespace Comp
{
    public partial class FormStocks : Form
    {
        /// <summary>
        /// Database facade used for every load, save and rights check; supplied by the caller and
        /// never replaced.
        /// </summary>
        private ClassDB DB;
        private ClassConfig Config;
        /// <summary>
        /// ID of the storage section selected in treeS, or 0 when the selected node has no
        /// ClassStore tag.
        /// </summary>
        private int StoreID;
        /// <summary>
        /// ID of the category selected in treeG, or 0 when the selected node has no ClassGroup tag.
        /// </summary>
        private int GroupID;
        /// <summary>
        /// The one list the grid is bound to; RefreshTable and toolFilter_Click clear and refill it
        /// rather than creating a new list, and RefreshStatistic totals it.
        /// </summary>
        private ClassList<ClassComponentEx> Stocks;
        /// <summary>
        /// Row under the grid cursor, set on every current-cell change; MoveComp works on this
        /// object.
        /// </summary>
        private ClassComponentEx moveObj = null;
        /// <summary>
        /// Quantity to move, set by toolMoveAll_Click or toolMoveAny_Click just before MoveComp
        /// reads it.
        /// </summary>
        private int moveNum;
        private ClassComponentEx _SelectedObj;
        /// <summary>
        /// True only when the form's owner is not named FormMain; only then can toolSelect be
        /// enabled.
        /// </summary>
        private bool FlagCanSelect = false;
        /// <summary>
        /// Last filter accepted in FormFilter, passed back to that dialog the next time it opens.
        /// </summary>
        private ClassFilter _Filter;
        private ClassTabMenu TabMenu;
        /// <summary>
        /// Row chosen with toolSelect; stays null if the form closes any other way.
        /// </summary>
        public ClassComponentEx SelectedObj { get { return _SelectedObj; } }

        public delegate void DelegateComponentExSelected(ClassComponentEx objComponentEx);
        /// <summary>
        /// A stock line picked with Select (the later version's documents add it from here)
        /// </summary>
        public event DelegateComponentExSelected EventComponentExSelected;

        /// <summary>
        /// Sets every visible caption through ClassLoc, some by resource key and some by a
        /// Russian|English pair, then stores the DB and config and creates the empty Stocks list,
        /// the filter and the column-customisation menu for the grid.
        /// </summary>
        public FormStocks(ClassDB objDB, ClassConfig objConfig)
        {
            InitializeComponent();
            Text = ClassLoc.Str("StocksOfComponents");
            // Меню
            toolSave.Text = ClassLoc.St("Экспорт в файл|Export to File") + "...";
            toolAdd.Text = ClassLoc.Str("FormStocks_toolAdd") + "...";
            toolSub.Text = ClassLoc.St("Расход|Write-off") + "...";
            toolEdit.Text = ClassLoc.Str("FormStocks_toolEdit") + "...";
            toolMove.Text = ClassLoc.Str("Move");
            toolMoveAll.Text = ClassLoc.Str("MoveAllAvailableQuantity");
            toolMoveAny.Text = ClassLoc.Str("MoveOnlySelectedQuantity") + "...";
            toolDel.Text = ClassLoc.Str("Delete");
            toolFind.Text = ClassLoc.Str("FormStocks_toolFind") + "...";
            toolFilter.Text = ClassLoc.Str("FormStocks_toolFilter") + "...";
            toolPhoto.Text = ClassLoc.St("Фото|Photo") + "...";
            toolCustom.Text = ClassLoc.Str("TableCustomization") + "...";
            toolSelect.Text = ClassLoc.Str("Select");

            tabPage1.Text = ClassLoc.Str("FormStocks_tabSel_1");
            tabPage2.Text = ClassLoc.Str("FormStocks_tabSel_2");
            statusInfo.Text = ClassLoc.Str("TotalComponents") + ":";
            statusInfo2.Text = ClassLoc.Str("TotalItems") + ":";
            statusInfo3.Text = ClassLoc.Str("TotalAmount") + ":";

            contextPlus.Text = ClassLoc.Str("ExpandAll");
            contextMinus.Text = ClassLoc.Str("CollapseAll");
            toolContextAdd.Text = ClassLoc.St("Приход компонента|Add") + "...";
            toolContextEdit.Text = ClassLoc.St("Корректировка|Edit") + "...";
            toolContextDel.Text = ClassLoc.St("Расход компонента|Write-off") + "...";
            // Прочее
            DB = objDB;
            Config = objConfig;
            Stocks = new ClassList<ClassComponentEx>();
            _Filter = new ClassFilter();
            ClassUI.AdjustForm(this);
            TabMenu = new ClassTabMenu(grid);
            ClassKeyPressed.ControlForm(Config, this);
        }

        /// <summary>
        /// Works out whether selection is allowed, builds the grid columns and fills both trees.
        /// The columns must exist before the trees are filled, because selecting the first node of
        /// each tree raises AfterSelect, and that calls RefreshTable, which binds data to the grid.
        /// </summary>
        private void FormStocks_Load(object sender, EventArgs e)
        {
            // Lets pending window messages run before setup starts. Owner must be set before this
            // point, because the next line reads Owner.Name.
            Application.DoEvents();
            if (Owner.Name != "FormMain")
            {
                FlagCanSelect = true;
            }
            // Активный пользователь не имеет возможности добавлять/корректировать наличие
            if (DB.Users.ActiveUser.GrantAdd == false)
            {
                // toolAdd is set only here; grid_CurrentCellChanged never re-enables it.
                toolAdd.Enabled = false;
            }
            // Настраиваем таблицу
            grid.AllowUserToOrderColumns = true;
            // With automatic columns off, only the ten columns added below appear, whatever
            // properties ClassComponentEx has.
            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = false;
            grid.RowTemplate.Height = ClassConfig.glRowH;
            grid.Columns.Add("SN", ClassLoc.Str("NoP"));
            grid.Columns.Add("Name", ClassLoc.Str("ComponentName"));
            grid.Columns.Add("Body", ClassLoc.Str("Package"));
            grid.Columns.Add("Manufact", ClassLoc.Str("Manufacturer"));
            DataGridViewImageColumn NewColumn = new DataGridViewImageColumn();
            NewColumn.Name = "Image";
            NewColumn.HeaderText = ClassLoc.St("Фото|Image");
            // A null NullValue makes a row with no miniPhoto show an empty cell instead of the
            // grid's default placeholder image.
            NewColumn.CellTemplate.Style.NullValue = null;
            grid.Columns.Add(NewColumn);
            grid.Columns.Add("Num", ClassLoc.Str("Qty"));
            grid.Columns.Add("Price", ClassLoc.St("Цена|Price"));
            grid.Columns.Add("Summa", ClassLoc.St("Сумма|Amount"));
            grid.Columns.Add("Store", ClassLoc.Str("Storage"));
            grid.Columns.Add("Group", ClassLoc.Str("Category"));
            // Настраиваем отображение колонок
            grid.Columns["SN"].Width = 40;
            grid.Columns["Name"].Width = 200;
            grid.Columns["Body"].Width = 100;
            grid.Columns["Manufact"].Width = 120;
            grid.Columns["Image"].Width = ClassConfig.glRowW;
            grid.Columns["Num"].Width = 70;
            grid.Columns["Price"].Width = 60;
            grid.Columns["Summa"].Width = 70;
            grid.Columns["Store"].Width = 110;
            grid.Columns["Group"].Width = 120;
            // Связываем колонки с полями объекта
            grid.Columns["SN"].DataPropertyName = "SN";
            grid.Columns["Name"].DataPropertyName = "Name";
            grid.Columns["Body"].DataPropertyName = "BodyName";
            grid.Columns["Manufact"].DataPropertyName = "ManufactName";
            grid.Columns["Image"].DataPropertyName = "miniPhoto";
            grid.Columns["Num"].DataPropertyName = "Num";
            grid.Columns["Price"].DataPropertyName = "Price";
            grid.Columns["Summa"].DataPropertyName = "Summa";
            grid.Columns["Store"].DataPropertyName = "StoreName";
            grid.Columns["Group"].DataPropertyName = "GroupName";
            // Отображение данных в колонках
            grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Num"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["Price"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["Summa"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["Price"].DefaultCellStyle.Format = "0.00";
            grid.Columns["Summa"].DefaultCellStyle.Format = "0.00";
            // Заполняем дерево складов
            ClassStores StoreTree = new ClassStores(DB.Stores);
            treeS.Nodes.Add(StoreTree.Node);
            treeS.SelectedNode = this.treeS.Nodes[0];
            this.treeS.Nodes[0].Expand();
            // Заполняем дерево категорий
            ClassTree.CopyNode(DB.Groups.Node, treeG.Nodes);
            treeG.SelectedNode = this.treeG.Nodes[0];
            this.treeG.Nodes[0].Expand();
            // Подсказки
            toolTip1.ToolTipTitle = ClassLoc.St("Подсказка|Prompt");
            toolTip1.SetToolTip(cbStoreSub, ClassLoc.St("Отображать компоненты в подсекциях|Show components in subsections"));
            toolTip1.SetToolTip(cbGroupSub, ClassLoc.St("Отображать компоненты подкатегорий|Show subcategories components"));
        }

        private void FormStocks_FormClosed(object sender, FormClosedEventArgs e)
        {
            treeS.Nodes.Clear();
            treeG.Nodes.Clear();
        }

        private void contextPlus_Click(object sender, EventArgs e)
        {
            treeS.ExpandAll();
            treeG.ExpandAll();
        }

        /// <summary>
        /// Collapses both trees, then expands each root again so that the first level stays
        /// visible. Each tree must have at least one node.
        /// </summary>
        private void contextMinus_Click(object sender, EventArgs e)
        {
            treeS.CollapseAll();
            treeS.Nodes[0].Expand();
            treeG.CollapseAll();
            treeG.Nodes[0].Expand();
        }

        /// <summary>
        /// A node without a tag sets StoreID to 0, and that value goes into the filter in
        /// RefreshTable. The table is reloaded on every selection.
        /// </summary>
        private void treeS_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode CurrentNode = treeS.SelectedNode;
            if (CurrentNode.Tag == null)
            {
                StoreID = 0;
            }
            else
            {
                StoreID = ((ClassStore)CurrentNode.Tag).ID;
            }
            RefreshTable();
        }

        /// <summary>
        /// Same as treeS_AfterSelect for categories: an untagged node gives GroupID 0, and the
        /// table is reloaded.
        /// </summary>
        private void treeG_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode CurrentNode = treeG.SelectedNode;
            if (CurrentNode.Tag == null)
            {
                GroupID = 0;
            }
            else
            {
                GroupID = ((ClassGroup)CurrentNode.Tag).ID;
            }
            RefreshTable();
        }

        /// <summary>
        /// Disables every row action first, then leaves them off if nothing is bound or no row is
        /// current. Otherwise each action is enabled by its grant: GrantAdd gives context receipt,
        /// GrantDel gives write-off, GrantEdit gives edit and delete. Move, photo and export are
        /// always on, and Select is on only when FlagCanSelect is set.
        /// </summary>
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            toolSave.Enabled = false;
            // Кнопки управления
            toolEdit.Enabled = false;
            toolMove.Enabled = false;
            toolSub.Enabled = false;
            toolDel.Enabled = false;
            toolPhoto.Enabled = false;
            toolSelect.Enabled = false;
            // Контекстное меню
            toolContextAdd.Enabled = false;
            toolContextEdit.Enabled = false;
            toolContextDel.Enabled = false;
            if (grid.DataSource == null) return;
            if (grid.CurrentRow == null) return;
            toolSave.Enabled = true;
            if (DB.Users.ActiveUser.GrantAdd == true)
            {
                toolContextAdd.Enabled = true;
            }
            if (DB.Users.ActiveUser.GrantDel == true)
            {
                toolSub.Enabled = true;
                toolContextDel.Enabled = true;
            }
            toolMove.Enabled = true;
            if (DB.Users.ActiveUser.GrantEdit == true)
            {
                toolEdit.Enabled = true;
                toolDel.Enabled = true;
                toolContextEdit.Enabled = true;
            }
            toolPhoto.Enabled = true;
            if (FlagCanSelect == true)
            {
                toolSelect.Enabled = true;
            }
            // Keeps moveObj in step with the cursor. toolMove is disabled whenever no row is
            // current, so the move handlers only run after this assignment.
            moveObj = (ClassComponentEx)grid.CurrentRow.DataBoundItem;
        }

        /// <summary>
        /// Adds a new stock line for a component chosen from the catalogue. Two license checks come
        /// first: the number of stocked components against MaxStockComps, then the stocked quantity
        /// against MaxStockCount. Either one opens FormBuy and stops.
        /// </summary>
        private void toolAdd_Click(object sender, EventArgs e)
        {
            // Проверка ограничений лицензии
            if (DB.StockComps() >= ClassLic.MaxStockComps)
            {
                FormBuy fb = new FormBuy(ClassLoc.Str("LimitComponents"));
                fb.ShowDialog(this);
                return;
            }
            if (DB.StockCount() >= ClassLic.MaxStockCount)
            {
                FormBuy fb = new FormBuy(ClassLoc.Str("LimitQuantity"));
                fb.ShowDialog(this);
                return;
            }
            // Начинается выполнение стандартных действий
            FormComponents FC = new FormComponents(DB, Config);
            FC.ShowDialog(this);
            // Closing the catalogue without a choice leaves SelectedComponent null, and nothing is
            // added.
            if (FC.SelectedComponent == null)
            {
                return;
            }
            // Создаем объект и заполняем поля
            ClassComponent tmpComp = FC.SelectedComponent;
            ClassComponentEx tmpObj = new ClassComponentEx(tmpComp);
            tmpObj.Num = 1; // Значение по умолчанию
            // Вызываем форму ввода данных о наличии
            FormStock FS = new FormStock(DB, tmpObj);
            DialogResult resultForm = FS.ShowDialog(this);
            if (resultForm != DialogResult.OK)
            {
                return;
            }
            // Запись события
            bool resultFlag = DB.EventAdd(tmpObj);
            if (resultFlag == false)
            {
                MessageBox.Show(ClassLoc.Str("FailedSaveData"), ClassLoc.Str("Save"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            RefreshTable();
        }

        /// <summary>
        /// Writes off the quantity entered in FormStockSub from the current row with DB.EventSub.
        /// When DB.Info.Mode is true the table is reloaded; otherwise only the current row is
        /// patched.
        /// </summary>
        private void toolSub_Click(object sender, EventArgs e)
        {
            ClassComponentEx SelObj = (ClassComponentEx)grid.CurrentRow.DataBoundItem;
            FormStockSub FS = new FormStockSub(SelObj);
            DialogResult resultForm = FS.ShowDialog(this);
            if (resultForm != DialogResult.OK)
            {
                return;
            }
            bool resultFlag = DB.EventSub(SelObj, FS.Num);
            if (resultFlag == false)
            {
                MessageBox.Show(ClassLoc.St("Сбой при сохранении данных|Failed to save data"), ClassLoc.Str("Save"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Обновляем таблицу
            if (DB.Info.Mode == true) // Новый режим отображения данных
            {
                // The row index and the scroll position are saved before RefreshTable and restored
                // afterwards, but only while they are still inside the reloaded rows. Example: ii
                // = 5 with only 5 rows left (0 to 4) leaves the cursor where the reload put it.
                int ii = grid.CurrentRow.Index;
                int jj = grid.FirstDisplayedScrollingRowIndex; // Сохраняем порядок строки при обновлении
                RefreshTable();
                // Устанавливаем выбранную строку
                if ((grid.Rows.Count > 0) && (ii < grid.Rows.Count))
                {
                    grid.CurrentCell = grid.Rows[ii].Cells[0];
                }
                if ((grid.Rows.Count > 0) && (jj < grid.Rows.Count))
                {
                    grid.FirstDisplayedScrollingRowIndex = jj;
                }
            }
            else // Старый режим
            {
                // Example: Num 10 with 3 written off leaves 7 and only redraws. Writing off 10 or
                // more removes the row. The totals are then counted again from Stocks.
                if (SelObj.Num > FS.Num)
                {
                    SelObj.Num = SelObj.Num - FS.Num;
                    grid.Invalidate();
                }
                else
                {
                    grid.Rows.Remove(grid.CurrentRow);
                }
                RefreshStatistic();
            }
        }

        private void toolEdit_Click(object sender, EventArgs e)
        {
            // FormStock edits this row object itself, and StockUpdate saves that same object.
            ClassComponentEx SelObj = (ClassComponentEx)grid.CurrentRow.DataBoundItem;
            FormStock FS = new FormStock(DB, SelObj);
            DialogResult resultForm = FS.ShowDialog(this);
            if (resultForm != DialogResult.OK)
            {
                return;
            }
            bool resultFlag = DB.StockUpdate(SelObj);
            if (resultFlag == false)
            {
                MessageBox.Show(ClassLoc.Str("FailedSaveData"), ClassLoc.Str("Save"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The object given to FormStock is the same object saved by StockUpdate, so a redraw
            // shows the change without reloading; the totals are counted again.
            grid.Invalidate();
            RefreshStatistic();
        }

        /// <summary>
        /// Moves the whole quantity of the row. Num is cast to int, so a fractional part is
        /// dropped; for example Num 3 gives moveNum 3.
        /// </summary>
        private void toolMoveAll_Click(object sender, EventArgs e)
        {
            moveNum = (int)moveObj.Num;
            MoveComp();
        }

        /// <summary>
        /// Asks FormCount for the quantity to move. If the dialog does not return OK, moveNum is
        /// left as it was and nothing moves.
        /// </summary>
        private void toolMoveAny_Click(object sender, EventArgs e)
        {
            FormCount fcount = new FormCount(moveObj);
            DialogResult resultCount = fcount.ShowDialog(this);
            if (resultCount != DialogResult.OK)
            {
                return;
            }
            moveNum = fcount.Num;
            MoveComp();
        }

        /// <summary>
        /// Moves moveNum units of moveObj to a section chosen in FormStore, then reloads the table.
        /// Both fields must already be set by one of the two move handlers.
        /// </summary>
        private void MoveComp()
        {
            // Показываем форму выбора склада
            FormStore FT = new FormStore(DB);
            if (moveObj.PrioritySection != 0)
            {
                ClassStore tmpStore = new ClassStore();
                tmpStore.ID = moveObj.PrioritySection;
                FT.SelectedStore = tmpStore;
            }
            DialogResult resultForm = FT.ShowDialog(this);
            if (resultForm != DialogResult.OK)
            {
                return;
            }
            int tmpID = FT.SelectedStore.ID;
            // Проверка на выбор того же самого склада
            if (tmpID == moveObj.Store.ID)
            {
                MessageBox.Show(ClassLoc.Str("SameStorageSelected"), ClassLoc.Str("Move"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Проверка на достаточную емкость склада назначения
            if ((FT.SelectedStore.Volume != 0) && ((DB.StockCount(tmpID) + moveNum) > FT.SelectedStore.Volume))
            {
                MessageBox.Show(ClassLoc.Str("StorageNotEnough"), ClassLoc.Str("Move"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Выполнение перемещения
            bool resultFlag = DB.StockMove(tmpID, moveObj, moveNum);
            if (resultFlag == false)
            {
                MessageBox.Show(ClassLoc.Str("OperationFailed"), ClassLoc.Str("Move"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Перерисовка таблицы
            RefreshTable();
        }

        /// <summary>
        /// Deletes the stock line by its StockID after a Yes/No prompt that defaults to No. On
        /// success only the grid row is removed and the totals recounted; the table is not
        /// reloaded.
        /// </summary>
        private void toolDel_Click(object sender, EventArgs e)
        {
            ClassComponentEx SelObj = (ClassComponentEx)grid.CurrentRow.DataBoundItem;
            DialogResult resultMsg = MessageBox.Show(ClassLoc.Str("DeletedPermanently") + Environment.NewLine + ClassLoc.Str("ConfirmationRequired"),
                ClassLoc.Str("Delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (resultMsg == DialogResult.No)
            {
                return;
            }
            bool resultFlag = DB.StockDelete(SelObj.StockID);
            if (resultFlag == false)
            {
                MessageBox.Show(ClassLoc.Str("OperationFailed"), ClassLoc.Str("Delete"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            grid.Rows.Remove(grid.CurrentRow);
            RefreshStatistic();
        }

        /// <summary>
        /// Finds where a catalogue component is stocked and moves the trees and the grid to it.
        /// Stock lines for that component are loaded into a separate buffer; a failed load and an
        /// empty result each end with a message.
        /// </summary>
        private void toolFind_Click(object sender, EventArgs e)
        {
            FormComponents FC = new FormComponents(DB, Config);
            FC.ShowDialog(this);
            if (FC.SelectedComponent == null)
            {
                return;
            }
            ClassComponent tmpComp = FC.SelectedComponent;
            BindingList<ClassComponentEx> Buffer = new BindingList<ClassComponentEx>();
            ClassFilter tmpFilter = new ClassFilter();
            tmpFilter.IsComp = true;
            tmpFilter.CompID = tmpComp.ID;
            bool resultLoad = DB.StocksLoadByFilter(tmpFilter, Buffer);
            if (resultLoad == false)
            {
                MessageBox.Show(ClassLoc.Str("OperationFailed"), ClassLoc.Str("Find"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (Buffer.Count == 0)
            {
                MessageBox.Show(ClassLoc.Str("ComponentAbsent"), ClassLoc.Str("Find"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (tabSel.SelectedIndex == 0) // Выбрана вкладка только "склад"
            {
                // Если компонент есть на складе - работаем со склада.
                // Если компонент есть на нескольких складах, выводим список складов и передаем выбор пользователю
                int tmpID;
                // On the storage tab a single stock line gives its section directly. With several
                // lines, FormWhere lets the user pick the section.
                if (Buffer.Count == 1) // Обнаружен единственный компонент
                {
                    tmpID = Buffer[0].Store.ID; // Запоминаем склад
                }
                else
                {
                    FormWhere FW = new FormWhere(Buffer);
                    DialogResult dr = FW.ShowDialog(this);
                    if (dr != DialogResult.OK)
                    {
                        return;
                    }
                    tmpID = FW.StoreID;
                }
                TreeNode Result = Find(treeS.Nodes, tmpID);
                if (Result == null)
                {
                    return;
                }
                // Setting SelectedNode raises AfterSelect, which reloads the grid for that node
                // before SelectRow searches it.
                treeS.SelectedNode = Result;
            }
            else // Выбрана вкладка "группы"
            {
                // On the category tab the category is taken from the first stock line found.
                int tmpID = Buffer[0].Group.ID;
                TreeNode Result = Find(treeG.Nodes, tmpID);
                if (Result == null)
                {
                    return;
                }
                treeG.SelectedNode = Result;
            }
            // Устанавливаем выбранный компонент (по имени)
            SelectRow(Buffer[0].Name);
        }

        /// <summary>
        /// FormFilter confirms with DialogResult.Yes, not OK. The filtered rows go into the same
        /// Stocks list, and the next tree, tab or checkbox change replaces them through
        /// RefreshTable.
        /// </summary>
        private void toolFilter_Click(object sender, EventArgs e)
        {
            FormFilter FF = new FormFilter(DB, _Filter);
            DialogResult resultForm = FF.ShowDialog(this);
            if (resultForm != DialogResult.Yes)
            {
                return;
            }
            // Покажем на экране отфильтрованный список
            _Filter = FF.Filter;
            Stocks.Clear();
            DB.StocksLoadByFilter(_Filter, Stocks);
            grid.DataSource = Stocks;
            grid.Refresh();
            // Обновляем статус
            RefreshStatistic();
        }

        private void toolPhoto_Click(object sender, EventArgs e)
        {
            // Opens the row's photo in FormPhoto; the last constructor argument is false.
            ClassComponentEx tmpObj = (ClassComponentEx)grid.CurrentRow.DataBoundItem;
            FormPhoto FP = new FormPhoto(tmpObj.Name, tmpObj.Img.Photo, false);
            FP.ShowDialog(this);
        }

        private void toolCustom_Click(object sender, EventArgs e)
        {
            TabMenu.Show();
        }

        /// <summary>
        /// Saves the current row, passes it to any subscribers of EventComponentExSelected, and
        /// closes the form. The owner can also read SelectedObj afterwards.
        /// </summary>
        private void toolSelect_Click(object sender, EventArgs e)
        {
            _SelectedObj = (ClassComponentEx)grid.CurrentRow.DataBoundItem;
            EventComponentExSelected?.Invoke(_SelectedObj);
            Close();
        }

        /// <summary>
        /// Fills the three counters from Stocks, not from the grid rows: the number of lines, the
        /// sum of Num with each value cast to int, and the sum of Summa. Example: lines (Num 3,
        /// Summa 1.50) and (Num 2, Summa 4.00) show 2, 5 and 5.50.
        /// </summary>
        private void RefreshStatistic()
        {
            int tmpCount = 0; // Всего штук
            float tmpSumma = 0; // На общую сумму
            statusCount.Text = Stocks.Count.ToString();
            for (int i = 0; i < Stocks.Count; i++)
            {
                tmpCount += (int)Stocks[i].Num;
                tmpSumma += Stocks[i].Summa;
            }
            statusCount2.Text = tmpCount.ToString();
            statusCount3.Text = tmpSumma.ToString("0.00");
        }

        /// <summary>
        /// Depth-first search that returns the first node whose ClassStore or ClassGroup tag has
        /// the given ID. Checking both tag types lets the same method serve both trees. An untagged
        /// node matches only ID 0, which is the value AfterSelect assigns to such nodes. Returns
        /// null when nothing matches.
        /// </summary>
        private TreeNode Find(TreeNodeCollection Nodes, int ID)
        {
            foreach (TreeNode TN in Nodes)
            {
                if (TN.Tag != null)
                {
                    if (TN.Tag is ClassStore)
                    {
                        ClassStore tmpStore = TN.Tag as ClassStore;
                        if ((tmpStore != null) && (tmpStore.ID == ID))
                        {
                            return TN;
                        }
                    }
                    if (TN.Tag is ClassGroup)
                    {
                        ClassGroup tmpGroup = TN.Tag as ClassGroup;
                        if ((tmpGroup != null) && (tmpGroup.ID == ID))
                        {
                            return TN;
                        }
                    }
                }
                else if (ID == 0)
                {
                    return TN;
                }
                // Children are searched before the next sibling, so a match deeper in an earlier
                // branch wins.
                TreeNode tmpNode = Find(TN.Nodes, ID);
                if (tmpNode != null)
                {
                    return tmpNode;
                }
            }
            return null; // Если не нашли ничего
        }

        private void SelectRow(string CompName)
        {
            for (int i = 0; i < grid.RowCount; i++)
            {
                if (grid.Rows[i].Cells["Name"].Value.ToString() == CompName)
                {
                    grid.Rows[i].Selected = true;
                    grid.CurrentCell = grid.Rows[i].Cells[0];
                    break;
                }
            }
        }

        /// <summary>
        /// Builds a filter from the active tab only: on tab 0 it uses the section ID and
        /// cbStoreSub, otherwise the category ID and cbGroupSub. cbGroupSub starts checked and
        /// cbStoreSub does not. Stocks is refilled in place and rebound, then the totals are
        /// recounted.
        /// </summary>
        private void RefreshTable()
        {
            ClassFilter CurFilter = new ClassFilter();
            if (tabSel.SelectedIndex == 0)
            {
                CurFilter.IsStore = true;
                CurFilter.StoreID = StoreID;
                CurFilter.StoreSubset = cbStoreSub.Checked;
            }
            else
            {
                CurFilter.IsGroup = true;
                CurFilter.GroupID = GroupID;
                CurFilter.GroupSubset = cbGroupSub.Checked;
            }
            Stocks.Clear();
            DB.StocksLoadByFilter(CurFilter, Stocks);
            grid.DataSource = Stocks;
            grid.Refresh();
            // Обновляем статус
            RefreshStatistic();
        }

        private void cbStoreSub_CheckedChanged(object sender, EventArgs e)
        {
            RefreshTable();
        }

        private void cbGroupSub_CheckedChanged(object sender, EventArgs e)
        {
            RefreshTable();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshTable();
        }

        /// <summary>
        /// Adds a new receipt of the component in the current row, reusing that row's object with
        /// Num set to 1 and StockID set to 0. Only the quantity limit is checked before the dialog
        /// opens.
        /// </summary>
        private void toolContextAdd_Click(object sender, EventArgs e)
        {
            // Проверка ограничений лицензии
            if (DB.StockCount() >= ClassLic.MaxStockCount)
            {
                FormBuy fb = new FormBuy(ClassLoc.Str("LimitQuantity"));
                fb.ShowDialog(this);
                return;
            }
            // Начинается выполнение стандартных действий
            ClassComponentEx tmpObj = (ClassComponentEx)grid.CurrentRow.DataBoundItem;
            tmpObj.Num = 1; // Значение по умолчанию
            tmpObj.StockID = 0; // Признак поступления компонента (нового)
            // Вызываем форму ввода данных о наличии
            FormStock FS = new FormStock(DB, tmpObj);
            DialogResult resultForm = FS.ShowDialog(this);
            if (resultForm != DialogResult.OK)
            {
                // On each exit after the row object has been changed, the table is reloaded from
                // the database, so the grid does not keep showing the row with the Num and StockID
                // set above.
                RefreshTable();
                return;
            }
            // Запись события
            bool resultFlag = DB.EventAdd(tmpObj);
            if (resultFlag == false)
            {
                MessageBox.Show(ClassLoc.Str("FailedSaveData"), ClassLoc.Str("Save"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                RefreshTable();
                return;
            }
            RefreshTable();
        }

        /// <summary>
        /// After a column sort, rewrites the SN cells as 1, 2, 3 and so on from the top, so the
        /// numbers follow the order on screen.
        /// </summary>
        private void grid_Sorted(object sender, EventArgs e)
        {
            for (int i = 0; i < grid.RowCount; i++)
            {
                grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
            }
        }

        /// <summary>
        /// Export is blocked for the Free license level. Otherwise the Stocks list and the grid are
        /// passed to ClassExport.Save, and the completion message is shown only when Save returns
        /// true.
        /// </summary>
        private void toolSave_Click(object sender, EventArgs e)
        {
            // Возможность недоступна в бесплатной версии
            if (ClassLic.Lic == ClassLic.eLic.Free)
            {
                FormBuy fb = new FormBuy(ClassLoc.St("Опция недоступна|This option is not available"));
                fb.ShowDialog(this);
                return;
            }
            bool resultSave = ClassExport.Save(Stocks.ToList<object>(), grid);
            if (resultSave == false)
            {
                return;
            }
            MessageBox.Show(ClassLoc.Str("ExportIsCompleted"), ClassLoc.Str("ExportToFile"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
