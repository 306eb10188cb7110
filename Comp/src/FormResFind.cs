/*
 * Shows a searchable list of reserve items, filtered by component, reserve, production order,
 * customer order and state. The constructor takes optional preset filters and replaces null ones
 * with fresh objects, so no filter field is ever null; an ID of 0 is what the form treats as
 * unset. Load builds the grid columns and the state list, then calls RefreshTable. Each picker or
 * clear handler swaps one filter field and calls RefreshTable, which rebuilds the filter and
 * reloads the grid from FormMain.DBase. Edit and delete act on the current grid row.
 */
using TalleLia;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Comp
{
	public class FormResFind : Form
	{
		private ClassReserve _Reserve;

		private ClassComponent _Comp;

		private ClassKit _Order;

		private ClassCustomerOrder _ClientOrder;

		/// <summary>
		/// Initial index for cbState. Index 0 is the first entry added in Load, and indices 1 and
		/// up map to state numbers.
		/// </summary>
		private int _State;

		/// <summary>
		/// One list instance is reused on every refresh; ResPosLoad fills it and it stays bound as
		/// the grid's DataSource.
		/// </summary>
		private ClassList<ClassResItem> ResItems;

		private ClassTabMenu TabMenu;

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

		private ControlRef refFilterComp;

		private Label lblComp;

		private ControlRef refFilterOrder;

		private Label lblReserve;

		private ComboBox cbState;

		private Label lblStatus;

		private ToolStripSeparator toolStripSeparator1;

		private ToolStripButton toolCustom;

		private ControlRef refClientOrder;

		private Label label1;

		private ControlRef refOrder;

		private Label lblOrder;

		public FormResFind(ClassReserve objReserve, ClassComponent objComp, int State, ClassCustomerOrder objClientOrder = null)
		{
			InitializeComponent();
			base.Text = ClassLoc.S(203006);
			toolEdit.Text = ClassLoc.S(205002) + "...";
			toolDel.Text = ClassLoc.S(205003);
			lblComp.Text = ClassLoc.S(112002) + ":";
			lblReserve.Text = ClassLoc.S(303001) + ":";
			lblStatus.Text = ClassLoc.S(401039) + ":";
			statusInfo.Text = ClassLoc.S(111002) + ":";
			// Defaults are created before the parameters are applied so the handlers and
			// RefreshTable can read .ID without null checks.
			_Reserve = new ClassReserve();
			_Comp = new ClassComponent();
			_Order = new ClassKit();
			_ClientOrder = new ClassCustomerOrder();
			if (objReserve != null)
			{
				_Reserve = objReserve;
				// A preset reserve locks the state combo, the same rule
				// refFilterOrder_EventRefClick applies when a reserve is picked.
				cbState.Enabled = false;
			}
			if (objComp != null)
			{
				_Comp = objComp;
			}
			if (objClientOrder != null)
			{
				_ClientOrder = objClientOrder;
			}
			_State = State;
			ResItems = new ClassList<ClassResItem>();
			ClassUI.AdjustForm(this);
			TabMenu = new ClassTabMenu(grid);
			ClassKeyPressed.ControlForm(FormMain.Conf, this);
			ClassLoc.Translate(this);
		}

		private void FormResFind_Load(object sender, EventArgs e)
		{
			toolEdit.Enabled = false;
			toolDel.Enabled = false;
			refFilterComp.EmptyText = ClassLoc.S(120001);
			// A component with ID 0 counts as no filter, so its picker shows the empty text and
			// its clear button is disabled.
			if (_Comp.ID != 0)
			{
				refFilterComp.ObjText = _Comp.Name;
			}
			else
			{
				refFilterComp.ObjText = refFilterComp.EmptyText;
				refFilterComp.EnabledDel = false;
			}
			refFilterOrder.EmptyText = ClassLoc.S(120001);
			if (_Reserve.ID != 0)
			{
				refFilterOrder.ObjText = _Reserve.Num + " " + ClassLoc.S(121001) + " " + _Reserve.Data.ToShortDateString();
			}
			else
			{
				refFilterOrder.ObjText = refFilterOrder.EmptyText;
				refFilterOrder.EnabledDel = false;
			}
			refOrder.EmptyText = ClassLoc.S(120001);
			// The production-order filter always starts empty because the constructor has no
			// parameter for it.
			refOrder.EnabledDel = false;
			refClientOrder.EmptyText = ClassLoc.S(120001);
			if (_ClientOrder.ID != 0)
			{
				refClientOrder.ObjText = _ClientOrder.FullName;
			}
			else
			{
				refClientOrder.ObjText = refClientOrder.EmptyText;
				refClientOrder.EnabledDel = false;
			}
			grid.AllowUserToOrderColumns = true;
			// Only the columns added below are shown; each binds to a ClassResItem property
			// through DataPropertyName.
			grid.AutoGenerateColumns = false;
			grid.ReadOnly = true;
			grid.RowHeadersVisible = false;
			grid.Columns.Add("SN", ClassLoc.S("№ п/п"));
			grid.Columns.Add("Data", ClassLoc.S(301002));
			grid.Columns.Add("ReserveNum", ClassLoc.S(301003));
			grid.Columns.Add("DataEnd", ClassLoc.S(301004));
			grid.Columns.Add("State", ClassLoc.S(301005));
			grid.Columns.Add("Comp", ClassLoc.S(112002));
			grid.Columns.Add("Storage", ClassLoc.S(115005));
			grid.Columns.Add("Unit", ClassLoc.S(401009));
			grid.Columns.Add("Qty", ClassLoc.S(303002));
			grid.Columns["SN"].Width = 40;
			grid.Columns["Data"].Width = 70;
			grid.Columns["ReserveNum"].Width = 60;
			grid.Columns["DataEnd"].Width = 70;
			grid.Columns["State"].Width = 70;
			grid.Columns["Comp"].Width = 200;
			grid.Columns["Storage"].Width = 100;
			grid.Columns["Unit"].Width = 40;
			grid.Columns["Qty"].Width = 60;
			grid.Columns["SN"].DataPropertyName = "SN";
			grid.Columns["Data"].DataPropertyName = "ReserveData";
			grid.Columns["ReserveNum"].DataPropertyName = "ReserveNum";
			grid.Columns["DataEnd"].DataPropertyName = "ReserveDataEnd";
			grid.Columns["State"].DataPropertyName = "StateName";
			grid.Columns["Comp"].DataPropertyName = "CompName";
			grid.Columns["Storage"].DataPropertyName = "StoreName";
			grid.Columns["Unit"].DataPropertyName = "sUnit";
			grid.Columns["Qty"].DataPropertyName = "Qty";
			grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			grid.Columns["Unit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			grid.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			grid.Columns["Qty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
			cbState.Items.Add(ClassLoc.S(120001));
			// State names are added after the first entry, so the combo index equals the state
			// number. With three states the list holds four items: indices 1 to 3 are states 1 to
			// 3.
			for (int i = 0; i < ClassReserve.GetStatesCount(); i++)
			{
				cbState.Items.Add(ClassReserve.GetStateName(i + 1));
			}
			// _State must be between 0 and the state count, or ComboBox throws
			// ArgumentOutOfRangeException.
			cbState.SelectedIndex = _State;
			RefreshTable();
		}

		private void grid_CurrentCellChanged(object sender, EventArgs e)
		{
			// Both buttons are disabled first, so an empty grid, no current row or a user without
			// GrantEditCatalogs leaves them off.
			toolEdit.Enabled = false;
			toolDel.Enabled = false;
			if (grid.DataSource != null && grid.CurrentRow != null && FormMain.DBase.Users.ActiveUser.GrantEditCatalogs)
			{
				toolEdit.Enabled = true;
				toolDel.Enabled = true;
			}
		}

		private void toolEdit_Click(object sender, EventArgs e)
		{
			// The same bound object is passed to FormResItem and then saved through ResPosEdit.
			// The save therefore writes whatever state the object has after the dialog closes.
			ClassResItem classResItem = (ClassResItem)grid.CurrentRow.DataBoundItem;
			FormResItem formResItem = new FormResItem(classResItem);
			if (formResItem.ShowDialog(this) == DialogResult.OK)
			{
				if (!FormMain.DBase.ResPosEdit(classResItem))
				{
					// On failure the table is not reloaded, so the grid keeps showing the object
					// as it was left after the dialog.
					MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else
				{
					RefreshTable();
				}
			}
		}

		private void toolDel_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine + ClassLoc.S("Требуется подтверждение"), ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
			{
				ClassResItem classResItem = (ClassResItem)grid.CurrentRow.DataBoundItem;
				if (!FormMain.DBase.ResPosDel(classResItem.ID))
				{
					MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				// The table is reloaded whether or not the delete succeeded.
				RefreshTable();
			}
		}

		/// <summary>
		/// Builds the filter from all current filter fields plus the combo index and reloads
		/// ResItems into the grid. The status bar then shows the row count.
		/// </summary>
		private void RefreshTable()
		{
			ClassFilterRec classFilterRec = new ClassFilterRec();
			classFilterRec.CompID = _Comp.ID;
			classFilterRec.ReserveID = _Reserve.ID;
			classFilterRec.OrderID = _Order.ID;
			classFilterRec.CustomerOrder = _ClientOrder;
			// The raw combo index is passed, so 0 stands for the first entry and n for state n.
			classFilterRec.State = cbState.SelectedIndex;
			FormMain.DBase.ResPosLoad(classFilterRec, ResItems);
			grid.DataSource = ResItems;
			grid.Refresh();
			statusSumma.Text = ResItems.Count.ToString();
		}

		/// <summary>
		/// After a user sort, SN is rewritten from the displayed order. Whatever row ends up on top
		/// shows "1", the next "2", and so on up to RowCount.
		/// </summary>
		private void grid_Sorted(object sender, EventArgs e)
		{
			for (int i = 0; i < grid.RowCount; i++)
			{
				grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
			}
		}

		private void refFilterComp_EventRefClick()
		{
			FormComponents formComponents = new FormComponents(FormMain.DBase, FormMain.Conf, 0, "");
			if (formComponents.ShowDialog(this) == DialogResult.OK)
			{
				// The grid refreshes only on OK; a cancelled picker leaves the current filter
				// unchanged.
				_Comp = formComponents.SelectedComponent;
				refFilterComp.ObjText = _Comp.Name;
				refFilterComp.EnabledDel = true;
				RefreshTable();
			}
		}

		private void refFilterComp_EventDelClick()
		{
			_Comp = new ClassComponent();
			refFilterComp.EnabledDel = false;
			RefreshTable();
		}

		private void refFilterOrder_EventRefClick()
		{
			FormReserves formReserves = new FormReserves(0, null);
			if (formReserves.ShowDialog(this) == DialogResult.OK)
			{
				_Reserve = formReserves.SelectedReserve;
				refFilterOrder.ObjText = _Reserve.Num + " " + ClassLoc.S(121001) + " " + _Reserve.Data.ToShortDateString();
				refFilterOrder.EnabledDel = true;
				// Picking a reserve resets the state combo to its first entry and locks it.
				// refFilterOrder_EventDelClick unlocks it again.
				cbState.SelectedIndex = 0;
				cbState.Enabled = false;
				RefreshTable();
			}
		}

		/// <summary>
		/// Clearing resets the reserve to a fresh object with ID 0 and re-enables state filtering.
		/// </summary>
		private void refFilterOrder_EventDelClick()
		{
			_Reserve = new ClassReserve();
			refFilterOrder.EnabledDel = false;
			cbState.Enabled = true;
			RefreshTable();
		}

		/// <summary>
		/// SelectionChangeCommitted fires only for user picks, so setting SelectedIndex in code
		/// does not trigger an extra refresh.
		/// </summary>
		private void cbState_SelectionChangeCommitted(object sender, EventArgs e)
		{
			RefreshTable();
		}

		private void toolCustom_Click(object sender, EventArgs e)
		{
			// Opens the column customization menu that ClassTabMenu built for the grid in the
			// constructor.
			TabMenu.Show();
		}

		private void refOrder_EventRefClick()
		{
			FormKits formKits = new FormKits(FormMain.DBase, FormMain.Conf);
			if (formKits.ShowDialog(this) == DialogResult.OK)
			{
				_Order = formKits.SelectedKit;
				refOrder.ObjText = _Order.Name;
				refOrder.EnabledDel = true;
				RefreshTable();
			}
		}

		private void refOrder_EventDelClick()
		{
			_Order = new ClassKit();
			refOrder.EnabledDel = false;
			RefreshTable();
		}

		private void refClientOrder_EventRefClick()
		{
			FormCustomerOrders formCustomerOrders = new FormCustomerOrders();
			if (formCustomerOrders.ShowDialog(this) == DialogResult.OK)
			{
				_ClientOrder = formCustomerOrders.SelectedOrder;
				refClientOrder.ObjText = _ClientOrder.FullName;
				refClientOrder.EnabledDel = true;
				RefreshTable();
			}
		}

		private void refClientOrder_EventDelClick()
		{
			_ClientOrder = new ClassCustomerOrder();
			refClientOrder.EnabledDel = false;
			RefreshTable();
		}

		/// <summary>
		/// Releases designer components before the base form is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout and event wiring. The constructor sets many of these texts again with
		/// localized strings afterward.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormResFind));
			toolStrip1 = new ToolStrip();
			toolEdit = new ToolStripButton();
			toolDel = new ToolStripButton();
			toolStripSeparator1 = new ToolStripSeparator();
			toolCustom = new ToolStripButton();
			statusStrip1 = new StatusStrip();
			statusInfo = new ToolStripStatusLabel();
			statusSumma = new ToolStripStatusLabel();
			panel1 = new Panel();
			cbState = new ComboBox();
			lblStatus = new Label();
			refFilterOrder = new ControlRef();
			lblReserve = new Label();
			refFilterComp = new ControlRef();
			lblComp = new Label();
			picInfo = new PictureBox();
			grid = new DataGridView();
			refClientOrder = new ControlRef();
			label1 = new Label();
			refOrder = new ControlRef();
			lblOrder = new Label();
			toolStrip1.SuspendLayout();
			statusStrip1.SuspendLayout();
			panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)picInfo).BeginInit();
			((System.ComponentModel.ISupportInitialize)grid).BeginInit();
			SuspendLayout();
			toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
			toolStrip1.Items.AddRange(new ToolStripItem[4] { toolEdit, toolDel, toolStripSeparator1, toolCustom });
			toolStrip1.Location = new System.Drawing.Point(0, 0);
			toolStrip1.Name = "toolStrip1";
			toolStrip1.Size = new System.Drawing.Size(734, 39);
			toolStrip1.TabIndex = 4;
			toolStrip1.Text = "toolStrip1";
			toolEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
			toolEdit.Image = (System.Drawing.Image)resources.GetObject("toolEdit.Image");
			toolEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolEdit.Name = "toolEdit";
			toolEdit.Size = new System.Drawing.Size(36, 36);
			toolEdit.Text = "Изменить компонент...";
			toolEdit.Click += new System.EventHandler(toolEdit_Click);
			toolDel.DisplayStyle = ToolStripItemDisplayStyle.Image;
			toolDel.Image = (System.Drawing.Image)resources.GetObject("toolDel.Image");
			toolDel.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolDel.Name = "toolDel";
			toolDel.Size = new System.Drawing.Size(36, 36);
			toolDel.Text = "Удалить";
			toolDel.Click += new System.EventHandler(toolDel_Click);
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
			toolCustom.DisplayStyle = ToolStripItemDisplayStyle.Image;
			toolCustom.Image = Comp.Properties.Resources.Document_Columns;
			toolCustom.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolCustom.Name = "toolCustom";
			toolCustom.Size = new System.Drawing.Size(36, 36);
			toolCustom.Text = "Настройка таблицы...";
			toolCustom.Click += new System.EventHandler(toolCustom_Click);
			statusStrip1.Items.AddRange(new ToolStripItem[2] { statusInfo, statusSumma });
			statusStrip1.Location = new System.Drawing.Point(0, 342);
			statusStrip1.Name = "statusStrip1";
			statusStrip1.Size = new System.Drawing.Size(734, 22);
			statusStrip1.TabIndex = 10;
			statusStrip1.Text = "statusStrip1";
			statusInfo.Name = "statusInfo";
			statusInfo.Size = new System.Drawing.Size(41, 17);
			statusInfo.Text = "Всего:";
			statusSumma.Name = "statusSumma";
			statusSumma.Size = new System.Drawing.Size(13, 17);
			statusSumma.Text = "0";
			panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			panel1.Controls.Add(refClientOrder);
			panel1.Controls.Add(label1);
			panel1.Controls.Add(refOrder);
			panel1.Controls.Add(lblOrder);
			panel1.Controls.Add(cbState);
			panel1.Controls.Add(lblStatus);
			panel1.Controls.Add(refFilterOrder);
			panel1.Controls.Add(lblReserve);
			panel1.Controls.Add(refFilterComp);
			panel1.Controls.Add(lblComp);
			panel1.Controls.Add(picInfo);
			panel1.Dock = DockStyle.Top;
			panel1.ForeColor = System.Drawing.SystemColors.ControlText;
			panel1.Location = new System.Drawing.Point(0, 39);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(734, 122);
			panel1.TabIndex = 12;
			cbState.DropDownStyle = ComboBoxStyle.DropDownList;
			cbState.FormattingEnabled = true;
			cbState.Location = new System.Drawing.Point(170, 96);
			cbState.Name = "cbState";
			cbState.Size = new System.Drawing.Size(109, 21);
			cbState.TabIndex = 44;
			cbState.SelectionChangeCommitted += new System.EventHandler(cbState_SelectionChangeCommitted);
			lblStatus.AutoSize = true;
			lblStatus.Location = new System.Drawing.Point(27, 99);
			lblStatus.Name = "lblStatus";
			lblStatus.Size = new System.Drawing.Size(64, 13);
			lblStatus.TabIndex = 43;
			lblStatus.Text = "Состояние:";
			refFilterOrder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			refFilterOrder.EmptyText = "...";
			refFilterOrder.ForeColor = System.Drawing.SystemColors.ControlText;
			refFilterOrder.Location = new System.Drawing.Point(170, 26);
			refFilterOrder.MaximumSize = new System.Drawing.Size(330, 22);
			refFilterOrder.MinimumSize = new System.Drawing.Size(100, 22);
			refFilterOrder.Name = "refFilterOrder";
			refFilterOrder.Obj = null;
			refFilterOrder.ObjText = "...";
			refFilterOrder.Size = new System.Drawing.Size(330, 22);
			refFilterOrder.TabIndex = 42;
			refFilterOrder.EventRefClick += new ControlRef.DelegateRefClick(refFilterOrder_EventRefClick);
			refFilterOrder.EventDelClick += new ControlRef.DelegateDelClick(refFilterOrder_EventDelClick);
			lblReserve.AutoSize = true;
			lblReserve.Location = new System.Drawing.Point(27, 30);
			lblReserve.Name = "lblReserve";
			lblReserve.Size = new System.Drawing.Size(47, 13);
			lblReserve.TabIndex = 41;
			lblReserve.Text = "Резерв:";
			refFilterComp.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			refFilterComp.EmptyText = "...";
			refFilterComp.ForeColor = System.Drawing.SystemColors.ControlText;
			refFilterComp.Location = new System.Drawing.Point(170, 3);
			refFilterComp.MaximumSize = new System.Drawing.Size(330, 22);
			refFilterComp.MinimumSize = new System.Drawing.Size(100, 22);
			refFilterComp.Name = "refFilterComp";
			refFilterComp.Obj = null;
			refFilterComp.ObjText = "...";
			refFilterComp.Size = new System.Drawing.Size(330, 22);
			refFilterComp.TabIndex = 40;
			refFilterComp.EventRefClick += new ControlRef.DelegateRefClick(refFilterComp_EventRefClick);
			refFilterComp.EventDelClick += new ControlRef.DelegateDelClick(refFilterComp_EventDelClick);
			lblComp.AutoSize = true;
			lblComp.Location = new System.Drawing.Point(27, 7);
			lblComp.Name = "lblComp";
			lblComp.Size = new System.Drawing.Size(66, 13);
			lblComp.TabIndex = 39;
			lblComp.Text = "Компонент:";
			picInfo.Image = (System.Drawing.Image)resources.GetObject("picInfo.Image");
			picInfo.Location = new System.Drawing.Point(5, 5);
			picInfo.Name = "picInfo";
			picInfo.Size = new System.Drawing.Size(16, 16);
			picInfo.SizeMode = PictureBoxSizeMode.AutoSize;
			picInfo.TabIndex = 37;
			picInfo.TabStop = false;
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.AllowUserToResizeRows = false;
			grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			grid.Dock = DockStyle.Fill;
			grid.Location = new System.Drawing.Point(0, 161);
			grid.MultiSelect = false;
			grid.Name = "grid";
			grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			grid.Size = new System.Drawing.Size(734, 181);
			grid.TabIndex = 13;
			grid.CurrentCellChanged += new System.EventHandler(grid_CurrentCellChanged);
			grid.Sorted += new System.EventHandler(grid_Sorted);
			refClientOrder.EmptyText = "...";
			refClientOrder.Location = new System.Drawing.Point(170, 72);
			refClientOrder.MaximumSize = new System.Drawing.Size(330, 22);
			refClientOrder.MinimumSize = new System.Drawing.Size(100, 22);
			refClientOrder.Name = "refClientOrder";
			refClientOrder.Obj = null;
			refClientOrder.ObjText = "...";
			refClientOrder.Size = new System.Drawing.Size(330, 22);
			refClientOrder.TabIndex = 50;
			refClientOrder.EventRefClick += new ControlRef.DelegateRefClick(refClientOrder_EventRefClick);
			refClientOrder.EventDelClick += new ControlRef.DelegateDelClick(refClientOrder_EventDelClick);
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(26, 76);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(85, 13);
			label1.TabIndex = 49;
			label1.Text = "Заказ клиента:";
			refOrder.EmptyText = "...";
			refOrder.Location = new System.Drawing.Point(170, 49);
			refOrder.MaximumSize = new System.Drawing.Size(330, 22);
			refOrder.MinimumSize = new System.Drawing.Size(100, 22);
			refOrder.Name = "refOrder";
			refOrder.Obj = null;
			refOrder.ObjText = "...";
			refOrder.Size = new System.Drawing.Size(330, 22);
			refOrder.TabIndex = 48;
			refOrder.EventRefClick += new ControlRef.DelegateRefClick(refOrder_EventRefClick);
			refOrder.EventDelClick += new ControlRef.DelegateDelClick(refOrder_EventDelClick);
			lblOrder.AutoSize = true;
			lblOrder.Location = new System.Drawing.Point(26, 53);
			lblOrder.Name = "lblOrder";
			lblOrder.Size = new System.Drawing.Size(142, 13);
			lblOrder.TabIndex = 47;
			lblOrder.Text = "Производственный заказ:";
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(734, 364);
			Controls.Add(grid);
			Controls.Add(panel1);
			Controls.Add(statusStrip1);
			Controls.Add(toolStrip1);
			ForeColor = System.Drawing.SystemColors.ControlText;
			Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormResFind";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Поиск в резервах";
			Load += new System.EventHandler(FormResFind_Load);
			toolStrip1.ResumeLayout(false);
			toolStrip1.PerformLayout();
			statusStrip1.ResumeLayout(false);
			statusStrip1.PerformLayout();
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)picInfo).EndInit();
			((System.ComponentModel.ISupportInitialize)grid).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
