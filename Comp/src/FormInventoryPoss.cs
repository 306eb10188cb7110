/*
 * A dialog for the positions of one inventory count: it shows them in a grid, builds them from
 * current stock, edits the actual quantity, deletes and prints them. Positions is a single list
 * that RefreshTable fills from the database, enriches from caches and binds to the grid. The three
 * add handlers rebuild that list from stock queries, and SavePositions writes it back before
 * reloading. Edits and deletes go straight to the database and are then reloaded or repainted. A
 * barcode scanner subscription is made in Load and removed in FormClosing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TalleLia;

namespace Comp {
	public class FormInventoryPoss : Form {
		/// <summary>
		/// The inventory being shown. Its ID keys every load, delete and save. The inventory picker
		/// can replace it.
		/// </summary>
		ClassInventory _Inventory;
		/// <summary>
		/// The one list instance bound to the grid. RefreshTable refills it from the database, and
		/// the add handlers clear it to build a new batch.
		/// </summary>
		ClassList<ClassInventoryPos> Positions;

		#region Конструкторы

		/// <summary>
		/// objInventory must not be null, because Load reads its Num and RefreshTable reads its ID.
		/// </summary>
		public FormInventoryPoss(ClassInventory objInventory) {
			InitializeComponent();
			toolAdd.Text = ClassLoc.S("Добавить");
			toolEdit.Text = ClassLoc.S(205002) + "...";
			toolDel.Text = ClassLoc.S(205003);
			statusInfo.Text = ClassLoc.S(111002) + ":";
			_Inventory = objInventory;
			Positions = new ClassList<ClassInventoryPos>();
			ClassUI.AdjustForm(this);
			TabMenu = new ClassTabMenu(grid);
			ClassKeyPressed.ControlForm(FormMain.Conf, this);
			ClassLoc.Translate(this);
		}

		#endregion

		#region Обработка событий формы

		/// <summary>
		/// Edit and delete buttons start disabled until grid_CurrentCellChanged sees a current row.
		/// The nine columns map through DataPropertyName to ClassInventoryPos properties such as
		/// ItemCode and StoreName.
		/// </summary>
		private void FormInventoryPoss_Load(object sender, EventArgs e) {
			toolEdit.Enabled = false;
			toolDel.Enabled = false;
			toolDelAll.Enabled = false;
			refInventory.ObjText = _Inventory.Num;
			refInventory.EnabledDel = false;

			// Настраиваем таблицу
			grid.AllowUserToOrderColumns = true;
			// With auto generation off, binding adds no extra column per public property, so only
			// the nine columns below appear.
			grid.AutoGenerateColumns = false;
			grid.ReadOnly = true;
			grid.RowHeadersVisible = false;
			grid.Columns.Add("SN", ClassLoc.S("№ п/п"));
			grid.Columns.Add("Code", ClassLoc.S("Обозначение"));
			grid.Columns.Add("Name", ClassLoc.S("Наименование"));
			grid.Columns.Add("PartNumber", ClassLoc.S("Номер по каталогу"));
			grid.Columns.Add("Store", ClassLoc.S("Место хранения"));
			grid.Columns.Add("QtyDoc", ClassLoc.S("Учетное кол-во"));
			grid.Columns.Add("QtyFact", ClassLoc.S("Фактическое кол-во"));
			grid.Columns.Add("QtyMinus", ClassLoc.S("Недостача"));
			grid.Columns.Add("QtyPlus", ClassLoc.S("Излишек"));
			grid.Columns["SN"].Width = 40;
			grid.Columns["Code"].Width = 120;
			grid.Columns["Name"].Width = 180;
			grid.Columns["PartNumber"].Width = 90;
			grid.Columns["Store"].Width = 160;
			grid.Columns["QtyDoc"].Width = 90;
			grid.Columns["QtyFact"].Width = 90;
			grid.Columns["QtyMinus"].Width = 80;
			grid.Columns["QtyPlus"].Width = 80;
			grid.Columns["SN"].DataPropertyName = "SN";
			grid.Columns["Code"].DataPropertyName = "ItemCode";
			grid.Columns["Name"].DataPropertyName = "ItemName";
			grid.Columns["PartNumber"].DataPropertyName = "PartNumber";
			grid.Columns["Store"].DataPropertyName = "StoreName";
			grid.Columns["QtyDoc"].DataPropertyName = "QtyDoc";
			grid.Columns["QtyFact"].DataPropertyName = "QtyFact";
			grid.Columns["QtyMinus"].DataPropertyName = "QtyMinus";
			grid.Columns["QtyPlus"].DataPropertyName = "QtyPlus";
			grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			grid.Columns["QtyDoc"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			grid.Columns["QtyFact"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			grid.Columns["QtyMinus"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			grid.Columns["QtyPlus"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			// All four quantity columns share the quantity format from configuration.
			grid.Columns["QtyDoc"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
			grid.Columns["QtyFact"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
			grid.Columns["QtyMinus"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
			grid.Columns["QtyPlus"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;

			// Данные
			RefreshTable();

			// Сканер штрих-кодов
			if (FormMain.Conf.Scanner) {
				// Pending window messages are processed before the scanner handler is attached.
				Application.DoEvents();
				// ClassScanner's event is reached through the type, so removing the handler in
				// FormClosing stops it from firing for a closed form.
				ClassScanner.EventScannerCode += ClassScanner_EventScannerCode;
				ClassCash.RefreshComponents();
			}
		}

		private void FormInventoryPoss_FormClosing(object sender, FormClosingEventArgs e) {
			ClassScanner.EventScannerCode -= ClassScanner_EventScannerCode;
		}

		// Отработка событий сканера штрих-кодов
		private void ClassScanner_EventScannerCode(string Code) {
			// Only text before the first comma is matched. "R12,5" looks up "R12", and a code
			// without a comma is used whole. The not-found message still shows the full scanned
			// code.
			string PartCode = Code;
			int i = Code.IndexOf(',');
			if (i != -1) {
				PartCode = Code.Substring(0, i);
			}
			// The first position whose code, name, or component or product QR code equals the key
			// wins.
			ClassInventoryPos objPos = Positions.FirstOrDefault(x => x.ItemCode == PartCode || x.ItemName == PartCode || x.Comp.QRCode == PartCode || x.Product.QRCode == PartCode);
			if (objPos == null) {
				MessageBox.Show(ClassLoc.S("Код") + " '" + Code + "' не найден", ClassLoc.S("Поиск"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			// The row is found by its bound object, not by list index, because after sorting the
			// row order can differ from the list order.
			for (int i2 = 0; i2 < grid.Rows.Count; i2++) {
				ClassInventoryPos pos = (ClassInventoryPos)grid.Rows[i2].DataBoundItem;
				if (pos == objPos) {
					grid.CurrentCell = grid.Rows[i2].Cells[0];
					ChangeQty(pos);
					return;
				}
			}
		}

		// Доступность кнопок редактирования
		private void grid_CurrentCellChanged(object sender, EventArgs e) {
			// Every button is reset first and enabled only when data is bound, a row is current
			// and the active user may edit catalogs.
			toolEdit.Enabled = false;
			toolDel.Enabled = false;
			toolDelAll.Enabled = false;
			if (grid.DataSource == null)
				return;
			if (grid.CurrentRow == null)
				return;
			if (FormMain.DBase.Users.ActiveUser.GrantEditCatalogs) {
				toolEdit.Enabled = true;
				toolDel.Enabled = true;
				toolDelAll.Enabled = true;
			}
		}

		// После сортировки в таблице переписываются серийные номера
		private void grid_Sorted(object sender, EventArgs e) {
			// The displayed serial numbers are rewritten to follow the new visual order, so the
			// top row always shows 1.
			for (int i = 0; i < grid.RowCount; i++) {
				grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
			}
		}

		// Выбор инвентаризационной описи
		private void refInventory_EventRefClick() {
			// Cancelling keeps the current inventory. After a choice, the label also shows the
			// date, unlike the number-only text set in Load.
			FormInventories frmInventories = new FormInventories();
			if (frmInventories.ShowDialog(this) != DialogResult.OK)
				return;
			_Inventory = frmInventories.SelectedInventory;
			refInventory.ObjText = _Inventory.Num + " " + ClassLoc.S(121001) + " " + _Inventory.Data.ToShortDateString();
			RefreshTable();
		}

		// Выбор колонок таблицы
		private void toolCustom_Click(object sender, EventArgs e) {
			TabMenu.Show();
		}

		private void toolDelAll_Click(object sender, EventArgs e) {
			// The default button is No, so pressing Enter does not delete.
			if (MessageBox.Show(ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine + ClassLoc.S("Требуется подтверждение"), ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
				return;
			// Deletes every position of the current inventory by its ID. On failure the grid is
			// left as it was.
			if (!FormMain.DBase.InventoryPosDelByDoc(_Inventory.ID)) {
				MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			RefreshTable();
		}
		#endregion

		#region Обработка событий кнопок и горячих клавиш
		/// <summary>
		/// The column chooser, built in the constructor around grid.
		/// </summary>
		private ClassTabMenu TabMenu;
		// Таблица
		private void toolEdit_Click(object sender, EventArgs e) {
			// Relies on CurrentRow being set, which the button's enabled state follows.
			ClassInventoryPos obj = (ClassInventoryPos)grid.CurrentRow.DataBoundItem;
			ChangeQty(obj);
		}
		private void toolDel_Click(object sender, EventArgs e) {
			if (MessageBox.Show(ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine + ClassLoc.S("Требуется подтверждение"), ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
				return;
			ClassInventoryPos objPos = (ClassInventoryPos)grid.CurrentRow.DataBoundItem;
			// Deletes a single position by ID, then reloads so numbering and count match the
			// database.
			if (!FormMain.DBase.InventoryPosDel(objPos.ID)) {
				MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			RefreshTable();
		}
		#endregion

		#region Подпрограммы
		/// <summary>
		/// Caches are refreshed before loading so the lookups below see current components and
		/// products. Each loaded Store, Comp or Product reference with a non-zero ID is swapped for
		/// the full object. An ID of 0 or an ID that is not found keeps the loaded object.
		/// </summary>
		private void RefreshTable() {
			ClassCash.RefreshComponents();
			ClassCash.RefreshProducts();
			FormMain.DBase.InventoryPosLoad(_Inventory.ID, Positions);
			foreach (var item in Positions) {
				if (item.Store.ID != 0) {
					ClassStore store = FormMain.DBase.Stores.Find(item.Store.ID);
					if (store != null)
						item.Store = store;
				}
				if (item.Comp.ID != 0) {
					ClassComponent objComponent = ClassCash.Components.FirstOrDefault(x => x.ID == item.Comp.ID);
					if (objComponent != null)
						item.Comp = objComponent;
				}
				if (item.Product.ID != 0) {
					ClassProduct objProduct = ClassCash.Products.FirstOrDefault(x => x.ID == item.Product.ID);
					if (objProduct != null)
						item.Product = objProduct;
				}
			}
			// Rebinding the same list instance and calling Refresh redraws the reloaded values.
			grid.DataSource = Positions;
			grid.Refresh();
			// The status bar shows the number of positions.
			statusSumma.Text = Positions.Count.ToString();
		}
		// Изменение фактического количества позиции
		private void ChangeQty(ClassInventoryPos obj) {
			// The current actual quantity is offered as the starting value.
			FormQuantity frmQty = new FormQuantity(ClassLoc.S("Фактическое количество"), obj.QtyFact, 0, 1);
			if (frmQty.ShowDialog(this) != DialogResult.OK)
				return;
			obj.QtyFact = frmQty.Num;
			// The change is saved at once. Success only repaints, because the bound object already
			// holds the new value.
			if (FormMain.DBase.InventoryPosEdit(obj))
				grid.Invalidate();
			else
				MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
		/// <summary>
		/// Builds positions from stock in the chosen store section. Component stock rows with the
		/// same component and store are summed. For example, two rows of component 7 in store 3
		/// with Num 5 and 2 give one position with QtyDoc 7. Goods in the same location are then
		/// summed by product and store using QtyStock.
		/// </summary>
		private void toolAddStore_Click(object sender, EventArgs e) {
			FormStore frmStore = new FormStore(FormMain.DBase);
			if (frmStore.ShowDialog(this) != DialogResult.OK)
				return;
			// Clearing empties only the in-memory list. Rows already stored are not deleted here,
			// and RefreshTable reloads whatever the database holds for this inventory.
			Positions.Clear();
			int idLocation = frmStore.SelectedStore.ID;
			ClassList<ClassComponentEx> listStocks = new ClassList<ClassComponentEx>();
			ClassFilter objFilter = new ClassFilter();
			objFilter.IsStore = true;
			objFilter.StoreID = idLocation;
			objFilter.StoreSubset = true;
			FormMain.DBase.StocksLoadByFilter(objFilter, listStocks, false);
			foreach (var item in listStocks) {
				// В позициях может быть от разных складов
				ClassInventoryPos p = Positions.FirstOrDefault(x => x.Comp.ID == item.ID && x.Store.ID == item.Store.ID);
				if (p != null) {
					p.QtyDoc += item.Num;
				} else {
					p = new ClassInventoryPos();
					p.Inventory = _Inventory;
					p.Store = item.Store;
					p.Comp = item;
					p.QtyDoc = item.Num;
					Positions.Add(p);
				}
			}
			ClassList<ClassProductEx> listProds = new ClassList<ClassProductEx>();
			FormMain.DBase.GoodsLoad(idLocation, 0, 0, 0, "", listProds);
			foreach (var item in listProds) {
				ClassInventoryPos p = Positions.FirstOrDefault(x => x.Product.ID == item.ID && x.Store.ID == item.Store.ID);
				if (p != null) {
					p.QtyDoc += item.QtyStock;
				} else {
					p = new ClassInventoryPos();
					p.Inventory = _Inventory;
					p.Store = item.Store;
					p.Product = item;
					p.QtyDoc = item.QtyStock;
					Positions.Add(p);
				}
			}
			SavePositions();
		}
		/// <summary>
		/// Builds positions for one chosen component across all stores that hold it, summing rows
		/// per store.
		/// </summary>
		private void toolAddComp_Click(object sender, EventArgs e) {
			FormComponents frmComp = new FormComponents(FormMain.DBase, FormMain.Conf, 0, "");
			if (frmComp.ShowDialog(this) != DialogResult.OK)
				return;
			Positions.Clear();
			ClassComponent objComp = frmComp.SelectedComponent;
			ClassList<ClassComponentEx> listStocks = new ClassList<ClassComponentEx>();
			ClassFilter objFilter = new ClassFilter();
			objFilter.IsComp = true;
			objFilter.CompID = objComp.ID;
			FormMain.DBase.StocksLoadByFilter(objFilter, listStocks, false);
			foreach (var item in listStocks) {
				// В позициях может быть от разных складов
				ClassInventoryPos p = Positions.FirstOrDefault(x => x.Comp.ID == item.ID && x.Store.ID == item.Store.ID);
				if (p != null) {
					p.QtyDoc += item.Num;
				} else {
					p = new ClassInventoryPos();
					p.Inventory = _Inventory;
					p.Store = item.Store;
					p.Comp = item;
					p.QtyDoc = item.Num;
					Positions.Add(p);
				}
			}
			SavePositions();
		}
		/// <summary>
		/// Builds positions for one chosen product across stores. The product ID is the third
		/// GoodsLoad argument, while the store variant passes the location first.
		/// </summary>
		private void toolAddProduct_Click(object sender, EventArgs e) {
			FormProducts frmProduct = new FormProducts(FormMain.DBase, true, 0);
			if (frmProduct.ShowDialog(this) != DialogResult.OK)
				return;
			Positions.Clear();
			ClassProduct objProd = frmProduct.SelectedProduct;
			ClassList<ClassProductEx> listProds = new ClassList<ClassProductEx>();
			FormMain.DBase.GoodsLoad(0, 0, objProd.ID, 0, "", listProds);
			foreach (var item in listProds) {
				ClassInventoryPos p = Positions.FirstOrDefault(x => x.Product.ID == item.ID && x.Store.ID == item.Store.ID);
				if (p != null) {
					p.QtyDoc += item.QtyStock;
				} else {
					p = new ClassInventoryPos();
					p.Inventory = _Inventory;
					p.Store = item.Store;
					p.Product = item;
					p.QtyDoc = item.QtyStock;
					Positions.Add(p);
				}
			}
			SavePositions();
		}
		/// <summary>
		/// Numbers the batch from 1 in list order and inserts each position, then reloads so the
		/// grid shows stored data with resolved references.
		/// </summary>
		private void SavePositions() {
			for (int i = 0; i < Positions.Count; i++) {
				Positions[i].SN = i + 1;
				FormMain.DBase.InventoryPosAdd(Positions[i]);
			}
			RefreshTable();
		}
		#endregion

		/// <summary>
		/// When no report is loaded it returns silently. The printer gets a copy of the positions
		/// in list order.
		/// </summary>
		private void toolPrint_Click(object sender, EventArgs e) {
			var et = ClassPrint.LoadReport(FormMain.Conf.ReportInventoryList);
			if (et == null)
				return;
			ClassPrintInventoryList prn = new ClassPrintInventoryList();
			if (!prn.Print(et, _Inventory, Positions.ToList())) {
				MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Просмотр"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		#region Разметка формы

		private IContainer components;
		private ToolStrip toolStrip1;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel statusInfo;
		private ToolStripStatusLabel statusSumma;
		private Panel panel1;
		private DataGridView grid;
		private PictureBox picInfo;
		private ToolStripButton toolDel;
		private ToolStripButton toolEdit;
		private ControlRef refInventory;
		private Label lblOrder;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton toolCustom;
		private ToolStripButton toolDelAll;
		private ToolStripDropDownButton toolAdd;
		private ToolStripMenuItem toolAddComp;
		private ToolStripMenuItem toolAddProduct;
		private ToolStripMenuItem toolAddStore;
		private ToolStripButton toolPrint;
		private ToolStripSeparator toolStripSeparator2;

		/// <summary>
		/// Disposes the designer container, if any, before the base form.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: toolbar order is print, add menu, edit, delete, delete all and columns.
		/// All click, grid and form events are wired here.
		/// </summary>
		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormInventoryPoss));
			toolStrip1 = new ToolStrip();
			toolAdd = new ToolStripDropDownButton();
			toolAddStore = new ToolStripMenuItem();
			toolAddComp = new ToolStripMenuItem();
			toolAddProduct = new ToolStripMenuItem();
			toolEdit = new ToolStripButton();
			toolDel = new ToolStripButton();
			toolDelAll = new ToolStripButton();
			toolStripSeparator1 = new ToolStripSeparator();
			toolCustom = new ToolStripButton();
			statusStrip1 = new StatusStrip();
			statusInfo = new ToolStripStatusLabel();
			statusSumma = new ToolStripStatusLabel();
			panel1 = new Panel();
			refInventory = new ControlRef();
			lblOrder = new Label();
			picInfo = new PictureBox();
			grid = new DataGridView();
			toolPrint = new ToolStripButton();
			toolStripSeparator2 = new ToolStripSeparator();
			toolStrip1.SuspendLayout();
			statusStrip1.SuspendLayout();
			panel1.SuspendLayout();
			((ISupportInitialize)picInfo).BeginInit();
			((ISupportInitialize)grid).BeginInit();
			SuspendLayout();
			// toolStrip1
			toolStrip1.ImageScalingSize = new Size(32, 32);
			toolStrip1.Items.AddRange(new ToolStripItem[] { toolPrint, toolStripSeparator1, toolAdd, toolEdit, toolDel, toolDelAll, toolStripSeparator2, toolCustom });
			toolStrip1.Location = new Point(0, 0);
			toolStrip1.Name = "toolStrip1";
			toolStrip1.Size = new Size(724, 39);
			toolStrip1.TabIndex = 4;
			toolStrip1.Text = "toolStrip1";
			// toolAdd
			toolAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
			toolAdd.DropDownItems.AddRange(new ToolStripItem[] { toolAddStore, toolAddComp, toolAddProduct });
			toolAdd.Image = Properties.Resources.Document_2_Add;
			toolAdd.ImageTransparentColor = Color.Magenta;
			toolAdd.Name = "toolAdd";
			toolAdd.Size = new Size(45, 36);
			toolAdd.Text = "Добавить";
			// toolAddStore
			toolAddStore.Image = (Image)resources.GetObject("toolAddStore.Image");
			toolAddStore.ImageScaling = ToolStripItemImageScaling.None;
			toolAddStore.Name = "toolAddStore";
			toolAddStore.Size = new Size(327, 22);
			toolAddStore.Text = "Добавить из секции склада...";
			toolAddStore.Click += toolAddStore_Click;
			// toolAddComp
			toolAddComp.Image = (Image)resources.GetObject("toolAddComp.Image");
			toolAddComp.ImageScaling = ToolStripItemImageScaling.None;
			toolAddComp.Name = "toolAddComp";
			toolAddComp.Size = new Size(327, 22);
			toolAddComp.Text = "Добавить из номенклатурного справочника...";
			toolAddComp.Click += toolAddComp_Click;
			// toolAddProduct
			toolAddProduct.Image = (Image)resources.GetObject("toolAddProduct.Image");
			toolAddProduct.ImageScaling = ToolStripItemImageScaling.None;
			toolAddProduct.Name = "toolAddProduct";
			toolAddProduct.Size = new Size(327, 22);
			toolAddProduct.Text = "Добавить из перечня изделий...";
			toolAddProduct.Click += toolAddProduct_Click;
			// toolEdit
			toolEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
			toolEdit.Image = (Image)resources.GetObject("toolEdit.Image");
			toolEdit.ImageTransparentColor = Color.Magenta;
			toolEdit.Name = "toolEdit";
			toolEdit.Size = new Size(36, 36);
			toolEdit.Text = "Изменить компонент...";
			toolEdit.Click += toolEdit_Click;
			// toolDel
			toolDel.DisplayStyle = ToolStripItemDisplayStyle.Image;
			toolDel.Image = (Image)resources.GetObject("toolDel.Image");
			toolDel.ImageTransparentColor = Color.Magenta;
			toolDel.Name = "toolDel";
			toolDel.Size = new Size(36, 36);
			toolDel.Text = "Удалить";
			toolDel.Click += toolDel_Click;
			// toolDelAll
			toolDelAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
			toolDelAll.Image = (Image)resources.GetObject("toolDelAll.Image");
			toolDelAll.ImageTransparentColor = Color.Magenta;
			toolDelAll.Name = "toolDelAll";
			toolDelAll.Size = new Size(36, 36);
			toolDelAll.Text = "Удалить все";
			toolDelAll.Click += toolDelAll_Click;
			// toolStripSeparator1
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new Size(6, 39);
			// toolCustom
			toolCustom.DisplayStyle = ToolStripItemDisplayStyle.Image;
			toolCustom.Image = Properties.Resources.Document_Columns;
			toolCustom.ImageTransparentColor = Color.Magenta;
			toolCustom.Name = "toolCustom";
			toolCustom.Size = new Size(36, 36);
			toolCustom.Text = "Настройка таблицы...";
			toolCustom.Click += toolCustom_Click;
			// statusStrip1
			statusStrip1.Items.AddRange(new ToolStripItem[] { statusInfo, statusSumma });
			statusStrip1.Location = new Point(0, 259);
			statusStrip1.Name = "statusStrip1";
			statusStrip1.Size = new Size(724, 22);
			statusStrip1.TabIndex = 10;
			statusStrip1.Text = "statusStrip1";
			// statusInfo
			statusInfo.Name = "statusInfo";
			statusInfo.Size = new Size(91, 17);
			statusInfo.Text = "Всего позиций:";
			// statusSumma
			statusSumma.Name = "statusSumma";
			statusSumma.Size = new Size(13, 17);
			statusSumma.Text = "0";
			// panel1
			panel1.BorderStyle = BorderStyle.Fixed3D;
			panel1.Controls.Add(refInventory);
			panel1.Controls.Add(lblOrder);
			panel1.Controls.Add(picInfo);
			panel1.Dock = DockStyle.Top;
			panel1.ForeColor = SystemColors.ControlText;
			panel1.Location = new Point(0, 39);
			panel1.Name = "panel1";
			panel1.Size = new Size(724, 30);
			panel1.TabIndex = 12;
			// refInventory
			refInventory.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			refInventory.EmptyText = "...";
			refInventory.ForeColor = SystemColors.ControlText;
			refInventory.Location = new Point(182, 3);
			refInventory.MaximumSize = new Size(330, 22);
			refInventory.MinimumSize = new Size(100, 22);
			refInventory.Name = "refInventory";
			refInventory.Obj = null;
			refInventory.ObjText = "...";
			refInventory.Size = new Size(330, 22);
			refInventory.TabIndex = 42;
			refInventory.EventRefClick += refInventory_EventRefClick;
			// lblOrder
			lblOrder.AutoSize = true;
			lblOrder.Location = new Point(27, 7);
			lblOrder.Name = "lblOrder";
			lblOrder.Size = new Size(152, 13);
			lblOrder.TabIndex = 41;
			lblOrder.Text = "Инвентаризационная опись:";
			// picInfo
			picInfo.Image = (Image)resources.GetObject("picInfo.Image");
			picInfo.Location = new Point(5, 5);
			picInfo.Name = "picInfo";
			picInfo.Size = new Size(16, 16);
			picInfo.SizeMode = PictureBoxSizeMode.AutoSize;
			picInfo.TabIndex = 37;
			picInfo.TabStop = false;
			// grid
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.AllowUserToResizeRows = false;
			grid.BorderStyle = BorderStyle.Fixed3D;
			grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			grid.Dock = DockStyle.Fill;
			grid.Location = new Point(0, 69);
			grid.MultiSelect = false;
			grid.Name = "grid";
			grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			grid.Size = new Size(724, 190);
			grid.TabIndex = 13;
			grid.CurrentCellChanged += grid_CurrentCellChanged;
			grid.Sorted += grid_Sorted;
			// toolPrint
			toolPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
			toolPrint.Image = Properties.Resources.Document_Print;
			toolPrint.ImageTransparentColor = Color.Magenta;
			toolPrint.Name = "toolPrint";
			toolPrint.Size = new Size(36, 36);
			toolPrint.Text = "Печать...";
			toolPrint.Click += toolPrint_Click;
			// toolStripSeparator2
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new Size(6, 39);
			// FormInventoryPoss
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(724, 281);
			Controls.Add(grid);
			Controls.Add(panel1);
			Controls.Add(statusStrip1);
			Controls.Add(toolStrip1);
			ForeColor = SystemColors.ControlText;
			Icon = (Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormInventoryPoss";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Позиции инвентаризационной описи";
			FormClosing += FormInventoryPoss_FormClosing;
			Load += FormInventoryPoss_Load;
			toolStrip1.ResumeLayout(false);
			toolStrip1.PerformLayout();
			statusStrip1.ResumeLayout(false);
			statusStrip1.PerformLayout();
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			((ISupportInitialize)picInfo).EndInit();
			((ISupportInitialize)grid).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
	}
}
