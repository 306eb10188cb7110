/*
 * Shows stock for one store section at a time: a tree of sections on the left and a grid on the
 * right that lists components and finished goods together. Choosing a tree node sets _StoreID, and
 * RefreshTable then loads both kinds of item, filters them by the search text, sorts them by name
 * and numbers them. The search text comes from the toolbar box when Enter is pressed, or from
 * scanner events; the handler is attached in Load and removed in FormClosing. The move actions ask
 * for a destination section, call the DB move methods and reload the grid. grid_CurrentCellChanged
 * turns these actions on or off to match the current row.
 */
namespace Comp {
  using System;
  using System.Drawing;
  using System.Collections.Generic;
  using System.Windows.Forms;
  using System.Data;
  using System.Linq;

  //-------------------------------------------------------------------------------------------
  public class FormStockAll : Form
  {
    //-----------------------------------------------------------------------------------------
    private ClassDB DB;
    /// <summary>
    /// Grid data source holding both ClassComponentEx and ClassProductEx entries. RefreshTable
    /// replaces it with a new list after filtering and sorting, then rebinds the grid.
    /// </summary>
    private ClassList<ClassItem> _Items;
    /// <summary>
    /// Column setup menu over the grid, opened by toolCustom_Click.
    /// </summary>
    private ClassTabMenu TabMenu;
    /// <summary>
    /// ID of the section selected in the tree. It is 0 when the selected node has no Tag, and it is
    /// passed to both the stock filter and GoodsLoad.
    /// </summary>
    private int _StoreID;

    private System.ComponentModel.IContainer components;
    private ToolStrip toolStrip1;
    private StatusStrip statusStrip1;
    private ToolStripStatusLabel statusInfo;
    private ToolStripStatusLabel statusTotal;
    private SplitContainer splitContainer1;
    private DataGridView grid;
    private TreeView tree;
    private ContextMenuStrip contextMenu;
    private ToolStripMenuItem contextPlus;
    private ToolStripMenuItem contextMinus;
    private ToolStripButton toolCustom;
    private ContextMenuStrip contextMenuTable;
    private ToolStripMenuItem toolContextCard;
    private ToolStripSeparator toolStripMenuItem1;
    private ToolStripMenuItem contextSub;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripButton toolSelect;
    private ToolStripButton toolRefresh;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripTextBox toolSearch;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripDropDownButton toolMove;
    private ToolStripMenuItem toolMoveAll;
    private ToolStripMenuItem toolMoveAny;
    private ToolStripSeparator toolStripSeparator4;
    private ToolStripSeparator toolStripMenuItem2;
    private ToolStripMenuItem toolContextMove;

    //-----------------------------------------------------------------------------------------
    public FormStockAll() {
      // Must run first, because the lines below use statusInfo and grid, which it creates.
      InitializeComponent();

      statusInfo.Text = ClassLoc.S( 111002, "All_SummaryQty") + ":";

      // RefreshTree and RefreshTable both read from DB, so it has to be set before the Load event
      // fires.
      DB = FormMain.DBase;
      _Items = new ClassList<ClassItem>();

      ClassUI.AdjustForm( this);
      TabMenu = new ClassTabMenu( grid);

      ClassKeyPressed.ControlForm( FormMain.Conf, this);

      ClassLoc.Translate( this);
    }

