using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Comp {
	partial class FormPersons {
		private IContainer components;
		private ToolStrip toolStrip1;
		private ToolStripButton toolAdd;
		private ToolStripButton toolDel;
		private StatusStrip status;
		private ToolStripStatusLabel statusInfo;
		private ToolStripStatusLabel statusCount;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton toolSelect;
		private System.Windows.Forms.Timer timer1;
		private ToolStripButton toolEdit;
		private DataGridView grid;
		private ToolStripTextBox toolSearch;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton toolShowHidden;
		private ToolStripSeparator toolStripSeparator3;

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormPersons));
			this.toolStrip1 = new ToolStrip();
			this.toolAdd = new ToolStripButton();
			this.toolEdit = new ToolStripButton();
			this.toolDel = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.toolSearch = new ToolStripTextBox();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.toolSelect = new ToolStripButton();
			this.status = new StatusStrip();
			this.statusInfo = new ToolStripStatusLabel();
			this.statusCount = new ToolStripStatusLabel();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.grid = new DataGridView();
			this.toolShowHidden = new ToolStripButton();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.toolStrip1.SuspendLayout();
			this.status.SuspendLayout();
			((ISupportInitialize)this.grid).BeginInit();
			this.SuspendLayout();
			//
			// toolStrip1
			//
			this.toolStrip1.ImageScalingSize = new Size(32, 32);
			this.toolStrip1.Items.AddRange(new ToolStripItem[] {
				this.toolAdd,
				this.toolEdit,
				this.toolDel,
				this.toolStripSeparator1,
				this.toolSearch,
				this.toolStripSeparator2,
				this.toolShowHidden,
				this.toolStripSeparator3,
				this.toolSelect});
			this.toolStrip1.Location = new Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new Size(704, 39);
			this.toolStrip1.TabIndex = 5;
			this.toolStrip1.Text = "toolStrip1";
			//
			// toolAdd
			//
			this.toolAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolAdd.Image = (Image)resources.GetObject("toolAdd.Image");
			this.toolAdd.ImageTransparentColor = Color.Magenta;
			this.toolAdd.Name = "toolAdd";
			this.toolAdd.Size = new Size(36, 36);
			this.toolAdd.Text = "Добавить";
			this.toolAdd.Click += new EventHandler(this.toolAdd_Click);
			//
			// toolEdit
			//
			this.toolEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolEdit.Image = (Image)resources.GetObject("toolEdit.Image");
			this.toolEdit.ImageTransparentColor = Color.Magenta;
			this.toolEdit.Name = "toolEdit";
			this.toolEdit.Size = new Size(36, 36);
			this.toolEdit.Text = "Изменить...";
			this.toolEdit.Click += new EventHandler(this.toolEdit_Click);
			//
			// toolDel
			//
			this.toolDel.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolDel.Image = (Image)resources.GetObject("toolDel.Image");
			this.toolDel.ImageTransparentColor = Color.Magenta;
			this.toolDel.Name = "toolDel";
			this.toolDel.Size = new Size(36, 36);
			this.toolDel.Text = "Удалить";
			this.toolDel.Click += new EventHandler(this.toolDel_Click);
			//
			// toolStripSeparator1
			//
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(6, 39);
			//
			// toolSearch
			//
			this.toolSearch.AutoSize = false;
			this.toolSearch.Name = "toolSearch";
			this.toolSearch.Size = new Size(110, 39);
			this.toolSearch.ToolTipText = "Введите фразу и нажмите Enter";
			this.toolSearch.KeyUp += new KeyEventHandler(this.toolSearch_KeyUp);
			//
			// toolStripSeparator2
			//
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new Size(6, 39);
			//
			// toolSelect
			//
			this.toolSelect.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolSelect.Image = (Image)resources.GetObject("toolSelect.Image");
			this.toolSelect.ImageTransparentColor = Color.Magenta;
			this.toolSelect.Name = "toolSelect";
			this.toolSelect.Size = new Size(36, 36);
			this.toolSelect.Text = "Выбрать";
			this.toolSelect.Click += new EventHandler(this.toolSelect_Click);
			//
			// status
			//
			this.status.Items.AddRange(new ToolStripItem[] {
				this.statusInfo,
				this.statusCount});
			this.status.Location = new Point(0, 239);
			this.status.Name = "status";
			this.status.Size = new Size(704, 22);
			this.status.TabIndex = 7;
			//
			// statusInfo
			//
			this.statusInfo.Name = "statusInfo";
			this.statusInfo.Size = new Size(114, 17);
			this.statusInfo.Text = "Всего сотрудников:";
			//
			// statusCount
			//
			this.statusCount.Name = "statusCount";
			this.statusCount.Size = new Size(13, 17);
			this.statusCount.Text = "0";
			//
			// timer1
			//
			this.timer1.Interval = 40;
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			//
			// grid
			//
			this.grid.AllowUserToAddRows = false;
			this.grid.AllowUserToDeleteRows = false;
			this.grid.AllowUserToResizeRows = false;
			this.grid.BorderStyle = BorderStyle.Fixed3D;
			this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grid.Dock = DockStyle.Fill;
			this.grid.Location = new Point(0, 39);
			this.grid.MultiSelect = false;
			this.grid.Name = "grid";
			this.grid.ReadOnly = true;
			this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.grid.Size = new Size(704, 200);
			this.grid.TabIndex = 8;
			this.grid.CurrentCellChanged += new EventHandler(this.grid_CurrentCellChanged);
			//
			// toolShowHidden
			//
			this.toolShowHidden.CheckOnClick = true;
			this.toolShowHidden.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolShowHidden.Image = (Image)resources.GetObject("toolShowHidden.Image");
			this.toolShowHidden.ImageTransparentColor = Color.Magenta;
			this.toolShowHidden.Name = "toolShowHidden";
			this.toolShowHidden.Size = new Size(36, 36);
			this.toolShowHidden.Text = "Показывать уволенных сотрудников";
			this.toolShowHidden.Click += new EventHandler(this.toolShowHidden_Click);
			//
			// toolStripSeparator3
			//
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new Size(6, 39);
			//
			// FormPersons
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(704, 261);
			this.Controls.Add(this.grid);
			this.Controls.Add(this.status);
			this.Controls.Add(this.toolStrip1);
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormPersons";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Сотрудники";
			this.Load += new EventHandler(this.FormPersons_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.status.ResumeLayout(false);
			this.status.PerformLayout();
			((ISupportInitialize)this.grid).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	} //FormPersons
} //Namespace Comp
