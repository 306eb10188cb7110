namespace Comp
{
  partial class FormCustomerOrderReport
  {
    /// <summary>
    /// Обязательная переменная конструктора.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Освободить все используемые ресурсы.
    /// </summary>
    /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
    protected override void Dispose( bool disposing )
    {
      if ( disposing && ( components != null ) ) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Код, автоматически созданный конструктором форм Windows

    /// <summary>
    /// Требуемый метод для поддержки конструктора — не изменяйте 
    /// содержимое этого метода с помощью редактора кода.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormCustomerOrderReport ) );
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.toolExport = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolSave = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.toolPrint = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.toolSearch = new System.Windows.Forms.ToolStripTextBox();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.toolKind = new System.Windows.Forms.ToolStripComboBox();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.toolSort = new System.Windows.Forms.ToolStripComboBox();
      this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
      this.toolRefresh = new System.Windows.Forms.ToolStripButton();
      this.statusStrip1 = new System.Windows.Forms.StatusStrip();
      this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
      this.statusData = new System.Windows.Forms.ToolStripStatusLabel();
      this.panel1 = new System.Windows.Forms.Panel();
      this.cbState = new System.Windows.Forms.ComboBox();
      this.lblStatus = new System.Windows.Forms.Label();
      this.refCustomer = new TalleLia.ControlRef();
      this.lblCustomerOrder = new System.Windows.Forms.Label();
      this.refPeriod = new TalleLia.ControlRef();
      this.picInfo = new System.Windows.Forms.PictureBox();
      this.lblComp = new System.Windows.Forms.Label();
      this.grid = new System.Windows.Forms.DataGridView();
      this.contextMenuTable = new System.Windows.Forms.ContextMenuStrip( this.components );
      this.toolContextOrder = new System.Windows.Forms.ToolStripMenuItem();
      this.toolContextPositions = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolContextAdd = new System.Windows.Forms.ToolStripMenuItem();
      this.toolContextDel = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStrip1.SuspendLayout();
      this.statusStrip1.SuspendLayout();
      this.panel1.SuspendLayout();
      ( (System.ComponentModel.ISupportInitialize)( this.picInfo ) ).BeginInit();
      ( (System.ComponentModel.ISupportInitialize)( this.grid ) ).BeginInit();
      this.contextMenuTable.SuspendLayout();
      this.SuspendLayout();
      // 
      // toolStrip1
      // 
      this.toolStrip1.ImageScalingSize = new System.Drawing.Size( 32, 32 );
      this.toolStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolExport,
            this.toolStripSeparator1,
            this.toolSave,
            this.toolStripSeparator2,
            this.toolPrint,
            this.toolStripSeparator3,
            this.toolSearch,
            this.toolStripSeparator4,
            this.toolKind,
            this.toolStripSeparator5,
            this.toolSort,
            this.toolStripSeparator6,
            this.toolRefresh} );
      this.toolStrip1.Location = new System.Drawing.Point( 0, 0 );
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new System.Drawing.Size( 784, 39 );
      this.toolStrip1.TabIndex = 4;
      this.toolStrip1.Text = "toolStrip1";
      // 
      // toolExport
      // 
      this.toolExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolExport.Image = ( (System.Drawing.Image)( resources.GetObject( "toolExport.Image" ) ) );
      this.toolExport.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolExport.Name = "toolExport";
      this.toolExport.Size = new System.Drawing.Size( 36, 36 );
      this.toolExport.Text = "Экспорт в Excel файл...";
      this.toolExport.Click += new System.EventHandler( this.toolExport_Click );
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size( 6, 39 );
      // 
      // toolSave
      // 
      this.toolSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolSave.Image = global::Comp.Properties.Resources.Document_Disk;
      this.toolSave.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolSave.Name = "toolSave";
      this.toolSave.Size = new System.Drawing.Size( 36, 36 );
      this.toolSave.Text = "Экспорт в CSV файл...";
      this.toolSave.Click += new System.EventHandler( this.toolSave_Click );
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size( 6, 39 );
      // 
      // toolPrint
      // 
      this.toolPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolPrint.Image = global::Comp.Properties.Resources.Document_Print;
      this.toolPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolPrint.Name = "toolPrint";
      this.toolPrint.Size = new System.Drawing.Size( 36, 36 );
      this.toolPrint.Text = "Печать...";
      this.toolPrint.Click += new System.EventHandler( this.toolPrint_Click );
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size( 6, 39 );
      // 
      // toolSearch
      // 
      this.toolSearch.AutoSize = false;
      this.toolSearch.Name = "toolSearch";
      this.toolSearch.Size = new System.Drawing.Size( 110, 23 );
      this.toolSearch.ToolTipText = "Введите выражение для поиска и нажмите Enter";
      this.toolSearch.KeyUp += new System.Windows.Forms.KeyEventHandler( this.toolSearch_KeyUp );
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size( 6, 39 );
      // 
      // toolKind
      // 
      this.toolKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.toolKind.Name = "toolKind";
      this.toolKind.Size = new System.Drawing.Size( 100, 39 );
      this.toolKind.ToolTipText = "Вид отчета";
      this.toolKind.SelectedIndexChanged += new System.EventHandler( this.toolKind_SelectedIndexChanged );
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      this.toolStripSeparator5.Size = new System.Drawing.Size( 6, 39 );
      // 
      // toolSort
      // 
      this.toolSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.toolSort.Name = "toolSort";
      this.toolSort.Size = new System.Drawing.Size( 110, 39 );
      this.toolSort.ToolTipText = "Сортировка заказов";
      // 
      // toolStripSeparator6
      // 
      this.toolStripSeparator6.Name = "toolStripSeparator6";
      this.toolStripSeparator6.Size = new System.Drawing.Size( 6, 39 );
      // 
      // toolRefresh
      // 
      this.toolRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolRefresh.Image = ( (System.Drawing.Image)( resources.GetObject( "toolRefresh.Image" ) ) );
      this.toolRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolRefresh.Name = "toolRefresh";
      this.toolRefresh.Size = new System.Drawing.Size( 36, 36 );
      this.toolRefresh.Text = "Обновить";
      this.toolRefresh.Click += new System.EventHandler( this.toolRefresh_Click );
      // 
      // statusStrip1
      // 
      this.statusStrip1.ImageScalingSize = new System.Drawing.Size( 28, 28 );
      this.statusStrip1.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.statusInfo,
            this.statusData} );
      this.statusStrip1.Location = new System.Drawing.Point( 0, 359 );
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.Size = new System.Drawing.Size( 784, 22 );
      this.statusStrip1.TabIndex = 10;
      this.statusStrip1.Text = "statusStrip1";
      // 
      // statusInfo
      // 
      this.statusInfo.Name = "statusInfo";
      this.statusInfo.Size = new System.Drawing.Size( 41, 17 );
      this.statusInfo.Text = "Всего:";
      // 
      // statusData
      // 
      this.statusData.AutoSize = false;
      this.statusData.Name = "statusData";
      this.statusData.Size = new System.Drawing.Size( 70, 17 );
      this.statusData.Text = "0";
      this.statusData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panel1
      // 
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel1.Controls.Add( this.cbState );
      this.panel1.Controls.Add( this.lblStatus );
      this.panel1.Controls.Add( this.refCustomer );
      this.panel1.Controls.Add( this.lblCustomerOrder );
      this.panel1.Controls.Add( this.refPeriod );
      this.panel1.Controls.Add( this.picInfo );
      this.panel1.Controls.Add( this.lblComp );
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
      this.panel1.Location = new System.Drawing.Point( 0, 39 );
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size( 784, 74 );
      this.panel1.TabIndex = 12;
      // 
      // cbState
      // 
      this.cbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbState.FormattingEnabled = true;
      this.cbState.Location = new System.Drawing.Point( 85, 49 );
      this.cbState.Name = "cbState";
      this.cbState.Size = new System.Drawing.Size( 141, 21 );
      this.cbState.TabIndex = 51;
      // 
      // lblStatus
      // 
      this.lblStatus.AutoSize = true;
      this.lblStatus.Location = new System.Drawing.Point( 27, 52 );
      this.lblStatus.Name = "lblStatus";
      this.lblStatus.Size = new System.Drawing.Size( 44, 13 );
      this.lblStatus.TabIndex = 50;
      this.lblStatus.Text = "Статус:";
      // 
      // refCustomer
      // 
      this.refCustomer.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
            | System.Windows.Forms.AnchorStyles.Right ) ) );
      this.refCustomer.EmptyText = "...";
      this.refCustomer.ForeColor = System.Drawing.SystemColors.ControlText;
      this.refCustomer.Location = new System.Drawing.Point( 85, 25 );
      this.refCustomer.MaximumSize = new System.Drawing.Size( 330, 22 );
      this.refCustomer.MinimumSize = new System.Drawing.Size( 100, 22 );
      this.refCustomer.Name = "refCustomer";
      this.refCustomer.Obj = null;
      this.refCustomer.ObjText = "...";
      this.refCustomer.Size = new System.Drawing.Size( 330, 22 );
      this.refCustomer.TabIndex = 49;
      this.refCustomer.EventRefClick += new TalleLia.ControlRef.DelegateRefClick( this.refCustomer_EventRefClick );
      this.refCustomer.EventDelClick += new TalleLia.ControlRef.DelegateDelClick( this.refCustomer_EventDelClick );
      // 
      // lblCustomerOrder
      // 
      this.lblCustomerOrder.AutoSize = true;
      this.lblCustomerOrder.Location = new System.Drawing.Point( 27, 29 );
      this.lblCustomerOrder.Name = "lblCustomerOrder";
      this.lblCustomerOrder.Size = new System.Drawing.Size( 46, 13 );
      this.lblCustomerOrder.TabIndex = 48;
      this.lblCustomerOrder.Text = "Клиент:";
      // 
      // refPeriod
      // 
      this.refPeriod.EmptyText = "...";
      this.refPeriod.ForeColor = System.Drawing.SystemColors.ControlText;
      this.refPeriod.Location = new System.Drawing.Point( 85, 2 );
      this.refPeriod.MaximumSize = new System.Drawing.Size( 330, 22 );
      this.refPeriod.MinimumSize = new System.Drawing.Size( 100, 22 );
      this.refPeriod.Name = "refPeriod";
      this.refPeriod.Obj = null;
      this.refPeriod.ObjText = "...";
      this.refPeriod.Size = new System.Drawing.Size( 330, 22 );
      this.refPeriod.TabIndex = 47;
      this.refPeriod.EventRefClick += new TalleLia.ControlRef.DelegateRefClick( this.refPeriod_EventRefClick );
      // 
      // picInfo
      // 
      this.picInfo.Image = ((System.Drawing.Image)(resources.GetObject("picInfo.Image")));
      this.picInfo.Location = new System.Drawing.Point( 5, 5 );
      this.picInfo.Name = "picInfo";
      this.picInfo.Size = new System.Drawing.Size( 16, 16 );
      this.picInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.picInfo.TabIndex = 37;
      this.picInfo.TabStop = false;
      // 
      // lblComp
      // 
      this.lblComp.AutoSize = true;
      this.lblComp.Location = new System.Drawing.Point( 27, 7 );
      this.lblComp.Name = "lblComp";
      this.lblComp.Size = new System.Drawing.Size( 48, 13 );
      this.lblComp.TabIndex = 8;
      this.lblComp.Text = "Период:";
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
      this.grid.Location = new System.Drawing.Point( 0, 113 );
      this.grid.MultiSelect = false;
      this.grid.Name = "grid";
      this.grid.ReadOnly = true;
      this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.grid.Size = new System.Drawing.Size( 784, 246 );
      this.grid.TabIndex = 13;
      this.grid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler( this.grid_CellClick );
      this.grid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler( this.grid_CellContentClick );
      this.grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler( this.grid_CellFormatting );
      this.grid.CurrentCellChanged += new System.EventHandler( this.grid_CurrentCellChanged );
      this.grid.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler( this.grid_RowPrePaint );
      this.grid.Sorted += new System.EventHandler( this.grid_Sorted );
      // 
      // contextMenuTable
      // 
      this.contextMenuTable.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolContextOrder,
            this.toolContextPositions,
            this.toolStripMenuItem1,
            this.toolContextAdd,
            this.toolContextDel} );
      this.contextMenuTable.Name = "contextMenuTable";
      this.contextMenuTable.Size = new System.Drawing.Size( 232, 98 );
      this.contextMenuTable.Opening += new System.ComponentModel.CancelEventHandler( this.contextMenuTable_Opening );
      // 
      // toolContextOrder
      // 
      this.toolContextOrder.Image = ( (System.Drawing.Image)( resources.GetObject( "toolContextOrder.Image" ) ) );
      this.toolContextOrder.Name = "toolContextOrder";
      this.toolContextOrder.Size = new System.Drawing.Size( 231, 22 );
      this.toolContextOrder.Text = "Карточка заказа...";
      this.toolContextOrder.Click += new System.EventHandler( this.toolContextOrder_Click );
      // 
      // toolContextPositions
      // 
      this.toolContextPositions.Image = ( (System.Drawing.Image)( resources.GetObject( "toolContextPositions.Image" ) ) );
      this.toolContextPositions.Name = "toolContextPositions";
      this.toolContextPositions.Size = new System.Drawing.Size( 231, 22 );
      this.toolContextPositions.Text = "Позиции заказа...";
      this.toolContextPositions.Click += new System.EventHandler( this.toolContextPositions_Click );
      // 
      // toolStripMenuItem1
      // 
      this.toolStripMenuItem1.Name = "toolStripMenuItem1";
      this.toolStripMenuItem1.Size = new System.Drawing.Size( 228, 6 );
      // 
      // toolContextAdd
      // 
      this.toolContextAdd.Image = ( (System.Drawing.Image)( resources.GetObject( "toolContextAdd.Image" ) ) );
      this.toolContextAdd.Name = "toolContextAdd";
      this.toolContextAdd.Size = new System.Drawing.Size( 231, 22 );
      this.toolContextAdd.Text = "Добавить заказ в отчет...";
      this.toolContextAdd.Click += new System.EventHandler( this.toolContextAdd_Click );
      // 
      // toolContextDel
      // 
      this.toolContextDel.Image = ( (System.Drawing.Image)( resources.GetObject( "toolContextDel.Image" ) ) );
      this.toolContextDel.Name = "toolContextDel";
      this.toolContextDel.Size = new System.Drawing.Size( 231, 22 );
      this.toolContextDel.Text = "Исключить заказ из отчета...";
      this.toolContextDel.Click += new System.EventHandler( this.toolContextDel_Click );
      // 
      // FormCustomerOrderReport
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size( 784, 381 );
      this.Controls.Add( this.grid );
      this.Controls.Add( this.panel1 );
      this.Controls.Add( this.statusStrip1 );
      this.Controls.Add( this.toolStrip1 );
      this.ForeColor = System.Drawing.SystemColors.ControlText;
      this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormCustomerOrderReport";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Отчет по заказам клиентов";
      this.Load += new System.EventHandler( this.FormCustomerOrderReport_Load );
      this.toolStrip1.ResumeLayout( false );
      this.toolStrip1.PerformLayout();
      this.statusStrip1.ResumeLayout( false );
      this.statusStrip1.PerformLayout();
      this.panel1.ResumeLayout( false );
      this.panel1.PerformLayout();
      ( (System.ComponentModel.ISupportInitialize)( this.picInfo ) ).EndInit();
      ( (System.ComponentModel.ISupportInitialize)( this.grid ) ).EndInit();
      this.contextMenuTable.ResumeLayout( false );
      this.ResumeLayout( false );
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.StatusStrip statusStrip1;
    private System.Windows.Forms.ToolStripStatusLabel statusInfo;
    private System.Windows.Forms.ToolStripStatusLabel statusData;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.DataGridView grid;
    private System.Windows.Forms.Label lblComp;
    private System.Windows.Forms.PictureBox picInfo;
    private System.Windows.Forms.ToolStripButton toolSave;
    private System.Windows.Forms.ToolStripTextBox toolSearch;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripButton toolRefresh;
    private TalleLia.ControlRef refPeriod;
    private TalleLia.ControlRef refCustomer;
    private System.Windows.Forms.Label lblCustomerOrder;
    private System.Windows.Forms.ToolStripButton toolPrint;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ComboBox cbState;
    private System.Windows.Forms.Label lblStatus;
    private System.Windows.Forms.ToolStripButton toolExport;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    private System.Windows.Forms.ToolStripComboBox toolKind;
    private System.Windows.Forms.ToolStripComboBox toolSort;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    private System.Windows.Forms.ContextMenuStrip contextMenuTable;
    private System.Windows.Forms.ToolStripMenuItem toolContextOrder;
    private System.Windows.Forms.ToolStripMenuItem toolContextPositions;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem toolContextDel;
    private System.Windows.Forms.ToolStripMenuItem toolContextAdd;
  }
}
