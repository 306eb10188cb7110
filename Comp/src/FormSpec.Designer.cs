namespace Comp
{
	partial class FormSpec
	{
		/// <summary>
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором форм Windows

		/// <summary>
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSpec));
			this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.contextPlus = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMinus = new System.Windows.Forms.ToolStripMenuItem();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.contextMenuTable = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolContextDetails = new System.Windows.Forms.ToolStripMenuItem();
			this.toolContextBOM = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolContextLocation = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolSaveAs = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolSaveAsCSV = new System.Windows.Forms.ToolStripMenuItem();
			this.toolSaveAsXML = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolPrint = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolSearch = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolCustom = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolRefresh = new System.Windows.Forms.ToolStripButton();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusCount = new System.Windows.Forms.ToolStripStatusLabel();
			this.splitContainerV = new System.Windows.Forms.SplitContainer();
			this.tree = new System.Windows.Forms.TreeView();
			this.view = new System.Windows.Forms.ListView();
			this.toolContextProduct = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.contextMenu.SuspendLayout();
			this.contextMenuTable.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerV)).BeginInit();
			this.splitContainerV.Panel1.SuspendLayout();
			this.splitContainerV.Panel2.SuspendLayout();
			this.splitContainerV.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenu
			// 
			this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextPlus,
            this.contextMinus,
            this.toolStripMenuItem1,
            this.toolContextProduct});
			this.contextMenu.Name = "contextMenu";
			this.contextMenu.Size = new System.Drawing.Size(182, 98);
			this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Opening);
			// 
			// contextPlus
			// 
			this.contextPlus.Image = global::Comp.Properties.Resources.Plus;
			this.contextPlus.Name = "contextPlus";
			this.contextPlus.Size = new System.Drawing.Size(181, 22);
			this.contextPlus.Text = "Развернуть все";
			this.contextPlus.Click += new System.EventHandler(this.contextPlus_Click);
			// 
			// contextMinus
			// 
			this.contextMinus.Image = global::Comp.Properties.Resources.Minus;
			this.contextMinus.Name = "contextMinus";
			this.contextMinus.Size = new System.Drawing.Size(181, 22);
			this.contextMinus.Text = "Свернуть все";
			this.contextMinus.Click += new System.EventHandler(this.contextMinus_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "b");
			this.imageList1.Images.SetKeyName(1, "m");
			this.imageList1.Images.SetKeyName(2, "p");
			this.imageList1.Images.SetKeyName(3, "s");
			this.imageList1.Images.SetKeyName(4, "z");
			this.imageList1.Images.SetKeyName(5, "zzz");
			// 
			// contextMenuTable
			// 
			this.contextMenuTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolContextDetails,
            this.toolContextBOM,
            this.toolStripMenuItem3,
            this.toolContextLocation});
			this.contextMenuTable.Name = "contextMenuTable";
			this.contextMenuTable.Size = new System.Drawing.Size(254, 76);
			// 
			// toolContextDetails
			// 
			this.toolContextDetails.Image = ((System.Drawing.Image)(resources.GetObject("toolContextDetails.Image")));
			this.toolContextDetails.Name = "toolContextDetails";
			this.toolContextDetails.Size = new System.Drawing.Size(253, 22);
			this.toolContextDetails.Text = "Карточка изделия/компонента...";
			this.toolContextDetails.Click += new System.EventHandler(this.toolContextDetails_Click);
			// 
			// toolContextBOM
			// 
			this.toolContextBOM.Image = ((System.Drawing.Image)(resources.GetObject("toolContextBOM.Image")));
			this.toolContextBOM.Name = "toolContextBOM";
			this.toolContextBOM.Size = new System.Drawing.Size(253, 22);
			this.toolContextBOM.Text = "Перечень элементов...";
			this.toolContextBOM.Click += new System.EventHandler(this.toolContextBOM_Click);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(250, 6);
			// 
			// toolContextLocation
			// 
			this.toolContextLocation.Image = ((System.Drawing.Image)(resources.GetObject("toolContextLocation.Image")));
			this.toolContextLocation.Name = "toolContextLocation";
			this.toolContextLocation.Size = new System.Drawing.Size(253, 22);
			this.toolContextLocation.Text = "Наличие на складе...";
			this.toolContextLocation.Click += new System.EventHandler(this.toolContextLocation_Click);
			// 
			// toolStrip1
			// 
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolSaveAs,
            this.toolStripSeparator1,
            this.toolPrint,
            this.toolStripSeparator2,
            this.toolSearch,
            this.toolStripSeparator3,
            this.toolCustom,
            this.toolStripSeparator4,
            this.toolRefresh});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(924, 39);
			this.toolStrip1.TabIndex = 3;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolSaveAs
			// 
			this.toolSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolSaveAs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolSaveAsCSV,
            this.toolSaveAsXML});
			this.toolSaveAs.Image = global::Comp.Properties.Resources.Document_Disk;
			this.toolSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolSaveAs.Name = "toolSaveAs";
			this.toolSaveAs.Size = new System.Drawing.Size(45, 36);
			this.toolSaveAs.Text = "Сохранить как...";
			// 
			// toolSaveAsCSV
			// 
			this.toolSaveAsCSV.Name = "toolSaveAsCSV";
			this.toolSaveAsCSV.Size = new System.Drawing.Size(222, 22);
			this.toolSaveAsCSV.Text = "Сохранить как CSV файл...";
			this.toolSaveAsCSV.Click += new System.EventHandler(this.toolSaveAsCSV_Click);
			// 
			// toolSaveAsXML
			// 
			this.toolSaveAsXML.Name = "toolSaveAsXML";
			this.toolSaveAsXML.Size = new System.Drawing.Size(222, 22);
			this.toolSaveAsXML.Text = "Сохранить как XML файл...";
			this.toolSaveAsXML.Click += new System.EventHandler(this.toolSaveAsXML_Click);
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
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
			// 
			// toolRefresh
			// 
			this.toolRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolRefresh.Image")));
			this.toolRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolRefresh.Name = "toolRefresh";
			this.toolRefresh.Size = new System.Drawing.Size(36, 36);
			this.toolRefresh.Text = "Обновить";
			this.toolRefresh.Click += new System.EventHandler(this.ToolRefresh_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusInfo,
            this.statusCount});
			this.statusStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.statusStrip1.Location = new System.Drawing.Point(0, 339);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.ShowItemToolTips = true;
			this.statusStrip1.Size = new System.Drawing.Size(924, 22);
			this.statusStrip1.TabIndex = 9;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// statusInfo
			// 
			this.statusInfo.Name = "statusInfo";
			this.statusInfo.Size = new System.Drawing.Size(166, 17);
			this.statusInfo.Text = "Стоимость комплектующих:";
			// 
			// statusCount
			// 
			this.statusCount.Name = "statusCount";
			this.statusCount.Size = new System.Drawing.Size(13, 17);
			this.statusCount.Text = "0";
			// 
			// splitContainerV
			// 
			this.splitContainerV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.splitContainerV.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerV.Location = new System.Drawing.Point(0, 39);
			this.splitContainerV.Name = "splitContainerV";
			// 
			// splitContainerV.Panel1
			// 
			this.splitContainerV.Panel1.Controls.Add(this.tree);
			// 
			// splitContainerV.Panel2
			// 
			this.splitContainerV.Panel2.Controls.Add(this.view);
			this.splitContainerV.Size = new System.Drawing.Size(924, 300);
			this.splitContainerV.SplitterDistance = 235;
			this.splitContainerV.SplitterWidth = 2;
			this.splitContainerV.TabIndex = 10;
			// 
			// tree
			// 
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
			this.tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_AfterSelect);
			// 
			// view
			// 
			this.view.BackColor = System.Drawing.SystemColors.Window;
			this.view.ContextMenuStrip = this.contextMenuTable;
			this.view.Dock = System.Windows.Forms.DockStyle.Fill;
			this.view.HideSelection = false;
			this.view.Location = new System.Drawing.Point(0, 0);
			this.view.Name = "view";
			this.view.Size = new System.Drawing.Size(683, 296);
			this.view.TabIndex = 1;
			this.view.UseCompatibleStateImageBehavior = false;
			this.view.SelectedIndexChanged += new System.EventHandler(this.view_SelectedIndexChanged);
			// 
			// toolContextProduct
			// 
			this.toolContextProduct.Image = ((System.Drawing.Image)(resources.GetObject("toolContextProduct.Image")));
			this.toolContextProduct.Name = "toolContextProduct";
			this.toolContextProduct.Size = new System.Drawing.Size(181, 22);
			this.toolContextProduct.Text = "Карточка изделия...";
			this.toolContextProduct.Click += new System.EventHandler(this.toolContextProduct_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(178, 6);
			// 
			// FormSpec
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(924, 361);
			this.Controls.Add(this.splitContainerV);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.toolStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSpec";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Спецификации";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormSpec_FormClosed);
			this.Load += new System.EventHandler(this.FormSpec_Load);
			this.contextMenu.ResumeLayout(false);
			this.contextMenuTable.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.splitContainerV.Panel1.ResumeLayout(false);
			this.splitContainerV.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainerV)).EndInit();
			this.splitContainerV.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel statusInfo;
		private System.Windows.Forms.ToolStripStatusLabel statusCount;
		private System.Windows.Forms.ContextMenuStrip contextMenu;
		private System.Windows.Forms.ToolStripMenuItem contextPlus;
		private System.Windows.Forms.ToolStripMenuItem contextMinus;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripDropDownButton toolSaveAs;
		private System.Windows.Forms.ToolStripMenuItem toolSaveAsCSV;
		private System.Windows.Forms.ToolStripMenuItem toolSaveAsXML;
		private System.Windows.Forms.ContextMenuStrip contextMenuTable;
		private System.Windows.Forms.ToolStripMenuItem toolContextDetails;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem toolContextLocation;
		private System.Windows.Forms.SplitContainer splitContainerV;
		private System.Windows.Forms.TreeView tree;
		private System.Windows.Forms.ToolStripButton toolCustom;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripTextBox toolSearch;
		private System.Windows.Forms.ToolStripButton toolRefresh;
		private System.Windows.Forms.ToolStripButton toolPrint;
		private System.Windows.Forms.ListView view;
        private System.Windows.Forms.ToolStripMenuItem toolContextBOM;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolContextProduct;
	}
}