    //-----------------------------------------------------------------------------------------
    private void FormStockAll_Load(object sender, EventArgs e) {
      // Lets pending window messages be processed before the grid is built. The move, select and
      // card actions start disabled until grid_CurrentCellChanged finds a current row.
      Application.DoEvents();

      // Настраиваем таблицу
      toolMove.Enabled = false;
      toolSelect.Enabled = false;
      toolContextMove.Enabled = false;
      toolContextCard.Enabled = false;
      // The same ClassCash flag is written back in contextSub_Click, so this form and that handler
      // share the subsection choice.
      contextSub.Checked = ClassCash.FlagShowSubSections;

      // Only the five columns added below are shown; each is bound to a ClassItem property through
      // DataPropertyName.
      grid.AutoGenerateColumns = false;
      // Overrides the designer's single selection so that toolContextMove_Click can act on several
      // SelectedRows at once.
      grid.MultiSelect = true;
      grid.RowHeadersVisible = false;

      grid.Columns.Add( "SN", ClassLoc.S( 152002, "All_NPP" ) );
      grid.Columns.Add( "Name", ClassLoc.S( "Наименование" ) );
      grid.Columns.Add( "Code", ClassLoc.S( "Ном.номер / Обозначение" ) );
      grid.Columns.Add( "Qty", ClassLoc.S( 120003, "All_QtyInWorking" ) );
      grid.Columns.Add( "Store", ClassLoc.S( 130002, "Store" ) );
      grid.Columns[ "SN" ].Width = 40;
      grid.Columns[ "Name" ].Width = 200;
      grid.Columns[ "Code" ].Width = 100;
      grid.Columns[ "Qty" ].Width = 60;
      grid.Columns[ "Store" ].Width = 140;

      // SN is not loaded from the database; RefreshTable and grid_Sorted fill it with row numbers.
      grid.Columns[ "SN" ].DataPropertyName = "SN";
      grid.Columns[ "Name" ].DataPropertyName = "ItemName";
      grid.Columns[ "Code" ].DataPropertyName = "NomNumberDes";
      grid.Columns[ "Qty" ].DataPropertyName = "QtyStock";
      grid.Columns[ "Store" ].DataPropertyName = "StoreFullName";

      grid.Columns[ "SN" ].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      grid.Columns[ "Qty" ].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      // Quantity display format comes from the shared configuration.
      grid.Columns[ "Qty" ].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;

      // Дерево магазинов
      RefreshTree();

      // Сканер
      if( FormMain.Conf.Scanner) {
        // RefreshTree above selects the root node, which raises tree_AfterSelect, so the first
        // table load happens through that chain.
        Application.DoEvents();
        // The scanner is only hooked up when the configuration enables it.
        ClassScanner.EventScannerCode += new ClassScanner.DelegateScannerCode( ClassScanner_EventScannerCode);
      }
    }

    //-----------------------------------------------------------------------------------------
    private void FormStockAll_FormClosing(object sender, FormClosingEventArgs e) {
      // The event is reached through the ClassScanner type name, so it lives beyond this form.
      // Removing the handler here stops scans from reaching a closed form. A new delegate for the
      // same method and target removes the one added in Load.
      ClassScanner.EventScannerCode -= new ClassScanner.DelegateScannerCode( ClassScanner_EventScannerCode);
    }

    //-----------------------------------------------------------------------------------------
    private void ClassScanner_EventScannerCode(string Code) {

      // Предварительная обработка
      string s = "";
      // Keeps only the text before the first comma: "AB12,5" becomes "AB12". A leading comma gives
      // an empty prefix, so the whole code is kept unchanged.
      int n = Code.IndexOf( ',');
      if( n != -1) {
        s = Code.Substring( 0, n);
      }
      if( s != "") {
        Code = s;
      }
      // Scans go through the search box, so they take the same filtering path as typing a search
      // and pressing Enter.
      toolSearch.Text = Code;
      RefreshTable();
    }

    //-----------------------------------------------------------------------------------------
    private void grid_CurrentCellChanged(object sender, EventArgs e) {

      // Everything is disabled first, so every early return below leaves the actions off.
      toolMove.Enabled = false;
      toolSelect.Enabled = false;
      toolContextMove.Enabled = false;
      toolContextCard.Enabled = false;

      // There is no data source before the first RefreshTable.
      if( grid.DataSource == null) {
        return;
      }
      if( grid.CurrentRow == null) {
        return;
      }
      // Moving requires the user's edit grant and the DocMove setting to be off. Select only needs
      // a current row.
      if( DB.Users.ActiveUser.GrantEdit && !FormMain.Settings.DocMove) {
        toolMove.Enabled = toolContextMove.Enabled = true;
      }
      toolSelect.Enabled = true;
      // The card form takes a ClassComponent, so product rows leave this action disabled.
      if( grid.CurrentRow.DataBoundItem is ClassComponent) {
        toolContextCard.Enabled = true;
      }
    }

