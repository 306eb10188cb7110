/*
 * Shows the production state of active production orders as a tree on the left and a detail list
 * on the right. RefreshTree pulls orders from ClassCash and, for each order in NotFinished or
 * PartFinished state, adds its batches loaded through FormMain.DBase as child nodes. Selecting a
 * node runs RefreshView, which rebuilds the list in one of three layouts: the order summary at the
 * root, the batches of one order, or the full specification of one batch with required, released
 * and remaining quantities. Closing through the select button hands the chosen specification rows
 * back through SelectedItems, and the context menus open cards, stock and document dialogs for the
 * current row or order.
 */
using Comp.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
	public class FormProdOrderState : Form
	{
		/// <summary>
		/// Batch list for one order; RefreshTree reloads it for each active order, and DrawOrder
		/// loads it again for the selected order.
		/// </summary>
		private ClassList<ClassComplex> Complex;

		/// <summary>
		/// Stays null unless toolSelect_Click ran, so callers should read SelectedItems only after
		/// a DialogResult of OK.
		/// </summary>
		private List<ClassItem> _SelectedItems;

		/// <summary>
		/// Order to preselect in the tree once the form has loaded; null means the root stays
		/// selected.
		/// </summary>
		private ClassKit _Order;

		/// <summary>
		/// Active orders found by the last RefreshTree, used as the search source in
		/// toolSearch_KeyUp.
		/// </summary>
		private List<ClassKit> _Orders;

		private IContainer components;

		private ToolStrip toolStrip1;

		private ImageList imageList1;

		private ToolStripSeparator toolStripSeparator1;

		private StatusStrip statusStrip1;

		private ToolStripStatusLabel statusInfo;

		private ToolStripStatusLabel statusCount;

		private ContextMenuStrip contextMenu;

		private ToolStripMenuItem contextPlus;

		private ToolStripMenuItem contextMinus;

		private ContextMenuStrip contextMenuTable;

		private ToolStripMenuItem toolContextDetails;

		private ToolStripSeparator toolStripMenuItem3;

		private ToolStripMenuItem toolContextLocation;

		private SplitContainer splitContainerV;

		private TreeView tree;

		private ToolStripButton toolRefresh;

		private ListView view;

		private ToolStripButton toolSelect;

		private ToolStripSeparator toolStripMenuItem1;

		private ToolStripMenuItem toolContextDocOut;

		private ToolStripTextBox toolSearch;

		private ToolStripSeparator toolStripSeparator2;

		public List<ClassItem> SelectedItems => _SelectedItems;

		/// <summary>
		/// AdjustForm and Translate run after InitializeComponent because they work on controls
		/// that must already exist.
		/// </summary>
		public FormProdOrderState(ClassKit newOrder = null)
		{
			InitializeComponent();
			_Order = newOrder;
			Complex = new ClassList<ClassComplex>();
			_Orders = new List<ClassKit>();
			ClassUI.AdjustForm(this);
			ClassLoc.Translate(this);
		}

		private void FormProdOrderState_Load(object sender, EventArgs e)
		{
			view.View = View.Details;
			view.AllowColumnReorder = true;
			view.FullRowSelect = true;
			view.GridLines = true;
			view.LabelEdit = false;
			view.MultiSelect = true;
			view.Scrollable = true;
			view.ShowGroups = true;
			// Processes pending window messages so the form can paint before RefreshTree queries
			// the cache and database.
			Application.DoEvents();
			RefreshTree();
			if (_Order != null)
			{
				// Finds the node by the order's ID; if the order is not active it has no node and
				// the root stays selected.
				TreeNode treeNode = ClassTree.FindNode(tree.Nodes, _Order.ID);
				if (treeNode != null)
				{
					tree.SelectedNode = treeNode;
				}
			}
		}

		private void FormProdOrderState_FormClosed(object sender, FormClosedEventArgs e)
		{
			tree.Nodes.Clear();
		}

		private void contextPlus_Click(object sender, EventArgs e)
		{
			tree.ExpandAll();
		}

		private void contextMinus_Click(object sender, EventArgs e)
		{
			tree.CollapseAll();
			// Re-expands the root so the order nodes stay visible; this assumes the root is at
			// index 0, as RefreshTree builds it.
			tree.Nodes[0].Expand();
		}

		private void tree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			RefreshView();
			RefreshCommands();
		}

		private void grid_CurrentCellChanged(object sender, EventArgs e)
		{
			RefreshCommands();
		}

		private void RefreshView()
		{
			view.Items.Clear();
			view.Groups.Clear();
			view.Columns.Clear();
			TreeNode selectedNode = tree.SelectedNode;
			// Only the root node has no Tag; order nodes carry a ClassKit and batch nodes a
			// ClassComplex, which picks the layout.
			if (selectedNode.Tag == null)
			{
				DrawOrders();
				return;
			}
			if (selectedNode.Tag is ClassKit)
			{
				DrawOrder((ClassKit)selectedNode.Tag);
				return;
			}
			if (selectedNode.Tag is ClassComplex)
			{
				DrawBatch((ClassComplex)selectedNode.Tag);
			}
		}

		private void toolContextDetails_Click(object sender, EventArgs e)
		{
			// Uses the first selected row and casts its Tag to ClassSpec; the section code decides
			// whether a product card or a component card opens.
			ClassSpec classSpec = (ClassSpec)view.SelectedItems[0].Tag;
			if (classSpec.SectionCode == ClassSpec.secComplex || classSpec.SectionCode == ClassSpec.secAssembly || classSpec.SectionCode == ClassSpec.secDetail)
			{
				ClassProduct classProduct = new ClassProduct();
				FormMain.DBase.ProductLoadByID(classSpec.SourceID, classProduct, false);
				new FormProduct(classProduct).ShowDialog(this);
			}
			if (classSpec.SectionCode == ClassSpec.secStandard || classSpec.SectionCode == ClassSpec.secOther || classSpec.SectionCode == ClassSpec.secMaterial)
			{
				ClassComponent classComponent = new ClassComponent();
				classComponent.ID = classSpec.SourceID;
				FormMain.DBase.ComponentLoad(classComponent);
				new FormComponent(classComponent, true).ShowDialog(this);
			}
		}

		private void toolContextLocation_Click(object sender, EventArgs e)
		{
			ClassSpec classSpec = (ClassSpec)view.SelectedItems[0].Tag;
			// Product-type sections look up stock by name in FormStockGoods, while component-type
			// sections load stock rows by component ID into FormWhere.
			if (classSpec.SectionCode == ClassSpec.secComplex || classSpec.SectionCode == ClassSpec.secAssembly || classSpec.SectionCode == ClassSpec.secDetail)
			{
				new FormStockGoods(classSpec.Name).ShowDialog(this);
			}
			if (classSpec.SectionCode == ClassSpec.secStandard || classSpec.SectionCode == ClassSpec.secOther || classSpec.SectionCode == ClassSpec.secMaterial)
			{
				ClassFilter filter = new ClassFilter();
				filter.IsComp = true;
				filter.CompID = classSpec.SourceID;
				BindingList<ClassComponentEx> stocks = new BindingList<ClassComponentEx>();
				FormMain.DBase.StocksLoadByFilter(filter, stocks, false);
				new FormWhere(stocks).ShowDialog(this);
			}
		}

		private void ToolRefresh_Click(object sender, EventArgs e)
		{
			RefreshTree();
		}

		private void RefreshTree()
		{
			tree.Nodes.Clear();
			// The root has no Tag, which RefreshView and the search treat as the all-orders view.
			tree.Nodes.Add("root", ClassLoc.S("Активные заказы"), "root", "root");
			_Orders.Clear();
			ClassCash.RefreshProdOrders();
			foreach (ClassKit prodOrder in ClassCash.ProdOrders)
			{
				if (prodOrder.State == ClassKit.enumProduction.NotFinished || prodOrder.State == ClassKit.enumProduction.PartFinished)
				{
					TreeNode treeNode = new TreeNode(prodOrder.Name);
					treeNode.ImageKey = "order";
					treeNode.SelectedImageKey = "order";
					treeNode.Tag = prodOrder;
					tree.Nodes[0].Nodes.Add(treeNode);
					// Batches of this order become its child nodes, labelled with product name and
					// count, e.g. "X [5 шт.]".
					FormMain.DBase.ComplexLoad(prodOrder.ID, Complex);
					foreach (ClassComplex item in Complex)
					{
						TreeNode treeNode2 = new TreeNode();
						treeNode2.Text = item.ProductName + " [" + item.Num.ToString() + " " + ClassLoc.S("шт.") + "]";
						treeNode2.ImageKey = "batch";
						treeNode2.SelectedImageKey = "batch";
						treeNode2.Tag = item;
						treeNode.Nodes.Add(treeNode2);
					}
					_Orders.Add(prodOrder);
				}
			}
			tree.Nodes[0].Expand();
			tree.Sort();
			// Selecting the root fires AfterSelect, so the list is redrawn with DrawOrders after
			// every refresh.
			tree.SelectedNode = tree.Nodes[0];
		}

		private void RefreshCommands()
		{
		}

		private void view_SelectedIndexChanged(object sender, EventArgs e)
		{
			RefreshCommands();
		}

		private void toolSelect_Click(object sender, EventArgs e)
		{
			_SelectedItems = new List<ClassItem>();
			foreach (ListViewItem item in view.Items)
			{
				// Only rows whose Tag is a ClassItem are kept; DrawBatch rows carry such spec
				// items, while order rows carry ClassKit.
				if (item.Selected && item.Tag is ClassItem)
				{
					_SelectedItems.Add((ClassItem)item.Tag);
				}
			}
			base.DialogResult = DialogResult.OK;
			Close();
		}

		private void DrawOrders()
		{
			view.Groups.Add("1", ClassLoc.S("В производстве"));
			view.Groups.Add("2", ClassLoc.S("На комплектации"));
			view.Columns.Add("Empty", "", 30, HorizontalAlignment.Right, -1);
			view.Columns.Add("Data", ClassLoc.S("Дата заказа"), 90);
			view.Columns.Add("Num", ClassLoc.S("Номер заказа"), 150);
			view.Columns.Add("DataPlan", ClassLoc.S("Дата производства"), 90);
			view.Columns.Add("Client", ClassLoc.S("Заказчик"), 140);
			view.Columns.Add("Order", ClassLoc.S("Заказ клиента"), 140);
			// Lists every cached order with no state filter, unlike the tree, which shows only
			// NotFinished and PartFinished orders.
			foreach (ClassKit prodOrder in ClassCash.ProdOrders)
			{
				ListViewItem listViewItem = new ListViewItem();
				listViewItem.Text = "";
				int col = 0;
				// Columns are filled by name in column order; "Empty" adds nothing because the
				// item's Text already fills column 0, and unknown names get "" to keep cells
				// aligned.
				while (col < view.Columns.Count)
				{
					switch (view.Columns[col].Name)
					{
					case "Data":
						listViewItem.SubItems.Add(prodOrder.Data.ToShortDateString());
						break;
					case "Num":
						listViewItem.SubItems.Add(prodOrder.Name);
						break;
					case "DataPlan":
						listViewItem.SubItems.Add((!prodOrder.DataPlan.HasValue) ? "" : prodOrder.DataPlan.Value.ToShortDateString());
						break;
					case "Client":
						listViewItem.SubItems.Add(prodOrder.CustomerName);
						break;
					case "Order":
						listViewItem.SubItems.Add(prodOrder.CustomerOrderInfo);
						break;
					default:
						listViewItem.SubItems.Add("");
						break;
					case "Empty":
						break;
					}
					col++;
				}
				// NotFinished orders go to group "1"; every other state goes to group "2".
				listViewItem.Group = view.Groups[(prodOrder.State != ClassKit.enumProduction.NotFinished) ? "2" : "1"];
				listViewItem.ImageKey = "order";
				listViewItem.Tag = prodOrder;
				view.Items.Add(listViewItem);
			}
			view.Refresh();
			statusCount.Text = view.Items.Count.ToString();
		}

		private void DrawOrder(ClassKit Order)
		{
			view.Groups.Add("1", ClassLoc.S("Партии изделий"));
			view.Columns.Add("Empty", "", 30, HorizontalAlignment.Right, -1);
			view.Columns.Add("Des", ClassLoc.S("Обозначение изделия"), 140);
			view.Columns.Add("Name", ClassLoc.S("Наименование изделия"), 180);
			view.Columns.Add("QtyOrdered", ClassLoc.S("Кол-во в заказе"), 100, HorizontalAlignment.Right, -1);
			view.Columns.Add("QtyProduced", ClassLoc.S("Произведено"), 90, HorizontalAlignment.Right, -1);
			FormMain.DBase.ComplexLoad(Order.ID, Complex);
			// Runs before the rows read QtyProduced from each batch.
			Order.CalcProducedQty(Complex);
			foreach (ClassComplex item2 in Complex)
			{
				ListViewItem listViewItem = new ListViewItem();
				listViewItem.Text = "";
				int col = 0;
				while (col < view.Columns.Count)
				{
					switch (view.Columns[col].Name)
					{
					case "Des":
						listViewItem.SubItems.Add(item2.ProductName);
						break;
					case "Name":
						listViewItem.SubItems.Add(item2.ProductDescription);
						break;
					case "QtyOrdered":
						listViewItem.SubItems.Add(item2.Num.ToString());
						break;
					case "QtyProduced":
						listViewItem.SubItems.Add(item2.QtyProduced.ToString());
						break;
					default:
						listViewItem.SubItems.Add("");
						break;
					case "Empty":
						break;
					}
					col++;
				}
				listViewItem.Group = view.Groups["1"];
				listViewItem.ImageKey = "batch";
				listViewItem.Tag = item2;
				view.Items.Add(listViewItem);
			}
			statusCount.Text = view.Items.Count.ToString();
		}

		private void DrawBatch(ClassComplex Batch)
		{
			view.Groups.Add("1", ClassLoc.S("Сборочные единицы"));
			view.Groups.Add("2", ClassLoc.S("Детали"));
			view.Groups.Add("3", ClassLoc.S("Компоненты"));
			view.Columns.Add("Empty", "", 30, HorizontalAlignment.Right, -1);
			view.Columns.Add("Name", ClassLoc.S("Наименование"), 200);
			view.Columns.Add("Des", ClassLoc.S("Обозначение/Ном. номер"), 150);
			view.Columns.Add("QtyBOM", ClassLoc.S("Комплектация"), 90, HorizontalAlignment.Right, -1);
			view.Columns.Add("QtyReleased", ClassLoc.S("Отпущено"), 70, HorizontalAlignment.Right, -1);
			view.Columns.Add("QtyRequired", ClassLoc.S("Отпустить"), 70, HorizontalAlignment.Right, -1);
			foreach (ClassItem item in Batch.Product.GetSpecAll())
			{
				// Multiplies the item's QtyRequired by the batch count, e.g. 3 with Num 10 gives
				// 30.
				item.QtyRequired = Batch.Num * item.QtyRequired;
				if (item is ClassComponent)
				{
					decimal qtyIssuedOnOrders;
					decimal qtyIssuedOnOrders2;
					// Released quantity is the difference of two totals that differ only in the
					// sixth argument, 2 versus 3; with ProdOrderDetail set, the last argument
					// narrows both totals to Batch.Product.ID, otherwise 0 is passed.
					if (FormMain.Conf.ProdOrderDetail)
					{
						qtyIssuedOnOrders = FormMain.DBase.RecsGetQtyIssuedOnOrders(item.ID, null, 0, Batch.KitID, 1, 2, Batch.Product.ID);
						qtyIssuedOnOrders2 = FormMain.DBase.RecsGetQtyIssuedOnOrders(item.ID, null, 0, Batch.KitID, 1, 3, Batch.Product.ID);
					}
					else
					{
						qtyIssuedOnOrders = FormMain.DBase.RecsGetQtyIssuedOnOrders(item.ID, null, 0, Batch.KitID, 1, 2, 0);
						qtyIssuedOnOrders2 = FormMain.DBase.RecsGetQtyIssuedOnOrders(item.ID, null, 0, Batch.KitID, 1, 3, 0);
					}
					item.QtyReleased = qtyIssuedOnOrders - qtyIssuedOnOrders2;
				}
				if (item is ClassProduct)
				{
					// Products take their released quantity from a separate query; items that are
					// neither products nor components keep their own QtyReleased.
					item.QtyReleased = FormMain.DBase.RecsGetQtyIssuedOnOrdersDSE(item.ID, null, 0, Batch.KitID, 2, 0);
				}
				ListViewItem listViewItem = new ListViewItem();
				listViewItem.Text = "";
				int col = 0;
				while (col < view.Columns.Count)
				{
					switch (view.Columns[col].Name)
					{
					case "Name":
						listViewItem.SubItems.Add(item.ItemName);
						break;
					case "Des":
						listViewItem.SubItems.Add(item.NomNumberDes);
						break;
					case "QtyBOM":
						listViewItem.SubItems.Add(item.QtyRequired.ToString());
						break;
					case "QtyReleased":
						listViewItem.SubItems.Add(item.QtyReleased.ToString());
						break;
					case "QtyRequired":
						// Remaining quantity is required minus released, e.g. 30 required and 12
						// released shows 18.
						listViewItem.SubItems.Add((item.QtyRequired - item.QtyReleased).ToString());
						break;
					default:
						listViewItem.SubItems.Add("");
						break;
					case "Empty":
						break;
					}
					col++;
				}
				// Products of kind Product go to the assemblies group, parts to the parts group,
				// and components to the components group; any other item stays ungrouped.
				if (item is ClassProduct && ((ClassProduct)item).Kind == ClassProduct.eKind.Product)
				{
					listViewItem.Group = view.Groups["1"];
					listViewItem.ImageKey = "product";
				}
				else if (item is ClassProduct && ((ClassProduct)item).Kind == ClassProduct.eKind.Part)
				{
					listViewItem.Group = view.Groups["2"];
					listViewItem.ImageKey = "detail";
				}
				else if (item is ClassComponent)
				{
					listViewItem.Group = view.Groups["3"];
					listViewItem.ImageKey = "comp";
				}
				listViewItem.Tag = item;
				// Without this, the item style overrides per-cell colours and the BackColor below
				// would not show.
				listViewItem.UseItemStyleForSubItems = false;
				if (item.QtyRequired - item.QtyReleased > 0m)
				{
					// SubItems[5] is the "QtyRequired" cell (index 0 is the item text, then five
					// added cells); it is shaded yellow while quantity remains and green at zero
					// or below.
					listViewItem.SubItems[5].BackColor = Color.FromArgb(255, 255, 128);
				}
				else
				{
					listViewItem.SubItems[5].BackColor = Color.FromArgb(128, 255, 128);
				}
				view.Items.Add(listViewItem);
			}
			statusCount.Text = view.Items.Count.ToString();
		}

		private void toolContextDocOut_Click(object sender, EventArgs e)
		{
			// The cast relies on contextMenu_Opening enabling this item only when an order node is
			// selected.
			ClassKit order = (ClassKit)tree.SelectedNode.Tag;
			new FormNaclOut(FormMain.DBase, FormMain.Conf, false, order).ShowDialog(this);
		}

		private void contextMenu_Opening(object sender, CancelEventArgs e)
		{
			toolContextDocOut.Enabled = false;
			if (tree.SelectedNode.Tag is ClassKit)
			{
				toolContextDocOut.Enabled = true;
			}
		}

		private void toolSearch_KeyUp(object sender, KeyEventArgs e)
		{
			// Search runs only on Enter.
			if (e.KeyCode != Keys.Return)
			{
				return;
			}
			// Both sides are lowercased, so matching ignores case; e.g. "ab" matches a name
			// containing "AB".
			string s = toolSearch.Text.ToLower();
			if (tree.SelectedNode.Tag == null)
			{
				// At the root the list holds orders, so the first row whose name contains the text
				// is focused and selected.
				for (int i = 0; i < view.Items.Count; i++)
				{
					if (((ClassKit)view.Items[i].Tag).Name.ToLower().Contains(s))
					{
						view.Items[i].Focused = true;
						view.Items[i].Selected = true;
						break;
					}
				}
			}
			// Then jumps to the first active order whose name matches; selecting its node redraws
			// the list with that order's batches.
			ClassKit classKit = _Orders.FirstOrDefault((ClassKit x) => x.Name.ToLower().Contains(s));
			if (classKit != null)
			{
				TreeNode treeNode = ClassTree.FindNode(tree.Nodes, classKit.ID);
				if (treeNode != null)
				{
					tree.SelectedNode = treeNode;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and wires their events; the imageList1 key names set here ("detail",
		/// "product", "order", "root", "batch", "comp") are the ImageKey values the drawing code
		/// uses.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Comp.FormProdOrderState));
			this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.contextPlus = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMinus = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolContextDocOut = new System.Windows.Forms.ToolStripMenuItem();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.contextMenuTable = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolContextDetails = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolContextLocation = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolRefresh = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolSelect = new System.Windows.Forms.ToolStripButton();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusCount = new System.Windows.Forms.ToolStripStatusLabel();
			this.splitContainerV = new System.Windows.Forms.SplitContainer();
			this.tree = new System.Windows.Forms.TreeView();
			this.view = new System.Windows.Forms.ListView();
			this.toolSearch = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.contextMenu.SuspendLayout();
			this.contextMenuTable.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.splitContainerV).BeginInit();
			this.splitContainerV.Panel1.SuspendLayout();
			this.splitContainerV.Panel2.SuspendLayout();
			this.splitContainerV.SuspendLayout();
			base.SuspendLayout();
			this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[4] { this.contextPlus, this.contextMinus, this.toolStripMenuItem1, this.toolContextDocOut });
			this.contextMenu.Name = "contextMenu";
			this.contextMenu.Size = new System.Drawing.Size(254, 76);
			this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(contextMenu_Opening);
			this.contextPlus.Image = Comp.Properties.Resources.Plus;
			this.contextPlus.Name = "contextPlus";
			this.contextPlus.Size = new System.Drawing.Size(253, 22);
			this.contextPlus.Text = "Развернуть все";
			this.contextPlus.Click += new System.EventHandler(contextPlus_Click);
			this.contextMinus.Image = Comp.Properties.Resources.Minus;
			this.contextMinus.Name = "contextMinus";
			this.contextMinus.Size = new System.Drawing.Size(253, 22);
			this.contextMinus.Text = "Свернуть все";
			this.contextMinus.Click += new System.EventHandler(contextMinus_Click);
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(250, 6);
			this.toolContextDocOut.Image = (System.Drawing.Image)resources.GetObject("toolContextDocOut.Image");
			this.toolContextDocOut.Name = "toolContextDocOut";
			this.toolContextDocOut.Size = new System.Drawing.Size(253, 22);
			this.toolContextDocOut.Text = "Расходные накладные на заказ...";
			this.toolContextDocOut.Click += new System.EventHandler(toolContextDocOut_Click);
			this.imageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "detail");
			this.imageList1.Images.SetKeyName(1, "product");
			this.imageList1.Images.SetKeyName(2, "order");
			this.imageList1.Images.SetKeyName(3, "root");
			this.imageList1.Images.SetKeyName(4, "batch");
			this.imageList1.Images.SetKeyName(5, "comp");
			this.contextMenuTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[3] { this.toolContextDetails, this.toolStripMenuItem3, this.toolContextLocation });
			this.contextMenuTable.Name = "contextMenuTable";
			this.contextMenuTable.Size = new System.Drawing.Size(254, 54);
			this.toolContextDetails.Image = (System.Drawing.Image)resources.GetObject("toolContextDetails.Image");
			this.toolContextDetails.Name = "toolContextDetails";
			this.toolContextDetails.Size = new System.Drawing.Size(253, 22);
			this.toolContextDetails.Text = "Карточка изделия/компонента...";
			this.toolContextDetails.Click += new System.EventHandler(toolContextDetails_Click);
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(250, 6);
			this.toolContextLocation.Image = (System.Drawing.Image)resources.GetObject("toolContextLocation.Image");
			this.toolContextLocation.Name = "toolContextLocation";
			this.toolContextLocation.Size = new System.Drawing.Size(253, 22);
			this.toolContextLocation.Text = "Наличие на складе...";
			this.toolContextLocation.Click += new System.EventHandler(toolContextLocation_Click);
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[5] { this.toolSearch, this.toolStripSeparator1, this.toolRefresh, this.toolStripSeparator2, this.toolSelect });
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(924, 39);
			this.toolStrip1.TabIndex = 3;
			this.toolStrip1.Text = "toolStrip1";
			this.toolRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolRefresh.Image = (System.Drawing.Image)resources.GetObject("toolRefresh.Image");
			this.toolRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolRefresh.Name = "toolRefresh";
			this.toolRefresh.Size = new System.Drawing.Size(36, 36);
			this.toolRefresh.Text = "Обновить";
			this.toolRefresh.Click += new System.EventHandler(ToolRefresh_Click);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
			this.toolSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolSelect.Image = (System.Drawing.Image)resources.GetObject("toolSelect.Image");
			this.toolSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolSelect.Name = "toolSelect";
			this.toolSelect.Size = new System.Drawing.Size(36, 36);
			this.toolSelect.Text = "Выбрать";
			this.toolSelect.Click += new System.EventHandler(toolSelect_Click);
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[2] { this.statusInfo, this.statusCount });
			this.statusStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.statusStrip1.Location = new System.Drawing.Point(0, 339);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(924, 22);
			this.statusStrip1.TabIndex = 9;
			this.statusStrip1.Text = "statusStrip1";
			this.statusInfo.Name = "statusInfo";
			this.statusInfo.Size = new System.Drawing.Size(59, 17);
			this.statusInfo.Text = "Позиций:";
			this.statusCount.Name = "statusCount";
			this.statusCount.Size = new System.Drawing.Size(13, 17);
			this.statusCount.Text = "0";
			this.splitContainerV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitContainerV.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerV.Location = new System.Drawing.Point(0, 39);
			this.splitContainerV.Name = "splitContainerV";
			this.splitContainerV.Panel1.Controls.Add(this.tree);
			this.splitContainerV.Panel2.Controls.Add(this.view);
			this.splitContainerV.Size = new System.Drawing.Size(924, 300);
			this.splitContainerV.SplitterDistance = 235;
			this.splitContainerV.SplitterWidth = 2;
			this.splitContainerV.TabIndex = 10;
			this.tree.ContextMenuStrip = this.contextMenu;
			this.tree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tree.HideSelection = false;
			this.tree.ImageIndex = 0;
			this.tree.ImageList = this.imageList1;
			this.tree.ItemHeight = 18;
			this.tree.Location = new System.Drawing.Point(0, 0);
			this.tree.Name = "tree";
			this.tree.SelectedImageIndex = 0;
			this.tree.Size = new System.Drawing.Size(231, 296);
			this.tree.TabIndex = 2;
			this.tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(tree_AfterSelect);
			this.view.BackColor = System.Drawing.SystemColors.Window;
			this.view.Dock = System.Windows.Forms.DockStyle.Fill;
			this.view.HideSelection = false;
			this.view.Location = new System.Drawing.Point(0, 0);
			this.view.Name = "view";
			this.view.Size = new System.Drawing.Size(683, 296);
			this.view.SmallImageList = this.imageList1;
			this.view.TabIndex = 1;
			this.view.UseCompatibleStateImageBehavior = false;
			this.view.SelectedIndexChanged += new System.EventHandler(view_SelectedIndexChanged);
			this.toolSearch.AutoSize = false;
			this.toolSearch.Name = "toolSearch";
			this.toolSearch.Size = new System.Drawing.Size(110, 39);
			this.toolSearch.ToolTipText = "Введите номер заказа для поиска";
			this.toolSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(toolSearch_KeyUp);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(924, 361);
			base.Controls.Add(this.splitContainerV);
			base.Controls.Add(this.statusStrip1);
			base.Controls.Add(this.toolStrip1);
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FormProdOrderState";
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Статус производства заказов";
			base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(FormProdOrderState_FormClosed);
			base.Load += new System.EventHandler(FormProdOrderState_Load);
			this.contextMenu.ResumeLayout(false);
			this.contextMenuTable.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.splitContainerV.Panel1.ResumeLayout(false);
			this.splitContainerV.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.splitContainerV).EndInit();
			this.splitContainerV.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
