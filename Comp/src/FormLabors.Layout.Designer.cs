using Comp.Properties;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Comp
{
    partial class FormLabors
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLabors));
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            toolAdd = new System.Windows.Forms.ToolStripButton();
            toolEdit = new System.Windows.Forms.ToolStripButton();
            toolDel = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            toolSelect = new System.Windows.Forms.ToolStripButton();
            statusStrip1 = new System.Windows.Forms.StatusStrip();
            statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            statusTotal = new System.Windows.Forms.ToolStripStatusLabel();
            panel1 = new System.Windows.Forms.Panel();
            label8 = new System.Windows.Forms.Label();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            numTosn = new System.Windows.Forms.NumericUpDown();
            lblTosn = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            picInfoTvsp = new System.Windows.Forms.PictureBox();
            numTvsp = new System.Windows.Forms.NumericUpDown();
            lblTvsp = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            picInfoToto = new System.Windows.Forms.PictureBox();
            numToto = new System.Windows.Forms.NumericUpDown();
            lblToto = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            picInfoTpz = new System.Windows.Forms.PictureBox();
            numTpz = new System.Windows.Forms.NumericUpDown();
            lblTpz = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            picInfoTcycle = new System.Windows.Forms.PictureBox();
            numTcycle = new System.Windows.Forms.NumericUpDown();
            lblTcycle = new System.Windows.Forms.Label();
            picInfo = new System.Windows.Forms.PictureBox();
            grid = new System.Windows.Forms.DataGridView();
            toolStrip1.SuspendLayout();
            statusStrip1.SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numTosn).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picInfoTvsp).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numTvsp).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picInfoToto).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numToto).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picInfoTpz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numTpz).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picInfoTcycle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numTcycle).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picInfo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)grid).BeginInit();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolAdd, toolEdit, toolDel, toolStripSeparator1, toolSelect });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(504, 39);
            toolStrip1.TabIndex = 4;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolAdd
            // 
            toolAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolAdd.Image = ((System.Drawing.Image)(resources.GetObject("toolAdd.Image")));
            toolAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolAdd.Name = "toolAdd";
            toolAdd.Size = new System.Drawing.Size(36, 36);
            toolAdd.Text = "Добавить...";
            toolAdd.Click += toolAdd_Click;
            // 
            // toolEdit
            // 
            toolEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolEdit.Image")));
            toolEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolEdit.Name = "toolEdit";
            toolEdit.Size = new System.Drawing.Size(36, 36);
            toolEdit.Text = "Изменить...";
            toolEdit.Click += toolEdit_Click;
            // 
            // toolDel
            // 
            toolDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolDel.Image = ((System.Drawing.Image)(resources.GetObject("toolDel.Image")));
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
            // toolSelect
            // 
            toolSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            toolSelect.Image = Resources.Document_2_Check;
            toolSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolSelect.Name = "toolSelect";
            toolSelect.Size = new System.Drawing.Size(36, 36);
            toolSelect.Text = "Принять";
            toolSelect.Click += toolSelect_Click;
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { statusInfo, statusTotal });
            statusStrip1.Location = new System.Drawing.Point(0, 279);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new System.Drawing.Size(504, 22);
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
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel1.Controls.Add(label8);
            panel1.Controls.Add(pictureBox1);
            panel1.Controls.Add(numTosn);
            panel1.Controls.Add(lblTosn);
            panel1.Controls.Add(label7);
            panel1.Controls.Add(picInfoTvsp);
            panel1.Controls.Add(numTvsp);
            panel1.Controls.Add(lblTvsp);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(picInfoToto);
            panel1.Controls.Add(numToto);
            panel1.Controls.Add(lblToto);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(picInfoTpz);
            panel1.Controls.Add(numTpz);
            panel1.Controls.Add(lblTpz);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(picInfoTcycle);
            panel1.Controls.Add(numTcycle);
            panel1.Controls.Add(lblTcycle);
            panel1.Controls.Add(picInfo);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            panel1.Location = new System.Drawing.Point(0, 39);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(504, 127);
            panel1.TabIndex = 15;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(207, 7);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(131, 13);
            label8.TabIndex = 149;
            label8.Text = "Время основной работы";
            // 
            // pictureBox1
            // 
            pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            pictureBox1.Location = new System.Drawing.Point(185, 6);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(16, 16);
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox1.TabIndex = 148;
            pictureBox1.TabStop = false;
            // 
            // numTosn
            // 
            numTosn.DecimalPlaces = 3;
            numTosn.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            numTosn.Location = new System.Drawing.Point(93, 5);
            numTosn.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            numTosn.Name = "numTosn";
            numTosn.Size = new System.Drawing.Size(74, 20);
            numTosn.TabIndex = 146;
            numTosn.TabStop = false;
            numTosn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTosn
            // 
            lblTosn.AutoSize = true;
            lblTosn.Location = new System.Drawing.Point(30, 6);
            lblTosn.Name = "lblTosn";
            lblTosn.Size = new System.Drawing.Size(46, 13);
            lblTosn.TabIndex = 147;
            lblTosn.Text = "Тосн, ч:";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(207, 31);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(185, 13);
            label7.TabIndex = 145;
            label7.Text = "Время вспомогательных операций";
            // 
            // picInfoTvsp
            // 
            picInfoTvsp.Image = ((System.Drawing.Image)(resources.GetObject("picInfoTvsp.Image")));
            picInfoTvsp.Location = new System.Drawing.Point(185, 31);
            picInfoTvsp.Name = "picInfoTvsp";
            picInfoTvsp.Size = new System.Drawing.Size(16, 16);
            picInfoTvsp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            picInfoTvsp.TabIndex = 144;
            picInfoTvsp.TabStop = false;
            // 
            // numTvsp
            // 
            numTvsp.DecimalPlaces = 3;
            numTvsp.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            numTvsp.Location = new System.Drawing.Point(93, 29);
            numTvsp.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            numTvsp.Name = "numTvsp";
            numTvsp.Size = new System.Drawing.Size(74, 20);
            numTvsp.TabIndex = 142;
            numTvsp.TabStop = false;
            numTvsp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTvsp
            // 
            lblTvsp.AutoSize = true;
            lblTvsp.Location = new System.Drawing.Point(30, 31);
            lblTvsp.Name = "lblTvsp";
            lblTvsp.Size = new System.Drawing.Size(46, 13);
            lblTvsp.TabIndex = 143;
            lblTvsp.Text = "Твсп, ч:";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(207, 55);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(199, 13);
            label3.TabIndex = 141;
            label3.Text = "Время обслуживания рабочего места";
            // 
            // picInfoToto
            // 
            picInfoToto.Image = ((System.Drawing.Image)(resources.GetObject("picInfoToto.Image")));
            picInfoToto.Location = new System.Drawing.Point(185, 55);
            picInfoToto.Name = "picInfoToto";
            picInfoToto.Size = new System.Drawing.Size(16, 16);
            picInfoToto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            picInfoToto.TabIndex = 140;
            picInfoToto.TabStop = false;
            // 
            // numToto
            // 
            numToto.DecimalPlaces = 3;
            numToto.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            numToto.Location = new System.Drawing.Point(93, 53);
            numToto.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            numToto.Name = "numToto";
            numToto.Size = new System.Drawing.Size(74, 20);
            numToto.TabIndex = 138;
            numToto.TabStop = false;
            numToto.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblToto
            // 
            lblToto.AutoSize = true;
            lblToto.Location = new System.Drawing.Point(30, 55);
            lblToto.Name = "lblToto";
            lblToto.Size = new System.Drawing.Size(52, 13);
            lblToto.TabIndex = 139;
            lblToto.Text = "Тобсл, ч:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(207, 79);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(218, 13);
            label2.TabIndex = 137;
            label2.Text = "Подготовительно-заключительное время";
            // 
            // picInfoTpz
            // 
            picInfoTpz.Image = ((System.Drawing.Image)(resources.GetObject("picInfoTpz.Image")));
            picInfoTpz.Location = new System.Drawing.Point(185, 79);
            picInfoTpz.Name = "picInfoTpz";
            picInfoTpz.Size = new System.Drawing.Size(16, 16);
            picInfoTpz.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            picInfoTpz.TabIndex = 136;
            picInfoTpz.TabStop = false;
            // 
            // numTpz
            // 
            numTpz.DecimalPlaces = 3;
            numTpz.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            numTpz.Location = new System.Drawing.Point(93, 77);
            numTpz.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            numTpz.Name = "numTpz";
            numTpz.Size = new System.Drawing.Size(74, 20);
            numTpz.TabIndex = 134;
            numTpz.TabStop = false;
            numTpz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTpz
            // 
            lblTpz.AutoSize = true;
            lblTpz.Location = new System.Drawing.Point(30, 79);
            lblTpz.Name = "lblTpz";
            lblTpz.Size = new System.Drawing.Size(40, 13);
            lblTpz.TabIndex = 135;
            lblTpz.Text = "Тпз, ч:";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(207, 103);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(176, 13);
            label1.TabIndex = 133;
            label1.Text = "Время производственного цикла";
            // 
            // picInfoTcycle
            // 
            picInfoTcycle.Image = ((System.Drawing.Image)(resources.GetObject("picInfoTcycle.Image")));
            picInfoTcycle.Location = new System.Drawing.Point(185, 102);
            picInfoTcycle.Name = "picInfoTcycle";
            picInfoTcycle.Size = new System.Drawing.Size(16, 16);
            picInfoTcycle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            picInfoTcycle.TabIndex = 132;
            picInfoTcycle.TabStop = false;
            // 
            // numTcycle
            // 
            numTcycle.DecimalPlaces = 3;
            numTcycle.Increment = new decimal(new int[] { 1, 0, 0, 196608 });
            numTcycle.Location = new System.Drawing.Point(93, 101);
            numTcycle.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            numTcycle.Name = "numTcycle";
            numTcycle.Size = new System.Drawing.Size(74, 20);
            numTcycle.TabIndex = 130;
            numTcycle.TabStop = false;
            numTcycle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTcycle
            // 
            lblTcycle.AutoSize = true;
            lblTcycle.Location = new System.Drawing.Point(30, 102);
            lblTcycle.Name = "lblTcycle";
            lblTcycle.Size = new System.Drawing.Size(52, 13);
            lblTcycle.TabIndex = 131;
            lblTcycle.Text = "Тцикл, ч:";
            // 
            // picInfo
            // 
            picInfo.Image = ((System.Drawing.Image)(resources.GetObject("picInfo.Image")));
            picInfo.Location = new System.Drawing.Point(5, 5);
            picInfo.Name = "picInfo";
            picInfo.Size = new System.Drawing.Size(16, 16);
            picInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            picInfo.TabIndex = 37;
            picInfo.TabStop = false;
            // 
            // grid
            // 
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid.Dock = DockStyle.Fill;
            grid.Location = new Point(0, 166);
            grid.MultiSelect = false;
            grid.Name = "grid";
            grid.ReadOnly = true;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.Size = new Size(504, 113);
            grid.TabIndex = 16;
            grid.CurrentCellChanged += grid_CurrentCellChanged;
            // 
            // FormLabors
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(504, 301);
            Controls.Add(grid);
            Controls.Add(panel1);
            Controls.Add(statusStrip1);
            Controls.Add(toolStrip1);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormLabors";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Трудовые ресурсы на операцию";
            FormClosing += FormLabors_FormClosing;
            Load += FormLabors_Load;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)numTosn).EndInit();
            ((System.ComponentModel.ISupportInitialize)picInfoTvsp).EndInit();
            ((System.ComponentModel.ISupportInitialize)numTvsp).EndInit();
            ((System.ComponentModel.ISupportInitialize)picInfoToto).EndInit();
            ((System.ComponentModel.ISupportInitialize)numToto).EndInit();
            ((System.ComponentModel.ISupportInitialize)picInfoTpz).EndInit();
            ((System.ComponentModel.ISupportInitialize)numTpz).EndInit();
            ((System.ComponentModel.ISupportInitialize)picInfoTcycle).EndInit();
            ((System.ComponentModel.ISupportInitialize)numTcycle).EndInit();
            ((System.ComponentModel.ISupportInitialize)picInfo).EndInit();
            ((System.ComponentModel.ISupportInitialize)grid).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

    }
}
