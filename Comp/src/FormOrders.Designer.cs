namespace Comp
{
    partial class FormOrders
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOrders));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolAdd = new System.Windows.Forms.ToolStripButton();
            this.toolEdit = new System.Windows.Forms.ToolStripButton();
            this.toolDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolPosition = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSearch = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolCustom = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSelect = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusSumma = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.refPeriodSupply = new TalleLia.ControlRef();
            this.label1 = new System.Windows.Forms.Label();
            this.refPeriodOrder = new TalleLia.ControlRef();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.refCustomerOrder = new TalleLia.ControlRef();
            this.lblCustomerOrder = new System.Windows.Forms.Label();
            this.cbState = new System.Windows.Forms.ComboBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.refFilterDistrib = new TalleLia.ControlRef();
            this.lblDistrib = new System.Windows.Forms.Label();
            this.picInfo = new System.Windows.Forms.PictureBox();
            this.grid = new System.Windows.Forms.DataGridView();
            this.contextMenuTable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolContextEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextPos = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextPayOrders = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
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
            this.toolPrint,
            this.toolStripSeparator1,
            this.toolAdd,
            this.toolEdit,
            this.toolDel,
            this.toolStripSeparator2,
            this.toolPosition,
            this.toolStripSeparator3,
            this.toolSearch,
            this.toolStripSeparator4,
            this.toolCustom,
            this.toolStripSeparator5,
            this.toolSelect});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(764, 39);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolAdd
            // 
            this.toolAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolAdd.Image = global::Comp.Properties.Resources.Document_2_Add;
            this.toolAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolAdd.Name = "toolAdd";
            this.toolAdd.Size = new System.Drawing.Size(36, 36);
            this.toolAdd.Text = "Добавить...";
            this.toolAdd.Click += new System.EventHandler(this.toolAdd_Click);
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
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolPosition
            // 
            this.toolPosition.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPosition.Image = global::Comp.Properties.Resources.Document_Table;
            this.toolPosition.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPosition.Name = "toolPosition";
            this.toolPosition.Size = new System.Drawing.Size(36, 36);
            this.toolPosition.Text = "Позиции документа...";
            this.toolPosition.Click += new System.EventHandler(this.toolPosition_Click);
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
            this.toolSearch.Size = new System.Drawing.Size(110, 23);
            this.toolSearch.ToolTipText = "Введите выражение для поиска";
            this.toolSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ToolSearch_KeyUp);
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
            // toolSelect
            // 
            this.toolSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSelect.Image = global::Comp.Properties.Resources.Document_2_Check;
            this.toolSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSelect.Name = "toolSelect";
            this.toolSelect.Size = new System.Drawing.Size(36, 36);
            this.toolSelect.Text = "Выбрать поставщика";
            this.toolSelect.Click += new System.EventHandler(this.toolSelect_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusInfo,
            this.statusSumma});
            this.statusStrip1.Location = new System.Drawing.Point(0, 342);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(764, 22);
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
            this.panel1.Controls.Add(this.refPeriodSupply);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.refPeriodOrder);
            this.panel1.Controls.Add(this.lblPeriod);
            this.panel1.Controls.Add(this.refCustomerOrder);
            this.panel1.Controls.Add(this.lblCustomerOrder);
            this.panel1.Controls.Add(this.cbState);
            this.panel1.Controls.Add(this.lblStatus);
            this.panel1.Controls.Add(this.refFilterDistrib);
            this.panel1.Controls.Add(this.lblDistrib);
            this.panel1.Controls.Add(this.picInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(764, 122);
            this.panel1.TabIndex = 12;
            // 
            // refPeriodSupply
            // 
            this.refPeriodSupply.EmptyText = "...";
            this.refPeriodSupply.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refPeriodSupply.Location = new System.Drawing.Point(128, 97);
            this.refPeriodSupply.MaximumSize = new System.Drawing.Size(330, 22);
            this.refPeriodSupply.MinimumSize = new System.Drawing.Size(100, 22);
            this.refPeriodSupply.Name = "refPeriodSupply";
            this.refPeriodSupply.Obj = null;
            this.refPeriodSupply.ObjText = "...";
            this.refPeriodSupply.Size = new System.Drawing.Size(330, 22);
            this.refPeriodSupply.TabIndex = 48;
            this.refPeriodSupply.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refPeriodSupply_EventRefClick);
            this.refPeriodSupply.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refPeriodSupply_EventDelClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 101);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 47;
            this.label1.Text = "Период поставки:";
            // 
            // refPeriodOrder
            // 
            this.refPeriodOrder.EmptyText = "...";
            this.refPeriodOrder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refPeriodOrder.Location = new System.Drawing.Point(128, 74);
            this.refPeriodOrder.MaximumSize = new System.Drawing.Size(330, 22);
            this.refPeriodOrder.MinimumSize = new System.Drawing.Size(100, 22);
            this.refPeriodOrder.Name = "refPeriodOrder";
            this.refPeriodOrder.Obj = null;
            this.refPeriodOrder.ObjText = "...";
            this.refPeriodOrder.Size = new System.Drawing.Size(330, 22);
            this.refPeriodOrder.TabIndex = 46;
            this.refPeriodOrder.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refPeriodOrder_EventRefClick);
            this.refPeriodOrder.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refPeriodOrder_EventDelClick);
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new System.Drawing.Point(27, 78);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(87, 13);
            this.lblPeriod.TabIndex = 45;
            this.lblPeriod.Text = "Период заказа:";
            // 
            // refCustomerOrder
            // 
            this.refCustomerOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.refCustomerOrder.EmptyText = "...";
            this.refCustomerOrder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refCustomerOrder.Location = new System.Drawing.Point(128, 26);
            this.refCustomerOrder.MaximumSize = new System.Drawing.Size(330, 22);
            this.refCustomerOrder.MinimumSize = new System.Drawing.Size(100, 22);
            this.refCustomerOrder.Name = "refCustomerOrder";
            this.refCustomerOrder.Obj = null;
            this.refCustomerOrder.ObjText = "...";
            this.refCustomerOrder.Size = new System.Drawing.Size(330, 22);
            this.refCustomerOrder.TabIndex = 44;
            this.refCustomerOrder.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refCustomerOrder_EventRefClick);
            this.refCustomerOrder.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refCustomerOrder_EventDelClick);
            // 
            // lblCustomerOrder
            // 
            this.lblCustomerOrder.AutoSize = true;
            this.lblCustomerOrder.Location = new System.Drawing.Point(27, 30);
            this.lblCustomerOrder.Name = "lblCustomerOrder";
            this.lblCustomerOrder.Size = new System.Drawing.Size(85, 13);
            this.lblCustomerOrder.TabIndex = 43;
            this.lblCustomerOrder.Text = "Заказ клиента:";
            // 
            // cbState
            // 
            this.cbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbState.FormattingEnabled = true;
            this.cbState.Location = new System.Drawing.Point(128, 50);
            this.cbState.Name = "cbState";
            this.cbState.Size = new System.Drawing.Size(109, 21);
            this.cbState.TabIndex = 42;
            this.cbState.SelectedIndexChanged += new System.EventHandler(this.cbState_SelectedIndexChanged);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(28, 53);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(64, 13);
            this.lblStatus.TabIndex = 41;
            this.lblStatus.Text = "Состояние:";
            // 
            // refFilterDistrib
            // 
            this.refFilterDistrib.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.refFilterDistrib.EmptyText = "...";
            this.refFilterDistrib.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refFilterDistrib.Location = new System.Drawing.Point(128, 3);
            this.refFilterDistrib.MaximumSize = new System.Drawing.Size(330, 22);
            this.refFilterDistrib.MinimumSize = new System.Drawing.Size(100, 22);
            this.refFilterDistrib.Name = "refFilterDistrib";
            this.refFilterDistrib.Obj = null;
            this.refFilterDistrib.ObjText = "...";
            this.refFilterDistrib.Size = new System.Drawing.Size(330, 22);
            this.refFilterDistrib.TabIndex = 40;
            this.refFilterDistrib.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refFilterDistrib_EventRefClick);
            this.refFilterDistrib.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refFilterDistrib_EventDelClick);
            // 
            // lblDistrib
            // 
            this.lblDistrib.AutoSize = true;
            this.lblDistrib.Location = new System.Drawing.Point(27, 7);
            this.lblDistrib.Name = "lblDistrib";
            this.lblDistrib.Size = new System.Drawing.Size(68, 13);
            this.lblDistrib.TabIndex = 39;
            this.lblDistrib.Text = "Поставщик:";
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
            this.grid.Location = new System.Drawing.Point(0, 161);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(764, 181);
            this.grid.TabIndex = 13;
            this.grid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellContentClick);
            this.grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellDoubleClick);
            this.grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grid_CellFormatting);
            this.grid.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
            this.grid.Sorted += new System.EventHandler(this.grid_Sorted);
            // 
            // contextMenuTable
            // 
            this.contextMenuTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolContextEdit,
            this.toolContextPos,
            this.toolContextPayOrders,
            this.toolContextCopy});
            this.contextMenuTable.Name = "contextMenuTable";
            this.contextMenuTable.ShowImageMargin = false;
            this.contextMenuTable.Size = new System.Drawing.Size(186, 92);
            // 
            // toolContextEdit
            // 
            this.toolContextEdit.Name = "toolContextEdit";
            this.toolContextEdit.Size = new System.Drawing.Size(185, 22);
            this.toolContextEdit.Text = "Изменить...";
            this.toolContextEdit.Click += new System.EventHandler(this.toolEdit_Click);
            // 
            // toolContextPos
            // 
            this.toolContextPos.Name = "toolContextPos";
            this.toolContextPos.Size = new System.Drawing.Size(185, 22);
            this.toolContextPos.Text = "Позиции заказа...";
            this.toolContextPos.Click += new System.EventHandler(this.toolPosition_Click);
            // 
            // toolContextPayOrders
            // 
            this.toolContextPayOrders.Name = "toolContextPayOrders";
            this.toolContextPayOrders.Size = new System.Drawing.Size(185, 22);
            this.toolContextPayOrders.Text = "Платежные поручения...";
            this.toolContextPayOrders.Click += new System.EventHandler(this.toolContextPayOrders_Click);
            // 
            // toolContextCopy
            // 
            this.toolContextCopy.Name = "toolContextCopy";
            this.toolContextCopy.Size = new System.Drawing.Size(185, 22);
            this.toolContextCopy.Text = "Повторить заказ...";
            this.toolContextCopy.Click += new System.EventHandler(this.toolContextCopy_Click);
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
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 39);
            // 
            // FormOrders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(764, 364);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOrders";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Заказы поставщикам";
            this.Load += new System.EventHandler(this.FormOrders_Load);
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

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusInfo;
        private System.Windows.Forms.ToolStripStatusLabel statusSumma;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.PictureBox picInfo;
        private System.Windows.Forms.ToolStripButton toolAdd;
        private System.Windows.Forms.ToolStripButton toolDel;
        private System.Windows.Forms.ToolStripButton toolEdit;
        private TalleLia.ControlRef refFilterDistrib;
        private System.Windows.Forms.Label lblDistrib;
        private System.Windows.Forms.ComboBox cbState;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ContextMenuStrip contextMenuTable;
        private System.Windows.Forms.ToolStripMenuItem toolContextPos;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolSelect;
        private System.Windows.Forms.ToolStripButton toolPosition;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolContextEdit;
        private System.Windows.Forms.ToolStripButton toolCustom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolContextPayOrders;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripTextBox toolSearch;
        private System.Windows.Forms.ToolStripMenuItem toolContextCopy;
        private TalleLia.ControlRef refCustomerOrder;
        private System.Windows.Forms.Label lblCustomerOrder;
        private TalleLia.ControlRef refPeriodSupply;
        private System.Windows.Forms.Label label1;
        private TalleLia.ControlRef refPeriodOrder;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.ToolStripButton toolPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    }
}
