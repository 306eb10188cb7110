using System.Windows.Forms;

namespace Comp
{
    partial class FormContacts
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormContacts));
            toolStrip1 = new ToolStrip();
            toolAdd = new ToolStripButton();
            toolEdit = new ToolStripButton();
            toolDel = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            toolSearch = new ToolStripTextBox();
            toolStripSeparator2 = new ToolStripSeparator();
            toolCustom = new ToolStripButton();
            toolStripSeparator3 = new ToolStripSeparator();
            toolSelect = new ToolStripButton();
            statusStrip1 = new StatusStrip();
            statusInfo = new ToolStripStatusLabel();
            statusTotal = new ToolStripStatusLabel();
            panel1 = new Panel();
            picInfo = new PictureBox();
            lblComp = new Label();
            refOrg = new TalleLia.ControlRef();
            grid = new DataGridView();
            toolStrip1.SuspendLayout();
            statusStrip1.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picInfo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grid).BeginInit();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolAdd, toolEdit, toolDel, toolStripSeparator1, toolSearch, toolStripSeparator2, toolCustom, toolStripSeparator3, toolSelect });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(584, 39);
            toolStrip1.TabIndex = 4;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolAdd
            // 
            toolAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolAdd.Image = (System.Drawing.Image)resources.GetObject("toolAdd.Image");
            toolAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolAdd.Name = "toolAdd";
            toolAdd.Size = new System.Drawing.Size(36, 36);
            toolAdd.Text = "Добавить...";
            toolAdd.Click += toolAdd_Click;
            // 
            // toolEdit
            // 
            toolEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolEdit.Image = (System.Drawing.Image)resources.GetObject("toolEdit.Image");
            toolEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolEdit.Name = "toolEdit";
            toolEdit.Size = new System.Drawing.Size(36, 36);
            toolEdit.Text = "Изменить...";
            toolEdit.Click += toolEdit_Click;
            // 
            // toolDel
            // 
            toolDel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolDel.Image = (System.Drawing.Image)resources.GetObject("toolDel.Image");
            toolDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolDel.Name = "toolDel";
            toolDel.Size = new System.Drawing.Size(36, 36);
            toolDel.Text = "Удалить";
            toolDel.Click += toolDel_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolSearch
            // 
            toolSearch.AutoSize = false;
            toolSearch.Name = "toolSearch";
            toolSearch.Size = new System.Drawing.Size(110, 39);
            toolSearch.ToolTipText = "Введите фразу и нажмите Enter";
            toolSearch.KeyUp += toolSearch_KeyUp;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // toolCustom
            // 
            toolCustom.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolCustom.Image = Properties.Resources.Document_Columns;
            toolCustom.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolCustom.Name = "toolCustom";
            toolCustom.Size = new System.Drawing.Size(36, 36);
            toolCustom.Text = "Настройка таблицы...";
            toolCustom.Click += toolCustom_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // toolSelect
            // 
            toolSelect.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolSelect.Image = (System.Drawing.Image)resources.GetObject("toolSelect.Image");
            toolSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolSelect.Name = "toolSelect";
            toolSelect.Size = new System.Drawing.Size(36, 36);
            toolSelect.Text = "Выбрать";
            toolSelect.Click += toolSelect_Click;
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] { statusInfo, statusTotal });
            statusStrip1.Location = new System.Drawing.Point(0, 179);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new System.Drawing.Size(584, 22);
            statusStrip1.TabIndex = 10;
            statusStrip1.Text = "statusStrip1";
            // 
            // statusInfo
            // 
            statusInfo.Name = "statusInfo";
            statusInfo.Size = new System.Drawing.Size(41, 17);
            statusInfo.Text = "Всего:";
            // 
            // statusTotal
            // 
            statusTotal.Name = "statusTotal";
            statusTotal.Size = new System.Drawing.Size(13, 17);
            statusTotal.Text = "0";
            // 
            // panel1
            // 
            panel1.BorderStyle = BorderStyle.Fixed3D;
            panel1.Controls.Add(refOrg);
            panel1.Controls.Add(picInfo);
            panel1.Controls.Add(lblComp);
            panel1.Dock = DockStyle.Top;
            panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            panel1.Location = new System.Drawing.Point(0, 39);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(584, 30);
            panel1.TabIndex = 13;
            // 
            // picInfo
            // 
            picInfo.Image = (System.Drawing.Image)resources.GetObject("picInfo.Image");
            picInfo.Location = new System.Drawing.Point(5, 5);
            picInfo.Name = "picInfo";
            picInfo.Size = new System.Drawing.Size(16, 16);
            picInfo.SizeMode = PictureBoxSizeMode.AutoSize;
            picInfo.TabIndex = 37;
            picInfo.TabStop = false;
            // 
            // lblComp
            // 
            lblComp.AutoSize = true;
            lblComp.Location = new System.Drawing.Point(27, 7);
            lblComp.Name = "lblComp";
            lblComp.Size = new System.Drawing.Size(77, 13);
            lblComp.TabIndex = 8;
            lblComp.Text = "Организация:";
            // 
            // refOrg
            // 
            refOrg.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            refOrg.EmptyText = "...";
            refOrg.ForeColor = System.Drawing.SystemColors.ControlText;
            refOrg.Location = new System.Drawing.Point(110, 4);
            refOrg.Margin = new Padding(4, 5, 4, 5);
            refOrg.MaximumSize = new System.Drawing.Size(330, 22);
            refOrg.MinimumSize = new System.Drawing.Size(100, 22);
            refOrg.Name = "refOrg";
            refOrg.Obj = null;
            refOrg.ObjText = "...";
            refOrg.Size = new System.Drawing.Size(330, 22);
            refOrg.TabIndex = 41;
            refOrg.EventRefClick += refOrg_EventRefClick;
            refOrg.EventDelClick += refOrg_EventDelClick;
            // 
            // grid
            // 
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.BorderStyle = BorderStyle.Fixed3D;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid.Dock = DockStyle.Fill;
            grid.Location = new System.Drawing.Point(0, 69);
            grid.MultiSelect = false;
            grid.Name = "grid";
            grid.ReadOnly = true;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.Size = new System.Drawing.Size(584, 110);
            grid.TabIndex = 14;
            grid.CurrentCellChanged += grid_CurrentCellChanged;
            // 
            // FormContacts
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(584, 201);
            Controls.Add(grid);
            Controls.Add(panel1);
            Controls.Add(statusStrip1);
            Controls.Add(toolStrip1);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormContacts";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Контактные лица";
            Load += FormContacts_Load;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picInfo).EndInit();
            ((System.ComponentModel.ISupportInitialize)grid).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
        private ToolStrip toolStrip1;
        private ToolStripButton toolAdd;
        private ToolStripButton toolEdit;
        private ToolStripButton toolDel;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusInfo;
        private ToolStripStatusLabel statusTotal;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolSelect;
        private ToolStripTextBox toolSearch;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolCustom;
        private ToolStripSeparator toolStripSeparator3;
        private Panel panel1;
        private TalleLia.ControlRef refOrg;
        private PictureBox picInfo;
        private Label lblComp;
        private DataGridView grid;
    }
}
