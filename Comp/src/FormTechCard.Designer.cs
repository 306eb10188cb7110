namespace Comp {
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FormTechCard  {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private ToolStrip toolStrip1;
        private ToolStripButton toolDel;
        private ToolStripButton toolEdit;
        private ImageList imageList1;
        private ToolStripSeparator toolStripSeparator1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusInfo;
        private ToolStripStatusLabel statusCount;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem contextPlus;
        private ToolStripMenuItem contextMinus;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripDropDownButton toolSaveAs;
        private ToolStripMenuItem toolSaveAsCSV;
        private ToolStripMenuItem toolSaveAsXML;
        private ContextMenuStrip contextMenuTable;
        private ToolStripMenuItem toolContextEdit;
        private SplitContainer splitContainerV;
        private TreeView tree;
        private DataGridView grid;
        private ToolStripButton toolSelect;
        private ToolStripButton toolCustom;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolUp;
        private ToolStripButton toolDown;
        private ToolStripButton toolAdd;
        private ToolStripButton toolImport;
        private ToolStripButton toolRefresh;
        private ToolStripSeparator toolStripSeparator5;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTechCard));
            contextMenu = new ContextMenuStrip(components);
            contextPlus = new ToolStripMenuItem();
            contextMinus = new ToolStripMenuItem();
            imageList1 = new ImageList(components);
            contextMenuTable = new ContextMenuStrip(components);
            toolContextEdit = new ToolStripMenuItem();
            toolStrip1 = new ToolStrip();
            toolImport = new ToolStripButton();
            toolSaveAs = new ToolStripDropDownButton();
            toolSaveAsCSV = new ToolStripMenuItem();
            toolSaveAsXML = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            toolAdd = new ToolStripButton();
            toolEdit = new ToolStripButton();
            toolDel = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            toolUp = new ToolStripButton();
            toolDown = new ToolStripButton();
            toolStripSeparator3 = new ToolStripSeparator();
            toolCustom = new ToolStripButton();
            toolStripSeparator4 = new ToolStripSeparator();
            toolSelect = new ToolStripButton();
            statusStrip1 = new StatusStrip();
            statusInfo = new ToolStripStatusLabel();
            statusCount = new ToolStripStatusLabel();
            splitContainerV = new SplitContainer();
            tree = new TreeView();
            grid = new DataGridView();
            toolRefresh = new ToolStripButton();
            toolStripSeparator5 = new ToolStripSeparator();
            contextMenu.SuspendLayout();
            contextMenuTable.SuspendLayout();
            toolStrip1.SuspendLayout();
            statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerV).BeginInit();
            splitContainerV.Panel1.SuspendLayout();
            splitContainerV.Panel2.SuspendLayout();
            splitContainerV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grid).BeginInit();
            SuspendLayout();
            // 
            // contextMenu
            // 
            contextMenu.Items.AddRange(new ToolStripItem[] { contextPlus, contextMinus });
            contextMenu.Name = "contextMenu";
            contextMenu.ShowImageMargin = false;
            contextMenu.Size = new Size(132, 48);
            // 
            // contextPlus
            // 
            contextPlus.Name = "contextPlus";
            contextPlus.Size = new Size(131, 22);
            contextPlus.Text = "Развернуть все";
            contextPlus.Click += contextPlus_Click;
            // 
            // contextMinus
            // 
            contextMinus.Name = "contextMinus";
            contextMinus.Size = new Size(131, 22);
            contextMinus.Text = "Свернуть все";
            contextMinus.Click += contextMinus_Click;
            // 
            // imageList1
            // 
            imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "b");
            imageList1.Images.SetKeyName(1, "m");
            imageList1.Images.SetKeyName(2, "z");
            imageList1.Images.SetKeyName(3, "zzz");
            // 
            // contextMenuTable
            // 
            contextMenuTable.Items.AddRange(new ToolStripItem[] { toolContextEdit });
            contextMenuTable.Name = "contextMenuTable";
            contextMenuTable.ShowImageMargin = false;
            contextMenuTable.Size = new Size(113, 26);
            // 
            // toolContextEdit
            // 
            toolContextEdit.Name = "toolContextEdit";
            toolContextEdit.Size = new Size(112, 22);
            toolContextEdit.Text = "Изменить...";
            toolContextEdit.Click += toolEdit_Click;
            // 
            // toolStrip1
            // 
            toolStrip1.ImageScalingSize = new Size(32, 32);
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolImport, toolSaveAs, toolStripSeparator1, toolAdd, toolEdit, toolDel, toolStripSeparator2, toolUp, toolDown, toolStripSeparator3, toolRefresh, toolStripSeparator4, toolCustom, toolStripSeparator5, toolSelect });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(884, 39);
            toolStrip1.TabIndex = 3;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolImport
            // 
            toolImport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolImport.Image = (Image)resources.GetObject("toolImport.Image");
            toolImport.ImageTransparentColor = Color.Magenta;
            toolImport.Name = "toolImport";
            toolImport.Size = new Size(36, 36);
            toolImport.Text = "Импорт данных...";
            toolImport.Click += toolImport_Click;
            // 
            // toolSaveAs
            // 
            toolSaveAs.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolSaveAs.DropDownItems.AddRange(new ToolStripItem[] { toolSaveAsCSV, toolSaveAsXML });
            toolSaveAs.Image = Comp.Properties.Resources.Document_Disk;
            toolSaveAs.ImageTransparentColor = Color.Magenta;
            toolSaveAs.Name = "toolSaveAs";
            toolSaveAs.Size = new Size(45, 36);
            toolSaveAs.Text = "Сохранить как...";
            // 
            // toolSaveAsCSV
            // 
            toolSaveAsCSV.Name = "toolSaveAsCSV";
            toolSaveAsCSV.Size = new Size(222, 22);
            toolSaveAsCSV.Text = "Сохранить как CSV файл...";
            toolSaveAsCSV.Click += toolSaveAsCSV_Click;
            // 
            // toolSaveAsXML
            // 
            toolSaveAsXML.Name = "toolSaveAsXML";
            toolSaveAsXML.Size = new Size(222, 22);
            toolSaveAsXML.Text = "Сохранить как XML файл...";
            toolSaveAsXML.Click += toolSaveAsXML_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 39);
            // 
            // toolAdd
            // 
            toolAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolAdd.Image = Comp.Properties.Resources.Document_2_Add;
            toolAdd.ImageTransparentColor = Color.Magenta;
            toolAdd.Name = "toolAdd";
            toolAdd.Size = new Size(36, 36);
            toolAdd.Text = "Добавить...";
            toolAdd.Click += ToolAdd_Click;
            // 
            // toolEdit
            // 
            toolEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolEdit.Image = (Image)resources.GetObject("toolEdit.Image");
            toolEdit.ImageTransparentColor = Color.Magenta;
            toolEdit.Name = "toolEdit";
            toolEdit.Size = new Size(36, 36);
            toolEdit.Text = "Изменить...";
            toolEdit.Click += toolEdit_Click;
            // 
            // toolDel
            // 
            toolDel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolDel.Image = (Image)resources.GetObject("toolDel.Image");
            toolDel.ImageTransparentColor = Color.Magenta;
            toolDel.Name = "toolDel";
            toolDel.Size = new Size(36, 36);
            toolDel.Text = "Удалить компонент";
            toolDel.Click += toolDel_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 39);
            // 
            // toolUp
            // 
            toolUp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolUp.Image = (Image)resources.GetObject("toolUp.Image");
            toolUp.ImageTransparentColor = Color.Magenta;
            toolUp.Name = "toolUp";
            toolUp.Size = new Size(36, 36);
            toolUp.Text = "Переместить выше";
            toolUp.Click += toolUp_Click;
            // 
            // toolDown
            // 
            toolDown.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolDown.Image = (Image)resources.GetObject("toolDown.Image");
            toolDown.ImageTransparentColor = Color.Magenta;
            toolDown.Name = "toolDown";
            toolDown.Size = new Size(36, 36);
            toolDown.Text = "Переместить ниже";
            toolDown.Click += toolDown_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(6, 39);
            // 
            // toolCustom
            // 
            toolCustom.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolCustom.Image = Comp.Properties.Resources.Document_Columns;
            toolCustom.ImageTransparentColor = Color.Magenta;
            toolCustom.Name = "toolCustom";
            toolCustom.Size = new Size(36, 36);
            toolCustom.Text = "Настройка таблицы...";
            toolCustom.Click += toolCustom_Click;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new Size(6, 39);
            // 
            // toolSelect
            // 
            toolSelect.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolSelect.Image = Comp.Properties.Resources.Document_2_Check;
            toolSelect.ImageTransparentColor = Color.Magenta;
            toolSelect.Name = "toolSelect";
            toolSelect.Size = new Size(36, 36);
            toolSelect.Text = "Выбрать";
            toolSelect.Click += toolSelect_Click;
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] { statusInfo, statusCount });
            statusStrip1.Location = new Point(0, 342);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(884, 22);
            statusStrip1.TabIndex = 9;
            statusStrip1.Text = "statusStrip1";
            // 
            // statusInfo
            // 
            statusInfo.Name = "statusInfo";
            statusInfo.Size = new Size(164, 17);
            statusInfo.Text = "Нормативная трудоемкость:";
            // 
            // statusCount
            // 
            statusCount.Name = "statusCount";
            statusCount.Size = new Size(13, 17);
            statusCount.Text = "0";
            // 
            // splitContainerV
            // 
            splitContainerV.BorderStyle = BorderStyle.Fixed3D;
            splitContainerV.Dock = DockStyle.Fill;
            splitContainerV.Location = new Point(0, 39);
            splitContainerV.Name = "splitContainerV";
            // 
            // splitContainerV.Panel1
            // 
            splitContainerV.Panel1.Controls.Add(tree);
            // 
            // splitContainerV.Panel2
            // 
            splitContainerV.Panel2.Controls.Add(grid);
            splitContainerV.Size = new Size(884, 303);
            splitContainerV.SplitterDistance = 218;
            splitContainerV.SplitterWidth = 2;
            splitContainerV.TabIndex = 10;
            // 
            // tree
            // 
            tree.ContextMenuStrip = contextMenu;
            tree.Dock = DockStyle.Fill;
            tree.HideSelection = false;
            tree.ImageIndex = 0;
            tree.ImageList = imageList1;
            tree.ItemHeight = 18;
            tree.Location = new Point(0, 0);
            tree.Name = "tree";
            tree.SelectedImageIndex = 0;
            tree.Size = new Size(214, 299);
            tree.TabIndex = 2;
            tree.AfterSelect += tree_AfterSelect;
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
            grid.Location = new Point(0, 0);
            grid.Name = "grid";
            grid.ReadOnly = true;
            grid.RowHeadersWidth = 24;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.Size = new Size(660, 299);
            grid.TabIndex = 1;
            grid.CellContentClick += Grid_CellContentClick;
            grid.CellFormatting += Grid_CellFormatting;
            grid.CurrentCellChanged += grid_CurrentCellChanged;
            // 
            // toolRefresh
            // 
            toolRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolRefresh.Image = (Image)resources.GetObject("toolRefresh.Image");
            toolRefresh.ImageTransparentColor = Color.Magenta;
            toolRefresh.Name = "toolRefresh";
            toolRefresh.Size = new Size(36, 36);
            toolRefresh.Text = "Обновить";
            toolRefresh.Click += toolRefresh_Click;
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new Size(6, 39);
            // 
            // FormTechCard
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(884, 364);
            Controls.Add(splitContainerV);
            Controls.Add(statusStrip1);
            Controls.Add(toolStrip1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormTechCard";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Технологические карты";
            FormClosed += FormTechCard_FormClosed;
            Load += FormTechCard_Load;
            contextMenu.ResumeLayout(false);
            contextMenuTable.ResumeLayout(false);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            splitContainerV.Panel1.ResumeLayout(false);
            splitContainerV.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerV).EndInit();
            splitContainerV.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)grid).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
