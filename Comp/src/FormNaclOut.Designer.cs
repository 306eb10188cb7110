namespace Comp
{
  partial class FormNaclOut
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaclOut));
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.toolSaveAs = new System.Windows.Forms.ToolStripDropDownButton();
      this.toolSaveAsCSV = new System.Windows.Forms.ToolStripMenuItem();
      this.toolSaveAsXML = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolPrint = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.toolEdit = new System.Windows.Forms.ToolStripButton();
      this.toolDel = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.toolPosition = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.toolSearch = new System.Windows.Forms.ToolStripTextBox();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.toolCustom = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
      this.toolSelect = new System.Windows.Forms.ToolStripButton();
      this.statusStrip1 = new System.Windows.Forms.StatusStrip();
      this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
      this.statusSumma = new System.Windows.Forms.ToolStripStatusLabel();
      this.panel1 = new System.Windows.Forms.Panel();
      this.refFilterOrder = new TalleLia.ControlRef();
      this.lblOrder = new System.Windows.Forms.Label();
      this.refFilterPeriod = new TalleLia.ControlRef();
      this.picInfo = new System.Windows.Forms.PictureBox();
      this.lblPeriod = new System.Windows.Forms.Label();
      this.grid = new System.Windows.Forms.DataGridView();
      this.contextMenuTable = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.toolContextEdit = new System.Windows.Forms.ToolStripMenuItem();
      this.toolContextPos = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolContextMail = new System.Windows.Forms.ToolStripMenuItem();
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
            this.toolSaveAs,
            this.toolStripSeparator1,
            this.toolPrint,
            this.toolStripSeparator2,
            this.toolEdit,
            this.toolDel,
            this.toolStripSeparator3,
            this.toolPosition,
            this.toolStripSeparator4,
            this.toolSearch,
            this.toolStripSeparator5,
            this.toolCustom,
            this.toolStripSeparator6,
            this.toolSelect});
      this.toolStrip1.Location = new System.Drawing.Point(0, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new System.Drawing.Size(604, 39);
      this.toolStrip1.TabIndex = 5;
      this.toolStrip1.Text = "toolStrip1";
      // 
      // toolSaveAs
      // 
      this.toolSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolSaveAs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolSaveAsCSV,
            this.toolSaveAsXML});
      this.toolSaveAs.Image = global::Comp.Properties.Resources.Document_Disk;
      this.toolSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolSaveAs.Name = "toolSaveAs";
      this.toolSaveAs.Size = new System.Drawing.Size(45, 36);
      this.toolSaveAs.Text = "Сохранить как...";
      // 
      // toolSaveAsCSV
      // 
      this.toolSaveAsCSV.Name = "toolSaveAsCSV";
      this.toolSaveAsCSV.Size = new System.Drawing.Size(222, 22);
      this.toolSaveAsCSV.Text = "Сохранить как CSV файл...";
      this.toolSaveAsCSV.Click += new System.EventHandler(this.toolSaveAsCSV_Click);
      // 
      // toolSaveAsXML
      // 
      this.toolSaveAsXML.Name = "toolSaveAsXML";
      this.toolSaveAsXML.Size = new System.Drawing.Size(222, 22);
      this.toolSaveAsXML.Text = "Сохранить как XML файл...";
      this.toolSaveAsXML.Click += new System.EventHandler(this.toolSaveAsXML_Click);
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
      // toolEdit
      // 
      this.toolEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolEdit.Image")));
      this.toolEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolEdit.Name = "toolEdit";
      this.toolEdit.Size = new System.Drawing.Size(36, 36);
      this.toolEdit.Text = "Изменить реквизиты...";
      this.toolEdit.Click += new System.EventHandler(this.toolEdit_Click);
      // 
      // toolDel
      // 
      this.toolDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolDel.Image = ((System.Drawing.Image)(resources.GetObject("toolDel.Image")));
      this.toolDel.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolDel.Name = "toolDel";
      this.toolDel.Size = new System.Drawing.Size(36, 36);
      this.toolDel.Text = "Удалить накладную";
      this.toolDel.Click += new System.EventHandler(this.toolDel_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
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
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
      // 
      // toolSearch
      // 
      this.toolSearch.AutoSize = false;
      this.toolSearch.Name = "toolSearch";
      this.toolSearch.Size = new System.Drawing.Size(110, 23);
      this.toolSearch.ToolTipText = "Введите выражение для поиска";
      this.toolSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.toolSearch_KeyUp);
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      this.toolStripSeparator5.Size = new System.Drawing.Size(6, 39);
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
      this.toolSelect.Text = "Выбрать накладную";
      this.toolSelect.Click += new System.EventHandler(this.toolSelect_Click);
      // 
      // statusStrip1
      // 
      this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusInfo,
            this.statusSumma});
      this.statusStrip1.Location = new System.Drawing.Point(0, 259);
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.Size = new System.Drawing.Size(604, 22);
      this.statusStrip1.TabIndex = 11;
      this.statusStrip1.Text = "statusStrip1";
      // 
      // statusInfo
      // 
      this.statusInfo.Name = "statusInfo";
      this.statusInfo.Size = new System.Drawing.Size(109, 17);
      this.statusInfo.Text = "Всего документов:";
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
      this.panel1.Controls.Add(this.refFilterPeriod);
      this.panel1.Controls.Add(this.picInfo);
      this.panel1.Controls.Add(this.lblPeriod);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
      this.panel1.Location = new System.Drawing.Point(0, 39);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(604, 52);
      this.panel1.TabIndex = 13;
      // 
      // refFilterOrder
      // 
      this.refFilterOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.refFilterOrder.EmptyText = "...";
      this.refFilterOrder.ForeColor = System.Drawing.SystemColors.ControlText;
      this.refFilterOrder.Location = new System.Drawing.Point(91, 26);
      this.refFilterOrder.MaximumSize = new System.Drawing.Size(330, 22);
      this.refFilterOrder.MinimumSize = new System.Drawing.Size(100, 22);
      this.refFilterOrder.Name = "refFilterOrder";
      this.refFilterOrder.Obj = null;
      this.refFilterOrder.ObjText = "...";
      this.refFilterOrder.Size = new System.Drawing.Size(330, 22);
      this.refFilterOrder.TabIndex = 44;
      this.refFilterOrder.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.RefFilterOrder_EventRefClick);
      this.refFilterOrder.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.RefFilterOrder_EventDelClick);
      // 
      // lblOrder
      // 
      this.lblOrder.AutoSize = true;
      this.lblOrder.Location = new System.Drawing.Point(28, 30);
      this.lblOrder.Name = "lblOrder";
      this.lblOrder.Size = new System.Drawing.Size(41, 13);
      this.lblOrder.TabIndex = 43;
      this.lblOrder.Text = "Заказ:";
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
      this.refFilterPeriod.Size = new System.Drawing.Size(330, 22);
      this.refFilterPeriod.TabIndex = 40;
      this.refFilterPeriod.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refFilterPeriod_EventRefClick);
      this.refFilterPeriod.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refFilterPeriod_EventDelClick);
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
      // lblPeriod
      // 
      this.lblPeriod.AutoSize = true;
      this.lblPeriod.Location = new System.Drawing.Point(27, 7);
      this.lblPeriod.Name = "lblPeriod";
      this.lblPeriod.Size = new System.Drawing.Size(48, 13);
      this.lblPeriod.TabIndex = 4;
      this.lblPeriod.Text = "Период:";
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
      this.grid.Location = new System.Drawing.Point(0, 91);
      this.grid.MultiSelect = false;
      this.grid.Name = "grid";
      this.grid.ReadOnly = true;
      this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.grid.Size = new System.Drawing.Size(604, 168);
      this.grid.TabIndex = 14;
      this.grid.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
      // 
      // contextMenuTable
      // 
      this.contextMenuTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolContextEdit,
            this.toolContextPos,
            this.toolStripMenuItem1,
            this.toolContextMail});
      this.contextMenuTable.Name = "contextMenuTable";
      this.contextMenuTable.Size = new System.Drawing.Size(241, 98);
      this.contextMenuTable.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuTable_Opening);
      // 
      // toolContextEdit
      // 
      this.toolContextEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolContextEdit.Image")));
      this.toolContextEdit.Name = "toolContextEdit";
      this.toolContextEdit.Size = new System.Drawing.Size(240, 22);
      this.toolContextEdit.Text = "Изменить реквизиты...";
      this.toolContextEdit.Click += new System.EventHandler(this.toolEdit_Click);
      // 
      // toolContextPos
      // 
      this.toolContextPos.Image = ((System.Drawing.Image)(resources.GetObject("toolContextPos.Image")));
      this.toolContextPos.Name = "toolContextPos";
      this.toolContextPos.Size = new System.Drawing.Size(240, 22);
      this.toolContextPos.Text = "Позиции документа...";
      this.toolContextPos.Click += new System.EventHandler(this.toolPosition_Click);
      // 
      // toolStripMenuItem1
      // 
      this.toolStripMenuItem1.Name = "toolStripMenuItem1";
      this.toolStripMenuItem1.Size = new System.Drawing.Size(237, 6);
      // 
      // toolContextMail
      // 
      this.toolContextMail.Image = ((System.Drawing.Image)(resources.GetObject("toolContextMail.Image")));
      this.toolContextMail.Name = "toolContextMail";
      this.toolContextMail.Size = new System.Drawing.Size(240, 22);
      this.toolContextMail.Text = "Сборка накладной завершена";
      this.toolContextMail.Click += new System.EventHandler(this.toolContextMail_Click);
      // 
      // FormNaclOut
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(604, 281);
      this.Controls.Add(this.grid);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.statusStrip1);
      this.Controls.Add(this.toolStrip1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormNaclOut";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Расходные накладные";
      this.Load += new System.EventHandler(this.FormNaclOut_Load);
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
    private System.Windows.Forms.ToolStripButton toolDel;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.ToolStripStatusLabel statusInfo;
    private System.Windows.Forms.ToolStripStatusLabel statusSumma;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton toolSelect;
    private System.Windows.Forms.ToolStripButton toolEdit;
    private System.Windows.Forms.ToolStripButton toolPrint;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.Panel panel1;
    private TalleLia.ControlRef refFilterPeriod;
    private System.Windows.Forms.PictureBox picInfo;
    private System.Windows.Forms.Label lblPeriod;
    private System.Windows.Forms.DataGridView grid;
    private System.Windows.Forms.ToolStripDropDownButton toolSaveAs;
    private System.Windows.Forms.ToolStripMenuItem toolSaveAsCSV;
    private System.Windows.Forms.ToolStripMenuItem toolSaveAsXML;
    private System.Windows.Forms.ToolStripButton toolPosition;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private TalleLia.ControlRef refFilterOrder;
    private System.Windows.Forms.Label lblOrder;
    private System.Windows.Forms.ContextMenuStrip contextMenuTable;
    private System.Windows.Forms.ToolStripMenuItem toolContextPos;
    private System.Windows.Forms.ToolStripMenuItem toolContextEdit;
    private System.Windows.Forms.ToolStripButton toolCustom;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripTextBox toolSearch;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem toolContextMail;
  }
}
