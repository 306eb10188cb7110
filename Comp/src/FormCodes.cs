/*
 * Shows a grid of ClassOrderCode records loaded by FormMain.DBase.ComSupLoad, narrowed by the
 * component and provider held in Filter. Each filter picker and its clear button change Filter,
 * then call RefreshFilter to update the picker text and RefreshTable to reload and rebind the
 * grid. Add, edit and delete open FormCode or a confirmation box, call ComSupAdd, ComSupEdit or
 * ComSupDel, and reload on success. Edit and delete are enabled only once the grid has a data
 * source and a current row, and only for users with GrantEditCatalogs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Comp
{
	public class FormCodes : Form
	{
		/// <summary>
		/// Current filter state; a CompID or Provider.ID of zero is shown in the pickers as their
		/// EmptyText.
		/// </summary>
		private ClassFilterRec Filter;

		/// <summary>
		/// Replaced with a new list on every RefreshTable and bound as the grid's DataSource.
		/// </summary>
		private ClassList<ClassOrderCode> Prices;

		private System.ComponentModel.IContainer components;

		private ToolStrip toolStrip1;

		private StatusStrip statusStrip1;

		private ToolStripStatusLabel statusInfo;

		private ToolStripStatusLabel statusSumma;

		private Panel panel1;

		private DataGridView grid;

		private Label lblComp;

		private PictureBox picInfo;

		private ToolStripButton toolAdd;

		private ToolStripButton toolDel;

		private TalleLia.ControlRef refFilterComp;

		private ToolStripButton toolEdit;

		private TalleLia.ControlRef refFilterDistrib;

		private Label lblDistrib;

		/// <summary>
		/// objComp may be null, in which case the filter starts with no component. The localized
		/// texts are set after InitializeComponent so they replace the designer's fixed captions.
		/// </summary>
		public FormCodes(ClassComponent objComp) {
			InitializeComponent();
			base.Text = ClassLoc.S(128001, "");
			toolAdd.Text = ClassLoc.S(205001, "") + "...";
			toolEdit.Text = ClassLoc.S(205002, "") + "...";
			toolDel.Text = ClassLoc.S(205003, "");
			lblDistrib.Text = ClassLoc.S(401005, "") + ":";
			statusInfo.Text = ClassLoc.S(111002, "") + ":";
			Filter = new ClassFilterRec();
			if (objComp != null) {
				Filter.CompID = objComp.ID;
				Filter.CompName = objComp.Name;
			}
			Prices = new ClassList<ClassOrderCode>();
			ClassUI.AdjustForm(this);
			ClassKeyPressed.ControlForm(FormMain.Conf, this);
			ClassLoc.Translate(this);
		}

		private void FormCodes_Load(object sender, EventArgs e) {
			if (!FormMain.DBase.Users.ActiveUser.GrantEditCatalogs) {
				toolAdd.Enabled = false;
			}
			// Edit and delete stay off until grid_CurrentCellChanged finds a current row.
			toolEdit.Enabled = false;
			toolDel.Enabled = false;
			// EmptyText must be set before RefreshFilter, which copies it into ObjText for any
			// unset filter.
			refFilterComp.EmptyText = ClassLoc.S(111003, "");
			refFilterDistrib.EmptyText = ClassLoc.S(111003, "");
			RefreshFilter();
			grid.AllowUserToOrderColumns = true;
			// Turned off before RefreshTable assigns DataSource, so the grid shows only the
			// columns added below, each tied to a ClassOrderCode property by DataPropertyName.
			grid.AutoGenerateColumns = false;
			grid.RowHeadersVisible = false;
			grid.Columns.Add("SN", ClassLoc.S("№ п/п"));
			grid.Columns.Add("Comp", ClassLoc.S(401026, ""));
			// A link column, so clicking a provider name raises grid_CellContentClick, which opens
			// that provider.
			grid.Columns.Add(new DataGridViewLinkColumn
			{
				Name = "Distrib",
				HeaderText = ClassLoc.S(401005, ""),
				SortMode = DataGridViewColumnSortMode.Automatic
			});
			grid.Columns.Add("OrderCode", ClassLoc.S(401010, ""));
			grid.Columns.Add("Unit", ClassLoc.S(401009, ""));
			grid.Columns.Add("Price", ClassLoc.S(115006, ""));
			grid.Columns.Add("Curr", ClassLoc.S(127002, ""));
			grid.Columns.Add("DeliveryTime", ClassLoc.S("Срок поставки"));
			grid.Columns.Add("Note", ClassLoc.S(345004, ""));
			grid.Columns["SN"].Width = 40;
			grid.Columns["Comp"].Width = 200;
			grid.Columns["Distrib"].Width = 120;
			grid.Columns["OrderCode"].Width = 70;
			grid.Columns["Unit"].Width = 40;
			grid.Columns["Price"].Width = 60;
			grid.Columns["Curr"].Width = 50;
			grid.Columns["DeliveryTime"].Width = 60;
			grid.Columns["Note"].Width = 80;
			// SN comes from the bound record at load, but grid_Sorted overwrites these cells with
			// display positions after each sort.
			grid.Columns["SN"].DataPropertyName = "SN";
			grid.Columns["Comp"].DataPropertyName = "CompName";
			grid.Columns["Distrib"].DataPropertyName = "ProviderName";
			grid.Columns["OrderCode"].DataPropertyName = "Code";
			grid.Columns["Unit"].DataPropertyName = "sUnit";
			grid.Columns["Price"].DataPropertyName = "Price";
			grid.Columns["Curr"].DataPropertyName = "CurrSymbol";
			grid.Columns["DeliveryTime"].DataPropertyName = "DeliveryTime";
			grid.Columns["Note"].DataPropertyName = "Note";
			grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			grid.Columns["Unit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			grid.Columns["Price"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			grid.Columns["DeliveryTime"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			grid.Columns["Price"].DefaultCellStyle.Format = FormMain.Conf.PriceFormat;
			// Runs last so that the columns exist before the data is bound.
			RefreshTable();
		}

		private void grid_CurrentCellChanged(object sender, EventArgs e) {
			// Both buttons are switched off first, so they stay off whenever there is no data or
			// no current row.
			toolEdit.Enabled = false;
			toolDel.Enabled = false;
			if (grid.DataSource == null) {
				return;
			}
			if (grid.CurrentRow == null) {
				return;
			}
			if (FormMain.DBase.Users.ActiveUser.GrantEditCatalogs) {
				toolEdit.Enabled = true;
				toolDel.Enabled = true;
			}
		}

		private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e) {
			// RowIndex below zero is a header click and is ignored.
			if (e.RowIndex >= 0 && grid.Columns[e.ColumnIndex].Name == "Distrib") {
				FormPartner formPartner = new FormPartner(((ClassOrderCode)grid.Rows[e.RowIndex].DataBoundItem).Provider);
				formPartner.ShowDialog();
			}
		}

		private void toolAdd_Click(object sender, EventArgs e) {
			ClassOrderCode classOrderCode = null;
			// When a component filter is active, a new record is pre-filled with it; otherwise
			// FormCode receives null.
			if (Filter.CompID != 0) {
				classOrderCode = new ClassOrderCode();
				classOrderCode.Comp.ID = Filter.CompID;
				classOrderCode.Comp.Name = Filter.CompName;
			}
			FormCode formCode = new FormCode(classOrderCode);
			if (formCode.ShowDialog(this) != DialogResult.OK) {
				return;
			}
			// A zero result is treated as a failed insert, and the table is then not reloaded.
			if (FormMain.DBase.ComSupAdd(formCode.OrderCode) == 0) {
				MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			RefreshTable();
		}

		private void toolEdit_Click(object sender, EventArgs e) {
			FormCode formCode = new FormCode((ClassOrderCode)grid.CurrentRow.DataBoundItem);
			if (formCode.ShowDialog(this) == DialogResult.OK) {
				if (!FormMain.DBase.ComSupEdit(formCode.OrderCode)) {
					MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else {
					RefreshTable();
				}
			}
		}

		private void toolDel_Click(object sender, EventArgs e) {
			// Button2 is the default, so pressing Enter answers No.
			if (MessageBox.Show(ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine + ClassLoc.S("Требуется подтверждение"), ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) {
				return;
			}
			ClassOrderCode classOrderCode = (ClassOrderCode)grid.CurrentRow.DataBoundItem;
			if (!FormMain.DBase.ComSupDel(classOrderCode.ID)) {
				MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			// Reloads even after a failed delete.
			RefreshTable();
		}

		private void RefreshFilter() {
			if (Filter.CompID != 0) {
				refFilterComp.ObjText = Filter.CompName;
			}
			else {
				refFilterComp.ObjText = refFilterComp.EmptyText;
			}
			if (Filter.Provider.ID != 0) {
				refFilterDistrib.ObjText = Filter.Provider.Name;
			}
			else {
				refFilterDistrib.ObjText = refFilterDistrib.EmptyText;
			}
		}

		private void RefreshTable() {
			List<ClassOrderCode> objList = new List<ClassOrderCode>();
			FormMain.DBase.ComSupLoad(Filter.CompID, Filter.Provider.ID, objList);
			// Rebinding a fresh list drops the previous sort order and selection.
			Prices = new ClassList<ClassOrderCode>(objList);
			grid.DataSource = Prices;
			grid.Refresh();
			// Shows the number of loaded rows, not a sum of prices.
			statusSumma.Text = Prices.Count.ToString();
		}

		private void grid_Sorted(object sender, EventArgs e) {
			for (int i = 0; i < grid.RowCount; i++) {
				// Numbers rows by their displayed order, so after sorting, the third visible row
				// reads "3" whatever record it holds.
				grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
			}
		}

		private void refFilterComp_EventRefClick() {
			FormComponents formComponents = new FormComponents(FormMain.DBase, FormMain.Conf, 0, "");
			if (formComponents.ShowDialog(this) != DialogResult.OK) {
				return;
			}
			ClassComponent selectedComponent = formComponents.SelectedComponent;
			// Both ID and name are copied, because RefreshFilter shows the name and RefreshTable
			// passes the ID.
			Filter.CompID = selectedComponent.ID;
			Filter.CompName = selectedComponent.Name;
			RefreshFilter();
			RefreshTable();
		}

		private void refFilterDistrib_EventRefClick() {
			FormProvider formProvider = new FormProvider(FormMain.DBase, ClassProvider.eType.Vendor);
			if (formProvider.ShowDialog(this) != DialogResult.OK) {
				return;
			}
			Filter.Provider = formProvider.SelectedProvider;
			RefreshFilter();
			RefreshTable();
		}

		private void refFilterComp_EventDelClick() {
			// Only CompID is cleared; the old CompName remains but is not shown, because
			// RefreshFilter checks CompID.
			Filter.CompID = 0;
			RefreshFilter();
			RefreshTable();
		}

		private void refFilterDistrib_EventDelClick() {
			// Replaced with a new ClassProvider rather than null, since RefreshFilter and
			// RefreshTable both read Filter.Provider.ID.
			Filter.Provider = new ClassProvider();
			RefreshFilter();
			RefreshTable();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires the toolbar, picker and grid events to the handlers above;
		/// the captions set here are overwritten in the constructor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Comp.FormCodes));
			toolStrip1 = new System.Windows.Forms.ToolStrip();
			toolAdd = new System.Windows.Forms.ToolStripButton();
			toolEdit = new System.Windows.Forms.ToolStripButton();
			toolDel = new System.Windows.Forms.ToolStripButton();
			statusStrip1 = new System.Windows.Forms.StatusStrip();
			statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
			statusSumma = new System.Windows.Forms.ToolStripStatusLabel();
			panel1 = new System.Windows.Forms.Panel();
			refFilterDistrib = new TalleLia.ControlRef();
			lblDistrib = new System.Windows.Forms.Label();
			refFilterComp = new TalleLia.ControlRef();
			picInfo = new System.Windows.Forms.PictureBox();
			lblComp = new System.Windows.Forms.Label();
			grid = new System.Windows.Forms.DataGridView();
			toolStrip1.SuspendLayout();
			statusStrip1.SuspendLayout();
			panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)picInfo).BeginInit();
			((System.ComponentModel.ISupportInitialize)grid).BeginInit();
			SuspendLayout();
			toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
			toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[3]
			{
				toolAdd,
				toolEdit,
				toolDel
			});
			toolStrip1.Location = new System.Drawing.Point(0, 0);
			toolStrip1.Name = "toolStrip1";
			toolStrip1.Size = new System.Drawing.Size(684, 39);
			toolStrip1.TabIndex = 4;
			toolStrip1.Text = "toolStrip1";
			toolAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolAdd.Image = Comp.Properties.Resources.Document_2_Add;
			toolAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolAdd.Name = "toolAdd";
			toolAdd.Size = new System.Drawing.Size(36, 36);
			toolAdd.Text = "Добавить...";
			toolAdd.Click += new System.EventHandler(toolAdd_Click);
			toolEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolEdit.Image = (System.Drawing.Image)resources.GetObject("toolEdit.Image");
			toolEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolEdit.Name = "toolEdit";
			toolEdit.Size = new System.Drawing.Size(36, 36);
			toolEdit.Text = "Изменить компонент...";
			toolEdit.Click += new System.EventHandler(toolEdit_Click);
			toolDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			toolDel.Image = (System.Drawing.Image)resources.GetObject("toolDel.Image");
			toolDel.ImageTransparentColor = System.Drawing.Color.Magenta;
			toolDel.Name = "toolDel";
			toolDel.Size = new System.Drawing.Size(36, 36);
			toolDel.Text = "Удалить";
			toolDel.Click += new System.EventHandler(toolDel_Click);
			statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[2]
			{
				statusInfo,
				statusSumma
			});
			statusStrip1.Location = new System.Drawing.Point(0, 342);
			statusStrip1.Name = "statusStrip1";
			statusStrip1.Size = new System.Drawing.Size(684, 22);
			statusStrip1.TabIndex = 10;
			statusStrip1.Text = "statusStrip1";
			statusInfo.Name = "statusInfo";
			statusInfo.Size = new System.Drawing.Size(41, 17);
			statusInfo.Text = "Всего:";
			statusSumma.Name = "statusSumma";
			statusSumma.Size = new System.Drawing.Size(13, 17);
			statusSumma.Text = "0";
			panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			panel1.Controls.Add(refFilterDistrib);
			panel1.Controls.Add(lblDistrib);
			panel1.Controls.Add(refFilterComp);
			panel1.Controls.Add(picInfo);
			panel1.Controls.Add(lblComp);
			panel1.Dock = System.Windows.Forms.DockStyle.Top;
			panel1.ForeColor = System.Drawing.SystemColors.ControlText;
			panel1.Location = new System.Drawing.Point(0, 39);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(684, 54);
			panel1.TabIndex = 12;
			refFilterDistrib.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			refFilterDistrib.EmptyText = "...";
			refFilterDistrib.ForeColor = System.Drawing.SystemColors.ControlText;
			refFilterDistrib.Location = new System.Drawing.Point(99, 27);
			refFilterDistrib.MaximumSize = new System.Drawing.Size(330, 22);
			refFilterDistrib.MinimumSize = new System.Drawing.Size(100, 22);
			refFilterDistrib.Name = "refFilterDistrib";
			refFilterDistrib.Obj = null;
			refFilterDistrib.ObjText = "...";
			refFilterDistrib.Size = new System.Drawing.Size(330, 22);
			refFilterDistrib.TabIndex = 40;
			refFilterDistrib.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(refFilterDistrib_EventRefClick);
			refFilterDistrib.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(refFilterDistrib_EventDelClick);
			lblDistrib.AutoSize = true;
			lblDistrib.Location = new System.Drawing.Point(27, 31);
			lblDistrib.Name = "lblDistrib";
			lblDistrib.Size = new System.Drawing.Size(68, 13);
			lblDistrib.TabIndex = 39;
			lblDistrib.Text = "Поставщик:";
			refFilterComp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			refFilterComp.EmptyText = "...";
			refFilterComp.ForeColor = System.Drawing.SystemColors.ControlText;
			refFilterComp.Location = new System.Drawing.Point(99, 3);
			refFilterComp.MaximumSize = new System.Drawing.Size(330, 22);
			refFilterComp.MinimumSize = new System.Drawing.Size(100, 22);
			refFilterComp.Name = "refFilterComp";
			refFilterComp.Obj = null;
			refFilterComp.ObjText = "...";
			refFilterComp.Size = new System.Drawing.Size(330, 22);
			refFilterComp.TabIndex = 38;
			refFilterComp.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(refFilterComp_EventRefClick);
			refFilterComp.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(refFilterComp_EventDelClick);
			picInfo.Image = (System.Drawing.Image)resources.GetObject("picInfo.Image");
			picInfo.Location = new System.Drawing.Point(5, 5);
			picInfo.Name = "picInfo";
			picInfo.Size = new System.Drawing.Size(16, 16);
			picInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			picInfo.TabIndex = 37;
			picInfo.TabStop = false;
			lblComp.AutoSize = true;
			lblComp.Location = new System.Drawing.Point(27, 7);
			lblComp.Name = "lblComp";
			lblComp.Size = new System.Drawing.Size(66, 13);
			lblComp.TabIndex = 8;
			lblComp.Text = "Компонент:";
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			grid.AllowUserToResizeRows = false;
			grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			grid.Dock = System.Windows.Forms.DockStyle.Fill;
			grid.Location = new System.Drawing.Point(0, 93);
			grid.MultiSelect = false;
			grid.Name = "grid";
			grid.ReadOnly = true;
			grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			grid.Size = new System.Drawing.Size(684, 249);
			grid.TabIndex = 13;
			grid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(grid_CellContentClick);
			grid.CurrentCellChanged += new System.EventHandler(grid_CurrentCellChanged);
			grid.Sorted += new System.EventHandler(grid_Sorted);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(684, 364);
			base.Controls.Add(grid);
			base.Controls.Add(panel1);
			base.Controls.Add(statusStrip1);
			base.Controls.Add(toolStrip1);
			base.ForeColor = System.Drawing.SystemColors.ControlText;
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FormCodes";
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Цены поставщиков";
			base.Load += new System.EventHandler(FormCodes_Load);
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
