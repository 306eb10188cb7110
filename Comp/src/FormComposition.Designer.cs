using System;
using System.Windows.Forms;

namespace Comp
{
    partial class FormComposition : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormComposition));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuTable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolContextEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolExport = new System.Windows.Forms.ToolStripButton();
            this.toolPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAdd = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolAddDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAddComplex = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAddAsm = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAddDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAddStandard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAddOther = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAddMaterial = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAddESI = new System.Windows.Forms.ToolStripMenuItem();
            this.toolAddBOM = new System.Windows.Forms.ToolStripMenuItem();
            this.toolEdit = new System.Windows.Forms.ToolStripButton();
            this.toolDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSearch = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolCustom = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.view = new System.Windows.Forms.ListView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.refESI = new TalleLia.ControlRef();
            this.lblFilter = new System.Windows.Forms.Label();
            this.picInfo = new System.Windows.Forms.PictureBox();
            this.toolClear = new System.Windows.Forms.ToolStripButton();
            this.toolCopy = new System.Windows.Forms.ToolStripButton();
            this.toolImport = new System.Windows.Forms.ToolStripButton();
            this.contextMenuTable.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "detail");
            this.imageList1.Images.SetKeyName(1, "blue");
            this.imageList1.Images.SetKeyName(2, "material");
            this.imageList1.Images.SetKeyName(3, "asm");
            this.imageList1.Images.SetKeyName(4, "green");
            this.imageList1.Images.SetKeyName(5, "complex");
            this.imageList1.Images.SetKeyName(6, "doc");
            // 
            // contextMenuTable
            // 
            this.contextMenuTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolContextEdit});
            this.contextMenuTable.Name = "contextMenuTable";
            this.contextMenuTable.Size = new System.Drawing.Size(138, 26);
            // 
            // toolContextEdit
            // 
            this.toolContextEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolContextEdit.Image")));
            this.toolContextEdit.Name = "toolContextEdit";
            this.toolContextEdit.Size = new System.Drawing.Size(137, 22);
            this.toolContextEdit.Text = "Изменить...";
            this.toolContextEdit.Click += new System.EventHandler(this.toolEdit_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolImport,
            this.toolExport,
            this.toolPrint,
            this.toolStripSeparator1,
            this.toolAdd,
            this.toolEdit,
            this.toolCopy,
            this.toolDel,
            this.toolClear,
            this.toolStripSeparator2,
            this.toolSearch,
            this.toolStripSeparator3,
            this.toolCustom});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(704, 39);
            this.toolStrip1.TabIndex = 3;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolExport
            // 
            this.toolExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolExport.Image = global::Comp.Properties.Resources.Document_Disk;
            this.toolExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolExport.Name = "toolExport";
            this.toolExport.Size = new System.Drawing.Size(36, 36);
            this.toolExport.Text = "Экспорт в файл...";
            this.toolExport.Click += new System.EventHandler(this.toolExport_Click);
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
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolAdd
            // 
            this.toolAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolAddDoc,
            this.toolStripMenuItem2,
            this.toolAddComplex,
            this.toolAddAsm,
            this.toolAddDetail,
            this.toolStripMenuItem1,
            this.toolAddStandard,
            this.toolAddOther,
            this.toolAddMaterial,
            this.toolStripMenuItem3,
            this.toolAddESI,
            this.toolAddBOM});
            this.toolAdd.Image = global::Comp.Properties.Resources.Document_2_Add;
            this.toolAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolAdd.Name = "toolAdd";
            this.toolAdd.Size = new System.Drawing.Size(45, 36);
            this.toolAdd.Text = "Добавить";
            // 
            // toolAddDoc
            // 
            this.toolAddDoc.Image = ((System.Drawing.Image)(resources.GetObject("toolAddDoc.Image")));
            this.toolAddDoc.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolAddDoc.Name = "toolAddDoc";
            this.toolAddDoc.Size = new System.Drawing.Size(253, 22);
            this.toolAddDoc.Text = "Добавить документ...";
            this.toolAddDoc.Click += new System.EventHandler(this.toolAddDoc_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(250, 6);
            // 
            // toolAddComplex
            // 
            this.toolAddComplex.Image = ((System.Drawing.Image)(resources.GetObject("toolAddComplex.Image")));
            this.toolAddComplex.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolAddComplex.Name = "toolAddComplex";
            this.toolAddComplex.Size = new System.Drawing.Size(253, 22);
            this.toolAddComplex.Text = "Добавить комплекс...";
            this.toolAddComplex.Click += new System.EventHandler(this.toolAddComplex_Click);
            // 
            // toolAddAsm
            // 
            this.toolAddAsm.Image = ((System.Drawing.Image)(resources.GetObject("toolAddAsm.Image")));
            this.toolAddAsm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolAddAsm.Name = "toolAddAsm";
            this.toolAddAsm.Size = new System.Drawing.Size(253, 22);
            this.toolAddAsm.Text = "Добавить сборочную единицу...";
            this.toolAddAsm.Click += new System.EventHandler(this.toolAddAsm_Click);
            // 
            // toolAddDetail
            // 
            this.toolAddDetail.Image = ((System.Drawing.Image)(resources.GetObject("toolAddDetail.Image")));
            this.toolAddDetail.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolAddDetail.Name = "toolAddDetail";
            this.toolAddDetail.Size = new System.Drawing.Size(253, 22);
            this.toolAddDetail.Text = "Добавить деталь...";
            this.toolAddDetail.Click += new System.EventHandler(this.toolAddDetail_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(250, 6);
            // 
            // toolAddStandard
            // 
            this.toolAddStandard.Image = ((System.Drawing.Image)(resources.GetObject("toolAddStandard.Image")));
            this.toolAddStandard.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolAddStandard.Name = "toolAddStandard";
            this.toolAddStandard.Size = new System.Drawing.Size(253, 22);
            this.toolAddStandard.Text = "Добавить стандартное изделие...";
            this.toolAddStandard.Click += new System.EventHandler(this.toolAddStandard_Click);
            // 
            // toolAddOther
            // 
            this.toolAddOther.Image = ((System.Drawing.Image)(resources.GetObject("toolAddOther.Image")));
            this.toolAddOther.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolAddOther.Name = "toolAddOther";
            this.toolAddOther.Size = new System.Drawing.Size(253, 22);
            this.toolAddOther.Text = "Добавить прочее изделие...";
            this.toolAddOther.Click += new System.EventHandler(this.toolAddOther_Click);
            // 
            // toolAddMaterial
            // 
            this.toolAddMaterial.Image = ((System.Drawing.Image)(resources.GetObject("toolAddMaterial.Image")));
            this.toolAddMaterial.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolAddMaterial.Name = "toolAddMaterial";
            this.toolAddMaterial.Size = new System.Drawing.Size(253, 22);
            this.toolAddMaterial.Text = "Добавить материал...";
            this.toolAddMaterial.Click += new System.EventHandler(this.toolAddMaterial_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(250, 6);
            // 
            // toolAddESI
            // 
            this.toolAddESI.Image = ((System.Drawing.Image)(resources.GetObject("toolAddESI.Image")));
            this.toolAddESI.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolAddESI.Name = "toolAddESI";
            this.toolAddESI.Size = new System.Drawing.Size(253, 22);
            this.toolAddESI.Text = "Добавить позиции из ЭСИ...";
            this.toolAddESI.Click += new System.EventHandler(this.toolAddESI_Click);
            // 
            // toolAddBOM
            // 
            this.toolAddBOM.Image = ((System.Drawing.Image)(resources.GetObject("toolAddBOM.Image")));
            this.toolAddBOM.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolAddBOM.Name = "toolAddBOM";
            this.toolAddBOM.Size = new System.Drawing.Size(253, 22);
            this.toolAddBOM.Text = "Добавить позиции из ПЭ...";
            this.toolAddBOM.Click += new System.EventHandler(this.toolAddBOM_Click);
            // 
            // toolEdit
            // 
            this.toolEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolEdit.Image")));
            this.toolEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolEdit.Name = "toolEdit";
            this.toolEdit.Size = new System.Drawing.Size(36, 36);
            this.toolEdit.Text = "Изменить...";
            this.toolEdit.Click += new System.EventHandler(this.toolEdit_Click);
            // 
            // toolDel
            // 
            this.toolDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolDel.Image = ((System.Drawing.Image)(resources.GetObject("toolDel.Image")));
            this.toolDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolDel.Name = "toolDel";
            this.toolDel.Size = new System.Drawing.Size(36, 36);
            this.toolDel.Text = "Удалить";
            this.toolDel.Click += new System.EventHandler(this.toolDel_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // toolSearch
            // 
            this.toolSearch.AutoSize = false;
            this.toolSearch.Name = "toolSearch";
            this.toolSearch.Size = new System.Drawing.Size(110, 39);
            this.toolSearch.ToolTipText = "Введите фразу для поиска";
            this.toolSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.toolSearch_KeyUp);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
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
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusInfo,
            this.statusCount});
            this.statusStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.statusStrip1.Location = new System.Drawing.Point(0, 339);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(704, 22);
            this.statusStrip1.TabIndex = 9;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusInfo
            // 
            this.statusInfo.Name = "statusInfo";
            this.statusInfo.Size = new System.Drawing.Size(166, 17);
            this.statusInfo.Text = "Стоимость комплектующих:";
            // 
            // statusCount
            // 
            this.statusCount.Name = "statusCount";
            this.statusCount.Size = new System.Drawing.Size(13, 17);
            this.statusCount.Text = "0";
            // 
            // view
            // 
            this.view.BackColor = System.Drawing.SystemColors.Window;
            this.view.ContextMenuStrip = this.contextMenuTable;
            this.view.Dock = System.Windows.Forms.DockStyle.Fill;
            this.view.HideSelection = false;
            this.view.Location = new System.Drawing.Point(0, 69);
            this.view.Name = "view";
            this.view.Size = new System.Drawing.Size(704, 270);
            this.view.SmallImageList = this.imageList1;
            this.view.TabIndex = 11;
            this.view.UseCompatibleStateImageBehavior = false;
            this.view.SelectedIndexChanged += new System.EventHandler(this.view_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.refESI);
            this.panel1.Controls.Add(this.lblFilter);
            this.panel1.Controls.Add(this.picInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(704, 30);
            this.panel1.TabIndex = 13;
            // 
            // refESI
            // 
            this.refESI.EmptyText = "...";
            this.refESI.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refESI.Location = new System.Drawing.Point(105, 3);
            this.refESI.MaximumSize = new System.Drawing.Size(330, 22);
            this.refESI.MinimumSize = new System.Drawing.Size(100, 22);
            this.refESI.Name = "refESI";
            this.refESI.Obj = null;
            this.refESI.ObjText = "...";
            this.refESI.Size = new System.Drawing.Size(330, 22);
            this.refESI.TabIndex = 42;
            this.refESI.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refESI_EventRefClick);
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Location = new System.Drawing.Point(27, 7);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(72, 13);
            this.lblFilter.TabIndex = 41;
            this.lblFilter.Text = "Версия ЭСИ:";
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
            // toolClear
            // 
            this.toolClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolClear.Image = ((System.Drawing.Image)(resources.GetObject("toolClear.Image")));
            this.toolClear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolClear.Name = "toolClear";
            this.toolClear.Size = new System.Drawing.Size(36, 36);
            this.toolClear.Text = "Очистить...";
            this.toolClear.Click += new System.EventHandler(this.toolClear_Click);
            // 
            // toolCopy
            // 
            this.toolCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolCopy.Image = ((System.Drawing.Image)(resources.GetObject("toolCopy.Image")));
            this.toolCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolCopy.Name = "toolCopy";
            this.toolCopy.Size = new System.Drawing.Size(36, 36);
            this.toolCopy.Text = "Копировать...";
            this.toolCopy.ToolTipText = "Копировать...";
            this.toolCopy.Click += new System.EventHandler(this.toolCopy_Click);
            // 
            // toolImport
            // 
            this.toolImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolImport.Image = ((System.Drawing.Image)(resources.GetObject("toolImport.Image")));
            this.toolImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolImport.Name = "toolImport";
            this.toolImport.Size = new System.Drawing.Size(36, 36);
            this.toolImport.Text = "Импорт данных...";
            this.toolImport.Click += new System.EventHandler(this.toolImport_Click);
            // 
            // FormComposition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(704, 361);
            this.Controls.Add(this.view);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormComposition";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Состав изделия";
            this.Load += new System.EventHandler(this.FormComposition_Load);
            this.contextMenuTable.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolCustom;
        private System.Windows.Forms.ListView view;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusInfo;
        private System.Windows.Forms.ToolStripStatusLabel statusCount;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripDropDownButton toolAdd;
        private System.Windows.Forms.ToolStripMenuItem toolAddComplex;
        private System.Windows.Forms.ToolStripMenuItem toolAddAsm;
        private System.Windows.Forms.ToolStripMenuItem toolAddDetail;
        private System.Windows.Forms.ToolStripButton toolEdit;
        private System.Windows.Forms.ToolStripButton toolDel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolAddStandard;
        private System.Windows.Forms.ToolStripMenuItem toolAddOther;
        private System.Windows.Forms.ToolStripMenuItem toolAddMaterial;
        private System.Windows.Forms.ContextMenuStrip contextMenuTable;
        private System.Windows.Forms.ToolStripMenuItem toolContextEdit;
        private System.Windows.Forms.Panel panel1;
        private TalleLia.ControlRef refESI;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.PictureBox picInfo;
        private System.Windows.Forms.ToolStripTextBox toolSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolExport;
        private System.Windows.Forms.ToolStripMenuItem toolAddDoc;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolAddESI;
        private System.Windows.Forms.ToolStripMenuItem toolAddBOM;
        private System.Windows.Forms.ToolStripButton toolClear;
        private System.Windows.Forms.ToolStripButton toolCopy;
        private System.Windows.Forms.ToolStripButton toolImport;
    }
}
