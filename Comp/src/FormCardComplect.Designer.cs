using TalleLia;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Comp
{
  public partial class FormCardComplect
  {
    private IContainer components;
    private ToolStrip toolStrip1;
    private StatusStrip statusStrip1;
    private ToolStripStatusLabel statusInfo;
    private ToolStripStatusLabel statusSumma;
    private ToolStripButton toolCustom;
    private Panel panel1;
    private PictureBox picInfo;
    private DataGridView grid;
    private ContextMenuStrip contextMenuTable;
    private ToolStripMenuItem toolContextSubList;
    private ToolStripMenuItem toolContextSubStock;
    private ToolStripMenuItem toolContextOrderFind;
    private DateTimePicker dtPlan;
    private ControlRef refClient;
    private Label lblDistrib;
    private ToolStripButton toolSelect;
    private ToolStripSeparator toolStripSeparator1;
    private RadioButton rbProdOrder;
    private RadioButton rbDate;
    private ControlRef refOrder;
    private ToolStripTextBox toolSearch;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripButton toolExport;
    private ToolStripSeparator toolStripSeparator3;
    private ControlRef refClientOrder;
    private RadioButton rbClientOrder;
    private ToolStripSeparator toolStripMenuItem1;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(FormCardComplect));
      toolStrip1 = new ToolStrip();
      toolExport = new ToolStripButton();
      toolStripSeparator1 = new ToolStripSeparator();
      toolSearch = new ToolStripTextBox();
      toolStripSeparator2 = new ToolStripSeparator();
      toolCustom = new ToolStripButton();
      toolStripSeparator3 = new ToolStripSeparator();
      toolSelect = new ToolStripButton();
      statusStrip1 = new StatusStrip();
      statusInfo = new ToolStripStatusLabel();
      statusSumma = new ToolStripStatusLabel();
      panel1 = new Panel();
      rbClientOrder = new RadioButton();
      rbProdOrder = new RadioButton();
      rbDate = new RadioButton();
      lblDistrib = new Label();
      dtPlan = new DateTimePicker();
      picInfo = new PictureBox();
      grid = new DataGridView();
      contextMenuTable = new ContextMenuStrip(components);
      toolContextSubList = new ToolStripMenuItem();
      toolContextSubStock = new ToolStripMenuItem();
      toolStripMenuItem1 = new ToolStripSeparator();
      toolContextOrderFind = new ToolStripMenuItem();
      refClientOrder = new ControlRef();
      refOrder = new ControlRef();
      refClient = new ControlRef();
      toolStrip1.SuspendLayout();
      statusStrip1.SuspendLayout();
      panel1.SuspendLayout();
      ((ISupportInitialize)picInfo).BeginInit();
      ((ISupportInitialize)grid).BeginInit();
      contextMenuTable.SuspendLayout();
      SuspendLayout();
      // 
      // toolStrip1
      // 
      toolStrip1.ImageScalingSize = new Size(32, 32);
      toolStrip1.Items.AddRange(new ToolStripItem[] { toolExport, toolStripSeparator1, toolSearch, toolStripSeparator2, toolCustom, toolStripSeparator3, toolSelect });
      toolStrip1.Location = new Point(0, 0);
      toolStrip1.Name = "toolStrip1";
      toolStrip1.Size = new Size(884, 39);
      toolStrip1.TabIndex = 4;
      toolStrip1.Text = "toolStrip1";
      // 
      // toolExport
      // 
      toolExport.DisplayStyle = ToolStripItemDisplayStyle.Image;
      toolExport.Image = Properties.Resources.Document_Disk;
      toolExport.ImageTransparentColor = Color.Magenta;
      toolExport.Name = "toolExport";
      toolExport.Size = new Size(36, 36);
      toolExport.Text = "Экспорт в файл...";
      toolExport.Click += new System.EventHandler(toolExport_Click);
      // 
      // toolStripSeparator1
      // 
      toolStripSeparator1.Name = "toolStripSeparator1";
      toolStripSeparator1.Size = new Size(6, 39);
      // 
      // toolSearch
      // 
      toolSearch.AutoSize = false;
      toolSearch.Name = "toolSearch";
      toolSearch.Size = new Size(110, 39);
      toolSearch.ToolTipText = "Введите фразу для поиска";
      toolSearch.KeyUp += new KeyEventHandler(toolSearch_KeyUp);
      // 
      // toolStripSeparator2
      // 
      toolStripSeparator2.Name = "toolStripSeparator2";
      toolStripSeparator2.Size = new Size(6, 39);
      // 
      // toolCustom
      // 
      toolCustom.DisplayStyle = ToolStripItemDisplayStyle.Image;
      toolCustom.Image = Properties.Resources.Document_Columns;
      toolCustom.ImageTransparentColor = Color.Magenta;
      toolCustom.Name = "toolCustom";
      toolCustom.Size = new Size(36, 36);
      toolCustom.Text = "Настройка таблицы...";
      toolCustom.Click += new System.EventHandler(toolCustom_Click);
      // 
      // toolStripSeparator3
      // 
      toolStripSeparator3.Name = "toolStripSeparator3";
      toolStripSeparator3.Size = new Size(6, 39);
      // 
      // toolSelect
      // 
      toolSelect.DisplayStyle = ToolStripItemDisplayStyle.Image;
      toolSelect.Image = Properties.Resources.Document_2_Check;
      toolSelect.ImageTransparentColor = Color.Magenta;
      toolSelect.Name = "toolSelect";
      toolSelect.Size = new Size(36, 36);
      toolSelect.Text = "Выбрать";
      toolSelect.Click += new System.EventHandler(toolSelect_Click);
      // 
      // statusStrip1
      // 
      statusStrip1.Items.AddRange(new ToolStripItem[] { statusInfo, statusSumma });
      statusStrip1.Location = new Point(0, 359);
      statusStrip1.Name = "statusStrip1";
      statusStrip1.Size = new Size(884, 22);
      statusStrip1.TabIndex = 10;
      statusStrip1.Text = "statusStrip1";
      // 
      // statusInfo
      // 
      statusInfo.Name = "statusInfo";
      statusInfo.Size = new Size(91, 17);
      statusInfo.Text = "Всего позиций:";
      // 
      // statusSumma
      // 
      statusSumma.Name = "statusSumma";
      statusSumma.Size = new Size(13, 17);
      statusSumma.Text = "0";
      // 
      // panel1
      // 
      panel1.BorderStyle = BorderStyle.Fixed3D;
      panel1.Controls.Add(refClientOrder);
      panel1.Controls.Add(rbClientOrder);
      panel1.Controls.Add(refOrder);
      panel1.Controls.Add(rbProdOrder);
      panel1.Controls.Add(rbDate);
      panel1.Controls.Add(refClient);
      panel1.Controls.Add(lblDistrib);
      panel1.Controls.Add(dtPlan);
      panel1.Controls.Add(picInfo);
      panel1.Dock = DockStyle.Top;
      panel1.ForeColor = SystemColors.ControlText;
      panel1.Location = new Point(0, 39);
      panel1.Name = "panel1";
      panel1.Size = new Size(884, 77);
      panel1.TabIndex = 14;
      // 
      // rbClientOrder
      // 
      rbClientOrder.AutoSize = true;
      rbClientOrder.Location = new Point(29, 53);
      rbClientOrder.Name = "rbClientOrder";
      rbClientOrder.Size = new Size(120, 17);
      rbClientOrder.TabIndex = 47;
      rbClientOrder.Text = "Заказ покупателя:";
      rbClientOrder.UseVisualStyleBackColor = true;
      rbClientOrder.CheckedChanged += new System.EventHandler(rbClientOrder_CheckedChanged);
      // 
      // rbProdOrder
      // 
      rbProdOrder.AutoSize = true;
      rbProdOrder.Location = new Point(29, 29);
      rbProdOrder.Name = "rbProdOrder";
      rbProdOrder.Size = new Size(168, 17);
      rbProdOrder.TabIndex = 45;
      rbProdOrder.Text = "Производственные заказы:";
      rbProdOrder.UseVisualStyleBackColor = true;
      rbProdOrder.CheckedChanged += new System.EventHandler(rbOrder_CheckedChanged);
      // 
      // rbDate
      // 
      rbDate.AutoSize = true;
      rbDate.Location = new Point(29, 5);
      rbDate.Name = "rbDate";
      rbDate.Size = new Size(142, 17);
      rbDate.TabIndex = 44;
      rbDate.Text = "Дата изготовления до:";
      rbDate.UseVisualStyleBackColor = true;
      rbDate.CheckedChanged += new System.EventHandler(rbDate_CheckedChanged);
      // 
      // lblDistrib
      // 
      lblDistrib.AutoSize = true;
      lblDistrib.Location = new Point(296, 7);
      lblDistrib.Name = "lblDistrib";
      lblDistrib.Size = new Size(64, 13);
      lblDistrib.TabIndex = 42;
      lblDistrib.Text = "Заказчики:";
      // 
      // dtPlan
      // 
      dtPlan.Format = DateTimePickerFormat.Short;
      dtPlan.Location = new Point(178, 4);
      dtPlan.Name = "dtPlan";
      dtPlan.Size = new Size(94, 20);
      dtPlan.TabIndex = 41;
      dtPlan.TabStop = false;
      dtPlan.ValueChanged += new System.EventHandler(dtPlan_ValueChanged);
      // 
      // picInfo
      // 
      picInfo.Image = (Image)resources.GetObject("picInfo.Image");
      picInfo.Location = new Point(5, 5);
      picInfo.Name = "picInfo";
      picInfo.Size = new Size(16, 16);
      picInfo.SizeMode = PictureBoxSizeMode.AutoSize;
      picInfo.TabIndex = 37;
      picInfo.TabStop = false;
      // 
      // grid
      // 
      grid.AllowUserToAddRows = false;
      grid.AllowUserToDeleteRows = false;
      grid.AllowUserToResizeRows = false;
      grid.BorderStyle = BorderStyle.Fixed3D;
      grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      grid.ContextMenuStrip = contextMenuTable;
      grid.Dock = DockStyle.Fill;
      grid.Location = new Point(0, 116);
      grid.MultiSelect = false;
      grid.Name = "grid";
      grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      grid.Size = new Size(884, 243);
      grid.TabIndex = 15;
      grid.CellContentClick += new DataGridViewCellEventHandler(grid_CellContentClick);
      grid.CellFormatting += new DataGridViewCellFormattingEventHandler(grid_CellFormatting);
      grid.CurrentCellChanged += new System.EventHandler(grid_CurrentCellChanged);
      grid.RowPrePaint += new DataGridViewRowPrePaintEventHandler(grid_RowPrePaint);
      grid.Sorted += new System.EventHandler(grid_Sorted);
      // 
      // contextMenuTable
      // 
      contextMenuTable.Items.AddRange(new ToolStripItem[] { toolContextSubList, toolContextSubStock, toolStripMenuItem1, toolContextOrderFind });
      contextMenuTable.Name = "contextMenuTable";
      contextMenuTable.ShowImageMargin = false;
      contextMenuTable.Size = new Size(195, 76);
      // 
      // toolContextSubList
      // 
      toolContextSubList.Name = "toolContextSubList";
      toolContextSubList.Size = new Size(194, 22);
      toolContextSubList.Text = "Перечень аналогов...";
      toolContextSubList.Click += new System.EventHandler(toolContextSubList_Click);
      // 
      // toolContextSubStock
      // 
      toolContextSubStock.Name = "toolContextSubStock";
      toolContextSubStock.Size = new Size(194, 22);
      toolContextSubStock.Text = "Наличие аналогов...";
      toolContextSubStock.Click += new System.EventHandler(toolContextSubStock_Click);
      // 
      // toolStripMenuItem1
      // 
      toolStripMenuItem1.Name = "toolStripMenuItem1";
      toolStripMenuItem1.Size = new Size(191, 6);
      // 
      // toolContextOrderFind
      // 
      toolContextOrderFind.Name = "toolContextOrderFind";
      toolContextOrderFind.Size = new Size(194, 22);
      toolContextOrderFind.Text = "Ожидается к получению...";
      toolContextOrderFind.Click += new System.EventHandler(toolContextOrderFind_Click);
      // 
      // refClientOrder
      // 
      refClientOrder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      refClientOrder.EmptyText = "...";
      refClientOrder.ForeColor = SystemColors.ControlText;
      refClientOrder.Location = new Point(200, 51);
      refClientOrder.MaximumSize = new Size(330, 22);
      refClientOrder.MinimumSize = new Size(100, 22);
      refClientOrder.Name = "refClientOrder";
      refClientOrder.Obj = null;
      refClientOrder.ObjText = "...";
      refClientOrder.Size = new Size(330, 22);
      refClientOrder.TabIndex = 48;
      refClientOrder.EventRefClick += new ControlRef.DelegateRefClick(refClientOrder_EventRefClick);
      refClientOrder.EventDelClick += new ControlRef.DelegateDelClick(refClientOrder_EventDelClick);
      // 
      // refOrder
      // 
      refOrder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      refOrder.EmptyText = "...";
      refOrder.ForeColor = SystemColors.ControlText;
      refOrder.Location = new Point(200, 27);
      refOrder.MaximumSize = new Size(330, 22);
      refOrder.MinimumSize = new Size(100, 22);
      refOrder.Name = "refOrder";
      refOrder.Obj = null;
      refOrder.ObjText = "...";
      refOrder.Size = new Size(330, 22);
      refOrder.TabIndex = 46;
      refOrder.EventRefClick += new ControlRef.DelegateRefClick(refOrder_EventRefClick);
      refOrder.EventDelClick += new ControlRef.DelegateDelClick(refOrder_EventDelClick);
      // 
      // refClient
      // 
      refClient.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
      refClient.EmptyText = "...";
      refClient.ForeColor = SystemColors.ControlText;
      refClient.Location = new Point(364, 3);
      refClient.MaximumSize = new Size(330, 22);
      refClient.MinimumSize = new Size(100, 22);
      refClient.Name = "refClient";
      refClient.Obj = null;
      refClient.ObjText = "...";
      refClient.Size = new Size(330, 22);
      refClient.TabIndex = 43;
      refClient.EventRefClick += new ControlRef.DelegateRefClick(refClient_EventRefClick);
      refClient.EventDelClick += new ControlRef.DelegateDelClick(refClient_EventDelClick);
      // 
      // FormCardComplect
      // 
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(884, 381);
      Controls.Add(grid);
      Controls.Add(panel1);
      Controls.Add(statusStrip1);
      Controls.Add(toolStrip1);
      ForeColor = SystemColors.ControlText;
      Icon = (Icon)resources.GetObject("$this.Icon");
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "FormCardComplect";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Карта комплектации заказов (только компоненты)";
      Load += new System.EventHandler(FormCardComplect_Load);
      toolStrip1.ResumeLayout(false);
      toolStrip1.PerformLayout();
      statusStrip1.ResumeLayout(false);
      statusStrip1.PerformLayout();
      panel1.ResumeLayout(false);
      panel1.PerformLayout();
      ((ISupportInitialize)picInfo).EndInit();
      ((ISupportInitialize)grid).EndInit();
      contextMenuTable.ResumeLayout(false);
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
