namespace Comp
{
    partial class FormVedNal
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVedNal));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolView = new System.Windows.Forms.ToolStripButton();
            this.toolPrint = new System.Windows.Forms.ToolStripButton();
            this.toolExport = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbKit = new System.Windows.Forms.RadioButton();
            this.rbName = new System.Windows.Forms.RadioButton();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.rbProduct = new System.Windows.Forms.RadioButton();
            this.rbStore = new System.Windows.Forms.RadioButton();
            this.rbGroup = new System.Windows.Forms.RadioButton();
            this.rbComp = new System.Windows.Forms.RadioButton();
            this.lblFind = new System.Windows.Forms.Label();
            this.cbSortByGroup = new System.Windows.Forms.CheckBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.txtObject = new System.Windows.Forms.TextBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolExport,
            this.toolStripSeparator1,
            this.toolView,
            this.toolPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(264, 39);
            this.toolStrip1.TabIndex = 9;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolView
            // 
            this.toolView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolView.Image = global::Comp.Properties.Resources.Document_2_Search;
            this.toolView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolView.Name = "toolView";
            this.toolView.Size = new System.Drawing.Size(36, 36);
            this.toolView.Text = "Просмотр отчета";
            this.toolView.Click += new System.EventHandler(this.toolView_Click);
            // 
            // toolPrint
            // 
            this.toolPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolPrint.Image")));
            this.toolPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPrint.Name = "toolPrint";
            this.toolPrint.Size = new System.Drawing.Size(36, 36);
            this.toolPrint.Text = "Печать...";
            this.toolPrint.Click += new System.EventHandler(this.toolPrint_Click);
            // 
            // toolExport
            // 
            this.toolExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolExport.Image = ((System.Drawing.Image)(resources.GetObject("toolExport.Image")));
            this.toolExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolExport.Name = "toolExport";
            this.toolExport.Size = new System.Drawing.Size(36, 36);
            this.toolExport.Text = "Экспорт в файл...";
            this.toolExport.Click += new System.EventHandler(this.toolExport_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbKit);
            this.groupBox1.Controls.Add(this.rbName);
            this.groupBox1.Controls.Add(this.rbAll);
            this.groupBox1.Controls.Add(this.rbProduct);
            this.groupBox1.Controls.Add(this.rbStore);
            this.groupBox1.Controls.Add(this.rbGroup);
            this.groupBox1.Controls.Add(this.rbComp);
            this.groupBox1.Location = new System.Drawing.Point(12, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(240, 182);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Критерий поиска наличия компонентов";
            // 
            // rbKit
            // 
            this.rbKit.AutoSize = true;
            this.rbKit.Location = new System.Drawing.Point(30, 108);
            this.rbKit.Name = "rbKit";
            this.rbKit.Size = new System.Drawing.Size(120, 17);
            this.rbKit.TabIndex = 6;
            this.rbKit.Text = "Комплект изделий";
            this.rbKit.UseVisualStyleBackColor = true;
            this.rbKit.CheckedChanged += new System.EventHandler(this.rbKit_CheckedChanged);
            // 
            // rbName
            // 
            this.rbName.AutoSize = true;
            this.rbName.Location = new System.Drawing.Point(30, 152);
            this.rbName.Name = "rbName";
            this.rbName.Size = new System.Drawing.Size(146, 17);
            this.rbName.TabIndex = 5;
            this.rbName.Text = "Подобие наименования";
            this.rbName.UseVisualStyleBackColor = true;
            this.rbName.CheckedChanged += new System.EventHandler(this.rbName_CheckedChanged);
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Location = new System.Drawing.Point(30, 20);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(110, 17);
            this.rbAll.TabIndex = 4;
            this.rbAll.Text = "Все компоненты";
            this.rbAll.UseVisualStyleBackColor = true;
            this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
            // 
            // rbProduct
            // 
            this.rbProduct.AutoSize = true;
            this.rbProduct.Location = new System.Drawing.Point(30, 86);
            this.rbProduct.Name = "rbProduct";
            this.rbProduct.Size = new System.Drawing.Size(132, 17);
            this.rbProduct.TabIndex = 2;
            this.rbProduct.Text = "Перечень элементов";
            this.rbProduct.UseVisualStyleBackColor = true;
            this.rbProduct.CheckedChanged += new System.EventHandler(this.rbProduct_CheckedChanged);
            // 
            // rbStore
            // 
            this.rbStore.AutoSize = true;
            this.rbStore.Location = new System.Drawing.Point(30, 130);
            this.rbStore.Name = "rbStore";
            this.rbStore.Size = new System.Drawing.Size(101, 17);
            this.rbStore.TabIndex = 3;
            this.rbStore.Text = "Секция склада";
            this.rbStore.UseVisualStyleBackColor = true;
            this.rbStore.CheckedChanged += new System.EventHandler(this.rbStore_CheckedChanged);
            // 
            // rbGroup
            // 
            this.rbGroup.AutoSize = true;
            this.rbGroup.Location = new System.Drawing.Point(30, 64);
            this.rbGroup.Name = "rbGroup";
            this.rbGroup.Size = new System.Drawing.Size(148, 17);
            this.rbGroup.TabIndex = 1;
            this.rbGroup.Text = "Категория компонентов";
            this.rbGroup.UseVisualStyleBackColor = true;
            this.rbGroup.CheckedChanged += new System.EventHandler(this.rbGroup_CheckedChanged);
            // 
            // rbComp
            // 
            this.rbComp.AutoSize = true;
            this.rbComp.Location = new System.Drawing.Point(30, 42);
            this.rbComp.Name = "rbComp";
            this.rbComp.Size = new System.Drawing.Size(151, 17);
            this.rbComp.TabIndex = 0;
            this.rbComp.Text = "Электронный компонент";
            this.rbComp.UseVisualStyleBackColor = true;
            this.rbComp.CheckedChanged += new System.EventHandler(this.rbComp_CheckedChanged);
            // 
            // lblFind
            // 
            this.lblFind.AutoSize = true;
            this.lblFind.Location = new System.Drawing.Point(8, 238);
            this.lblFind.Name = "lblFind";
            this.lblFind.Size = new System.Drawing.Size(66, 13);
            this.lblFind.TabIndex = 11;
            this.lblFind.Text = "Компонент:";
            // 
            // cbSortByGroup
            // 
            this.cbSortByGroup.AutoSize = true;
            this.cbSortByGroup.Location = new System.Drawing.Point(12, 280);
            this.cbSortByGroup.Name = "cbSortByGroup";
            this.cbSortByGroup.Size = new System.Drawing.Size(174, 17);
            this.cbSortByGroup.TabIndex = 14;
            this.cbSortByGroup.Text = "Группировать по категориям";
            this.cbSortByGroup.UseVisualStyleBackColor = true;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(224, 254);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(28, 20);
            this.btnSelect.TabIndex = 15;
            this.btnSelect.Text = "...";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // txtObject
            // 
            this.txtObject.Location = new System.Drawing.Point(11, 254);
            this.txtObject.Name = "txtObject";
            this.txtObject.ReadOnly = true;
            this.txtObject.Size = new System.Drawing.Size(207, 20);
            this.txtObject.TabIndex = 16;
            this.txtObject.TextChanged += new System.EventHandler(this.txtObject_TextChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // FormVedNal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(264, 310);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.txtObject);
            this.Controls.Add(this.cbSortByGroup);
            this.Controls.Add(this.lblFind);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormVedNal";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ведомость наличия";
            this.Load += new System.EventHandler(this.FormVedNal_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolView;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbGroup;
        private System.Windows.Forms.RadioButton rbComp;
        private System.Windows.Forms.RadioButton rbProduct;
        private System.Windows.Forms.RadioButton rbStore;
        private System.Windows.Forms.Label lblFind;
        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.RadioButton rbName;
        private System.Windows.Forms.RadioButton rbKit;
        private System.Windows.Forms.ToolStripButton toolPrint;
        private System.Windows.Forms.ToolStripButton toolExport;
        private System.Windows.Forms.CheckBox cbSortByGroup;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.TextBox txtObject;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}