    //-----------------------------------------------------------------------------------------
    private void RefreshTable() {

      _Items.Clear();

      // Комплектующие
      var tComp = new ClassList<ClassComponentEx>();

      // The section comes from the tree, and StoreSubset follows the "including subsections" menu
      // check.
      var Filter = new ClassFilter();
      Filter.IsStore = true;
      Filter.StoreID = _StoreID;
      Filter.StoreSubset = contextSub.Checked;

      DB.StocksLoadByFilter( Filter, tComp, false);
      foreach( var item in tComp) {
        // Copies Num into QtyStock so that the Qty column, bound to QtyStock, shows component
        // quantities. Goods rows are added without this copy.
        item.QtyStock = item.Num;
        _Items.Add( item);
      }

      // Готовые изделия
      var tGoods = new ClassList<ClassProductEx>();
      DB.GoodsLoad( _StoreID, 0, 0, 0, "", tGoods);
      // Goods are narrowed to the exact section only when subsections are off and the search box
      // is blank after trimming. If search text is present, all loaded goods are kept until the
      // text filter below.
      if( !contextSub.Checked && toolSearch.Text.Trim() == "") {
        tGoods = new ClassList<ClassProductEx>( tGoods.Where( x => x.StoreID == _StoreID).ToList());
      }
      foreach( var item in tGoods) {
        _Items.Add( item);
      }

      // Фильтр
      if( toolSearch.Text != "") {
        // Case-insensitive substring match on name or code, applied to components and goods alike.
        // For example, "bolt" matches "Bolt M6".
        var s = toolSearch.Text.ToLower();
        var t = _Items.Where( x =>
          x.ItemName.ToLower().Contains( s) || x.NomNumberDes.ToLower().Contains( s));

        _Items = new ClassList<ClassItem>( t.ToList());
      }

      // Сортировка
      _Items = new ClassList<ClassItem>( _Items.OrderBy( x => x.ItemName).ToList());
      // Numbers are given after sorting, so the first item by name gets SN 1.
      for( int i = 0; i < _Items.Count; i++) {
        _Items[ i].SN = i + 1;
      }

      // Вывод
      grid.DataSource = _Items;
      grid.Refresh();

      // Shows the count left after filtering, not the count loaded.
      statusTotal.Text = _Items.Count.ToString();
    }

    //-----------------------------------------------------------------------------------------
    private void contextPlus_Click(object sender, EventArgs e) {

      tree.ExpandAll();
    }

    //-----------------------------------------------------------------------------------------
    private void contextMinus_Click(object sender, EventArgs e) {

      tree.CollapseAll();
      // Re-expands the root so the first level stays visible. It relies on RefreshTree having
      // added exactly one root node.
      tree.Nodes[ 0].Expand();
    }

    //-----------------------------------------------------------------------------------------
    private void toolCustom_Click(object sender, EventArgs e) {

      TabMenu.Show();
    }

    //-----------------------------------------------------------------------------------------
    private void tree_AfterSelect(object sender, TreeViewEventArgs e) {

      var node = tree.SelectedNode;
      // A node without a Tag maps to section 0. Any other node carries a ClassStore in its Tag.
      if( node.Tag == null) {
        _StoreID = 0;
      }
      else {
        _StoreID = ( ( ClassStore)node.Tag).ID;
      }
      // Each selection reloads the grid for the new section.
      RefreshTable();
    }

    //-----------------------------------------------------------------------------------------
    private void grid_Sorted(object sender, EventArgs e) {

      // Renumbers SN in display order after the user sorts a column, so numbering always runs 1..n
      // down the screen.
      for( int i = 0; i < grid.RowCount; i++) {
        grid.Rows[ i].Cells[ "SN"].Value = ( i + 1).ToString();
      }
    }

    //-----------------------------------------------------------------------------------------
    private void contextSub_Click(object sender, EventArgs e) {

      // CheckOnClick has already flipped Checked before Click fires, so this stores the new state.
      ClassCash.FlagShowSubSections = contextSub.Checked;
      RefreshTable();
    }

    //-----------------------------------------------------------------------------------------
    private void toolContextCard_Click(object sender, EventArgs e) {

      // Only reachable when grid_CurrentCellChanged found a ClassComponent row, so this cast
      // matches the enabled state.
      var form = new FormComponent( ( ClassComponent)grid.CurrentRow.DataBoundItem, true);
      form.ShowDialog( this);
    }

    //-----------------------------------------------------------------------------------------
    private void toolSelect_Click(object sender, EventArgs e) {

      // Only closes the form.
      Close();
    }

    //-----------------------------------------------------------------------------------------
    private void toolRefresh_Click(object sender, EventArgs e) {

      // Reloading the tree also reselects the root, which triggers tree_AfterSelect and rebuilds
      // the grid.
      RefreshTree();
    }

    //-----------------------------------------------------------------------------------------
    private void RefreshTree() {

      var tStores = new ClassStores();
      // ClassStores supplies the whole section hierarchy as a single root Node.
      DB.StoresLoad( tStores);

      tree.Nodes.Clear();
      tree.Nodes.Add( tStores.Node);

      // Selecting the new root raises AfterSelect, which sets _StoreID and calls RefreshTable.
      tree.SelectedNode = tree.Nodes[ 0];
      tree.Nodes[ 0].Expand();
    }

