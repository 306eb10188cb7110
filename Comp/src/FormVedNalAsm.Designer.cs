namespace Comp
{
    partial class FormVedNalAsm
    {
        /// <summary>Контейнер компонентов</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Освободить ресурсы</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код конструктора форм

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVedNalAsm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolFind = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolFindProduct = new System.Windows.Forms.ToolStripMenuItem();
            this.toolFindProductList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolFindProductTree = new System.Windows.Forms.ToolStripMenuItem();
            this.toolFindOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolFindAsm = new System.Windows.Forms.ToolStripMenuItem();
            this.toolFindAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolCustom = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusSumma = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusCriteria = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.objRefStore = new TalleLia.ControlRef();
            this.lblStore = new System.Windows.Forms.Label();
            this.picInfo = new System.Windows.Forms.PictureBox();
            this.grid = new System.Windows.Forms.DataGridView();
            this.contextMenuTable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolContextOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextOrderSelected = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.contextMenuTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolExport,
            this.toolStripSeparator1,
            this.toolPrint,
            this.toolStripSeparator2,
            this.toolFind,
            this.toolStripSeparator3,
            this.toolCustom});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(764, 39);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolExport
            // 
            this.toolExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolExport.Image = global::Comp.Properties.Resources.Document_Disk;
            this.toolExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolExport.Name = "toolExport";
            this.toolExport.Size = new System.Drawing.Size(36, 36);
            this.toolExport.Text = "Экспорт в файл...";
            this.toolExport.Click += new System.EventHandler(this.toolExport_Click);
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
            // toolFind
            // 
            this.toolFind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolFind.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolFindProduct,
            this.toolFindOrder,
            this.toolStripMenuItem1,
            this.toolFindAsm,
            this.toolFindAll});
            this.toolFind.Image = ((System.Drawing.Image)(resources.GetObject("toolFind.Image")));
            this.toolFind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolFind.Name = "toolFind";
            this.toolFind.Size = new System.Drawing.Size(45, 36);
            this.toolFind.Text = "Поиск...";
            // 
            // toolFindProduct
            // 
            this.toolFindProduct.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolFindProductList,
            this.toolFindProductTree});
            this.toolFindProduct.Image = ((System.Drawing.Image)(resources.GetObject("toolFindProduct.Image")));
            this.toolFindProduct.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolFindProduct.Name = "toolFindProduct";
            this.toolFindProduct.Size = new System.Drawing.Size(221, 22);
            this.toolFindProduct.Text = "Изделие...";
            // 
            // toolFindProductList
            // 
            this.toolFindProductList.Image = ((System.Drawing.Image)(resources.GetObject("toolFindProductList.Image")));
            this.toolFindProductList.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolFindProductList.Name = "toolFindProductList";
            this.toolFindProductList.Size = new System.Drawing.Size(253, 22);
            this.toolFindProductList.Text = "Выбор по перечню продукции...";
            this.toolFindProductList.Click += new System.EventHandler(this.toolFindProductList_Click);
            // 
            // toolFindProductTree
            // 
            this.toolFindProductTree.Image = ((System.Drawing.Image)(resources.GetObject("toolFindProductTree.Image")));
            this.toolFindProductTree.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolFindProductTree.Name = "toolFindProductTree";
            this.toolFindProductTree.Size = new System.Drawing.Size(253, 22);
            this.toolFindProductTree.Text = "Выбор по структуре изделий...";
            this.toolFindProductTree.Click += new System.EventHandler(this.toolFindProductTree_Click);
            // 
            // toolFindOrder
            // 
            this.toolFindOrder.Image = ((System.Drawing.Image)(resources.GetObject("toolFindOrder.Image")));
            this.toolFindOrder.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolFindOrder.Name = "toolFindOrder";
            this.toolFindOrder.Size = new System.Drawing.Size(221, 22);
            this.toolFindOrder.Text = "Производственный заказ...";
            this.toolFindOrder.Click += new System.EventHandler(this.toolFindOrder_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(218, 6);
            // 
            // toolFindAsm
            // 
            this.toolFindAsm.Image = ((System.Drawing.Image)(resources.GetObject("toolFindAsm.Image")));
            this.toolFindAsm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolFindAsm.Name = "toolFindAsm";
            this.toolFindAsm.Size = new System.Drawing.Size(221, 22);
            this.toolFindAsm.Text = "Сборочная единица...";
            this.toolFindAsm.Click += new System.EventHandler(this.toolFindAsm_Click);
            // 
            // toolFindAll
            // 
            this.toolFindAll.Image = ((System.Drawing.Image)(resources.GetObject("toolFindAll.Image")));
            this.toolFindAll.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolFindAll.Name = "toolFindAll";
            this.toolFindAll.Size = new System.Drawing.Size(221, 22);
            this.toolFindAll.Text = "Все сборочные единицы...";
            this.toolFindAll.Click += new System.EventHandler(this.toolFindAll_Click);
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
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusInfo,
            this.statusSumma,
            this.statusCriteria});
            this.statusStrip1.Location = new System.Drawing.Point(0, 319);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(764, 22);
            this.statusStrip1.TabIndex = 10;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusInfo
            // 
            this.statusInfo.Name = "statusInfo";
            this.statusInfo.Size = new System.Drawing.Size(154, 17);
            this.statusInfo.Text = "Число сборочных единиц:";
            // 
            // statusSumma
            // 
            this.statusSumma.Name = "statusSumma";
            this.statusSumma.Size = new System.Drawing.Size(13, 17);
            this.statusSumma.Text = "0";
            // 
            // statusCriteria
            // 
            this.statusCriteria.Name = "statusCriteria";
            this.statusCriteria.Size = new System.Drawing.Size(582, 17);
            this.statusCriteria.Spring = true;
            this.statusCriteria.Text = "...";
            this.statusCriteria.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.objRefStore);
            this.panel1.Controls.Add(this.lblStore);
            this.panel1.Controls.Add(this.picInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(764, 30);
            this.panel1.TabIndex = 12;
            // 
            // objRefStore
            // 
            this.objRefStore.EmptyText = "...";
            this.objRefStore.Location = new System.Drawing.Point(137, 3);
            this.objRefStore.MaximumSize = new System.Drawing.Size(320, 22);
            this.objRefStore.MinimumSize = new System.Drawing.Size(100, 22);
            this.objRefStore.Name = "objRefStore";
            this.objRefStore.Obj = null;
            this.objRefStore.ObjText = "...";
            this.objRefStore.Size = new System.Drawing.Size(320, 22);
            this.objRefStore.TabIndex = 121;
            this.objRefStore.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.objRefStore_EventRefClick);
            this.objRefStore.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.objRefStore_EventDelClick);
            // 
            // lblStore
            // 
            this.lblStore.AutoSize = true;
            this.lblStore.Location = new System.Drawing.Point(33, 6);
            this.lblStore.Name = "lblStore";
            this.lblStore.Size = new System.Drawing.Size(92, 13);
            this.lblStore.TabIndex = 120;
            this.lblStore.Text = "Место хранения:";
            // 
            // picInfo
            // 
            this.picInfo.Image = ((System.Drawing.Image)(resources.GetObject("picInfo.Image")));
            this.picInfo.Location = new System.Drawing.Point(5, 5);
            this.picInfo.Name = "picInfo";
            this.picInfo.Size = new System.Drawing.Size(16, 16);
            this.picInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picInfo.TabIndex = 37;
            this.picInfo.TabStop = false;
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
            this.grid.Location = new System.Drawing.Point(0, 69);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(764, 250);
            this.grid.TabIndex = 13;
            this.grid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_CellContentClick);
            this.grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grid_CellFormatting);
            this.grid.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
            this.grid.Sorted += new System.EventHandler(this.grid_Sorted);
            // 
            // contextMenuTable
            // 
            this.contextMenuTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolContextOrder,
            this.toolContextOrderSelected});
            this.contextMenuTable.Name = "contextMenuTable";
            this.contextMenuTable.ShowImageMargin = false;
            this.contextMenuTable.Size = new System.Drawing.Size(333, 70);
            this.contextMenuTable.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuTable_Opening);
            // 
            // toolContextOrder
            // 
            this.toolContextOrder.Name = "toolContextOrder";
            this.toolContextOrder.Size = new System.Drawing.Size(332, 22);
            this.toolContextOrder.Text = "Создать заказ на производство недостающих ДСЕ...";
            this.toolContextOrder.Click += new System.EventHandler(this.toolContextOrder_Click);
            // 
            // toolContextOrderSelected
            // 
            this.toolContextOrderSelected.Name = "toolContextOrderSelected";
            this.toolContextOrderSelected.Size = new System.Drawing.Size(332, 22);
            this.toolContextOrderSelected.Text = "Создать заказ на производство выбранных ДСЕ...";
            this.toolContextOrderSelected.Click += new System.EventHandler(this.toolContextOrderSelected_Click);
            // 
            // FormVedNalAsm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 341);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormVedNalAsm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ведомость деталей и сборочных единиц";
            this.Load += new System.EventHandler(this.FormVedNalAsm_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.contextMenuTable.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusInfo;
        private System.Windows.Forms.ToolStripStatusLabel statusSumma;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.PictureBox picInfo;
        private System.Windows.Forms.ToolStripButton toolPrint;
        private System.Windows.Forms.ToolStripDropDownButton toolFind;
        private System.Windows.Forms.ToolStripMenuItem toolFindProduct;
        private System.Windows.Forms.ToolStripMenuItem toolFindProductList;
        private System.Windows.Forms.ToolStripMenuItem toolFindProductTree;
        private System.Windows.Forms.ToolStripMenuItem toolFindOrder;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolFindAsm;
        private System.Windows.Forms.ToolStripMenuItem toolFindAll;
        private System.Windows.Forms.ToolStripButton toolCustom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private TalleLia.ControlRef objRefStore;
        private System.Windows.Forms.Label lblStore;
        private System.Windows.Forms.ToolStripStatusLabel statusCriteria;
        private System.Windows.Forms.ToolStripButton toolExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ContextMenuStrip contextMenuTable;
        private System.Windows.Forms.ToolStripMenuItem toolContextOrder;
        private System.Windows.Forms.ToolStripMenuItem toolContextOrderSelected;
    }
}
