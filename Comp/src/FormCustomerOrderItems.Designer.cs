namespace Comp
{
    partial class FormCustomerOrderItems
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCustomerOrderItems));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolPrint = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolPrintOrderList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolPrintOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolPrintBill = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAdd = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolAddComp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAddProduct = new System.Windows.Forms.ToolStripMenuItem();
            this.toolEdit = new System.Windows.Forms.ToolStripButton();
            this.toolDel = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusSumma = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.refFilterOrder = new TalleLia.ControlRef();
            this.lblOrder = new System.Windows.Forms.Label();
            this.picInfo = new System.Windows.Forms.PictureBox();
            this.grid = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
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
            this.toolDel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(504, 39);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolPrint
            // 
            this.toolPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolPrintOrderList,
            this.toolPrintOrder,
            this.toolPrintBill});
            this.toolPrint.Image = global::Comp.Properties.Resources.Document_Print;
            this.toolPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPrint.Name = "toolPrint";
            this.toolPrint.Size = new System.Drawing.Size(45, 36);
            this.toolPrint.Text = "Печать...";
            // 
            // toolPrintOrderList
            // 
            this.toolPrintOrderList.Image = ((System.Drawing.Image)(resources.GetObject("toolPrintOrderList.Image")));
            this.toolPrintOrderList.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolPrintOrderList.Name = "toolPrintOrderList";
            this.toolPrintOrderList.Size = new System.Drawing.Size(192, 22);
            this.toolPrintOrderList.Text = "Лист комплектации...";
            this.toolPrintOrderList.Click += new System.EventHandler(this.toolPrintOrderItems_Click);
            // 
            // toolPrintOrder
            // 
            this.toolPrintOrder.Image = ((System.Drawing.Image)(resources.GetObject("toolPrintOrder.Image")));
            this.toolPrintOrder.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolPrintOrder.Name = "toolPrintOrder";
            this.toolPrintOrder.Size = new System.Drawing.Size(192, 22);
            this.toolPrintOrder.Text = "Заказ покупателя...";
            this.toolPrintOrder.Click += new System.EventHandler(this.toolPrintOrder_Click);
            // 
            // toolPrintBill
            // 
            this.toolPrintBill.Image = ((System.Drawing.Image)(resources.GetObject("toolPrintBill.Image")));
            this.toolPrintBill.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolPrintBill.Name = "toolPrintBill";
            this.toolPrintBill.Size = new System.Drawing.Size(192, 22);
            this.toolPrintBill.Text = "Счет на оплату...";
            this.toolPrintBill.Click += new System.EventHandler(this.toolPrintBill_Click);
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
            this.toolAddComp,
            this.toolAddProduct});
            this.toolAdd.Image = global::Comp.Properties.Resources.Document_2_Add;
            this.toolAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolAdd.Name = "toolAdd";
            this.toolAdd.Size = new System.Drawing.Size(45, 36);
            this.toolAdd.Text = "Добавить";
            // 
            // toolAddComp
            // 
            this.toolAddComp.Image = ((System.Drawing.Image)(resources.GetObject("toolAddComp.Image")));
            this.toolAddComp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolAddComp.Name = "toolAddComp";
            this.toolAddComp.Size = new System.Drawing.Size(199, 22);
            this.toolAddComp.Text = "Добавить компонент...";
            this.toolAddComp.Click += new System.EventHandler(this.toolAddComp_Click);
            // 
            // toolAddProduct
            // 
            this.toolAddProduct.Image = ((System.Drawing.Image)(resources.GetObject("toolAddProduct.Image")));
            this.toolAddProduct.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolAddProduct.Name = "toolAddProduct";
            this.toolAddProduct.Size = new System.Drawing.Size(199, 22);
            this.toolAddProduct.Text = "Добавить изделие...";
            this.toolAddProduct.Click += new System.EventHandler(this.toolAddProduct_Click);
            // 
            // toolEdit
            // 
            this.toolEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolEdit.Image")));
            this.toolEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolEdit.Name = "toolEdit";
            this.toolEdit.Size = new System.Drawing.Size(36, 36);
            this.toolEdit.Text = "Изменить компонент...";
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
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusInfo,
            this.statusSumma});
            this.statusStrip1.Location = new System.Drawing.Point(0, 279);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(504, 22);
            this.statusStrip1.TabIndex = 10;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusInfo
            // 
            this.statusInfo.Name = "statusInfo";
            this.statusInfo.Size = new System.Drawing.Size(41, 17);
            this.statusInfo.Text = "Всего:";
            // 
            // statusSumma
            // 
            this.statusSumma.Name = "statusSumma";
            this.statusSumma.Size = new System.Drawing.Size(13, 17);
            this.statusSumma.Text = "0";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.refFilterOrder);
            this.panel1.Controls.Add(this.lblOrder);
            this.panel1.Controls.Add(this.picInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(504, 30);
            this.panel1.TabIndex = 12;
            // 
            // refFilterOrder
            // 
            this.refFilterOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.refFilterOrder.EmptyText = "...";
            this.refFilterOrder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refFilterOrder.Location = new System.Drawing.Point(83, 3);
            this.refFilterOrder.MaximumSize = new System.Drawing.Size(330, 22);
            this.refFilterOrder.MinimumSize = new System.Drawing.Size(100, 22);
            this.refFilterOrder.Name = "refFilterOrder";
            this.refFilterOrder.Obj = null;
            this.refFilterOrder.ObjText = "...";
            this.refFilterOrder.Size = new System.Drawing.Size(330, 22);
            this.refFilterOrder.TabIndex = 42;
            this.refFilterOrder.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refFilterOrder_EventRefClick);
            // 
            // lblOrder
            // 
            this.lblOrder.AutoSize = true;
            this.lblOrder.Location = new System.Drawing.Point(27, 7);
            this.lblOrder.Name = "lblOrder";
            this.lblOrder.Size = new System.Drawing.Size(41, 13);
            this.lblOrder.TabIndex = 41;
            this.lblOrder.Text = "Заказ:";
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
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 69);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(504, 210);
            this.grid.TabIndex = 13;
            this.grid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellValueChanged);
            this.grid.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
            this.grid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grid_DataError);
            this.grid.Sorted += new System.EventHandler(this.grid_Sorted);
            // 
            // FormCustomerOrderItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 301);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCustomerOrderItems";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Состав заказа клиента";
            this.Load += new System.EventHandler(this.FormCustomerOrderItems_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusInfo;
        private System.Windows.Forms.ToolStripStatusLabel statusSumma;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.PictureBox picInfo;
        private System.Windows.Forms.ToolStripButton toolDel;
        private System.Windows.Forms.ToolStripButton toolEdit;
        private TalleLia.ControlRef refFilterOrder;
        private System.Windows.Forms.Label lblOrder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton toolAdd;
        private System.Windows.Forms.ToolStripMenuItem toolAddComp;
        private System.Windows.Forms.ToolStripMenuItem toolAddProduct;
        private System.Windows.Forms.ToolStripDropDownButton toolPrint;
        private System.Windows.Forms.ToolStripMenuItem toolPrintOrder;
        private System.Windows.Forms.ToolStripMenuItem toolPrintBill;
        private System.Windows.Forms.ToolStripMenuItem toolPrintOrderList;
    }
}