    //-----------------------------------------------------------------------------------------
    private void toolSearch_KeyUp(object sender, KeyEventArgs e) {

      // Only Enter runs the search; other keystrokes just edit the text.
      if( e.KeyCode != Keys.Return) {
        return;
      }
      RefreshTable();
    }

    //-----------------------------------------------------------------------------------------
    private void toolMoveAll_Click(object sender, EventArgs e) {

      // CurrentRow is non-null whenever toolMove is enabled, because grid_CurrentCellChanged
      // checks for it.
      var obj = ( ClassItem)grid.CurrentRow.DataBoundItem;

      if( obj is ClassComponentEx compEx) {
        MoveComp( compEx, compEx.Num);
      }

      if( obj is ClassProductEx goodsEx) {
        // The goods quantity is cast to int, which drops any fraction: 2.7 moves 2.
        MoveGoods( goodsEx, ( int)goodsEx.QtyStock);
      }
    }

    //-----------------------------------------------------------------------------------------
    private void toolMoveAny_Click(object sender, EventArgs e) {
      var obj = ( ClassItem)grid.CurrentRow.DataBoundItem;

      if( obj is ClassComponentEx compEx) {
        // Each dialog returns the chosen quantity in Num; cancelling aborts before any section is
        // chosen.
        var dlg = new FormMove( compEx);
        if( dlg.ShowDialog( this) != DialogResult.OK) {
          return;
        }
        MoveComp( compEx, dlg.Num);
      }

      if( obj is ClassProductEx goodsEx) {
        var dlg = new DialogMoveGoods( goodsEx);
        if( dlg.ShowDialog( this) != DialogResult.OK) {
          return;
        }
        MoveGoods( goodsEx, dlg.Num);
      }
    }

