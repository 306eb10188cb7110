namespace Comp
{
    partial class FormCustomerOrders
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCustomerOrders));
            this.contextMenuTable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolContextEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextPosition = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolState = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStateList = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolContextReport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolPrint = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolPrintOrderList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolPrintOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolPrintBill = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAdd = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolAddNew = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAddOld = new System.Windows.Forms.ToolStripMenuItem();
            this.toolEdit = new System.Windows.Forms.ToolStripButton();
            this.toolDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolPosition = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSearch = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolCustom = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSelect = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.grid = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.refFilterPeriod = new TalleLia.ControlRef();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.cbState = new System.Windows.Forms.ComboBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.refFilterClient = new TalleLia.ControlRef();
            this.lblDistrib = new System.Windows.Forms.Label();
            this.picInfo = new System.Windows.Forms.PictureBox();
            this.toolContextEditNote = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuTable.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuTable
            // 
            this.contextMenuTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolContextEdit,
            this.toolContextEditNote,
            this.toolContextPosition,
            this.toolStripMenuItem2,
            this.toolState,
            this.toolStripMenuItem3,
            this.toolContextReport});
            this.contextMenuTable.Name = "contextMenuTable";
            this.contextMenuTable.Size = new System.Drawing.Size(334, 148);
            this.contextMenuTable.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuTable_Opening);
            // 
            // toolContextEdit
            // 
            this.toolContextEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolContextEdit.Image")));
            this.toolContextEdit.Name = "toolContextEdit";
            this.toolContextEdit.Size = new System.Drawing.Size(333, 22);
            this.toolContextEdit.Text = "Изменить реквизиты заказа...";
            this.toolContextEdit.Click += new System.EventHandler(this.toolEdit_Click);
            // 
            // toolContextPosition
            // 
            this.toolContextPosition.Image = ((System.Drawing.Image)(resources.GetObject("toolContextPosition.Image")));
            this.toolContextPosition.Name = "toolContextPosition";
            this.toolContextPosition.Size = new System.Drawing.Size(333, 22);
            this.toolContextPosition.Text = "Позиции заказа...";
            this.toolContextPosition.Click += new System.EventHandler(this.toolPosition_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(330, 6);
            // 
            // toolState
            // 
            this.toolState.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStateList});
            this.toolState.Image = ((System.Drawing.Image)(resources.GetObject("toolState.Image")));
            this.toolState.Name = "toolState";
            this.toolState.Size = new System.Drawing.Size(333, 22);
            this.toolState.Text = "Изменить статус заказа...";
            // 
            // toolStateList
            // 
            this.toolStateList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStateList.Name = "toolStateList";
            this.toolStateList.Size = new System.Drawing.Size(121, 23);
            this.toolStateList.SelectedIndexChanged += new System.EventHandler(this.toolStateList_SelectedIndexChanged);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(330, 6);
            // 
            // toolContextReport
            // 
            this.toolContextReport.Image = ((System.Drawing.Image)(resources.GetObject("toolContextReport.Image")));
            this.toolContextReport.Name = "toolContextReport";
            this.toolContextReport.Size = new System.Drawing.Size(333, 22);
            this.toolContextReport.Text = "Сформировать отчет по выбранным заказам...";
            this.toolContextReport.Click += new System.EventHandler(this.toolContextReport_Click);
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
            this.toolRefresh,
            this.toolStripSeparator6,
            this.toolSelect});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(684, 39);
            this.toolStrip1.TabIndex = 5;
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
            this.toolPrintOrderList.Click += new System.EventHandler(this.toolPrintOrderList_Click);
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
            this.toolAddNew,
            this.toolAddOld});
            this.toolAdd.Image = global::Comp.Properties.Resources.Document_2_Add;
            this.toolAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolAdd.Name = "toolAdd";
            this.toolAdd.Size = new System.Drawing.Size(45, 36);
            this.toolAdd.Text = "Добавить";
            // 
            // toolAddNew
            // 
            this.toolAddNew.Name = "toolAddNew";
            this.toolAddNew.Size = new System.Drawing.Size(295, 22);
            this.toolAddNew.Text = "Добавить новый заказ...";
            this.toolAddNew.Click += new System.EventHandler(this.toolAddNew_Click);
            // 
            // toolAddOld
            // 
            this.toolAddOld.Name = "toolAddOld";
            this.toolAddOld.Size = new System.Drawing.Size(295, 22);
            this.toolAddOld.Text = "Добавить заказ на основе выбранного...";
            this.toolAddOld.Click += new System.EventHandler(this.toolAddOld_Click);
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
            // toolPosition
            // 
            this.toolPosition.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPosition.Image = global::Comp.Properties.Resources.Document_Table;
            this.toolPosition.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPosition.Name = "toolPosition";
            this.toolPosition.Size = new System.Drawing.Size(36, 36);
            this.toolPosition.Text = "Позиции...";
            this.toolPosition.Click += new System.EventHandler(this.toolPosition_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // toolSearch
            // 
            this.toolSearch.AutoSize = false;
            this.toolSearch.Name = "toolSearch";
            this.toolSearch.Size = new System.Drawing.Size(110, 23);
            this.toolSearch.ToolTipText = "Введите выражение для поиска";
            this.toolSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.toolSearch_KeyUp);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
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
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 39);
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
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 39);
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
            this.statusStrip1.Location = new System.Drawing.Point(0, 259);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(684, 22);
            this.statusStrip1.TabIndex = 10;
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
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.ContextMenuStrip = this.contextMenuTable;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 112);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(684, 147);
            this.grid.TabIndex = 11;
            this.grid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellContentClick);
            this.grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grid_CellFormatting);
            this.grid.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
            this.grid.Sorted += new System.EventHandler(this.grid_Sorted);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.refFilterPeriod);
            this.panel1.Controls.Add(this.lblPeriod);
            this.panel1.Controls.Add(this.cbState);
            this.panel1.Controls.Add(this.lblStatus);
            this.panel1.Controls.Add(this.refFilterClient);
            this.panel1.Controls.Add(this.lblDistrib);
            this.panel1.Controls.Add(this.picInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(684, 73);
            this.panel1.TabIndex = 13;
            // 
            // refFilterPeriod
            // 
            this.refFilterPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.refFilterPeriod.EmptyText = "...";
            this.refFilterPeriod.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refFilterPeriod.Location = new System.Drawing.Point(102, 2);
            this.refFilterPeriod.MaximumSize = new System.Drawing.Size(330, 22);
            this.refFilterPeriod.MinimumSize = new System.Drawing.Size(100, 22);
            this.refFilterPeriod.Name = "refFilterPeriod";
            this.refFilterPeriod.Obj = null;
            this.refFilterPeriod.ObjText = "...";
            this.refFilterPeriod.Size = new System.Drawing.Size(290, 22);
            this.refFilterPeriod.TabIndex = 44;
            this.refFilterPeriod.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refFilterPeriod_EventRefClick);
            this.refFilterPeriod.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refFilterPeriod_EventDelClick);
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new System.Drawing.Point(27, 6);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(48, 13);
            this.lblPeriod.TabIndex = 43;
            this.lblPeriod.Text = "Период:";
            // 
            // cbState
            // 
            this.cbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbState.FormattingEnabled = true;
            this.cbState.Location = new System.Drawing.Point(102, 47);
            this.cbState.Name = "cbState";
            this.cbState.Size = new System.Drawing.Size(141, 21);
            this.cbState.TabIndex = 42;
            this.cbState.SelectedIndexChanged += new System.EventHandler(this.cbState_SelectedIndexChanged);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(27, 51);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(64, 13);
            this.lblStatus.TabIndex = 41;
            this.lblStatus.Text = "Состояние:";
            // 
            // refFilterClient
            // 
            this.refFilterClient.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.refFilterClient.EmptyText = "...";
            this.refFilterClient.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refFilterClient.Location = new System.Drawing.Point(102, 24);
            this.refFilterClient.MaximumSize = new System.Drawing.Size(330, 22);
            this.refFilterClient.MinimumSize = new System.Drawing.Size(100, 22);
            this.refFilterClient.Name = "refFilterClient";
            this.refFilterClient.Obj = null;
            this.refFilterClient.ObjText = "...";
            this.refFilterClient.Size = new System.Drawing.Size(290, 22);
            this.refFilterClient.TabIndex = 40;
            this.refFilterClient.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refFilterClient_EventRefClick);
            this.refFilterClient.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refFilterClient_EventDelClick);
            // 
            // lblDistrib
            // 
            this.lblDistrib.AutoSize = true;
            this.lblDistrib.Location = new System.Drawing.Point(27, 29);
            this.lblDistrib.Name = "lblDistrib";
            this.lblDistrib.Size = new System.Drawing.Size(46, 13);
            this.lblDistrib.TabIndex = 39;
            this.lblDistrib.Text = "Клиент:";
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
            // toolContextEditNote
            // 
            this.toolContextEditNote.Image = ((System.Drawing.Image)(resources.GetObject("toolContextEditNote.Image")));
            this.toolContextEditNote.Name = "toolContextEditNote";
            this.toolContextEditNote.Size = new System.Drawing.Size(333, 22);
            this.toolContextEditNote.Text = "Изменить примечание...";
            this.toolContextEditNote.Click += new System.EventHandler(this.toolContextEditNote_Click);
            // 
            // FormCustomerOrders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 281);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCustomerOrders";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Заказы клиентов";
            this.Load += new System.EventHandler(this.FormCustomerOrders_Load);
            this.Shown += new System.EventHandler(this.FormCustomerOrders_Shown);
            this.contextMenuTable.ResumeLayout(false);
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
        private System.Windows.Forms.ToolStripStatusLabel statusCount;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolSelect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ContextMenuStrip contextMenuTable;
        private System.Windows.Forms.ToolStripButton toolEdit;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.ToolStripButton toolPosition;
        private System.Windows.Forms.ToolStripMenuItem toolContextPosition;
        private System.Windows.Forms.ToolStripMenuItem toolContextEdit;
        private System.Windows.Forms.ToolStripButton toolCustom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox cbState;
        private System.Windows.Forms.Label lblStatus;
        private TalleLia.ControlRef refFilterClient;
        private System.Windows.Forms.Label lblDistrib;
        private System.Windows.Forms.PictureBox picInfo;
        private System.Windows.Forms.ToolStripTextBox toolSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripDropDownButton toolPrint;
        private System.Windows.Forms.ToolStripMenuItem toolPrintOrder;
        private System.Windows.Forms.ToolStripMenuItem toolPrintBill;
        private TalleLia.ControlRef refFilterPeriod;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolState;
        private System.Windows.Forms.ToolStripComboBox toolStateList;
        private System.Windows.Forms.ToolStripMenuItem toolPrintOrderList;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolContextReport;
        private System.Windows.Forms.ToolStripDropDownButton toolAdd;
        private System.Windows.Forms.ToolStripMenuItem toolAddNew;
        private System.Windows.Forms.ToolStripMenuItem toolAddOld;
        private System.Windows.Forms.ToolStripMenuItem toolContextEditNote;
    }
}
