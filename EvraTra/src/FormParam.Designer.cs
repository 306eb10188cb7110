using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Torlafen
{
    partial class FormParam
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormParam));
            this.gbColor = new System.Windows.Forms.GroupBox();
            this.picColorApp = new System.Windows.Forms.PictureBox();
            this.lblColor = new System.Windows.Forms.Label();
            this.gbGrid = new System.Windows.Forms.GroupBox();
            this.numGridSize = new System.Windows.Forms.NumericUpDown();
            this.lblGrid = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.gbView = new System.Windows.Forms.GroupBox();
            this.numRowGroup = new System.Windows.Forms.NumericUpDown();
            this.lblGRows = new System.Windows.Forms.Label();
            this.numRowCount = new System.Windows.Forms.NumericUpDown();
            this.lblTRows = new System.Windows.Forms.Label();
            this.gbColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picColorApp)).BeginInit();
            this.gbGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGridSize)).BeginInit();
            this.gbView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRowGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRowCount)).BeginInit();
            this.SuspendLayout();
            // 
            // gbColor
            // 
            this.gbColor.Controls.Add(this.picColorApp);
            this.gbColor.Controls.Add(this.lblColor);
            this.gbColor.Location = new System.Drawing.Point(12, 12);
            this.gbColor.Name = "gbColor";
            this.gbColor.Size = new System.Drawing.Size(232, 63);
            this.gbColor.TabIndex = 0;
            this.gbColor.TabStop = false;
            this.gbColor.Text = "Фон";
            // 
            // picColorApp
            // 
            this.picColorApp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.picColorApp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picColorApp.Location = new System.Drawing.Point(165, 19);
            this.picColorApp.Name = "picColorApp";
            this.picColorApp.Size = new System.Drawing.Size(39, 30);
            this.picColorApp.TabIndex = 5;
            this.picColorApp.TabStop = false;
            this.picColorApp.Click += new System.EventHandler(this.picColorApp_Click);
            // 
            // lblColor
            // 
            this.lblColor.AutoSize = true;
            this.lblColor.Location = new System.Drawing.Point(19, 24);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(120, 13);
            this.lblColor.TabIndex = 4;
            this.lblColor.Text = "Цвет фона редактора:";
            // 
            // gbGrid
            // 
            this.gbGrid.Controls.Add(this.numGridSize);
            this.gbGrid.Controls.Add(this.lblGrid);
            this.gbGrid.Location = new System.Drawing.Point(12, 81);
            this.gbGrid.Name = "gbGrid";
            this.gbGrid.Size = new System.Drawing.Size(232, 51);
            this.gbGrid.TabIndex = 1;
            this.gbGrid.TabStop = false;
            this.gbGrid.Text = "Сетка";
            // 
            // numGridSize
            // 
            this.numGridSize.Location = new System.Drawing.Point(165, 19);
            this.numGridSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numGridSize.Name = "numGridSize";
            this.numGridSize.Size = new System.Drawing.Size(50, 20);
            this.numGridSize.TabIndex = 2;
            this.numGridSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblGrid
            // 
            this.lblGrid.AutoSize = true;
            this.lblGrid.Location = new System.Drawing.Point(21, 21);
            this.lblGrid.Name = "lblGrid";
            this.lblGrid.Size = new System.Drawing.Size(62, 13);
            this.lblGrid.TabIndex = 3;
            this.lblGrid.Text = "Шаг сетки:";
            // 
            // btnOK
            // 
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(149, 220);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 30);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Сохранить";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gbView
            // 
            this.gbView.Controls.Add(this.numRowGroup);
            this.gbView.Controls.Add(this.lblGRows);
            this.gbView.Controls.Add(this.numRowCount);
            this.gbView.Controls.Add(this.lblTRows);
            this.gbView.Location = new System.Drawing.Point(12, 138);
            this.gbView.Name = "gbView";
            this.gbView.Size = new System.Drawing.Size(232, 76);
            this.gbView.TabIndex = 3;
            this.gbView.TabStop = false;
            this.gbView.Text = "Предварительный просмотр";
            // 
            // numRowGroup
            // 
            this.numRowGroup.Location = new System.Drawing.Point(165, 45);
            this.numRowGroup.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRowGroup.Name = "numRowGroup";
            this.numRowGroup.Size = new System.Drawing.Size(50, 20);
            this.numRowGroup.TabIndex = 4;
            this.numRowGroup.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblGRows
            // 
            this.lblGRows.AutoSize = true;
            this.lblGRows.Location = new System.Drawing.Point(21, 47);
            this.lblGRows.Name = "lblGRows";
            this.lblGRows.Size = new System.Drawing.Size(125, 13);
            this.lblGRows.TabIndex = 5;
            this.lblGRows.Text = "Число строк в группах:";
            // 
            // numRowCount
            // 
            this.numRowCount.Location = new System.Drawing.Point(165, 19);
            this.numRowCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRowCount.Name = "numRowCount";
            this.numRowCount.Size = new System.Drawing.Size(50, 20);
            this.numRowCount.TabIndex = 2;
            this.numRowCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblTRows
            // 
            this.lblTRows.AutoSize = true;
            this.lblTRows.Location = new System.Drawing.Point(21, 21);
            this.lblTRows.Name = "lblTRows";
            this.lblTRows.Size = new System.Drawing.Size(127, 13);
            this.lblTRows.TabIndex = 3;
            this.lblTRows.Text = "Число строк в таблице:";
            // 
            // FormParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(256, 260);
            this.Controls.Add(this.gbView);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbGrid);
            this.Controls.Add(this.gbColor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormParam";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Параметры";
            this.Load += new System.EventHandler(this.FormParam_Load);
            this.gbColor.ResumeLayout(false);
            this.gbColor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picColorApp)).EndInit();
            this.gbGrid.ResumeLayout(false);
            this.gbGrid.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numGridSize)).EndInit();
            this.gbView.ResumeLayout(false);
            this.gbView.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRowGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRowCount)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private GroupBox gbColor;
        private PictureBox picColorApp;
        private Label lblColor;
        private GroupBox gbGrid;
        private NumericUpDown numGridSize;
        private Label lblGrid;
        internal Button btnOK;
        private GroupBox gbView;
        private NumericUpDown numRowCount;
        private Label lblTRows;
        private NumericUpDown numRowGroup;
        private Label lblGRows;
    }
}
