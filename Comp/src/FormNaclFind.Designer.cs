namespace Comp
{
    partial class FormNaclFind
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaclFind));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolCustom = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSelect = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboEvent = new System.Windows.Forms.ComboBox();
            this.lblComp = new System.Windows.Forms.Label();
            this.lblDoc = new System.Windows.Forms.Label();
            this.picInfo = new System.Windows.Forms.PictureBox();
            this.grid = new System.Windows.Forms.DataGridView();
            this.label3 = new System.Windows.Forms.Label();
            this.refDetail = new TalleLia.ControlRef();
            this.refProdOrder = new TalleLia.ControlRef();
            this.refStore = new TalleLia.ControlRef();
            this.refComp = new TalleLia.ControlRef();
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
            this.toolCustom,
            this.toolStripSeparator1,
            this.toolSelect});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(584, 39);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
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
            this.statusStrip1.Location = new System.Drawing.Point(0, 299);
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
            this.panel1.Controls.Add(this.refDetail);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.refProdOrder);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.refStore);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.comboEvent);
            this.panel1.Controls.Add(this.refComp);
            this.panel1.Controls.Add(this.lblComp);
            this.panel1.Controls.Add(this.lblDoc);
            this.panel1.Controls.Add(this.picInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(584, 120);
            this.panel1.TabIndex = 15;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(142, 13);
            this.label2.TabIndex = 46;
            this.label2.Text = "Производственный заказ:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 44;
            this.label1.Text = "Склад:";
            // 
            // comboEvent
            // 
            this.comboEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboEvent.FormattingEnabled = true;
            this.comboEvent.Location = new System.Drawing.Point(174, 4);
            this.comboEvent.Name = "comboEvent";
            this.comboEvent.Size = new System.Drawing.Size(166, 21);
            this.comboEvent.TabIndex = 43;
            this.comboEvent.SelectedIndexChanged += new System.EventHandler(this.comboEvent_SelectedIndexChanged);
            // 
            // lblComp
            // 
            this.lblComp.AutoSize = true;
            this.lblComp.Location = new System.Drawing.Point(27, 30);
            this.lblComp.Name = "lblComp";
            this.lblComp.Size = new System.Drawing.Size(66, 13);
            this.lblComp.TabIndex = 41;
            this.lblComp.Text = "Компонент:";
            // 
            // lblDoc
            // 
            this.lblDoc.AutoSize = true;
            this.lblDoc.Location = new System.Drawing.Point(27, 7);
            this.lblDoc.Name = "lblDoc";
            this.lblDoc.Size = new System.Drawing.Size(60, 13);
            this.lblDoc.TabIndex = 39;
            this.lblDoc.Text = "Операция:";
            // 
            // picInfo
            // 
            this.picInfo.Image = ((System.Drawing.Image)(resources.GetObject("picInfo.Image")));
            this.picInfo.Location = new System.Drawing.Point(6, 6);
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
            this.grid.Location = new System.Drawing.Point(0, 159);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(584, 140);
            this.grid.TabIndex = 16;
            this.grid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellContentClick);
            this.grid.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
            this.grid.Sorted += new System.EventHandler(this.grid_Sorted);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 52);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 48;
            this.label3.Text = "ДСЕ:";
            // 
            // refDetail
            // 
            this.refDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.refDetail.EmptyText = "...";
            this.refDetail.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refDetail.Location = new System.Drawing.Point(174, 48);
            this.refDetail.MaximumSize = new System.Drawing.Size(330, 22);
            this.refDetail.MinimumSize = new System.Drawing.Size(100, 22);
            this.refDetail.Name = "refDetail";
            this.refDetail.Obj = null;
            this.refDetail.ObjText = "...";
            this.refDetail.Size = new System.Drawing.Size(330, 22);
            this.refDetail.TabIndex = 49;
            this.refDetail.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refDetail_EventRefClick);
            this.refDetail.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refDetail_EventDelClick);
            // 
            // refProdOrder
            // 
            this.refProdOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.refProdOrder.EmptyText = "...";
            this.refProdOrder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refProdOrder.Location = new System.Drawing.Point(174, 92);
            this.refProdOrder.MaximumSize = new System.Drawing.Size(330, 22);
            this.refProdOrder.MinimumSize = new System.Drawing.Size(100, 22);
            this.refProdOrder.Name = "refProdOrder";
            this.refProdOrder.Obj = null;
            this.refProdOrder.ObjText = "...";
            this.refProdOrder.Size = new System.Drawing.Size(330, 22);
            this.refProdOrder.TabIndex = 47;
            this.refProdOrder.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refProdOrder_EventRefClick);
            this.refProdOrder.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refProdOrder_EventDelClick);
            // 
            // refStore
            // 
            this.refStore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.refStore.EmptyText = "...";
            this.refStore.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refStore.Location = new System.Drawing.Point(174, 70);
            this.refStore.MaximumSize = new System.Drawing.Size(330, 22);
            this.refStore.MinimumSize = new System.Drawing.Size(100, 22);
            this.refStore.Name = "refStore";
            this.refStore.Obj = null;
            this.refStore.ObjText = "...";
            this.refStore.Size = new System.Drawing.Size(330, 22);
            this.refStore.TabIndex = 45;
            this.refStore.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refStore_EventRefClick);
            this.refStore.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refStore_EventDelClick);
            // 
            // refComp
            // 
            this.refComp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.refComp.EmptyText = "...";
            this.refComp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refComp.Location = new System.Drawing.Point(174, 26);
            this.refComp.MaximumSize = new System.Drawing.Size(330, 22);
            this.refComp.MinimumSize = new System.Drawing.Size(100, 22);
            this.refComp.Name = "refComp";
            this.refComp.Obj = null;
            this.refComp.ObjText = "...";
            this.refComp.Size = new System.Drawing.Size(330, 22);
            this.refComp.TabIndex = 42;
            this.refComp.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refComp_EventRefClick);
            this.refComp.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refComp_EventDelClick);
            // 
            // FormNaclFind
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 321);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNaclFind";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Поиск в накладных";
            this.Load += new System.EventHandler(this.FormNaclFind_Load);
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
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusInfo;
        private System.Windows.Forms.ToolStripStatusLabel statusCount;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolSelect;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblDoc;
        private System.Windows.Forms.PictureBox picInfo;
        private System.Windows.Forms.DataGridView grid;
        private TalleLia.ControlRef refComp;
        private System.Windows.Forms.Label lblComp;
        private System.Windows.Forms.ToolStripButton toolCustom;
        private System.Windows.Forms.ComboBox comboEvent;
        private TalleLia.ControlRef refStore;
        private System.Windows.Forms.Label label1;
        private TalleLia.ControlRef refProdOrder;
        private System.Windows.Forms.Label label2;
        private TalleLia.ControlRef refDetail;
        private System.Windows.Forms.Label label3;
    }
}
