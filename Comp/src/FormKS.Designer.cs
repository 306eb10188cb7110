namespace Comp
{
    partial class FormKS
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormKS));
            this.contextMenuTable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolContextEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextESI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolContextBOMDialog = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextBOMView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolAdd = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolAddOne = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAddOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAddSemiProducts = new System.Windows.Forms.ToolStripMenuItem();
            this.toolEdit = new System.Windows.Forms.ToolStripButton();
            this.toolDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSelect = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.refOrder = new TalleLia.ControlRef();
            this.lblDistrib = new System.Windows.Forms.Label();
            this.picInfo = new System.Windows.Forms.PictureBox();
            this.grid = new System.Windows.Forms.DataGridView();
            this.toolCustom = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuTable.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuTable
            // 
            this.contextMenuTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolContextEdit,
            this.toolContextESI,
            this.toolStripMenuItem1,
            this.toolContextBOMDialog,
            this.toolContextBOMView});
            this.contextMenuTable.Name = "contextMenuTable";
            this.contextMenuTable.Size = new System.Drawing.Size(234, 98);
            // 
            // toolContextEdit
            // 
            this.toolContextEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolContextEdit.Image")));
            this.toolContextEdit.Name = "toolContextEdit";
            this.toolContextEdit.Size = new System.Drawing.Size(233, 22);
            this.toolContextEdit.Text = "Изменить количество...";
            this.toolContextEdit.Click += new System.EventHandler(this.toolContextEdit_Click);
            // 
            // toolContextESI
            // 
            this.toolContextESI.Image = ((System.Drawing.Image)(resources.GetObject("toolContextESI.Image")));
            this.toolContextESI.Name = "toolContextESI";
            this.toolContextESI.Size = new System.Drawing.Size(233, 22);
            this.toolContextESI.Text = "Выбрать версию ЭСИ...";
            this.toolContextESI.Click += new System.EventHandler(this.toolContextESI_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(230, 6);
            // 
            // toolContextBOMDialog
            // 
            this.toolContextBOMDialog.Image = ((System.Drawing.Image)(resources.GetObject("toolContextBOMDialog.Image")));
            this.toolContextBOMDialog.Name = "toolContextBOMDialog";
            this.toolContextBOMDialog.Size = new System.Drawing.Size(233, 22);
            this.toolContextBOMDialog.Text = "Перечни элементов...";
            this.toolContextBOMDialog.Click += new System.EventHandler(this.toolContextBOMDialog_Click);
            // 
            // toolContextBOMView
            // 
            this.toolContextBOMView.Image = ((System.Drawing.Image)(resources.GetObject("toolContextBOMView.Image")));
            this.toolContextBOMView.Name = "toolContextBOMView";
            this.toolContextBOMView.Size = new System.Drawing.Size(233, 22);
            this.toolContextBOMView.Text = "Печать перечня элементов...";
            this.toolContextBOMView.Click += new System.EventHandler(this.toolContextBOMView_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolAdd,
            this.toolEdit,
            this.toolDel,
            this.toolStripSeparator1,
            this.toolCustom,
            this.toolStripSeparator2,
            this.toolSelect});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(584, 39);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolAdd
            // 
            this.toolAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolAddOne,
            this.toolAddOrder,
            this.toolAddSemiProducts});
            this.toolAdd.Image = global::Comp.Properties.Resources.Document_2_Add;
            this.toolAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolAdd.Name = "toolAdd";
            this.toolAdd.Size = new System.Drawing.Size(45, 36);
            this.toolAdd.Text = "Добавить...";
            // 
            // toolAddOne
            // 
            this.toolAddOne.Name = "toolAddOne";
            this.toolAddOne.Size = new System.Drawing.Size(382, 22);
            this.toolAddOne.Text = "Добавить изделие...";
            this.toolAddOne.Click += new System.EventHandler(this.toolAddOne_Click);
            // 
            // toolAddOrder
            // 
            this.toolAddOrder.Name = "toolAddOrder";
            this.toolAddOrder.Size = new System.Drawing.Size(382, 22);
            this.toolAddOrder.Text = "Добавить заказ клиента...";
            this.toolAddOrder.Click += new System.EventHandler(this.toolAddOrder_Click);
            // 
            // toolAddSemiProducts
            // 
            this.toolAddSemiProducts.Name = "toolAddSemiProducts";
            this.toolAddSemiProducts.Size = new System.Drawing.Size(382, 22);
            this.toolAddSemiProducts.Text = "Добавить полуфабрикаты на производственный заказ...";
            this.toolAddSemiProducts.Click += new System.EventHandler(this.toolAddSemiProducts_Click);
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
            this.toolDel.Text = "Удалить изделие";
            this.toolDel.Click += new System.EventHandler(this.toolDel_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolSelect
            // 
            this.toolSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSelect.Image = global::Comp.Properties.Resources.Document_2_Check;
            this.toolSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSelect.Name = "toolSelect";
            this.toolSelect.Size = new System.Drawing.Size(36, 36);
            this.toolSelect.Text = "Выбрать";
            this.toolSelect.Click += new System.EventHandler(this.toolSelect_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusInfo,
            this.statusCount});
            this.statusStrip1.Location = new System.Drawing.Point(0, 242);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(584, 22);
            this.statusStrip1.TabIndex = 11;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusInfo
            // 
            this.statusInfo.Name = "statusInfo";
            this.statusInfo.Size = new System.Drawing.Size(41, 17);
            this.statusInfo.Text = "Всего:";
            // 
            // statusCount
            // 
            this.statusCount.Name = "statusCount";
            this.statusCount.Size = new System.Drawing.Size(13, 17);
            this.statusCount.Text = "0";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.refOrder);
            this.panel1.Controls.Add(this.lblDistrib);
            this.panel1.Controls.Add(this.picInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(584, 30);
            this.panel1.TabIndex = 16;
            // 
            // refOrder
            // 
            this.refOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.refOrder.EmptyText = "...";
            this.refOrder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refOrder.Location = new System.Drawing.Point(74, 3);
            this.refOrder.MaximumSize = new System.Drawing.Size(330, 22);
            this.refOrder.MinimumSize = new System.Drawing.Size(100, 22);
            this.refOrder.Name = "refOrder";
            this.refOrder.Obj = null;
            this.refOrder.ObjText = "...";
            this.refOrder.Size = new System.Drawing.Size(330, 22);
            this.refOrder.TabIndex = 47;
            this.refOrder.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refOrder_EventRefClick);
            // 
            // lblDistrib
            // 
            this.lblDistrib.AutoSize = true;
            this.lblDistrib.Location = new System.Drawing.Point(30, 7);
            this.lblDistrib.Name = "lblDistrib";
            this.lblDistrib.Size = new System.Drawing.Size(41, 13);
            this.lblDistrib.TabIndex = 43;
            this.lblDistrib.Text = "Заказ:";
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
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(584, 173);
            this.grid.TabIndex = 17;
            this.grid.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.grid_CellValidating);
            this.grid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellValueChanged);
            this.grid.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
            this.grid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grid_DataError);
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
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // FormKS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 264);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormKS";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Состав производственных заказов";
            this.Load += new System.EventHandler(this.FormKS_Load);
            this.contextMenuTable.ResumeLayout(false);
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

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolDel;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusInfo;
        private System.Windows.Forms.ToolStripStatusLabel statusCount;
        private System.Windows.Forms.ContextMenuStrip contextMenuTable;
        private System.Windows.Forms.ToolStripMenuItem toolContextBOMDialog;
        private System.Windows.Forms.ToolStripMenuItem toolContextBOMView;
        private System.Windows.Forms.ToolStripDropDownButton toolAdd;
        private System.Windows.Forms.ToolStripMenuItem toolAddOne;
        private System.Windows.Forms.ToolStripMenuItem toolAddOrder;
        private System.Windows.Forms.ToolStripButton toolEdit;
        private System.Windows.Forms.ToolStripMenuItem toolAddSemiProducts;
        private System.Windows.Forms.Panel panel1;
        private TalleLia.ControlRef refOrder;
        private System.Windows.Forms.Label lblDistrib;
        private System.Windows.Forms.PictureBox picInfo;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolSelect;
        private System.Windows.Forms.ToolStripMenuItem toolContextEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolContextESI;
        private System.Windows.Forms.ToolStripButton toolCustom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    }
}
