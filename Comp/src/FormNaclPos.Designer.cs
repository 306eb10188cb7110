using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Comp{
partial class FormNaclPos
{
    private IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null)) { components.Dispose(); }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(FormNaclPos));
        this.toolStrip1 = new ToolStrip();
        this.toolFind = new ToolStripDropDownButton();
        this.toolFindInput = new ToolStripMenuItem();
        this.toolFindOutput = new ToolStripMenuItem();
        this.toolFindReturn = new ToolStripMenuItem();
        this.toolStripSeparator1 = new ToolStripSeparator();
        this.toolPrint = new ToolStripButton();
        this.toolStripSeparator2 = new ToolStripSeparator();
        this.toolEdit = new ToolStripButton();
        this.toolDel = new ToolStripButton();
        this.toolStripSeparator3 = new ToolStripSeparator();
        this.toolCustom = new ToolStripButton();
        this.toolStripSeparator4 = new ToolStripSeparator();
        this.toolSelect = new ToolStripButton();
        this.toolStripSeparator5 = new ToolStripSeparator();
        this.toolOrder = new ToolStripButton();
        this.statusStrip1 = new StatusStrip();
        this.statusInfo = new ToolStripStatusLabel();
        this.statusCount = new ToolStripStatusLabel();
        this.panel1 = new Panel();
        this.txtDoc = new TextBox();
        this.lblDoc = new Label();
        this.picInfo = new PictureBox();
        this.grid = new DataGridView();
        this.txtDocNum = new TextBox();
        this.label1 = new Label();
        this.txtDocDate = new TextBox();
        this.label2 = new Label();
        this.txtProdOrder = new TextBox();
        this.label3 = new Label();
        this.txtProduct = new TextBox();
        this.label4 = new Label();
        this.txtCustOrder = new TextBox();
        this.label5 = new Label();
        this.contextMenuTable = new ContextMenuStrip(this.components);
        this.toolContextStock = new ToolStripMenuItem();
        this.toolStrip1.SuspendLayout();
        this.statusStrip1.SuspendLayout();
        this.panel1.SuspendLayout();
        ((ISupportInitialize)(this.picInfo)).BeginInit();
        ((ISupportInitialize)(this.grid)).BeginInit();
        this.contextMenuTable.SuspendLayout();
        this.SuspendLayout();
        //
        // toolStrip1
        //
        this.toolStrip1.ImageScalingSize = new Size(32, 32);
        this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolFind,
            this.toolStripSeparator1,
            this.toolPrint,
            this.toolStripSeparator2,
            this.toolEdit,
            this.toolDel,
            this.toolStripSeparator3,
            this.toolCustom,
            this.toolStripSeparator4,
            this.toolSelect,
            this.toolStripSeparator5,
            this.toolOrder});
        this.toolStrip1.Location = new Point(0, 0);
        this.toolStrip1.Name = "toolStrip1";
        this.toolStrip1.Size = new Size(584, 39);
        this.toolStrip1.TabIndex = 3;
        this.toolStrip1.Text = "toolStrip1";
        //
        // toolFind
        //
        this.toolFind.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.toolFind.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolFindInput,
            this.toolFindOutput,
            this.toolFindReturn});
        this.toolFind.Image = ((Image)(resources.GetObject("toolFind.Image")));
        this.toolFind.ImageTransparentColor = Color.Magenta;
        this.toolFind.Name = "toolFind";
        this.toolFind.Size = new Size(45, 36);
        this.toolFind.Text = "Поиск";
        //
        // toolFindInput
        //
        this.toolFindInput.Name = "toolFindInput";
        this.toolFindInput.Size = new Size(204, 22);
        this.toolFindInput.Text = "Приходная накладная...";
        this.toolFindInput.Click += new System.EventHandler(this.toolFindInput_Click);
        //
        // toolFindOutput
        //
        this.toolFindOutput.Name = "toolFindOutput";
        this.toolFindOutput.Size = new Size(204, 22);
        this.toolFindOutput.Text = "Расходная накладная...";
        this.toolFindOutput.Click += new System.EventHandler(this.toolFindOutput_Click);
        //
        // toolFindReturn
        //
        this.toolFindReturn.Name = "toolFindReturn";
        this.toolFindReturn.Size = new Size(204, 22);
        this.toolFindReturn.Text = "Накладная на возврат...";
        this.toolFindReturn.Click += new System.EventHandler(this.toolFindReturn_Click);
        //
        // toolStripSeparator1
        //
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new Size(6, 39);
        //
        // toolPrint
        //
        this.toolPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.toolPrint.Image = Properties.Resources.Document_Print;
        this.toolPrint.ImageTransparentColor = Color.Magenta;
        this.toolPrint.Name = "toolPrint";
        this.toolPrint.Size = new Size(36, 36);
        this.toolPrint.Text = "Печать...";
        this.toolPrint.Click += new System.EventHandler(this.toolPrint_Click);
        //
        // toolStripSeparator2
        //
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        this.toolStripSeparator2.Size = new Size(6, 39);
        //
        // toolEdit
        //
        this.toolEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.toolEdit.Image = ((Image)(resources.GetObject("toolEdit.Image")));
        this.toolEdit.ImageTransparentColor = Color.Magenta;
        this.toolEdit.Name = "toolEdit";
        this.toolEdit.Size = new Size(36, 36);
        this.toolEdit.Text = "Корректировать количество...";
        this.toolEdit.Click += new System.EventHandler(this.toolEdit_Click);
        //
        // toolDel
        //
        this.toolDel.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.toolDel.Image = ((Image)(resources.GetObject("toolDel.Image")));
        this.toolDel.ImageTransparentColor = Color.Magenta;
        this.toolDel.Name = "toolDel";
        this.toolDel.Size = new Size(36, 36);
        this.toolDel.Text = "Исключить позицию...";
        this.toolDel.Click += new System.EventHandler(this.toolDel_Click);
        //
        // toolStripSeparator3
        //
        this.toolStripSeparator3.Name = "toolStripSeparator3";
        this.toolStripSeparator3.Size = new Size(6, 39);
        //
        // toolCustom
        //
        this.toolCustom.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.toolCustom.Image = Properties.Resources.Document_Columns;
        this.toolCustom.ImageTransparentColor = Color.Magenta;
        this.toolCustom.Name = "toolCustom";
        this.toolCustom.Size = new Size(36, 36);
        this.toolCustom.Text = "Настройка таблицы...";
        this.toolCustom.Click += new System.EventHandler(this.toolCustom_Click);
        //
        // toolStripSeparator4
        //
        this.toolStripSeparator4.Name = "toolStripSeparator4";
        this.toolStripSeparator4.Size = new Size(6, 39);
        //
        // toolSelect
        //
        this.toolSelect.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.toolSelect.Image = Properties.Resources.Document_2_Check;
        this.toolSelect.ImageTransparentColor = Color.Magenta;
        this.toolSelect.Name = "toolSelect";
        this.toolSelect.Size = new Size(36, 36);
        this.toolSelect.Text = "Выбрать";
        this.toolSelect.Click += new System.EventHandler(this.toolSelect_Click);
        //
        // toolStripSeparator5
        //
        this.toolStripSeparator5.Name = "toolStripSeparator5";
        this.toolStripSeparator5.Size = new Size(6, 39);
        //
        // toolOrder
        //
        this.toolOrder.DisplayStyle = ToolStripItemDisplayStyle.Text;
        this.toolOrder.Font = new Font("Segoe UI", 9F, FontStyle.Underline);
        this.toolOrder.ForeColor = Color.Blue;
        this.toolOrder.Image = ((Image)(resources.GetObject("toolOrder.Image")));
        this.toolOrder.ImageTransparentColor = Color.Magenta;
        this.toolOrder.Name = "toolOrder";
        this.toolOrder.Size = new Size(41, 36);
        this.toolOrder.Text = "Заказ";
        this.toolOrder.Click += new System.EventHandler(this.toolOrder_Click);
        //
        // statusStrip1
        //
        this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.statusInfo,
            this.statusCount});
        this.statusStrip1.Location = new Point(0, 339);
        this.statusStrip1.Name = "statusStrip1";
        this.statusStrip1.Size = new Size(584, 22);
        this.statusStrip1.TabIndex = 11;
        this.statusStrip1.Text = "statusStrip1";
        //
        // statusInfo
        //
        this.statusInfo.Name = "statusInfo";
        this.statusInfo.Size = new Size(41, 17);
        this.statusInfo.Text = "Всего:";
        //
        // statusCount
        //
        this.statusCount.Name = "statusCount";
        this.statusCount.Size = new Size(13, 17);
        this.statusCount.Text = "0";
        //
        // panel1
        //
        this.panel1.BorderStyle = BorderStyle.Fixed3D;
        this.panel1.Controls.Add(this.txtCustOrder);
        this.panel1.Controls.Add(this.label5);
        this.panel1.Controls.Add(this.txtProduct);
        this.panel1.Controls.Add(this.label4);
        this.panel1.Controls.Add(this.txtProdOrder);
        this.panel1.Controls.Add(this.label3);
        this.panel1.Controls.Add(this.txtDocDate);
        this.panel1.Controls.Add(this.label2);
        this.panel1.Controls.Add(this.txtDocNum);
        this.panel1.Controls.Add(this.label1);
        this.panel1.Controls.Add(this.txtDoc);
        this.panel1.Controls.Add(this.lblDoc);
        this.panel1.Controls.Add(this.picInfo);
        this.panel1.Dock = DockStyle.Top;
        this.panel1.ForeColor = SystemColors.ControlText;
        this.panel1.Location = new Point(0, 39);
        this.panel1.Name = "panel1";
        this.panel1.Size = new Size(584, 73);
        this.panel1.TabIndex = 15;
        //
        // txtDoc
        //
        this.txtDoc.ForeColor = Color.Blue;
        this.txtDoc.Location = new Point(134, 4);
        this.txtDoc.Name = "txtDoc";
        this.txtDoc.ReadOnly = true;
        this.txtDoc.Size = new Size(96, 20);
        this.txtDoc.TabIndex = 41;
        this.txtDoc.TabStop = false;
        //
        // lblDoc
        //
        this.lblDoc.AutoSize = true;
        this.lblDoc.Location = new Point(27, 7);
        this.lblDoc.Name = "lblDoc";
        this.lblDoc.Size = new Size(86, 13);
        this.lblDoc.TabIndex = 39;
        this.lblDoc.Text = "Вид накладной:";
        //
        // picInfo
        //
        this.picInfo.Image = ((Image)(resources.GetObject("picInfo.Image")));
        this.picInfo.Location = new Point(6, 6);
        this.picInfo.Name = "picInfo";
        this.picInfo.Size = new Size(16, 16);
        this.picInfo.SizeMode = PictureBoxSizeMode.AutoSize;
        this.picInfo.TabIndex = 37;
        this.picInfo.TabStop = false;
        //
        // grid
        //
        this.grid.AllowUserToAddRows = false;
        this.grid.AllowUserToDeleteRows = false;
        this.grid.AllowUserToResizeRows = false;
        this.grid.BorderStyle = BorderStyle.Fixed3D;
        this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.grid.ContextMenuStrip = this.contextMenuTable;
        this.grid.Dock = DockStyle.Fill;
        this.grid.Location = new Point(0, 112);
        this.grid.MultiSelect = false;
        this.grid.Name = "grid";
        this.grid.ReadOnly = true;
        this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        this.grid.Size = new Size(584, 227);
        this.grid.TabIndex = 16;
        this.grid.CellFormatting += new DataGridViewCellFormattingEventHandler(this.grid_CellFormatting);
        this.grid.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
        this.grid.Sorted += new System.EventHandler(this.grid_Sorted);
        //
        // txtDocNum
        //
        this.txtDocNum.ForeColor = Color.Blue;
        this.txtDocNum.Location = new Point(134, 26);
        this.txtDocNum.Name = "txtDocNum";
        this.txtDocNum.ReadOnly = true;
        this.txtDocNum.Size = new Size(96, 20);
        this.txtDocNum.TabIndex = 43;
        this.txtDocNum.TabStop = false;
        //
        // label1
        //
        this.label1.AutoSize = true;
        this.label1.Location = new Point(27, 29);
        this.label1.Name = "label1";
        this.label1.Size = new Size(101, 13);
        this.label1.TabIndex = 42;
        this.label1.Text = "Номер накладной:";
        //
        // txtDocDate
        //
        this.txtDocDate.ForeColor = Color.Blue;
        this.txtDocDate.Location = new Point(134, 48);
        this.txtDocDate.Name = "txtDocDate";
        this.txtDocDate.ReadOnly = true;
        this.txtDocDate.Size = new Size(96, 20);
        this.txtDocDate.TabIndex = 45;
        this.txtDocDate.TabStop = false;
        //
        // label2
        //
        this.label2.AutoSize = true;
        this.label2.Location = new Point(27, 51);
        this.label2.Name = "label2";
        this.label2.Size = new Size(93, 13);
        this.label2.TabIndex = 44;
        this.label2.Text = "Дата накладной:";
        //
        // txtProdOrder
        //
        this.txtProdOrder.ForeColor = Color.Blue;
        this.txtProdOrder.Location = new Point(397, 4);
        this.txtProdOrder.Name = "txtProdOrder";
        this.txtProdOrder.ReadOnly = true;
        this.txtProdOrder.Size = new Size(165, 20);
        this.txtProdOrder.TabIndex = 47;
        this.txtProdOrder.TabStop = false;
        //
        // label3
        //
        this.label3.AutoSize = true;
        this.label3.Location = new Point(249, 7);
        this.label3.Name = "label3";
        this.label3.Size = new Size(142, 13);
        this.label3.TabIndex = 46;
        this.label3.Text = "Производственный заказ:";
        //
        // txtProduct
        //
        this.txtProduct.ForeColor = Color.Blue;
        this.txtProduct.Location = new Point(397, 26);
        this.txtProduct.Name = "txtProduct";
        this.txtProduct.ReadOnly = true;
        this.txtProduct.Size = new Size(165, 20);
        this.txtProduct.TabIndex = 49;
        this.txtProduct.TabStop = false;
        //
        // label4
        //
        this.label4.AutoSize = true;
        this.label4.Location = new Point(249, 29);
        this.label4.Name = "label4";
        this.label4.Size = new Size(54, 13);
        this.label4.TabIndex = 48;
        this.label4.Text = "Изделие:";
        //
        // txtCustOrder
        //
        this.txtCustOrder.ForeColor = Color.Blue;
        this.txtCustOrder.Location = new Point(397, 48);
        this.txtCustOrder.Name = "txtCustOrder";
        this.txtCustOrder.ReadOnly = true;
        this.txtCustOrder.Size = new Size(165, 20);
        this.txtCustOrder.TabIndex = 51;
        this.txtCustOrder.TabStop = false;
        //
        // label5
        //
        this.label5.AutoSize = true;
        this.label5.Location = new Point(249, 51);
        this.label5.Name = "label5";
        this.label5.Size = new Size(102, 13);
        this.label5.TabIndex = 50;
        this.label5.Text = "Заказ покупателя:";
        //
        // contextMenuTable
        //
        this.contextMenuTable.Items.AddRange(new ToolStripItem[] {
            this.toolContextStock});
        this.contextMenuTable.Name = "contextMenuTable";
        this.contextMenuTable.Size = new Size(203, 48);
        this.contextMenuTable.Opening += new CancelEventHandler(this.contextMenuTable_Opening);
        //
        // toolContextStock
        //
        this.toolContextStock.Image = ((Image)(resources.GetObject("toolContextStock.Image")));
        this.toolContextStock.Name = "toolContextStock";
        this.toolContextStock.Size = new Size(202, 22);
        this.toolContextStock.Text = "Наличие компонента...";
        this.toolContextStock.Click += new System.EventHandler(this.toolContextStock_Click);
        //
        // FormNaclPos
        //
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(584, 361);
        this.Controls.Add(this.grid);
        this.Controls.Add(this.panel1);
        this.Controls.Add(this.statusStrip1);
        this.Controls.Add(this.toolStrip1);
        this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FormNaclPos";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "Позиции накладной";
        this.Load += new System.EventHandler(this.FormNaclPos_Load);
        this.toolStrip1.ResumeLayout(false);
        this.toolStrip1.PerformLayout();
        this.statusStrip1.ResumeLayout(false);
        this.statusStrip1.PerformLayout();
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        ((ISupportInitialize)(this.picInfo)).EndInit();
        ((ISupportInitialize)(this.grid)).EndInit();
        this.contextMenuTable.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private ToolStrip toolStrip1;
    private StatusStrip statusStrip1;
    private ToolStripStatusLabel statusInfo;
    private ToolStripStatusLabel statusCount;
    private ToolStripButton toolPrint;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripButton toolSelect;
    private Panel panel1;
    private Label lblDoc;
    private PictureBox picInfo;
    private DataGridView grid;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripButton toolOrder;
    private ToolStripButton toolCustom;
    private ToolStripSeparator toolStripSeparator3;
    private TextBox txtDoc;
    private ToolStripDropDownButton toolFind;
    private ToolStripMenuItem toolFindInput;
    private ToolStripMenuItem toolFindOutput;
    private ToolStripMenuItem toolFindReturn;
    private ToolStripSeparator toolStripSeparator4;
    private ToolStripButton toolDel;
    private ToolStripSeparator toolStripSeparator5;
    private ToolStripButton toolEdit;
    private TextBox txtDocNum;
    private Label label1;
    private TextBox txtDocDate;
    private Label label2;
    private TextBox txtProdOrder;
    private Label label3;
    private TextBox txtCustOrder;
    private Label label5;
    private TextBox txtProduct;
    private Label label4;
    private ContextMenuStrip contextMenuTable;
    private ToolStripMenuItem toolContextStock;
}
}