    //-----------------------------------------------------------------------------------------
    private void MoveComp(ClassComponentEx moveObj, decimal moveNum) {

      var formS = new FormStore( DB);
      // Preselects the item's priority section in the dialog when one is set; 0 means none.
      if( moveObj.PrioritySection != 0) {
        var s = new ClassStore();
        s.ID = moveObj.PrioritySection;
        formS.SelectedStore = s;
      }

      if( formS.ShowDialog( this) != DialogResult.OK) {
        return;
      }

      var storeID = formS.SelectedStore.ID;
      // Moving into the section the item is already in is refused before any database call.
      if( storeID == moveObj.Store.ID) {
        MessageBox.Show( ClassLoc.S( "Выбранная секция склада совпадает с текущей"), ClassLoc.S( "Переместить"),
          MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }

      // Проверяем вместимость
      if( formS.SelectedStore.Volume != 0) {
        // The check only applies when the target has a non-zero Volume. For example, Volume 100
        // with 95 in stock and moveNum 10 gives 105, which is over the limit and is refused.
        if( DB.StockCount( storeID) + moveNum > formS.SelectedStore.Volume) {
          MessageBox.Show( ClassLoc.S( "Вместимости выбранной секции недостаточно для размещения компонентов"), ClassLoc.S( "Переместить"),
            MessageBoxButtons.OK, MessageBoxIcon.Information);
          return;
        }
      }

      // On failure the grid is not reloaded, so it keeps showing the rows as they were.
      if( !DB.StockMove( storeID, moveObj, moveNum)) {
        MessageBox.Show( ClassLoc.S( "Сбой при выполнении"), ClassLoc.S( "Переместить"),
          MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
      RefreshTable();
    }

    //-----------------------------------------------------------------------------------------
    private void MoveGoods(ClassProductEx obj, int MoveQty) {

      // Unlike MoveComp, there is no preselected section and no capacity check for goods.
      var formS = new FormStore( DB);
      if( formS.ShowDialog( this) != DialogResult.OK) {
        return;
      }

      var storeID = formS.SelectedStore.ID;
      if( storeID == obj.Store.ID) {
        MessageBox.Show( ClassLoc.S( "Выбранная секция склада совпадает с текущей"), ClassLoc.S( "Переместить"),
          MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }

      if( !DB.GoodsMove( obj, storeID, MoveQty)) {
        MessageBox.Show( ClassLoc.S( "Сбой при выполнении"), ClassLoc.S( "Переместить"),
          MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
      RefreshTable();
    }

    //-----------------------------------------------------------------------------------------
    private void toolContextMove_Click(object sender, EventArgs e) {

      // One destination applies to every selected row, and the full quantity of each row is moved.
      var formS = new FormStore( DB);
      if( formS.ShowDialog( this) != DialogResult.OK) {
        return;
      }

      var storeID = formS.SelectedStore.ID;
      // These rows skip the same-section and capacity checks that MoveComp and MoveGoods perform.
      foreach( DataGridViewRow row in grid.SelectedRows) {
        var obj = ( ClassItem)row.DataBoundItem;
        var fResult = false;

        if( obj is ClassComponentEx compEx) {
          fResult = DB.StockMove( storeID, compEx, compEx.Num);
        }

        if( obj is ClassProductEx goodsEx) {
          fResult = DB.GoodsMove( goodsEx, storeID, ( int)goodsEx.QtyStock);
        }

        // fResult stays false for a row that is neither type. The loop returns at the first failed
        // row, which skips the remaining rows and the reload.
        if( !fResult) {
          MessageBox.Show( ClassLoc.S( "Сбой при выполнении"), ClassLoc.S( "Переместить"),
            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          return;
        }
      }
      RefreshTable();
    }

    //-----------------------------------------------------------------------------------------
    private void FormStockAll_Shown(object sender, EventArgs e) {

      // Focusing the search box lets typed or scanned text go straight into it once the form
      // appears.
      toolSearch.Focus();
    }

    //-----------------------------------------------------------------------------------------
    protected override void Dispose(bool disposing) {

      // components owns the two context menus that InitializeComponent creates with it.
      if( disposing && components != null) {
        components.Dispose();
      }
      base.Dispose( disposing);
    }

  ///////////////////////////////////////////////////////////////////////////////////////////
  #region Windows Form Designer generated code
  /// <summary>
  /// Обязательный метод для поддержки конструктора - не изменяйте 
  /// содержимое данного метода при помощи редактора кода.
  /// </summary>
  private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStockAll));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolMove = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolMoveAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolMoveAny = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSearch = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolCustom = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSelect = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusTotal = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tree = new System.Windows.Forms.TreeView();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextPlus = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMinus = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextSub = new System.Windows.Forms.ToolStripMenuItem();
            this.grid = new System.Windows.Forms.DataGridView();
            this.contextMenuTable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolContextMove = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolContextCard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.contextMenuTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolMove,
            this.toolStripSeparator1,
            this.toolSearch,
            this.toolStripSeparator2,
            this.toolCustom,
            this.toolStripSeparator3,
            this.toolRefresh,
            this.toolStripSeparator4,
            this.toolSelect});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(804, 39);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolMove
            // 
            this.toolMove.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolMove.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolMoveAll,
            this.toolMoveAny});
            this.toolMove.Image = ((System.Drawing.Image)(resources.GetObject("toolMove.Image")));
            this.toolMove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolMove.Name = "toolMove";
            this.toolMove.Size = new System.Drawing.Size(45, 36);
            this.toolMove.Text = "Переместить...";
            // 
            // toolMoveAll
            // 
            this.toolMoveAll.Name = "toolMoveAll";
            this.toolMoveAll.Size = new System.Drawing.Size(294, 22);
            this.toolMoveAll.Text = "Переместить все доступное количество";
            this.toolMoveAll.Click += new System.EventHandler(this.toolMoveAll_Click);
            // 
            // toolMoveAny
            // 
            this.toolMoveAny.Name = "toolMoveAny";
            this.toolMoveAny.Size = new System.Drawing.Size(294, 22);
            this.toolMoveAny.Text = "Переместить с указанием количества...";
            this.toolMoveAny.Click += new System.EventHandler(this.toolMoveAny_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolSearch
            // 
            this.toolSearch.AutoSize = false;
            this.toolSearch.Name = "toolSearch";
            this.toolSearch.Size = new System.Drawing.Size(110, 39);
            this.toolSearch.ToolTipText = "Введите наименование компонента для поиска";
            this.toolSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.toolSearch_KeyUp);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // toolCustom
            // 
            this.toolCustom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolCustom.Image = global::Comp.Properties.Resources.Document_Columns;
            this.toolCustom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolCustom.Name = "toolCustom";
            this.toolCustom.Size = new System.Drawing.Size(36, 36);
            this.toolCustom.Text = "Настройка таблицы...";
            this.toolCustom.Click += new System.EventHandler(this.toolCustom_Click);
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
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            // 
            // toolSelect
            // 
            this.toolSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSelect.Image = global::Comp.Properties.Resources.Document_2_Check;
            this.toolSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSelect.Name = "toolSelect";
            this.toolSelect.Size = new System.Drawing.Size(36, 36);
            this.toolSelect.Text = "Выбрать";
            this.toolSelect.Click += new System.EventHandler(this.toolSelect_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusInfo,
            this.statusTotal});
            this.statusStrip1.Location = new System.Drawing.Point(0, 342);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(804, 22);
            this.statusStrip1.TabIndex = 10;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusInfo
            // 
            this.statusInfo.Name = "statusInfo";
            this.statusInfo.Size = new System.Drawing.Size(41, 17);
            this.statusInfo.Text = "Всего:";
            // 
            // statusTotal
            // 
            this.statusTotal.Name = "statusTotal";
            this.statusTotal.Size = new System.Drawing.Size(13, 17);
            this.statusTotal.Text = "0";
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 39);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tree);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.grid);
            this.splitContainer1.Size = new System.Drawing.Size(804, 303);
            this.splitContainer1.SplitterDistance = 220;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 11;
            // 
            // tree
            // 
            this.tree.ContextMenuStrip = this.contextMenu;
            this.tree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tree.HideSelection = false;
            this.tree.ItemHeight = 18;
            this.tree.Location = new System.Drawing.Point(0, 0);
            this.tree.Name = "tree";
            this.tree.Size = new System.Drawing.Size(216, 299);
            this.tree.TabIndex = 2;
            this.tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_AfterSelect);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextPlus,
            this.contextMinus,
            this.toolStripMenuItem1,
            this.contextSub});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.ShowCheckMargin = true;
            this.contextMenu.Size = new System.Drawing.Size(208, 76);
            // 
            // contextPlus
            // 
            this.contextPlus.Image = ((System.Drawing.Image)(resources.GetObject("contextPlus.Image")));
            this.contextPlus.Name = "contextPlus";
            this.contextPlus.Size = new System.Drawing.Size(207, 22);
            this.contextPlus.Text = "Развернуть все";
            this.contextPlus.Click += new System.EventHandler(this.contextPlus_Click);
            // 
            // contextMinus
            // 
            this.contextMinus.Image = ((System.Drawing.Image)(resources.GetObject("contextMinus.Image")));
            this.contextMinus.Name = "contextMinus";
            this.contextMinus.Size = new System.Drawing.Size(207, 22);
            this.contextMinus.Text = "Свернуть все";
            this.contextMinus.Click += new System.EventHandler(this.contextMinus_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(204, 6);
            // 
            // contextSub
            // 
            this.contextSub.CheckOnClick = true;
            this.contextSub.Image = ((System.Drawing.Image)(resources.GetObject("contextSub.Image")));
            this.contextSub.Name = "contextSub";
            this.contextSub.Size = new System.Drawing.Size(207, 22);
            this.contextSub.Text = "Включая подсекции";
            this.contextSub.Click += new System.EventHandler(this.contextSub_Click);
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.ContextMenuStrip = this.contextMenuTable;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(578, 299);
            this.grid.TabIndex = 12;
            this.grid.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
            this.grid.Sorted += new System.EventHandler(this.grid_Sorted);
            // 
            // contextMenuTable
            // 
            this.contextMenuTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolContextMove,
            this.toolStripMenuItem2,
            this.toolContextCard});
            this.contextMenuTable.Name = "contextMenuTable";
            this.contextMenuTable.Size = new System.Drawing.Size(205, 54);
            // 
            // toolContextMove
            // 
            this.toolContextMove.Image = ((System.Drawing.Image)(resources.GetObject("toolContextMove.Image")));
            this.toolContextMove.Name = "toolContextMove";
            this.toolContextMove.Size = new System.Drawing.Size(204, 22);
            this.toolContextMove.Text = "Переместить...";
            this.toolContextMove.Click += new System.EventHandler(this.toolContextMove_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(201, 6);
            // 
            // toolContextCard
            // 
            this.toolContextCard.Image = ((System.Drawing.Image)(resources.GetObject("toolContextCard.Image")));
            this.toolContextCard.Name = "toolContextCard";
            this.toolContextCard.Size = new System.Drawing.Size(204, 22);
            this.toolContextCard.Text = "Карточка компонента...";
            this.toolContextCard.Click += new System.EventHandler(this.toolContextCard_Click);
            // 
            // FormStockAll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 364);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStockAll";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Единый склад ТМЦ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormStockAll_FormClosing);
            this.Load += new System.EventHandler(this.FormStockAll_Load);
            this.Shown += new System.EventHandler(this.FormStockAll_Shown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.contextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.contextMenuTable.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

  }
  #endregion
  }
}
