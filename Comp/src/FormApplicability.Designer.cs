namespace Comp
{
  partial class FormApplicability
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormApplicability));
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.toolSave = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolPrint = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.toolCustom = new System.Windows.Forms.ToolStripButton();
      this.statusStrip1 = new System.Windows.Forms.StatusStrip();
      this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
      this.statusSumma = new System.Windows.Forms.ToolStripStatusLabel();
      this.panel1 = new System.Windows.Forms.Panel();
      this.rbComp = new System.Windows.Forms.RadioButton();
      this.objRefProduct = new TalleLia.ControlRefT();
      this.rbProduct = new System.Windows.Forms.RadioButton();
      this.cbFull = new System.Windows.Forms.CheckBox();
      this.refFilterComp = new TalleLia.ControlRef();
      this.picInfo = new System.Windows.Forms.PictureBox();
      this.grid = new System.Windows.Forms.DataGridView();
      this.contextMenuTable = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.toolContextDetails = new System.Windows.Forms.ToolStripMenuItem();
      this.toolContextTechDocs = new System.Windows.Forms.ToolStripMenuItem();
      this.toolContextBOM = new System.Windows.Forms.ToolStripMenuItem();
      this.toolContextSpec = new System.Windows.Forms.ToolStripMenuItem();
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
        this.toolSave,
        this.toolStripSeparator1,
        this.toolPrint,
        this.toolStripSeparator2,
        this.toolCustom});
      this.toolStrip1.Location = new System.Drawing.Point(0, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new System.Drawing.Size(704, 39);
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
      this.statusStrip1.ImageScalingSize = new System.Drawing.Size(28, 28);
      this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.statusInfo,
        this.statusSumma});
      this.statusStrip1.Location = new System.Drawing.Point(0, 339);
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.Size = new System.Drawing.Size(704, 22);
      this.statusStrip1.TabIndex = 10;
      this.statusStrip1.Text = "statusStrip1";
      //
      // statusInfo
      //
      this.statusInfo.Name = "statusInfo";
      this.statusInfo.Size = new System.Drawing.Size(224, 17);
      this.statusInfo.Text = "Максимальное количество на изделие:";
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
      this.panel1.Controls.Add(this.rbComp);
      this.panel1.Controls.Add(this.objRefProduct);
      this.panel1.Controls.Add(this.rbProduct);
      this.panel1.Controls.Add(this.cbFull);
      this.panel1.Controls.Add(this.refFilterComp);
      this.panel1.Controls.Add(this.picInfo);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
      this.panel1.Location = new System.Drawing.Point(0, 39);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(704, 72);
      this.panel1.TabIndex = 12;
      //
      // rbComp
      //
      this.rbComp.AutoSize = true;
      this.rbComp.Location = new System.Drawing.Point(30, 6);
      this.rbComp.Name = "rbComp";
      this.rbComp.Size = new System.Drawing.Size(84, 17);
      this.rbComp.TabIndex = 47;
      this.rbComp.Text = "Компонент:";
      this.rbComp.UseVisualStyleBackColor = true;
      this.rbComp.CheckedChanged += new System.EventHandler(this.OnCheckedChanged);
      //
      // objRefProduct
      //
      this.objRefProduct.EmptyText = "...";
      this.objRefProduct.Location = new System.Drawing.Point(219, 25);
      this.objRefProduct.MaximumSize = new System.Drawing.Size(350, 22);
      this.objRefProduct.MinimumSize = new System.Drawing.Size(120, 22);
      this.objRefProduct.Name = "objRefProduct";
      this.objRefProduct.Obj = null;
      this.objRefProduct.ObjText = "...";
      this.objRefProduct.Size = new System.Drawing.Size(330, 22);
      this.objRefProduct.TabIndex = 46;
      this.objRefProduct.EventRefClick += new TalleLia.ControlRefT.DelegateRefClick(this.objRefProduct_EventRefClick);
      this.objRefProduct.EventTreeClick += new TalleLia.ControlRefT.DelegateTreeClick(this.objRefProduct_EventTreeClick);
      //
      // rbProduct
      //
      this.rbProduct.AutoSize = true;
      this.rbProduct.Location = new System.Drawing.Point(30, 27);
      this.rbProduct.Name = "rbProduct";
      this.rbProduct.Size = new System.Drawing.Size(188, 17);
      this.rbProduct.TabIndex = 45;
      this.rbProduct.Text = "Деталь или сборочная единица:";
      this.rbProduct.UseVisualStyleBackColor = true;
      //
      // cbFull
      //
      this.cbFull.AutoSize = true;
      this.cbFull.Location = new System.Drawing.Point(30, 50);
      this.cbFull.Name = "cbFull";
      this.cbFull.Size = new System.Drawing.Size(385, 17);
      this.cbFull.TabIndex = 43;
      this.cbFull.Text = "Показывать и недействующие редакции конструкторских документов";
      this.cbFull.UseVisualStyleBackColor = true;
      this.cbFull.CheckedChanged += new System.EventHandler(this.cbFull_CheckedChanged);
      //
      // refFilterComp
      //
      this.refFilterComp.EmptyText = "...";
      this.refFilterComp.ForeColor = System.Drawing.SystemColors.ControlText;
      this.refFilterComp.Location = new System.Drawing.Point(219, 3);
      this.refFilterComp.Margin = new System.Windows.Forms.Padding(6);
      this.refFilterComp.MaximumSize = new System.Drawing.Size(330, 22);
      this.refFilterComp.MinimumSize = new System.Drawing.Size(100, 22);
      this.refFilterComp.Name = "refFilterComp";
      this.refFilterComp.Obj = null;
      this.refFilterComp.ObjText = "...";
      this.refFilterComp.Size = new System.Drawing.Size(330, 22);
      this.refFilterComp.TabIndex = 40;
      this.refFilterComp.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refFilterComp_EventRefClick);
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
      this.grid.Location = new System.Drawing.Point(0, 111);
      this.grid.MultiSelect = false;
      this.grid.Name = "grid";
      this.grid.ReadOnly = true;
      this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.grid.Size = new System.Drawing.Size(704, 228);
      this.grid.TabIndex = 13;
      this.grid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.Grid_CellContentClick);
      this.grid.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
      this.grid.Sorted += new System.EventHandler(this.grid_Sorted);
      //
      // contextMenuTable
      //
      this.contextMenuTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolContextDetails,
        this.toolContextTechDocs,
        this.toolContextBOM,
        this.toolContextSpec});
      this.contextMenuTable.Name = "contextMenuTable";
      this.contextMenuTable.Size = new System.Drawing.Size(218, 114);
      this.contextMenuTable.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuTable_Opening);
      //
      // toolContextDetails
      //
      this.toolContextDetails.Image = ((System.Drawing.Image)(resources.GetObject("toolContextDetails.Image")));
      this.toolContextDetails.Name = "toolContextDetails";
      this.toolContextDetails.Size = new System.Drawing.Size(217, 22);
      this.toolContextDetails.Text = "Карточка изделия...";
      this.toolContextDetails.Click += new System.EventHandler(this.toolContextDetails_Click);
      //
      // toolContextTechDocs
      //
      this.toolContextTechDocs.Image = ((System.Drawing.Image)(resources.GetObject("toolContextTechDocs.Image")));
      this.toolContextTechDocs.Name = "toolContextTechDocs";
      this.toolContextTechDocs.Size = new System.Drawing.Size(217, 22);
      this.toolContextTechDocs.Text = "Технические документы...";
      this.toolContextTechDocs.Click += new System.EventHandler(this.toolContextTechDocs_Click);
      //
      // toolContextBOM
      //
      this.toolContextBOM.Image = ((System.Drawing.Image)(resources.GetObject("toolContextBOM.Image")));
      this.toolContextBOM.Name = "toolContextBOM";
      this.toolContextBOM.Size = new System.Drawing.Size(217, 22);
      this.toolContextBOM.Text = "Перечень элементов...";
      this.toolContextBOM.Click += new System.EventHandler(this.toolContextBOM_Click);
      //
      // toolContextSpec
      //
      this.toolContextSpec.Image = ((System.Drawing.Image)(resources.GetObject("toolContextSpec.Image")));
      this.toolContextSpec.Name = "toolContextSpec";
      this.toolContextSpec.Size = new System.Drawing.Size(217, 22);
      this.toolContextSpec.Text = "Спецификация...";
      this.toolContextSpec.Click += new System.EventHandler(this.toolContextSpec_Click);
      //
      // FormApplicability
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(704, 361);
      this.Controls.Add(this.grid);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.statusStrip1);
      this.Controls.Add(this.toolStrip1);
      this.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormApplicability";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Применяемость комплектующих";
      this.Load += new System.EventHandler(this.FormApplicability_Load);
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
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.DataGridView grid;
    private System.Windows.Forms.PictureBox picInfo;
    private System.Windows.Forms.ToolStripButton toolSave;
    private System.Windows.Forms.ToolStripButton toolPrint;
    private TalleLia.ControlRef refFilterComp;
    private System.Windows.Forms.ContextMenuStrip contextMenuTable;
    private System.Windows.Forms.ToolStripMenuItem toolContextSpec;
    private System.Windows.Forms.ToolStripMenuItem toolContextDetails;
    private System.Windows.Forms.ToolStripMenuItem toolContextBOM;
    private System.Windows.Forms.CheckBox cbFull;
    private System.Windows.Forms.RadioButton rbProduct;
    private TalleLia.ControlRefT objRefProduct;
    private System.Windows.Forms.RadioButton rbComp;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton toolCustom;
    private System.Windows.Forms.ToolStripMenuItem toolContextTechDocs;
  }
}
