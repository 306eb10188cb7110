namespace Comp
{
    partial class FormFinishedGoods
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFinishedGoods));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolPrint = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolPrintLog = new System.Windows.Forms.ToolStripMenuItem();
            this.toolPrintDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAdd = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolAddOne = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAddList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolEdit = new System.Windows.Forms.ToolStripButton();
            this.toolDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolCustom = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusTotal = new System.Windows.Forms.ToolStripStatusLabel();
            this.grid = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblProduct = new System.Windows.Forms.Label();
            this.refFilterProduct = new TalleLia.ControlRefT();
            this.refFilterPeriod = new TalleLia.ControlRef();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.picInfo = new System.Windows.Forms.PictureBox();
            this.toolRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolPrint,
            this.toolStripSeparator1,
            this.toolAdd,
            this.toolEdit,
            this.toolDel,
            this.toolStripSeparator2,
            this.toolRefresh,
            this.toolStripSeparator3,
            this.toolCustom});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(584, 39);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolPrint
            // 
            this.toolPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolPrintLog,
            this.toolPrintDoc});
            this.toolPrint.Image = global::Comp.Properties.Resources.Document_Print;
            this.toolPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPrint.Name = "toolPrint";
            this.toolPrint.Size = new System.Drawing.Size(45, 36);
            this.toolPrint.Text = "Печать...";
            // 
            // toolPrintLog
            // 
            this.toolPrintLog.Image = ((System.Drawing.Image)(resources.GetObject("toolPrintLog.Image")));
            this.toolPrintLog.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolPrintLog.Name = "toolPrintLog";
            this.toolPrintLog.Size = new System.Drawing.Size(184, 22);
            this.toolPrintLog.Text = "Печать журнала...";
            this.toolPrintLog.Click += new System.EventHandler(this.toolPrintLog_Click);
            // 
            // toolPrintDoc
            // 
            this.toolPrintDoc.Image = ((System.Drawing.Image)(resources.GetObject("toolPrintDoc.Image")));
            this.toolPrintDoc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolPrintDoc.Name = "toolPrintDoc";
            this.toolPrintDoc.Size = new System.Drawing.Size(184, 22);
            this.toolPrintDoc.Text = "Печать накладной...";
            this.toolPrintDoc.Click += new System.EventHandler(this.toolPrintDoc_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolAdd
            // 
            this.toolAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolAddOne,
            this.toolAddList});
            this.toolAdd.Image = global::Comp.Properties.Resources.Document_2_Add;
            this.toolAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolAdd.Name = "toolAdd";
            this.toolAdd.Size = new System.Drawing.Size(45, 36);
            this.toolAdd.Text = "Добавить";
            // 
            // toolAddOne
            // 
            this.toolAddOne.Name = "toolAddOne";
            this.toolAddOne.Size = new System.Drawing.Size(238, 22);
            this.toolAddOne.Text = "Добавить изделие...";
            this.toolAddOne.Click += new System.EventHandler(this.toolAdd_Click);
            // 
            // toolAddList
            // 
            this.toolAddList.Name = "toolAddList";
            this.toolAddList.Size = new System.Drawing.Size(238, 22);
            this.toolAddList.Text = "Добавить перечень изделий...";
            this.toolAddList.Click += new System.EventHandler(this.toolAddList_Click);
            // 
            // toolEdit
            // 
            this.toolEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolEdit.Image")));
            this.toolEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolEdit.Name = "toolEdit";
            this.toolEdit.Size = new System.Drawing.Size(36, 36);
            this.toolEdit.Text = "Изменить...";
            this.toolEdit.Click += new System.EventHandler(this.toolEdit_Click);
            // 
            // toolDel
            // 
            this.toolDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolDel.Image = ((System.Drawing.Image)(resources.GetObject("toolDel.Image")));
            this.toolDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolDel.Name = "toolDel";
            this.toolDel.Size = new System.Drawing.Size(36, 36);
            this.toolDel.Text = "Удалить";
            this.toolDel.Click += new System.EventHandler(this.toolDel_Click);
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
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusInfo,
            this.statusTotal});
            this.statusStrip1.Location = new System.Drawing.Point(0, 239);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(584, 22);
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
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 91);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(584, 148);
            this.grid.TabIndex = 11;
            this.grid.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.lblProduct);
            this.panel1.Controls.Add(this.refFilterProduct);
            this.panel1.Controls.Add(this.refFilterPeriod);
            this.panel1.Controls.Add(this.lblPeriod);
            this.panel1.Controls.Add(this.picInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(584, 52);
            this.panel1.TabIndex = 14;
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(34, 30);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(54, 13);
            this.lblProduct.TabIndex = 44;
            this.lblProduct.Text = "Изделие:";
            // 
            // refFilterProduct
            // 
            this.refFilterProduct.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.refFilterProduct.EmptyText = "...";
            this.refFilterProduct.Location = new System.Drawing.Point(91, 26);
            this.refFilterProduct.MaximumSize = new System.Drawing.Size(350, 22);
            this.refFilterProduct.MinimumSize = new System.Drawing.Size(120, 22);
            this.refFilterProduct.Name = "refFilterProduct";
            this.refFilterProduct.Obj = null;
            this.refFilterProduct.ObjText = "...";
            this.refFilterProduct.Size = new System.Drawing.Size(350, 22);
            this.refFilterProduct.TabIndex = 43;
            this.refFilterProduct.EventRefClick += new TalleLia.ControlRefT.DelegateRefClick(this.refFilterProduct_EventRefClick);
            this.refFilterProduct.EventTreeClick += new TalleLia.ControlRefT.DelegateTreeClick(this.refFilterProduct_EventTreeClick);
            this.refFilterProduct.EventDelClick += new TalleLia.ControlRefT.DelegateDelClick(this.refFilterProduct_EventDelClick);
            // 
            // refFilterPeriod
            // 
            this.refFilterPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.refFilterPeriod.EmptyText = "...";
            this.refFilterPeriod.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refFilterPeriod.Location = new System.Drawing.Point(91, 3);
            this.refFilterPeriod.MaximumSize = new System.Drawing.Size(330, 22);
            this.refFilterPeriod.MinimumSize = new System.Drawing.Size(100, 22);
            this.refFilterPeriod.Name = "refFilterPeriod";
            this.refFilterPeriod.Obj = null;
            this.refFilterPeriod.ObjText = "...";
            this.refFilterPeriod.Size = new System.Drawing.Size(323, 22);
            this.refFilterPeriod.TabIndex = 42;
            this.refFilterPeriod.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refFilterPeriod_EventRefClick);
            this.refFilterPeriod.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refFilterPeriod_EventDelClick);
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new System.Drawing.Point(34, 7);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(48, 13);
            this.lblPeriod.TabIndex = 41;
            this.lblPeriod.Text = "Период:";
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
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // FormFinishedGoods
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 261);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFinishedGoods";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Выпуск готовой продукции";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormFinishedGoods_FormClosing);
            this.Load += new System.EventHandler(this.FormFinishedGoods_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolDel;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusInfo;
        private System.Windows.Forms.ToolStripStatusLabel statusTotal;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.Panel panel1;
        private TalleLia.ControlRef refFilterPeriod;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.PictureBox picInfo;
        private System.Windows.Forms.Label lblProduct;
        private TalleLia.ControlRefT refFilterProduct;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolCustom;
        private System.Windows.Forms.ToolStripDropDownButton toolPrint;
        private System.Windows.Forms.ToolStripMenuItem toolPrintLog;
        private System.Windows.Forms.ToolStripMenuItem toolPrintDoc;
        private System.Windows.Forms.ToolStripDropDownButton toolAdd;
        private System.Windows.Forms.ToolStripMenuItem toolAddOne;
        private System.Windows.Forms.ToolStripMenuItem toolAddList;
        private System.Windows.Forms.ToolStripButton toolRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    }
}
