namespace Comp
{
    partial class FormProdTasks
    {
        /// <summary>
        /// Контейнер компонентов
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освобождение ресурсов
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProdTasks));
            this.contextMenuTable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolContextEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolContextStart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextPause = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextStop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextExecute = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolView = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAdd = new System.Windows.Forms.ToolStripButton();
            this.toolEdit = new System.Windows.Forms.ToolStripButton();
            this.toolDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolCustom = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSelect = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.grid = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.refShift = new TalleLia.ControlRef();
            this.label5 = new System.Windows.Forms.Label();
            this.cbState = new System.Windows.Forms.ComboBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.refProduct = new TalleLia.ControlRefT();
            this.label4 = new System.Windows.Forms.Label();
            this.refOrder = new TalleLia.ControlRef();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtData = new System.Windows.Forms.DateTimePicker();
            this.refBatch = new TalleLia.ControlRef();
            this.label1 = new System.Windows.Forms.Label();
            this.refPerson = new TalleLia.ControlRef();
            this.lblDistrib = new System.Windows.Forms.Label();
            this.picInfo = new System.Windows.Forms.PictureBox();
            this.toolContextReturn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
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
            this.toolStripMenuItem1,
            this.toolContextReturn,
            this.toolStripMenuItem2,
            this.toolContextStart,
            this.toolContextPause,
            this.toolContextStop,
            this.toolStripMenuItem3,
            this.toolContextExecute});
            this.contextMenuTable.Name = "contextMenuTable";
            this.contextMenuTable.Size = new System.Drawing.Size(233, 176);
            this.contextMenuTable.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuTable_Opening);
            // 
            // toolContextEdit
            // 
            this.toolContextEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolContextEdit.Image")));
            this.toolContextEdit.Name = "toolContextEdit";
            this.toolContextEdit.Size = new System.Drawing.Size(232, 22);
            this.toolContextEdit.Text = "Изменить...";
            this.toolContextEdit.Click += new System.EventHandler(this.toolEdit_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(229, 6);
            // 
            // toolContextStart
            // 
            this.toolContextStart.Image = ((System.Drawing.Image)(resources.GetObject("toolContextStart.Image")));
            this.toolContextStart.Name = "toolContextStart";
            this.toolContextStart.Size = new System.Drawing.Size(232, 22);
            this.toolContextStart.Text = "Начать выполнение";
            this.toolContextStart.Click += new System.EventHandler(this.toolContextStart_Click);
            // 
            // toolContextPause
            // 
            this.toolContextPause.Image = ((System.Drawing.Image)(resources.GetObject("toolContextPause.Image")));
            this.toolContextPause.Name = "toolContextPause";
            this.toolContextPause.Size = new System.Drawing.Size(232, 22);
            this.toolContextPause.Text = "Приостановить выполнение";
            this.toolContextPause.Click += new System.EventHandler(this.toolContextPause_Click);
            // 
            // toolContextStop
            // 
            this.toolContextStop.Image = ((System.Drawing.Image)(resources.GetObject("toolContextStop.Image")));
            this.toolContextStop.Name = "toolContextStop";
            this.toolContextStop.Size = new System.Drawing.Size(232, 22);
            this.toolContextStop.Text = "Завершить выполнение";
            this.toolContextStop.Click += new System.EventHandler(this.toolContextStop_Click);
            // 
            // toolContextExecute
            // 
            this.toolContextExecute.Image = ((System.Drawing.Image)(resources.GetObject("toolContextExecute.Image")));
            this.toolContextExecute.Name = "toolContextExecute";
            this.toolContextExecute.Size = new System.Drawing.Size(232, 22);
            this.toolContextExecute.Text = "Открыть окно выполнения...";
            this.toolContextExecute.Click += new System.EventHandler(this.toolContextExecute_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolView,
            this.toolStripSeparator1,
            this.toolAdd,
            this.toolEdit,
            this.toolDel,
            this.toolStripSeparator2,
            this.toolCustom,
            this.toolStripSeparator3,
            this.toolSelect});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(884, 39);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolView
            // 
            this.toolView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolView.Image = global::Comp.Properties.Resources.Document_2_Search;
            this.toolView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolView.Name = "toolView";
            this.toolView.Size = new System.Drawing.Size(36, 36);
            this.toolView.Text = "Просмотр";
            this.toolView.Click += new System.EventHandler(this.toolView_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolAdd
            // 
            this.toolAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolAdd.Image = global::Comp.Properties.Resources.Document_2_Add;
            this.toolAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolAdd.Name = "toolAdd";
            this.toolAdd.Size = new System.Drawing.Size(36, 36);
            this.toolAdd.Text = "Добавить комплект";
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
            this.toolDel.Text = "Удалить комплект";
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
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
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
            this.statusStrip1.Location = new System.Drawing.Point(0, 339);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(884, 22);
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
            this.grid.Location = new System.Drawing.Point(0, 201);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(884, 138);
            this.grid.TabIndex = 11;
            this.grid.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
            this.grid.Sorted += new System.EventHandler(this.grid_Sorted);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.refShift);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.cbState);
            this.panel1.Controls.Add(this.lblStatus);
            this.panel1.Controls.Add(this.refProduct);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.refOrder);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dtData);
            this.panel1.Controls.Add(this.refBatch);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.refPerson);
            this.panel1.Controls.Add(this.lblDistrib);
            this.panel1.Controls.Add(this.picInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(884, 162);
            this.panel1.TabIndex = 13;
            // 
            // refShift
            // 
            this.refShift.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.refShift.EmptyText = "...";
            this.refShift.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refShift.Location = new System.Drawing.Point(108, 25);
            this.refShift.MaximumSize = new System.Drawing.Size(330, 22);
            this.refShift.MinimumSize = new System.Drawing.Size(100, 22);
            this.refShift.Name = "refShift";
            this.refShift.Obj = null;
            this.refShift.ObjText = "...";
            this.refShift.Size = new System.Drawing.Size(330, 22);
            this.refShift.TabIndex = 52;
            this.refShift.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refShift_EventRefClick);
            this.refShift.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refShift_EventDelClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(28, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 13);
            this.label5.TabIndex = 51;
            this.label5.Text = "Смена:";
            // 
            // cbState
            // 
            this.cbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbState.FormattingEnabled = true;
            this.cbState.Location = new System.Drawing.Point(108, 136);
            this.cbState.Name = "cbState";
            this.cbState.Size = new System.Drawing.Size(141, 21);
            this.cbState.TabIndex = 50;
            this.cbState.SelectedIndexChanged += new System.EventHandler(this.cbState_SelectedIndexChanged);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(28, 139);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(44, 13);
            this.lblStatus.TabIndex = 49;
            this.lblStatus.Text = "Статус:";
            // 
            // refProduct
            // 
            this.refProduct.EmptyText = "...";
            this.refProduct.Location = new System.Drawing.Point(108, 113);
            this.refProduct.MaximumSize = new System.Drawing.Size(350, 22);
            this.refProduct.MinimumSize = new System.Drawing.Size(120, 22);
            this.refProduct.Name = "refProduct";
            this.refProduct.Obj = null;
            this.refProduct.ObjText = "...";
            this.refProduct.Size = new System.Drawing.Size(330, 22);
            this.refProduct.TabIndex = 48;
            this.refProduct.EventRefClick += new TalleLia.ControlRefT.DelegateRefClick(this.refProduct_EventRefClick_1);
            this.refProduct.EventTreeClick += new TalleLia.ControlRefT.DelegateTreeClick(this.refProduct_EventTreeClick);
            this.refProduct.EventDelClick += new TalleLia.ControlRefT.DelegateDelClick(this.refProduct_EventDelClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 118);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 47;
            this.label4.Text = "Изделие:";
            // 
            // refOrder
            // 
            this.refOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.refOrder.EmptyText = "...";
            this.refOrder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refOrder.Location = new System.Drawing.Point(108, 91);
            this.refOrder.MaximumSize = new System.Drawing.Size(330, 22);
            this.refOrder.MinimumSize = new System.Drawing.Size(100, 22);
            this.refOrder.Name = "refOrder";
            this.refOrder.Obj = null;
            this.refOrder.ObjText = "...";
            this.refOrder.Size = new System.Drawing.Size(330, 22);
            this.refOrder.TabIndex = 46;
            this.refOrder.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refOrder_EventRefClick);
            this.refOrder.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refOrder_EventDelClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(28, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 45;
            this.label3.Text = "Заказ:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 13);
            this.label2.TabIndex = 44;
            this.label2.Text = "Дата:";
            // 
            // dtData
            // 
            this.dtData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtData.Location = new System.Drawing.Point(108, 4);
            this.dtData.Name = "dtData";
            this.dtData.ShowCheckBox = true;
            this.dtData.Size = new System.Drawing.Size(115, 20);
            this.dtData.TabIndex = 43;
            this.dtData.ValueChanged += new System.EventHandler(this.dtData_ValueChanged);
            // 
            // refBatch
            // 
            this.refBatch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.refBatch.EmptyText = "...";
            this.refBatch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refBatch.Location = new System.Drawing.Point(108, 69);
            this.refBatch.MaximumSize = new System.Drawing.Size(330, 22);
            this.refBatch.MinimumSize = new System.Drawing.Size(100, 22);
            this.refBatch.Name = "refBatch";
            this.refBatch.Obj = null;
            this.refBatch.ObjText = "...";
            this.refBatch.Size = new System.Drawing.Size(330, 22);
            this.refBatch.TabIndex = 42;
            this.refBatch.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refBatch_EventRefClick);
            this.refBatch.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refBatch_EventDelClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 41;
            this.label1.Text = "Партия:";
            // 
            // refPerson
            // 
            this.refPerson.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.refPerson.EmptyText = "...";
            this.refPerson.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refPerson.Location = new System.Drawing.Point(108, 47);
            this.refPerson.MaximumSize = new System.Drawing.Size(330, 22);
            this.refPerson.MinimumSize = new System.Drawing.Size(100, 22);
            this.refPerson.Name = "refPerson";
            this.refPerson.Obj = null;
            this.refPerson.ObjText = "...";
            this.refPerson.Size = new System.Drawing.Size(330, 22);
            this.refPerson.TabIndex = 40;
            this.refPerson.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refPerson_EventRefClick);
            this.refPerson.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refPerson_EventDelClick);
            // 
            // lblDistrib
            // 
            this.lblDistrib.AutoSize = true;
            this.lblDistrib.Location = new System.Drawing.Point(28, 51);
            this.lblDistrib.Name = "lblDistrib";
            this.lblDistrib.Size = new System.Drawing.Size(77, 13);
            this.lblDistrib.TabIndex = 39;
            this.lblDistrib.Text = "Исполнитель:";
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
            // toolContextReturn
            // 
            this.toolContextReturn.Image = ((System.Drawing.Image)(resources.GetObject("toolContextReturn.Image")));
            this.toolContextReturn.Name = "toolContextReturn";
            this.toolContextReturn.Size = new System.Drawing.Size(232, 22);
            this.toolContextReturn.Text = "Вернуть на выполнение";
            this.toolContextReturn.Click += new System.EventHandler(this.toolContextReturn_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(229, 6);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(229, 6);
            // 
            // FormProdTasks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 361);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProdTasks";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Производственные задания";
            this.Load += new System.EventHandler(this.FormProdTasks_Load);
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

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolAdd;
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
        private System.Windows.Forms.ToolStripMenuItem toolContextEdit;
        private System.Windows.Forms.ToolStripButton toolCustom;
        private System.Windows.Forms.Panel panel1;
        private TalleLia.ControlRef refPerson;
        private System.Windows.Forms.Label lblDistrib;
        private System.Windows.Forms.PictureBox picInfo;
        private TalleLia.ControlRef refBatch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtData;
        private TalleLia.ControlRef refOrder;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private TalleLia.ControlRefT refProduct;
        private System.Windows.Forms.ComboBox cbState;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ToolStripButton toolView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolContextStart;
        private System.Windows.Forms.ToolStripMenuItem toolContextStop;
        private System.Windows.Forms.ToolStripMenuItem toolContextPause;
        private TalleLia.ControlRef refShift;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolStripMenuItem toolContextExecute;
        private System.Windows.Forms.ToolStripMenuItem toolContextReturn;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
    }
}
