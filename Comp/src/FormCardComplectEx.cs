/*
 * Builds a read-only grid of component positions for one of three selection modes: a date with
 * optional customers, one or more kits, or a single customer order. Picking a radio button enables
 * only that mode's inputs. Each change of mode, date or selection calls RefreshTable. RefreshTable
 * passes a mode number and the shared Clients, Orders and ClientOrder state to PP.Calc, then
 * rebinds the grid to PP.Items. Context-menu items open dialogs for the current row's Comp. The
 * select button closes the form with OK, so the caller can read SelectedItems afterwards.
 */
using TalleLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
	public class FormCardComplectEx : Form
	{
		/// <summary>
		/// Returns a new list built from PP.Items at the moment of the call. A later refresh that
		/// clears or refills Items does not change a list a caller already holds, though the
		/// position objects themselves are shared.
		/// </summary>
		public List<ClassCardComplectPos> SelectedItems
		{
			get
			{
				return this.PP.Items.ToList();
			}
		}

		/// <summary>
		/// All selection state is created here before any handler can run. RefreshTable can then
		/// read Clients.Count, Orders.Count and ClientOrder.ID without null checks.
		/// </summary>
		public FormCardComplectEx()
		{
			this.InitializeComponent();
			this.PP = new ClassPPEx();
			this.Clients = new List<ClassProvider>();
			this.Orders = new List<ClassKit>();
			this.ClientOrder = new ClassCustomerOrder();
			ClassUI.AdjustForm(this);
			this.TabMenu = new ClassTabMenu(this.grid);
			ClassKeyPressed.ControlForm(FormMain.Conf, this);
			ClassLoc.Translate(this);
		}

		/// <summary>
		/// No radio button starts checked, so every input and context item is disabled and the grid
		/// stays unbound until a mode is chosen. Columns are built here by hand because
		/// AutoGenerateColumns is off. Each DataPropertyName must match a property of
		/// ClassCardComplectPos. The column names are the keys used by CellFormatting
		/// ("ProductionOrders", "Name") and by grid_Sorted ("SN").
		/// </summary>
		private void FormCardComplectEx_Load(object sender, EventArgs e)
		{
			Application.DoEvents();
			this.dtPlan.Enabled = false;
			this.refClient.Enabled = false;
			this.refOrder.Enabled = false;
			this.refClientOrder.Enabled = false;
			this.toolContextSubList.Enabled = false;
			this.toolContextSubStock.Enabled = false;
			this.toolContextOrderFind.Enabled = false;
			this.grid.AllowUserToOrderColumns = true;
			this.grid.AutoGenerateColumns = false;
			this.grid.ReadOnly = true;
			this.grid.RowHeadersVisible = false;
			this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.grid.Columns.Add("SN", ClassLoc.S("№ п/п"));
			this.grid.Columns.Add("Name", ClassLoc.S("Наименование"));
			this.grid.Columns.Add("Code", ClassLoc.S("Ном. номер"));
			this.grid.Columns.Add("Unit", ClassLoc.S("Ед.изм."));
			this.grid.Columns.Add("ProductionOrders", ClassLoc.S("Число заказов содержащих позицию"));
			this.grid.Columns.Add("BOMQty", ClassLoc.S(126002, ""));
			this.grid.Columns.Add("QtyStock", ClassLoc.S("Кол-во на складе"));
			this.grid.Columns.Add("QtyStockAll", ClassLoc.S("Кол-во на всех складах"));
			this.grid.Columns.Add("AltStockQty", ClassLoc.S(126004, ""));
			this.grid.Columns.Add("IssuedQty", ClassLoc.S(126005, ""));
			this.grid.Columns.Add("OrderedQty", ClassLoc.S("Кол-во заказано у поставщиков"));
			this.grid.Columns.Add("ReceivedQty", ClassLoc.S(126007, ""));
			this.grid.Columns.Add("ExpectedQty", ClassLoc.S(126008, ""));
			this.grid.Columns.Add("ForOrderQty", ClassLoc.S(126009, ""));
			this.grid.Columns.Add("ReservedQty", ClassLoc.S("Кол-во в резерве на заказ"));
			this.grid.Columns.Add("ReservedSectionQty", ClassLoc.S("Кол-во в резерве в доступной секции"));
			this.grid.Columns.Add("ReservedAllQty", ClassLoc.S("Кол-во в резерве на складе"));
			this.grid.Columns.Add("DateDelivery", ClassLoc.S("Ожидаемая дата поставки"));
			this.grid.Columns["SN"].Width = 40;
			this.grid.Columns["Name"].Width = 200;
			this.grid.Columns["Code"].Width = 90;
			this.grid.Columns["Unit"].Width = 50;
			this.grid.Columns["ProductionOrders"].Width = 90;
			this.grid.Columns["BOMQty"].Width = 90;
			this.grid.Columns["QtyStock"].Width = 70;
			this.grid.Columns["QtyStockAll"].Width = 70;
			this.grid.Columns["AltStockQty"].Width = 70;
			this.grid.Columns["IssuedQty"].Width = 90;
			this.grid.Columns["OrderedQty"].Width = 90;
			this.grid.Columns["ReceivedQty"].Width = 70;
			this.grid.Columns["ExpectedQty"].Width = 80;
			this.grid.Columns["ForOrderQty"].Width = 90;
			this.grid.Columns["ReservedQty"].Width = 70;
			this.grid.Columns["ReservedSectionQty"].Width = 70;
			this.grid.Columns["ReservedAllQty"].Width = 70;
			this.grid.Columns["DateDelivery"].Width = 70;
			this.grid.Columns["SN"].DataPropertyName = "SN";
			this.grid.Columns["Name"].DataPropertyName = "ItemName";
			this.grid.Columns["Code"].DataPropertyName = "ItemCode";
			this.grid.Columns["Unit"].DataPropertyName = "sUnit";
			// The column shows the count, while CellFormatting builds the tooltip from the
			// ProductionOrders list itself.
			this.grid.Columns["ProductionOrders"].DataPropertyName = "OrdersCount";
			this.grid.Columns["BOMQty"].DataPropertyName = "BOMQty";
			this.grid.Columns["QtyStock"].DataPropertyName = "QtyStock";
			this.grid.Columns["QtyStockAll"].DataPropertyName = "QtyStockAll";
			this.grid.Columns["AltStockQty"].DataPropertyName = "AltStockQty";
			this.grid.Columns["IssuedQty"].DataPropertyName = "IssuedQty";
			this.grid.Columns["OrderedQty"].DataPropertyName = "OrderedQty";
			this.grid.Columns["ReceivedQty"].DataPropertyName = "ReceivedQty";
			this.grid.Columns["ExpectedQty"].DataPropertyName = "ExpectedQty";
			this.grid.Columns["ForOrderQty"].DataPropertyName = "ForOrderQty";
			this.grid.Columns["ReservedQty"].DataPropertyName = "ReservedQty";
			this.grid.Columns["ReservedSectionQty"].DataPropertyName = "ReservedSectionQty";
			this.grid.Columns["ReservedAllQty"].DataPropertyName = "ReservedAllQty";
			this.grid.Columns["DateDelivery"].DataPropertyName = "DateDelivery";
			this.grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.grid.Columns["Unit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.grid.Columns["ProductionOrders"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.grid.Columns["BOMQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.grid.Columns["QtyStock"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.grid.Columns["QtyStockAll"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.grid.Columns["AltStockQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.grid.Columns["IssuedQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.grid.Columns["OrderedQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.grid.Columns["ReceivedQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.grid.Columns["ExpectedQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.grid.Columns["ForOrderQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.grid.Columns["ReservedQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.grid.Columns["ReservedSectionQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.grid.Columns["ReservedAllQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.grid.Columns["DateDelivery"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			// QtyFormat is applied only to quantity columns. SN, Name, Code, Unit,
			// ProductionOrders and DateDelivery keep the default format.
			this.grid.Columns["BOMQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
			this.grid.Columns["QtyStock"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
			this.grid.Columns["QtyStockAll"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
			this.grid.Columns["AltStockQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
			this.grid.Columns["IssuedQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
			this.grid.Columns["OrderedQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
			this.grid.Columns["ReceivedQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
			this.grid.Columns["ExpectedQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
			this.grid.Columns["ForOrderQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
			this.grid.Columns["ReservedQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
			this.grid.Columns["ReservedSectionQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
			this.grid.Columns["ReservedAllQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
			this.grid.Columns["QtyStock"].DefaultCellStyle.Font = new System.Drawing.Font(this.grid.DefaultCellStyle.Font, System.Drawing.FontStyle.Bold);
		}

		/// <summary>
		/// Enables the context items only when the grid is bound and has a current row.
		/// contextMenuTable_Opening repeats this check and also requires a nonzero Comp.ID before
		/// the menu shows.
		/// </summary>
		private void grid_CurrentCellChanged(object sender, EventArgs e)
		{
			this.toolContextSubList.Enabled = false;
			this.toolContextSubStock.Enabled = false;
			this.toolContextOrderFind.Enabled = false;
			if (this.grid.DataSource == null)
			{
				return;
			}
			if (this.grid.CurrentRow == null)
			{
				return;
			}
			this.toolContextSubList.Enabled = true;
			this.toolContextSubStock.Enabled = true;
			this.toolContextOrderFind.Enabled = true;
		}

		/// <summary>
		/// Chooses the PP.Calc mode from the checked radio button: 1 for date, 2 for kits, 3 for
		/// customer order. The same three collections are passed every time, along with the date
		/// even when dtPlan is disabled. Modes 2 and 3 run only with input: at least one kit, or a
		/// customer order whose ID is not 0. Otherwise, including when no radio button is checked,
		/// Items is cleared, and the grid shows no rows with a count of 0.
		/// </summary>
		private void RefreshTable()
		{
			if (this.rbDate.Checked)
			{
				// An empty customer list is passed as null rather than as an empty list. For
				// example, after refClient_EventDelClick the call takes the null branch.
				if (this.Clients.Count == 0)
				{
					this.PP.Calc(1, this.dtPlan.Value.Date, this.Orders, this.ClientOrder, null);
				}
				else
				{
					this.PP.Calc(1, this.dtPlan.Value.Date, this.Orders, this.ClientOrder, this.Clients);
				}
			}
			else if (this.rbProdOrder.Checked && this.Orders.Count > 0)
			{
				this.PP.Calc(2, this.dtPlan.Value.Date, this.Orders, this.ClientOrder, null);
			}
			else if (this.rbClientOrder.Checked && this.ClientOrder.ID != 0)
			{
				this.PP.Calc(3, this.dtPlan.Value.Date, this.Orders, this.ClientOrder, null);
			}
			else
			{
				this.PP.Items.Clear();
			}
			// The grid is rebound and the status count is updated after every path, including the
			// clearing one.
			this.grid.DataSource = this.PP.Items;
			this.grid.Refresh();
			this.statusSumma.Text = this.PP.Items.Count.ToString();
		}

		/// <summary>
		/// Renumbers SN in display order after the user sorts. For example, after a descending sort
		/// of three rows, the top row shows "1" and the bottom row "3", whatever SN values they
		/// held before.
		/// </summary>
		private void grid_Sorted(object sender, EventArgs e)
		{
			for (int i = 0; i < this.grid.RowCount; i++)
			{
				this.grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
			}
		}

		/// <summary>
		/// Header cells (RowIndex below 0) are skipped because they have no bound item.
		/// </summary>
		private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.RowIndex < 0)
			{
				return;
			}
			DataGridViewRow dataGridViewRow = this.grid.Rows[e.RowIndex];
			ClassCardComplectPos classCardComplectPos = (ClassCardComplectPos)dataGridViewRow.DataBoundItem;
			if (this.grid.Columns[e.ColumnIndex].Name == "ProductionOrders")
			{
				string text = "";
				// A newline comes before each order number, so the tooltip list starts on its own
				// line after the colon. For example, orders "A" and "B" give the prefix, then ":
				// ", then "A" and "B" on separate lines. With no orders the tooltip is left
				// unchanged.
				foreach (string text2 in classCardComplectPos.ProductionOrders)
				{
					text = text + Environment.NewLine + text2;
				}
				DataGridViewCell dataGridViewCell = this.grid.Rows[e.RowIndex].Cells["ProductionOrders"];
				if (classCardComplectPos.ProductionOrders.Count > 0)
				{
					dataGridViewCell.ToolTipText = ClassLoc.S(126003, "") + ": " + text;
				}
			}
			// Row colour is decided while the Name cell is formatted, so it follows the current
			// ForOrderQty on each repaint. Any value above 0, for example 0.5, gives yellow; zero
			// or a negative value gives green. The selection back colour copies the row colour so
			// the colour stays visible on the selected row, and dark blue text marks the selection
			// instead.
			if (this.grid.Columns[e.ColumnIndex].Name == "Name")
			{
				System.Drawing.Color backColor;
				if (classCardComplectPos.ForOrderQty > 0m)
				{
					backColor = System.Drawing.Color.FromArgb(255, 255, 128);
				}
				else
				{
					backColor = System.Drawing.Color.FromArgb(128, 255, 128);
				}
				dataGridViewRow.DefaultCellStyle.BackColor = backColor;
				dataGridViewRow.DefaultCellStyle.SelectionBackColor = dataGridViewRow.DefaultCellStyle.BackColor;
				dataGridViewRow.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.DarkBlue;
			}
		}

		private void toolCustom_Click(object sender, EventArgs e)
		{
			this.TabMenu.Show();
		}

		private void toolContextSubList_Click(object sender, EventArgs e)
		{
			// A Comp with ID 0 opens no dialog. The same guard is used by the other two context
			// handlers.
			ClassCardComplectPos classCardComplectPos = (ClassCardComplectPos)this.grid.CurrentRow.DataBoundItem;
			if (classCardComplectPos.Comp.ID != 0)
			{
				FormAnalogList formAnalogList = new FormAnalogList(classCardComplectPos.Comp);
				formAnalogList.ShowDialog(this);
			}
		}

		private void toolContextSubStock_Click(object sender, EventArgs e)
		{
			ClassCardComplectPos classCardComplectPos = (ClassCardComplectPos)this.grid.CurrentRow.DataBoundItem;
			if (classCardComplectPos.Comp.ID != 0)
			{
				FormAnalogStock formAnalogStock = new FormAnalogStock(classCardComplectPos.Comp);
				formAnalogStock.ShowDialog(this);
			}
		}

		private void toolContextOrderFind_Click(object sender, EventArgs e)
		{
			ClassCardComplectPos classCardComplectPos = (ClassCardComplectPos)this.grid.CurrentRow.DataBoundItem;
			if (classCardComplectPos.Comp.ID != 0)
			{
				FormOrderFind formOrderFind = new FormOrderFind(null, classCardComplectPos.Comp, 2);
				formOrderFind.ShowDialog(this);
			}
		}

		private void dtPlan_ValueChanged(object sender, EventArgs e)
		{
			this.RefreshTable();
		}

		/// <summary>
		/// Cancelling the dialog leaves the current customers and text as they were. On OK the list
		/// is replaced, not merged. The names are joined with "; ", so two customers X and Y show
		/// as "X; Y".
		/// </summary>
		private void refClient_EventRefClick()
		{
			FormProvider formProvider = new FormProvider(FormMain.DBase, ClassProvider.eType.Customer);
			if (formProvider.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			this.Clients.Clear();
			this.refClient.ObjText = "";
			foreach (ClassProvider classProvider in formProvider.SelectedProviders)
			{
				this.Clients.Add(classProvider);
				if (this.refClient.ObjText != "")
				{
					this.refClient.ObjText += "; ";
				}
				this.refClient.ObjText += classProvider.Name;
			}
			this.RefreshTable();
		}

		/// <summary>
		/// Emptying Clients makes RefreshTable pass null for customers in date mode.
		/// </summary>
		private void refClient_EventDelClick()
		{
			this.Clients.Clear();
			this.RefreshTable();
		}

		/// <summary>
		/// Closing with OK tells the caller to read SelectedItems, which reflects the last refresh.
		/// </summary>
		private void toolSelect_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.OK;
			base.Close();
		}

		/// <summary>
		/// Each radio handler acts only for the button that became checked. Unchecking a button
		/// also raises CheckedChanged, and without this return the refresh would run twice per
		/// switch.
		/// </summary>
		private void rbDate_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.rbDate.Checked)
			{
				return;
			}
			this.dtPlan.Enabled = true;
			this.refClient.Enabled = true;
			this.refOrder.Enabled = false;
			this.refClientOrder.Enabled = false;
			this.RefreshTable();
		}

		private void rbOrder_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.rbProdOrder.Checked)
			{
				return;
			}
			this.dtPlan.Enabled = false;
			this.refClient.Enabled = false;
			this.refOrder.Enabled = true;
			this.refClientOrder.Enabled = false;
			this.RefreshTable();
		}

		private void rbClientOrder_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.rbClientOrder.Checked)
			{
				return;
			}
			this.dtPlan.Enabled = false;
			this.refClient.Enabled = false;
			this.refOrder.Enabled = false;
			this.refClientOrder.Enabled = true;
			this.RefreshTable();
		}

		/// <summary>
		/// Works like the customer picker: cancelling keeps the old kits, while OK replaces them
		/// and joins the names with "; ". With no kits chosen, mode 2 clears the grid.
		/// </summary>
		private void refOrder_EventRefClick()
		{
			FormKits formKits = new FormKits(FormMain.DBase, FormMain.Conf);
			if (formKits.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			this.Orders.Clear();
			this.refOrder.ObjText = "";
			foreach (ClassKit classKit in formKits.SelectedKits)
			{
				this.Orders.Add(classKit);
				if (this.refOrder.ObjText != "")
				{
					this.refOrder.ObjText += "; ";
				}
				this.refOrder.ObjText += classKit.Name;
			}
			this.RefreshTable();
		}

		/// <summary>
		/// Leaves Orders empty, so in kit mode RefreshTable clears the grid instead of calling
		/// Calc.
		/// </summary>
		private void refOrder_EventDelClick()
		{
			this.Orders.Clear();
			this.RefreshTable();
		}

		/// <summary>
		/// With the NoADM license, the purchase dialog is shown and nothing is exported. The
		/// completion message appears only when ClassExport.Save returns true.
		/// </summary>
		private void toolExport_Click(object sender, EventArgs e)
		{
			if (ClassLic.Lic == ClassLic.eLic.NoADM)
			{
				FormBuy formBuy = new FormBuy(ClassLoc.S(113002, ""));
				formBuy.ShowDialog(this);
				return;
			}
			if (ClassExport.Save(this.PP.Items.ToList<object>(), this.grid, "Export"))
			{
				MessageBox.Show(ClassLoc.S("Экспорт данных завершен"), ClassLoc.S("Экспорт в файл"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Runs only on Enter. It compares the lower-cased search text against each ItemName, top
		/// to bottom in the current sort order, and moves to the first row that contains it. If
		/// nothing matches, the current cell stays where it was. Empty text matches the first row,
		/// because every string contains the empty string.
		/// </summary>
		private void toolSearch_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Return)
			{
				return;
			}
			string text = this.toolSearch.Text.ToLower();
			for (int i = 0; i < this.grid.Rows.Count; i++)
			{
				if (((ClassCardComplectPos)this.grid.Rows[i].DataBoundItem).ItemName.ToLower().Contains(text))
				{
					this.grid.CurrentCell = this.grid.Rows[i].Cells[0];
					return;
				}
			}
		}

		/// <summary>
		/// Cancelling keeps the previous customer order. On OK, the chosen order replaces it and
		/// its FullName is shown.
		/// </summary>
		private void refClientOrder_EventRefClick()
		{
			FormCustomerOrders formCustomerOrders = new FormCustomerOrders();
			if (formCustomerOrders.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			this.ClientOrder = formCustomerOrders.SelectedOrder;
			this.refClientOrder.ObjText = this.ClientOrder.FullName;
			this.RefreshTable();
		}

		/// <summary>
		/// Resets to a fresh ClassCustomerOrder, the same state the constructor starts with.
		/// </summary>
		private void refClientOrder_EventDelClick()
		{
			this.ClientOrder = new ClassCustomerOrder();
			this.RefreshTable();
		}

		/// <summary>
		/// Runs each time the menu opens, so the item state reflects the row current at that moment
		/// even if it changed since the last CurrentCellChanged.
		/// </summary>
		private void contextMenuTable_Opening(object sender, CancelEventArgs e)
		{
			this.toolContextSubList.Enabled = false;
			this.toolContextSubStock.Enabled = false;
			this.toolContextOrderFind.Enabled = false;
			if (this.grid.DataSource == null)
			{
				return;
			}
			if (this.grid.CurrentRow == null)
			{
				return;
			}
			if (((ClassCardComplectPos)this.grid.CurrentRow.DataBoundItem).Comp.ID != 0)
			{
				this.toolContextSubList.Enabled = true;
				this.toolContextSubStock.Enabled = true;
				this.toolContextOrderFind.Enabled = true;
			}
		}

		/// <summary>
		/// Disposes designer components such as the context menu before the base form is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates and lays out the controls and wires every event handler used above. Columns,
		/// widths and formats are left to the Load handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormCardComplectEx));
			this.toolStrip1 = new ToolStrip();
			this.toolExport = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.toolSearch = new ToolStripTextBox();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.toolCustom = new ToolStripButton();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.toolSelect = new ToolStripButton();
			this.statusStrip1 = new StatusStrip();
			this.statusInfo = new ToolStripStatusLabel();
			this.statusSumma = new ToolStripStatusLabel();
			this.panel1 = new Panel();
			this.refClientOrder = new ControlRef();
			this.rbClientOrder = new RadioButton();
			this.refOrder = new ControlRef();
			this.rbProdOrder = new RadioButton();
			this.rbDate = new RadioButton();
			this.refClient = new ControlRef();
			this.lblDistrib = new Label();
			this.dtPlan = new DateTimePicker();
			this.picInfo = new PictureBox();
			this.grid = new DataGridView();
			this.contextMenuTable = new ContextMenuStrip(this.components);
			this.toolContextSubList = new ToolStripMenuItem();
			this.toolContextSubStock = new ToolStripMenuItem();
			this.toolStripMenuItem1 = new ToolStripSeparator();
			this.toolContextOrderFind = new ToolStripMenuItem();
			this.toolStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.panel1.SuspendLayout();
			((ISupportInitialize)this.picInfo).BeginInit();
			((ISupportInitialize)this.grid).BeginInit();
			this.contextMenuTable.SuspendLayout();
			base.SuspendLayout();
			this.toolStrip1.ImageScalingSize = new Size(32, 32);
			this.toolStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.toolExport,
				this.toolStripSeparator1,
				this.toolSearch,
				this.toolStripSeparator2,
				this.toolCustom,
				this.toolStripSeparator3,
				this.toolSelect
			});
			this.toolStrip1.Location = new Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new Size(884, 39);
			this.toolStrip1.TabIndex = 4;
			this.toolStrip1.Text = "toolStrip1";
			this.toolExport.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolExport.Image = Properties.Resources.Document_Disk;
			this.toolExport.ImageTransparentColor = Color.Magenta;
			this.toolExport.Name = "toolExport";
			this.toolExport.Size = new Size(36, 36);
			this.toolExport.Text = "Экспорт в файл...";
			this.toolExport.Click += new EventHandler(this.toolExport_Click);
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(6, 39);
			this.toolSearch.AutoSize = false;
			this.toolSearch.Name = "toolSearch";
			this.toolSearch.Size = new Size(110, 39);
			this.toolSearch.ToolTipText = "Введите фразу для поиска";
			this.toolSearch.KeyUp += new KeyEventHandler(this.toolSearch_KeyUp);
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new Size(6, 39);
			this.toolCustom.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolCustom.Image = Properties.Resources.Document_Columns;
			this.toolCustom.ImageTransparentColor = Color.Magenta;
			this.toolCustom.Name = "toolCustom";
			this.toolCustom.Size = new Size(36, 36);
			this.toolCustom.Text = "Настройка таблицы...";
			this.toolCustom.Click += new EventHandler(this.toolCustom_Click);
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new Size(6, 39);
			this.toolSelect.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolSelect.Image = Properties.Resources.Document_2_Check;
			this.toolSelect.ImageTransparentColor = Color.Magenta;
			this.toolSelect.Name = "toolSelect";
			this.toolSelect.Size = new Size(36, 36);
			this.toolSelect.Text = "Выбрать";
			this.toolSelect.Click += new EventHandler(this.toolSelect_Click);
			this.statusStrip1.Items.AddRange(new ToolStripItem[]
			{
				this.statusInfo,
				this.statusSumma
			});
			this.statusStrip1.Location = new Point(0, 359);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new Size(884, 22);
			this.statusStrip1.TabIndex = 10;
			this.statusStrip1.Text = "statusStrip1";
			this.statusInfo.Name = "statusInfo";
			this.statusInfo.Size = new Size(91, 17);
			this.statusInfo.Text = "Всего позиций:";
			this.statusSumma.Name = "statusSumma";
			this.statusSumma.Size = new Size(13, 17);
			this.statusSumma.Text = "0";
			this.panel1.BorderStyle = BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.refClientOrder);
			this.panel1.Controls.Add(this.rbClientOrder);
			this.panel1.Controls.Add(this.refOrder);
			this.panel1.Controls.Add(this.rbProdOrder);
			this.panel1.Controls.Add(this.rbDate);
			this.panel1.Controls.Add(this.refClient);
			this.panel1.Controls.Add(this.lblDistrib);
			this.panel1.Controls.Add(this.dtPlan);
			this.panel1.Controls.Add(this.picInfo);
			this.panel1.Dock = DockStyle.Top;
			this.panel1.ForeColor = SystemColors.ControlText;
			this.panel1.Location = new Point(0, 39);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(884, 77);
			this.panel1.TabIndex = 14;
			this.refClientOrder.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.refClientOrder.EmptyText = "...";
			this.refClientOrder.ForeColor = SystemColors.ControlText;
			this.refClientOrder.Location = new Point(200, 51);
			this.refClientOrder.MaximumSize = new Size(330, 22);
			this.refClientOrder.MinimumSize = new Size(100, 22);
			this.refClientOrder.Name = "refClientOrder";
			this.refClientOrder.Obj = null;
			this.refClientOrder.ObjText = "...";
			this.refClientOrder.Size = new Size(330, 22);
			this.refClientOrder.TabIndex = 48;
			this.refClientOrder.EventRefClick += new ControlRef.DelegateRefClick(this.refClientOrder_EventRefClick);
			this.refClientOrder.EventDelClick += new ControlRef.DelegateDelClick(this.refClientOrder_EventDelClick);
			this.rbClientOrder.AutoSize = true;
			this.rbClientOrder.Location = new Point(29, 53);
			this.rbClientOrder.Name = "rbClientOrder";
			this.rbClientOrder.Size = new Size(120, 17);
			this.rbClientOrder.TabIndex = 47;
			this.rbClientOrder.Text = "Заказ покупателя:";
			this.rbClientOrder.UseVisualStyleBackColor = true;
			this.rbClientOrder.CheckedChanged += new EventHandler(this.rbClientOrder_CheckedChanged);
			this.refOrder.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.refOrder.EmptyText = "...";
			this.refOrder.ForeColor = SystemColors.ControlText;
			this.refOrder.Location = new Point(200, 27);
			this.refOrder.MaximumSize = new Size(330, 22);
			this.refOrder.MinimumSize = new Size(100, 22);
			this.refOrder.Name = "refOrder";
			this.refOrder.Obj = null;
			this.refOrder.ObjText = "...";
			this.refOrder.Size = new Size(330, 22);
			this.refOrder.TabIndex = 46;
			this.refOrder.EventRefClick += new ControlRef.DelegateRefClick(this.refOrder_EventRefClick);
			this.refOrder.EventDelClick += new ControlRef.DelegateDelClick(this.refOrder_EventDelClick);
			this.rbProdOrder.AutoSize = true;
			this.rbProdOrder.Location = new Point(29, 29);
			this.rbProdOrder.Name = "rbProdOrder";
			this.rbProdOrder.Size = new Size(168, 17);
			this.rbProdOrder.TabIndex = 45;
			this.rbProdOrder.Text = "Производственные заказы:";
			this.rbProdOrder.UseVisualStyleBackColor = true;
			this.rbProdOrder.CheckedChanged += new EventHandler(this.rbOrder_CheckedChanged);
			this.rbDate.AutoSize = true;
			this.rbDate.Location = new Point(29, 5);
			this.rbDate.Name = "rbDate";
			this.rbDate.Size = new Size(142, 17);
			this.rbDate.TabIndex = 44;
			this.rbDate.Text = "Дата изготовления до:";
			this.rbDate.UseVisualStyleBackColor = true;
			this.rbDate.CheckedChanged += new EventHandler(this.rbDate_CheckedChanged);
			this.refClient.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.refClient.EmptyText = "...";
			this.refClient.ForeColor = SystemColors.ControlText;
			this.refClient.Location = new Point(364, 3);
			this.refClient.MaximumSize = new Size(330, 22);
			this.refClient.MinimumSize = new Size(100, 22);
			this.refClient.Name = "refClient";
			this.refClient.Obj = null;
			this.refClient.ObjText = "...";
			this.refClient.Size = new Size(330, 22);
			this.refClient.TabIndex = 43;
			this.refClient.EventRefClick += new ControlRef.DelegateRefClick(this.refClient_EventRefClick);
			this.refClient.EventDelClick += new ControlRef.DelegateDelClick(this.refClient_EventDelClick);
			this.lblDistrib.AutoSize = true;
			this.lblDistrib.Location = new Point(296, 7);
			this.lblDistrib.Name = "lblDistrib";
			this.lblDistrib.Size = new Size(64, 13);
			this.lblDistrib.TabIndex = 42;
			this.lblDistrib.Text = "Заказчики:";
			this.dtPlan.Format = DateTimePickerFormat.Short;
			this.dtPlan.Location = new Point(178, 4);
			this.dtPlan.Name = "dtPlan";
			this.dtPlan.Size = new Size(94, 20);
			this.dtPlan.TabIndex = 41;
			this.dtPlan.TabStop = false;
			this.dtPlan.ValueChanged += new EventHandler(this.dtPlan_ValueChanged);
			this.picInfo.Image = (Image)resources.GetObject("picInfo.Image");
			this.picInfo.Location = new Point(5, 5);
			this.picInfo.Name = "picInfo";
			this.picInfo.Size = new Size(16, 16);
			this.picInfo.SizeMode = PictureBoxSizeMode.AutoSize;
			this.picInfo.TabIndex = 37;
			this.picInfo.TabStop = false;
			this.grid.AllowUserToAddRows = false;
			this.grid.AllowUserToDeleteRows = false;
			this.grid.AllowUserToResizeRows = false;
			this.grid.BorderStyle = BorderStyle.Fixed3D;
			this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grid.ContextMenuStrip = this.contextMenuTable;
			this.grid.Dock = DockStyle.Fill;
			this.grid.Location = new Point(0, 116);
			this.grid.MultiSelect = false;
			this.grid.Name = "grid";
			this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.grid.Size = new Size(884, 243);
			this.grid.TabIndex = 15;
			this.grid.CellFormatting += new DataGridViewCellFormattingEventHandler(this.grid_CellFormatting);
			this.grid.CurrentCellChanged += new EventHandler(this.grid_CurrentCellChanged);
			this.grid.Sorted += new EventHandler(this.grid_Sorted);
			this.contextMenuTable.Items.AddRange(new ToolStripItem[]
			{
				this.toolContextSubList,
				this.toolContextSubStock,
				this.toolStripMenuItem1,
				this.toolContextOrderFind
			});
			this.contextMenuTable.Name = "contextMenuTable";
			this.contextMenuTable.ShowImageMargin = false;
			this.contextMenuTable.Size = new Size(195, 98);
			this.contextMenuTable.Opening += new CancelEventHandler(this.contextMenuTable_Opening);
			this.toolContextSubList.Name = "toolContextSubList";
			this.toolContextSubList.Size = new Size(194, 22);
			this.toolContextSubList.Text = "Перечень аналогов...";
			this.toolContextSubList.Click += new EventHandler(this.toolContextSubList_Click);
			this.toolContextSubStock.Name = "toolContextSubStock";
			this.toolContextSubStock.Size = new Size(194, 22);
			this.toolContextSubStock.Text = "Наличие аналогов...";
			this.toolContextSubStock.Click += new EventHandler(this.toolContextSubStock_Click);
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new Size(191, 6);
			this.toolContextOrderFind.Name = "toolContextOrderFind";
			this.toolContextOrderFind.Size = new Size(194, 22);
			this.toolContextOrderFind.Text = "Ожидается к получению...";
			this.toolContextOrderFind.Click += new EventHandler(this.toolContextOrderFind_Click);
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(884, 381);
			base.Controls.Add(this.grid);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.statusStrip1);
			base.Controls.Add(this.toolStrip1);
			this.ForeColor = SystemColors.ControlText;
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FormCardComplectEx";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Карта комплектации заказов (все комплектующие)";
			base.Load += new EventHandler(this.FormCardComplectEx_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((ISupportInitialize)this.picInfo).EndInit();
			((ISupportInitialize)this.grid).EndInit();
			this.contextMenuTable.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		/// <summary>
		/// Its Items are the grid's data source and the source for SelectedItems and export.
		/// </summary>
		private ClassPPEx PP;

		private ClassTabMenu TabMenu;

		/// <summary>
		/// Customers chosen for date mode. Empty means none, which RefreshTable sends to Calc as
		/// null.
		/// </summary>
		private List<ClassProvider> Clients;

		/// <summary>
		/// Kits chosen for mode 2. Mode 2 computes only while at least one kit is present.
		/// </summary>
		private List<ClassKit> Orders;

		/// <summary>
		/// Customer order for mode 3. An ID of 0 makes RefreshTable clear the grid instead of
		/// calling Calc.
		/// </summary>
		private ClassCustomerOrder ClientOrder;

		private IContainer components;

		private ToolStrip toolStrip1;

		private StatusStrip statusStrip1;

		private ToolStripStatusLabel statusInfo;

		private ToolStripStatusLabel statusSumma;

		private ToolStripButton toolCustom;

		private Panel panel1;

		private PictureBox picInfo;

		private DataGridView grid;

		private ContextMenuStrip contextMenuTable;

		private ToolStripMenuItem toolContextSubList;

		private ToolStripMenuItem toolContextSubStock;

		private ToolStripMenuItem toolContextOrderFind;

		private DateTimePicker dtPlan;

		private ControlRef refClient;

		private Label lblDistrib;

		private ToolStripButton toolSelect;

		private ToolStripSeparator toolStripSeparator1;

		private RadioButton rbProdOrder;

		private RadioButton rbDate;

		private ControlRef refOrder;

		private ToolStripTextBox toolSearch;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripButton toolExport;

		private ToolStripSeparator toolStripSeparator3;

		private ControlRef refClientOrder;

		private RadioButton rbClientOrder;

		private ToolStripSeparator toolStripMenuItem1;
	}
}
