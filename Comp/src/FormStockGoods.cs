/*
 * Shows stock items for a selected warehouse section and lets the user add, move, disassemble,
 * merge, print and pick them. Selecting a node in the section tree, or changing the purpose
 * filter, the kind filter, the search text or the subsection option, all funnel into RefreshTable.
 * RefreshTable reloads _Goods from the database, narrows it in memory, numbers it and binds it to
 * the grid. Toolbar and context-menu actions read the grid's current or selected rows, call the
 * database, and then call RefreshTable again. The selection result is exposed two ways: through
 * SelectedGood after an OK close, or through EventProductExSelected while the form stays open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Torlafen;
using ClosedXML.Excel;

namespace Comp
{
  public partial class FormStockGoods : Form
    {
    #region Раздел переменных формы - Объекты
    /// <summary>
    /// Shared database object taken from FormMain in the constructor; every load, move, delete and
    /// log call goes through it.
    /// </summary>
    private ClassDB DB;
    /// <summary>
    /// Current list bound to the grid; RefreshTable may replace it with a new filtered list, so any
    /// other reference to the old instance goes stale.
    /// </summary>
    private ClassList<ClassProductEx> _Goods;
    private ClassTabMenu TabMenu;
    /// <summary>
    /// Set only by the two select handlers from the grid's current row; stays null until one of
    /// them runs.
    /// </summary>
    private ClassProductEx _SelectedGood;
    public ClassProductEx SelectedGood { get { return _SelectedGood; } }
    /// <summary>
    /// Section ID of the tree node last used by RefreshTable; 0 when that node has no Tag.
    /// </summary>
    private int _StoreID;
    
    #endregion
    #region Раздел событий формы

    // Событие, возникающее если выбрано изделие
    public delegate void DelegateProductExSelected(ClassProductEx objProductEx);
    /// <summary>
    /// Raised by toolSelectNext_Click with the current row's item, so a listener can take several
    /// items without the form closing.
    /// </summary>
    public event DelegateProductExSelected EventProductExSelected;
    
    #endregion
    #region Раздел методов формы
    
    /// <summary>
    /// SearchText only pre-fills the search box; it takes effect when RefreshTable later trims and
    /// passes that text to GoodsLoad.
    /// </summary>
    public FormStockGoods(string SearchText="")
      {
      InitializeComponent();
      // Status label text is set from the localized string plus a colon, replacing the designer's
      // default.
      statusInfo.Text = ClassLoc.S(111002, "") + ":";
      // Ссылки
      DB = FormMain.DBase;
      // Starts empty so print and merge handlers have a non-null list even before any load has
      // run.
      _Goods = new ClassList<ClassProductEx>();
      // Размер формы
      ClassUI.AdjustForm(this);
      // Объект Таб кнопок меню
      TabMenu = new ClassTabMenu(grid);
      // Хоткеи
      ClassKeyPressed.ControlForm(FormMain.Conf, this);
      // Перевод формы согласно выбранному языку (ОБЯЗАТЕЛЬНО ПОСЛЕ ЗАГРУЗКИ ХОТКЕЕВ !!!)
      ClassLoc.Translate(this);
      // An empty default leaves the search box blank, which also lets RefreshTable apply the
      // own-section-only filter.
      if (SearchText != "") //если SearchText содержит значения, то переменная в SearchText
        {
        toolSearch.Text = SearchText;
        }
      }
 
    /// <summary>
    /// Setting SelectedIndex on the two combo boxes raises their SelectedIndexChanged handlers, so
    /// RefreshTable runs while the tree is still empty; it returns at the null SelectedNode check.
    /// The real first load happens when the root node is selected at the end.
    /// </summary>
    private void FormStockGoods_Load(object sender, System.EventArgs e)
      {
      // Скрыть панель операций с изделиями
      ClassLog.WriteEx(this.Name + " Loading");
      // Lets pending window messages be processed before the controls are filled.
      Application.DoEvents();
      toolMove.Enabled = false;
      toolDisassemble.Enabled = false;
      // Item actions stay off until grid_CurrentCellChanged finds a current row.
      toolSelect.Enabled = false;
      // Включить в контекстное меню Дерева подсекций
      contextSub.Checked = ClassCash.FlagShowSubSections;
      // Заполнить сочетание классификаций
      toolFilter.Items.Add(ClassLoc.S("Вся продукция"));
      // Index order matters: RefreshTable passes toolFilter.SelectedIndex straight to GoodsLoad,
      // so 0, 1 and 2 must stay in this order.
      toolFilter.Items.Add(ClassLoc.S("Товарная продукция"));
      toolFilter.Items.Add(ClassLoc.S("Полуфабрикаты"));
      toolFilter.SelectedIndex = 0;

      // Заполнить сочетание видов
      toolKind.Items.Add(ClassLoc.S("Все изделия"));
      // RefreshTable maps index n (n > 0) to product Kind n - 1, so "Сборочные единицы" is Kind 0,
      // "Детали" Kind 1 and "Комплексы" Kind 2; index 0 applies no kind filter.
      toolKind.Items.Add(ClassLoc.S("Сборочные единицы"));
      toolKind.Items.Add(ClassLoc.S("Детали"));
      toolKind.Items.Add(ClassLoc.S("Комплексы"));
      toolKind.SelectedIndex = 0;
      // Заполнить таблицу
      grid.AutoGenerateColumns = false;
      // Overrides the designer's single selection so print and context move can act on several
      // rows.
      grid.MultiSelect         = true;
      grid.RowHeadersVisible   = false;
      // Columns are created by name here because AutoGenerateColumns is off; the names are used
      // later for widths, alignment and the SN renumbering in grid_Sorted.
      grid.Columns.Add("SN", ClassLoc.S(152002, "")); // № п.п. Позиция
      grid.Columns.Add("Name", ClassLoc.S(401012, "")); // Обозначение
      grid.Columns.Add("Description", ClassLoc.S(114001, "")); // Наим.
      grid.Columns.Add("Dimensions", ClassLoc.S(329005, "")); // Габ.размер
      grid.Columns.Add("Weight", ClassLoc.S(194010, "")); // Масса
      grid.Columns.Add("Qty", ClassLoc.S(120003, ""));// Кол.
      grid.Columns.Add("Store", ClassLoc.S(130002, "")); //Склад

      grid.Columns["SN"].Width = 40;
      grid.Columns["Name"].Width = 110;
      grid.Columns["Description"].Width = 160;
      grid.Columns["Dimensions"].Width = 70;
      grid.Columns["Weight"].Width = 50;
      grid.Columns["Qty"].Width = 60;
      grid.Columns["Store"].Width = 80;

      // Binding keys: the "Qty" column shows QtyStock and "Store" shows StoreFullName, so column
      // names and data properties differ for those two.
      grid.Columns["SN"].DataPropertyName = "SN";
      grid.Columns["Name"].DataPropertyName = "Name";
      grid.Columns["Description"].DataPropertyName = "Description";
      grid.Columns["Dimensions"].DataPropertyName = "Dimensions";
      grid.Columns["Weight"].DataPropertyName = "Weight";
      grid.Columns["Qty"].DataPropertyName = "QtyStock";
      grid.Columns["Store"].DataPropertyName = "StoreFullName";

      grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      grid.Columns["Dimensions"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      grid.Columns["Weight"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      grid.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      // Дерево 
      ClassTree.CopyNode(DB.Stores.Node, tree.Nodes);
      // Дерево раскрыть
      tree.Nodes[0].Expand();
      // Selecting the root raises tree_AfterSelect, which performs the first real table load.
      tree.SelectedNode = tree.Nodes[0];

      ClassLog.WriteEx(this.Name + " Loaded");
      }

    /// <summary>
    /// Every item action is switched off first and then switched back on, so nothing stays enabled
    /// when the grid is unbound or has no current row.
    /// </summary>
    private void grid_CurrentCellChanged(object sender, System.EventArgs e)
      {
      // Скрыть панель операций с изделиями
      toolMove.Enabled = false;
      toolDisassemble.Enabled = false;
      toolSelect.Enabled = false;
      // Проверки
      if (grid.DataSource == null) return;
      if (grid.CurrentRow == null) return;
      // Показать панель операций с изделиями
      if (DB.Users.ActiveUser.GrantEdit)
        {
        // Moving needs both edit rights and DocMove set to false; disassembly needs only edit
        // rights; selecting needs only a current row.
        if (FormMain.Settings.DocMove == false) toolMove.Enabled = true;
        // Разукомплектовать
        toolDisassemble.Enabled = true;
        }
      // Выбор
      toolSelect.Enabled = true;
      }

    /// <summary>
    /// Loads goods for the selected tree section and applies the purpose filter and trimmed search
    /// text in GoodsLoad. The kind filter and the own-section filter are then applied in memory.
    /// Finally it numbers rows 1..Count in SN, binds the list and shows the count.
    /// </summary>
    private void RefreshTable()
      {
      ClassLog.WriteEx("RefreshTable Loading");
      // Reset first so a node without a Tag, such as the root, loads with section 0.
      _StoreID = 0;
      // Отвертать все объекты
      TreeNode obj = tree.SelectedNode;
      // Null while the tree is empty, for example during the combo initialisation in Load.
      if (obj == null) return;
      if (obj.Tag != null) _StoreID = ((ClassStore)obj.Tag).ID;


      // Загрузить
      DB.GoodsLoad(_StoreID, toolFilter.SelectedIndex, 0, 0, toolSearch.Text.Trim(), _Goods);
      // Вид
      if (toolKind.SelectedIndex > 0)
        {
        // Example: toolKind index 2 keeps only items whose Kind equals 1.
        var objFilter = from x in _Goods where (int)x.Kind == toolKind.SelectedIndex - 1 select x;
        _Goods = new ClassList<ClassProductEx>(objFilter.ToList());
        }
      // Обзавести подсекциями
      if (contextSub.Checked  == false && toolSearch.Text.Trim() == "")     // Есть поиск - пофиг где что
        {
        // Without subsections, only items whose StoreID equals the selected node's ID remain; a
        // non-empty search skips this step, so matches from all loaded sections are shown.
        var objFilter = from x in _Goods where x.StoreID == _StoreID select x;
        _Goods = new ClassList<ClassProductEx>(objFilter.ToList());
        }
      // Добавить порядковый номер для грида
      for (int i = 0; i < _Goods.Count; i++) _Goods[i].SN = i + 1;
      // Обновить грид
      grid.DataSource = _Goods;
      // SN is assigned before binding, so the grid shows 1..Count in load order.
      grid.Refresh();
      statusTotal.Text = _Goods.Count.ToString();
      ClassLog.WriteEx("RefreshTable Loaded");
      }

    private void contextPlus_Click(object sender, System.EventArgs e)
      {
      // Развернуть все
      tree.ExpandAll();
      }

    private void contextMinus_Click(object sender, System.EventArgs e)
      {
      // Свернуть все
      tree.CollapseAll();
      // CollapseAll also folds the root, so it is reopened to keep the top-level sections visible.
      tree.Nodes[0].Expand();
      }

    private void toolCustom_Click(object sender, EventArgs e)
      {
      // Показать меню
      TabMenu.Show();
      }

    /// <summary>
    /// Any change of the selected section reloads the table.
    /// </summary>
    private void tree_AfterSelect(object sender, TreeViewEventArgs e)
      {
      // После выбора секции склада
      RefreshTable();
      }

    // Произошла сортировка таблицы
    private void grid_Sorted(object sender, System.EventArgs e)
      {
      // Sorting reorders rows but not their SN values, so the displayed numbers are rewritten
      // 1..RowCount in the new visual order.
      for (int i = 0; i < grid.RowCount; i++)
        {
        // RowCount here is the grid's row count because the designer sets AllowUserToAddRows to
        // false, so there is no extra new-row line.
        grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
        }
      }

    // Разукомплектовать на сборочные единицы
    private void ToolDisassembleParts_Click(object sender, EventArgs e)
      {
      // Объект
      ClassProductEx obj = (ClassProductEx)grid.CurrentRow.DataBoundItem;
      // Количество изделий к разукомплектованию
      if (obj.QtyStock > decimal.One)
        {
        // Спросить у пользователя количество 
        FormQuantity frm = new FormQuantity(ClassLoc.S("Изделий к разукомплектованию"), decimal.One, obj.QtyStock, decimal.One);
        // Only when more than one unit is in stock is a quantity asked for, using 1 and the stock
        // quantity; with one unit or less Qty is set to 1 without a prompt.
        if (frm.ShowDialog(this) != DialogResult.OK)return;
        // Записать
        obj.Qty = frm.Num;
        }
      else obj.Qty = 1;

      // Спросить подтверждение
      if (MessageBox.Show(
        ClassLoc.S("Подтвердить разукомплектование изделия") + Environment.NewLine + "'" + obj.DisplayName + "'?" + Environment.NewLine + ClassLoc.S(329001, "") + ": " + obj.Qty + Environment.NewLine +
        ClassLoc.S("Узлы и комплектующие будут помещены на склад"), ClassLoc.S("Разукомплектовать изделие"),
          MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
      // Выполнить
      if (DB.EventGoodDisassembleParts(obj) == false)
        {
        // On failure nothing is logged and the table is not refreshed.
        MessageBox.Show(ClassLoc.S("Сбой при выполнении") + System.Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"),
          ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
        }
      // Записать в журнал
      DB.UserLogAdd(ClassUserLog.eAction.ProductDisassemble, 0, obj.DisplayName);
      // Обновить таблицу
      RefreshTable();
      }

    // Разукомплектовать полностью
    private void ToolDisassembleAll_Click(object sender, System.EventArgs e)
      {
      // Объект
      ClassProductEx obj = (ClassProductEx)grid.CurrentRow.DataBoundItem;
      // Количество изделий к разукомплектованию
      if (obj.QtyStock > decimal.One)
        {
        // Спросить у пользователя количество 
        FormQuantity frm = new FormQuantity(ClassLoc.S("Изделий к разукомплектованию"), decimal.One, obj.QtyStock, decimal.One);
        // Same quantity rule as the partial disassembly: a prompt only when QtyStock is above one.
        if (frm.ShowDialog(this) != DialogResult.OK)return;
        // Записать
        obj.Qty = frm.Num;
        }
      else obj.Qty = 1;
      // Спросить подтверждение
      if (MessageBox.Show(
        ClassLoc.S("Подтвердить разукомплектование изделия") + Environment.NewLine + "'" + obj.DisplayName + "'?" + Environment.NewLine + ClassLoc.S(329001, "") + ": " + obj.Qty + Environment.NewLine +
        ClassLoc.S("Комплектующие будут помещены на склад"), ClassLoc.S("Разукомплектовать изделие"),
          MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
      // Выполнить
      if (DB.EventGoodDisassembleFull(obj) == false)
        {
        // Same failure path as the partial variant: warn and return before logging; both variants
        // log the same ProductDisassemble action.
        MessageBox.Show(ClassLoc.S("Сбой при выполнении") + System.Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"),
          ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
        }
      // Записать в журнал
      DB.UserLogAdd(ClassUserLog.eAction.ProductDisassemble, 0,
        obj.DisplayName);
      // Обновить таблицу
      RefreshTable();
      }

    // Объединить однотипные позиции
    private void toolContextSum_Click(object sender, System.EventArgs e)
      {
      // Спросить подтверждение
      if (MessageBox.Show(
        ClassLoc.S(329003, "") + Environment.NewLine + // Для быстроты работы объединение выполняется без сохранения истории и очистки первоначальных позиций
        ClassLoc.S("Отмена операции будет невозможна") + Environment.NewLine +
        ClassLoc.S("Продолжить в любом случае?"), ClassLoc.S("Объединение"), MessageBoxButtons.YesNo,
        MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
      // Формирование перечня объединенных объектов
      var ListSummary = _Goods.GroupBy(item => new { item.StoreID, item.ID }) // group by store and product
                                              .Select(g => new ClassProductEx
                                              {
                                              Store  = new ClassStore { ID = g.Key.StoreID },
                                              ID  = g.Key.ID,     // Изделия
                                              QtyStock = g.Sum(item => item.QtyStock) // Сумма количеств узлов
                                              });  // make sum foreach group
      // Такие же узлы на складе. Т.е. объединение не требуется
      if (ListSummary.Count() == _Goods.Count)
        {
        // When every (StoreID, ID) pair occurs once, the group count equals the row count and
        // there is nothing to merge. Example: rows (5,7,qty 2), (5,7,qty 3), (5,8,qty 1) give two
        // groups, (5,7) qty 5 and (5,8) qty 1; since 2 differs from 3, the merge goes ahead.
        MessageBox.Show(ClassLoc.S(329004, ""), ClassLoc.S("Объединение"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
        }

      // Удаление всех старых позиций // Операция выполняется так быстро что нотификация объекта не требуется
      // Не удаленная позиция остается на складе как есть и в объединение не входит
      bool FlagError = false;
      // ListSummary is a deferred LINQ query, so it is re-run over _Goods each time Count or
      // ElementAt is used. Rows whose delete fails are removed from _Goods here, so they drop out
      // of the sums below. i-- keeps the next row from being skipped after RemoveAt.
      for (int i = 0; i < _Goods.Count; i++) if (DB.GoodDelete(_Goods[i].GoodID) == false) { FlagError = true; _Goods.RemoveAt(i--); }
      if (FlagError)
        {
        MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"),
          MessageBoxButtons.OK, MessageBoxIcon.Warning);
        // Cleared so the add loop below reports only its own failures.
        FlagError = false;
        }
      // Добавление объединенных позиций
      for (int i = 0; i < ListSummary.Count(); i++)
        {
        // GoodAdd returns 0 for a failed insert; the loop still tries the remaining groups.
        int NewStoreID = DB.GoodAdd(ListSummary.ElementAt(i));
        if (NewStoreID == 0) FlagError = true;
        }
      if (FlagError)
        {
        MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"),
          MessageBoxButtons.OK, MessageBoxIcon.Warning);
        // Returning here skips RefreshTable, so the grid still shows the pre-merge rows until the
        // next reload.
        return;
        }
      // Обновить таблицу
      RefreshTable();
      }

    /// <summary>
    /// Purpose filter index is passed straight to GoodsLoad.
    /// </summary>
    private void toolFilter_SelectedIndexChanged(object sender, System.EventArgs e)
      {
      // Поменялся тип фильтра
      RefreshTable();
      }

    // Добавить
    private void toolAdd_Click(object sender, System.EventArgs e)
      {
      // Объект
      ClassFinishedGood obj = new ClassFinishedGood();
      // Показать форму
      FormFinishedGood frm = new FormFinishedGood(obj);
      // Nothing is written unless the edit form closes with OK.
      if (frm.ShowDialog(this) != DialogResult.OK) return;

      // Добавить в БД
      if (DB.EventGoodAdd(obj) == false)
        {
        MessageBox.Show(ClassLoc.S("Сбой при выполнении") + System.Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"),
          ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
        }

      // Обновить таблицу
      RefreshTable();
      }

    /// <summary>
    /// Typing alone does not search; only Enter reloads.
    /// </summary>
    private void toolSearch_KeyUp(object sender, KeyEventArgs e)
      {
      // Нажата клавиша Enter - обновить поиск
      if (e.KeyCode != Keys.Return) return;
      // Обновить таблицу
      RefreshTable();
      }

    private void toolKind_SelectedIndexChanged(object sender, System.EventArgs e)
      {
      // Поменялся фильтр
      RefreshTable();
      }

    // Переместить все доступное количество
    private void toolMoveAll_Click(object sender, System.EventArgs e)
      {
      // Объект
      ClassProductEx obj = (ClassProductEx)grid.CurrentRow.DataBoundItem;
      // The decimal-to-int cast truncates, so a stock of 2.5 moves 2 units.
      MoveGoods(obj, (int)obj.QtyStock);
      }

    // Переместить с указанием количества
    private void toolMoveAny_Click(object sender, System.EventArgs e)
      {
      // Объект
      ClassProductEx obj = (ClassProductEx)grid.CurrentRow.DataBoundItem;
      // Показать форму
      DialogMoveGoods frm2 = new DialogMoveGoods(obj);
      // The dialog supplies the quantity in Num; cancelling leaves stock unchanged.
      if (frm2.ShowDialog(this) != DialogResult.OK) return;
      // Переместить
      MoveGoods(obj, frm2.Num);
      }

    /// <summary>
    /// Shared by both toolbar move variants: asks for a target section, rejects the item's own
    /// section, moves MoveQty through GoodsMove and reloads only on success.
    /// </summary>
    private void MoveGoods(ClassProductEx obj, int MoveQty)
      {
      // Форма выбора секции склада
      FormStore frm = new FormStore(DB);
      if (frm.ShowDialog(this) != DialogResult.OK) return;
      // SelectedStore is read only after an OK result.
      int NewStoreID = frm.SelectedStore.ID; // Определить выбранный склад
      if (NewStoreID == obj.Store.ID)
        {
        // Moving into the same section is refused with an information message before any database
        // call.
        MessageBox.Show(ClassLoc.S("Выбранная секция склада совпадает с текущей"), ClassLoc.S("Переместить"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
        }

      if (DB.GoodsMove(obj, NewStoreID, MoveQty) == false)
        {
        MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Переместить"),
          MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
        }
      // Обновить таблицу
      RefreshTable();
      }

    /// <summary>
    /// CheckOnClick has already flipped Checked before Click fires, so the new state is stored in
    /// ClassCash (read back in Load) and applied at once.
    /// </summary>
    private void contextSub_Click(object sender, System.EventArgs e)
      {
      // Поменялся фильтр подсекций
      ClassCash.FlagShowSubSections = contextSub.Checked;
      RefreshTable();
      }

    private void toolPrintSelected_Click(object sender, System.EventArgs e)
      {
      // Label printing needs the barcode licence; without it a purchase dialog is shown instead.
      if (!ClassLic.CanBarcode)
        {
        FormBuy Buy = new FormBuy(ClassLoc.S(113002, ""));
        Buy.ShowDialog(this);
        return;
        }
      // Формирование перечня выделенных строк
      List<ClassProductEx> ListRows = new List<ClassProductEx>();
      // Collected in selection order as the grid reports it, not in SN order.
      foreach (DataGridViewRow row in grid.SelectedRows)
        {
        ClassProductEx obj = (ClassProductEx)row.DataBoundItem;
        ListRows.Add(obj);
        }
      // Загрузить отчет
      Report objReport = ClassPrint.LoadReport(FormMain.Conf.ReportProducts);
      // A null report ends printing silently.
      if (objReport == null) return;
      // Печатать
      ClassPrintProducts objPrint = new ClassPrintProducts();
      // A false result from Print is reported as the printer being unavailable.
      if (objPrint.Print(objReport, ListRows.ToList()) == false)
        {
        MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Печать"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
      }

    // Печать всех товаров
    private void toolPrintAll_Click(object sender, System.EventArgs e)

      {
      // Same licence gate as printing the selection.
      if (!ClassLic.CanBarcode)
        {
        FormBuy Buy = new FormBuy(ClassLoc.S(113002, ""));
        Buy.ShowDialog(this);
        return;
        }
      // Загрузить отчет
      Report objReport = ClassPrint.LoadReport(FormMain.Conf.ReportProducts);
      if (objReport == null) return;
      // Печатать
      ClassPrintProducts objPrint = new ClassPrintProducts();
      // Prints the whole current _Goods list, that is every row the current filters produced,
      // whatever is selected.
      if (objPrint.Print(objReport, _Goods.ToList()) == false)
        {
        MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Печать"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
      }

    /// <summary>
    /// Wired to both the split button face and its "select and close" item. Setting DialogResult
    /// closes a modal form with OK, so the caller can read SelectedGood.
    /// </summary>
    private void toolSelectClose_Click(object sender, System.EventArgs e)
      {
      // Обработчик кнопки
      // Объект
      _SelectedGood = (ClassProductEx)grid.CurrentRow.DataBoundItem;
      // Закрыть
      DialogResult = DialogResult.OK;
      Close();
      }

    /// <summary>
    /// Keeps the form open and only raises the event; without a subscriber the choice is just
    /// stored in SelectedGood.
    /// </summary>
    private void toolSelectNext_Click(object sender, System.EventArgs e)
      {
      // Объект 
      _SelectedGood = (ClassProductEx)grid.CurrentRow.DataBoundItem;
      // Оповестить вышестоящих слушателей
      if (EventProductExSelected != null) EventProductExSelected(_SelectedGood);
      }

    // Обновить
    private void toolRefresh_Click(object sender, System.EventArgs e)
      {
      // Дерево
      tree.Nodes.Clear();
      // Reloads the section list from the database into a new ClassStores instead of copying
      // DB.Stores as Load does, then rebuilds the tree.
      ClassStores objStores = new ClassStores();
      DB.StoresLoad(objStores);
      tree.Nodes.Add(objStores.Node);
      // Отвертать
      tree.Nodes[0].Expand();
      // Clearing the tree left no selection, so selecting the root raises AfterSelect and reloads
      // the table.
      tree.SelectedNode = tree.Nodes[0];
      }

    // Переместить
    private void toolContextMove_Click(object sender, System.EventArgs e)
      {
      // Форма выбора секции склада
      FormStore frm = new FormStore(DB);
      // One target section is chosen for all selected rows.
      if (frm.ShowDialog(this) != DialogResult.OK) return;
      int NewStoreID = frm.SelectedStore.ID; // Определить выбранный склад
      // Получить список выделенных строк
      foreach (DataGridViewRow row in grid.SelectedRows)
        {
        // Each selected row moves its full stock, truncated to int as in toolMoveAll_Click.
        ClassProductEx obj = (ClassProductEx)row.DataBoundItem;
        // Переместить
        if (DB.GoodsMove(obj, NewStoreID, (int)obj.QtyStock) == false)
          {
          MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Переместить"),
            MessageBoxButtons.OK, MessageBoxIcon.Warning);
          // Stops at the first failure; rows already moved stay moved and the table is not
          // refreshed.
          return;
          }
        }
      // Обновить таблицу
      RefreshTable();
      }

    /// <summary>
    /// Focuses the search box once the form is visible, so the user can type a search straight
    /// away.
    /// </summary>
    private void FormStockGoods_Shown(object sender, EventArgs e)
      {
      // Отвертать поиск
      toolSearch.Focus();
      }

    /// <summary>
    /// Opens the turnover statement, passing the row's Description rather than its ID.
    /// </summary>
    private void toolContextOborot_Click(object sender, EventArgs e)
      {
      // Определить объект
      ClassProduct obj = (ClassProduct)grid.CurrentRow.DataBoundItem;
      // Показать оборотную ведомость
      FormOborot frm = new FormOborot(DB, FormMain.Conf, obj.Description);
      // Modal; the table is not reloaded afterwards.
      frm.ShowDialog(this);
      }

    /// <summary>
    /// ProductLoadByID fills the same object the grid row is bound to before the product card is
    /// shown.
    /// </summary>
    private void toolContextDetails_Click(object sender, System.EventArgs e)
      {
      // Определить объект
      ClassProduct obj = (ClassProduct)grid.CurrentRow.DataBoundItem;
      // Загрузить информацию изделия
      FormMain.DBase.ProductLoadByID(obj.ID, obj, false);
      // Форма
      FormProduct FormNext = new FormProduct(obj);
      FormNext.ShowDialog(this);
      }

    /// <summary>
    /// Loads stock of this product across all sections: section 0, purpose filter 0 and empty
    /// search, with the product ID in the slot RefreshTable leaves at 0.
    /// </summary>
    private void toolContextLocation_Click(object sender, System.EventArgs e)
      {
      // Определить объект
      ClassProduct obj = (ClassProduct)grid.CurrentRow.DataBoundItem;
      // Загрузить перечень всего наличия изделия
      ClassList<ClassProductEx> ListGoods = new ClassList<ClassProductEx>();
      // Goes into a separate list, so _Goods and the grid are not changed.
      DB.GoodsLoad(0, 0, obj.ID, 0, "", ListGoods);
      // Форма
      FormWhereGoods FormNext = new FormWhereGoods(obj, ListGoods);
      FormNext.ShowDialog(this);
      }

    /// <summary>
    /// Recomputes the menu state on each opening; the merge item is never touched here, so it stays
    /// enabled even without a current row.
    /// </summary>
    private void contextMenuTable_Opening(object sender, System.ComponentModel.CancelEventArgs e)
      {
      // Показать контектсное меню таблицы
      // Скрыть все
      toolContextDetails.Enabled = false;
      toolContextLocation.Enabled = false;
      toolContextMove.Enabled = false;
      toolContextOborot.Enabled = false;
      // Проверки
      if (grid.CurrentRow == null) return;
      // Показать панель операций с изделиями
      toolContextDetails.Enabled = true;
      toolContextLocation.Enabled = true;
      toolContextOborot.Enabled = true;
      if (DB.Users.ActiveUser.GrantEdit)
        {
        // Same move rule as the toolbar: edit rights and DocMove set to false.
        if (FormMain.Settings.DocMove == false) toolContextMove.Enabled = true;
        }
      }
    #endregion
    }
}
