namespace Comp
{
    partial class FormTimeDetail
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTimeDetail));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolPrint = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusH = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusM = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbFull = new System.Windows.Forms.CheckBox();
            this.picInfo = new System.Windows.Forms.PictureBox();
            this.lblComp = new System.Windows.Forms.Label();
            this.grid = new System.Windows.Forms.DataGridView();
            this.numQty = new System.Windows.Forms.NumericUpDown();
            this.objRefProduct = new TalleLia.ControlRefT();
            this.checkBatch = new System.Windows.Forms.CheckBox();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQty)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolSave,
            this.toolStripSeparator1,
            this.toolPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(504, 39);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolSave
            // 
            this.toolSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSave.Image = global::Comp.Properties.Resources.Document_Disk;
            this.toolSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSave.Name = "toolSave";
            this.toolSave.Size = new System.Drawing.Size(36, 36);
            this.toolSave.Text = "Экспорт в файл...";
            this.toolSave.Click += new System.EventHandler(this.toolSave_Click);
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
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusInfo,
            this.statusH,
            this.statusM});
            this.statusStrip1.Location = new System.Drawing.Point(0, 332);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(504, 22);
            this.statusStrip1.TabIndex = 10;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusInfo
            // 
            this.statusInfo.Name = "statusInfo";
            this.statusInfo.Size = new System.Drawing.Size(164, 17);
            this.statusInfo.Text = "Нормативная трудоемкость:";
            // 
            // statusH
            // 
            this.statusH.AutoSize = false;
            this.statusH.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.statusH.Name = "statusH";
            this.statusH.Size = new System.Drawing.Size(70, 17);
            this.statusH.Text = "0";
            // 
            // statusM
            // 
            this.statusM.AutoSize = false;
            this.statusM.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.statusM.Name = "statusM";
            this.statusM.Size = new System.Drawing.Size(80, 17);
            this.statusM.Text = "0";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.checkBatch);
            this.panel1.Controls.Add(this.numQty);
            this.panel1.Controls.Add(this.cbFull);
            this.panel1.Controls.Add(this.objRefProduct);
            this.panel1.Controls.Add(this.picInfo);
            this.panel1.Controls.Add(this.lblComp);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(504, 75);
            this.panel1.TabIndex = 12;
            // 
            // cbFull
            // 
            this.cbFull.AutoSize = true;
            this.cbFull.Location = new System.Drawing.Point(6, 28);
            this.cbFull.Name = "cbFull";
            this.cbFull.Size = new System.Drawing.Size(322, 17);
            this.cbFull.TabIndex = 42;
            this.cbFull.Text = "Учитывать трудоемкость изготовления составных частей";
            this.cbFull.UseVisualStyleBackColor = true;
            this.cbFull.CheckedChanged += new System.EventHandler(this.cbFull_CheckedChanged);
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
            // lblComp
            // 
            this.lblComp.AutoSize = true;
            this.lblComp.Location = new System.Drawing.Point(27, 7);
            this.lblComp.Name = "lblComp";
            this.lblComp.Size = new System.Drawing.Size(54, 13);
            this.lblComp.TabIndex = 8;
            this.lblComp.Text = "Изделие:";
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 114);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(504, 218);
            this.grid.TabIndex = 13;
            this.grid.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
            this.grid.Sorted += new System.EventHandler(this.grid_Sorted);
            // 
            // numQty
            // 
            this.numQty.Location = new System.Drawing.Point(248, 49);
            this.numQty.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numQty.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numQty.Name = "numQty";
            this.numQty.Size = new System.Drawing.Size(64, 20);
            this.numQty.TabIndex = 44;
            this.numQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numQty.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numQty.ValueChanged += new System.EventHandler(this.numQty_ValueChanged);
            // 
            // objRefProduct
            // 
            this.objRefProduct.EmptyText = "...";
            this.objRefProduct.Location = new System.Drawing.Point(100, 2);
            this.objRefProduct.MaximumSize = new System.Drawing.Size(350, 22);
            this.objRefProduct.MinimumSize = new System.Drawing.Size(120, 22);
            this.objRefProduct.Name = "objRefProduct";
            this.objRefProduct.Obj = null;
            this.objRefProduct.ObjText = "...";
            this.objRefProduct.Size = new System.Drawing.Size(340, 22);
            this.objRefProduct.TabIndex = 41;
            this.objRefProduct.EventRefClick += new TalleLia.ControlRefT.DelegateRefClick(this.objRefProduct_EventRefClick);
            this.objRefProduct.EventTreeClick += new TalleLia.ControlRefT.DelegateTreeClick(this.objRefProduct_EventTreeClick);
            // 
            // checkBatch
            // 
            this.checkBatch.AutoSize = true;
            this.checkBatch.Location = new System.Drawing.Point(6, 50);
            this.checkBatch.Name = "checkBatch";
            this.checkBatch.Size = new System.Drawing.Size(238, 17);
            this.checkBatch.TabIndex = 45;
            this.checkBatch.Text = "Расчет для партии изделий в количестве:";
            this.checkBatch.UseVisualStyleBackColor = true;
            this.checkBatch.CheckedChanged += new System.EventHandler(this.checkBatch_CheckedChanged);
            // 
            // FormTimeDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 354);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTimeDetail";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Трудоемкость изделий";
            this.Load += new System.EventHandler(this.FormTimeDetail_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numQty)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusInfo;
        private System.Windows.Forms.ToolStripStatusLabel statusH;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.Label lblComp;
        private System.Windows.Forms.PictureBox picInfo;
        private System.Windows.Forms.ToolStripButton toolSave;
        private System.Windows.Forms.ToolStripButton toolPrint;
        private TalleLia.ControlRefT objRefProduct;
        private System.Windows.Forms.ToolStripStatusLabel statusM;
        private System.Windows.Forms.CheckBox cbFull;
        private System.Windows.Forms.NumericUpDown numQty;
        private System.Windows.Forms.CheckBox checkBatch;
    }
}
