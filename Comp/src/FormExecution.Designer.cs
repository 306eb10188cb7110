namespace Comp
{
    partial class FormExecution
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblOperation = new System.Windows.Forms.Label();
            this.txtOperation = new System.Windows.Forms.TextBox();
            this.lblBatch = new System.Windows.Forms.Label();
            this.txtBatch = new System.Windows.Forms.TextBox();
            this.lblQty = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.lblMadeQty = new System.Windows.Forms.Label();
            this.numMadeQty = new System.Windows.Forms.NumericUpDown();
            this.lblTimeBegin = new System.Windows.Forms.Label();
            this.dtTimeBegin = new System.Windows.Forms.DateTimePicker();
            this.lblTimeEnd = new System.Windows.Forms.Label();
            this.dtTimeEnd = new System.Windows.Forms.DateTimePicker();
            this.lblState = new System.Windows.Forms.Label();
            this.cbState = new System.Windows.Forms.ComboBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMadeQty)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblOperation);
            this.groupBox1.Controls.Add(this.txtOperation);
            this.groupBox1.Controls.Add(this.lblBatch);
            this.groupBox1.Controls.Add(this.txtBatch);
            this.groupBox1.Controls.Add(this.lblQty);
            this.groupBox1.Controls.Add(this.txtQty);
            this.groupBox1.Controls.Add(this.lblMadeQty);
            this.groupBox1.Controls.Add(this.numMadeQty);
            this.groupBox1.Controls.Add(this.lblTimeBegin);
            this.groupBox1.Controls.Add(this.dtTimeBegin);
            this.groupBox1.Controls.Add(this.lblTimeEnd);
            this.groupBox1.Controls.Add(this.dtTimeEnd);
            this.groupBox1.Controls.Add(this.lblState);
            this.groupBox1.Controls.Add(this.cbState);
            this.groupBox1.Controls.Add(this.lblNote);
            this.groupBox1.Controls.Add(this.txtNote);
            this.groupBox1.Location = new System.Drawing.Point(7, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(440, 280);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lblOperation
            // 
            this.lblOperation.AutoSize = true;
            this.lblOperation.Location = new System.Drawing.Point(12, 22);
            this.lblOperation.Name = "lblOperation";
            this.lblOperation.Size = new System.Drawing.Size(100, 13);
            this.lblOperation.TabIndex = 0;
            this.lblOperation.Text = "Операция:";
            // 
            // txtOperation
            // 
            this.txtOperation.Location = new System.Drawing.Point(150, 19);
            this.txtOperation.Name = "txtOperation";
            this.txtOperation.ReadOnly = true;
            this.txtOperation.Size = new System.Drawing.Size(275, 20);
            this.txtOperation.TabIndex = 1;
            // 
            // lblBatch
            // 
            this.lblBatch.AutoSize = true;
            this.lblBatch.Location = new System.Drawing.Point(12, 49);
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Size = new System.Drawing.Size(100, 13);
            this.lblBatch.TabIndex = 2;
            this.lblBatch.Text = "Партия:";
            // 
            // txtBatch
            // 
            this.txtBatch.Location = new System.Drawing.Point(150, 46);
            this.txtBatch.Name = "txtBatch";
            this.txtBatch.ReadOnly = true;
            this.txtBatch.Size = new System.Drawing.Size(275, 20);
            this.txtBatch.TabIndex = 3;
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new System.Drawing.Point(12, 76);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(100, 13);
            this.lblQty.TabIndex = 4;
            this.lblQty.Text = "Задано:";
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(150, 73);
            this.txtQty.Name = "txtQty";
            this.txtQty.ReadOnly = true;
            this.txtQty.Size = new System.Drawing.Size(80, 20);
            this.txtQty.TabIndex = 5;
            // 
            // lblMadeQty
            // 
            this.lblMadeQty.AutoSize = true;
            this.lblMadeQty.Location = new System.Drawing.Point(12, 103);
            this.lblMadeQty.Name = "lblMadeQty";
            this.lblMadeQty.Size = new System.Drawing.Size(100, 13);
            this.lblMadeQty.TabIndex = 6;
            this.lblMadeQty.Text = "Изготовлено:";
            // 
            // numMadeQty
            // 
            this.numMadeQty.Location = new System.Drawing.Point(150, 100);
            this.numMadeQty.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numMadeQty.Name = "numMadeQty";
            this.numMadeQty.Size = new System.Drawing.Size(100, 20);
            this.numMadeQty.TabIndex = 7;
            this.numMadeQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTimeBegin
            // 
            this.lblTimeBegin.AutoSize = true;
            this.lblTimeBegin.Location = new System.Drawing.Point(12, 130);
            this.lblTimeBegin.Name = "lblTimeBegin";
            this.lblTimeBegin.Size = new System.Drawing.Size(100, 13);
            this.lblTimeBegin.TabIndex = 8;
            this.lblTimeBegin.Text = "Начало:";
            // 
            // dtTimeBegin
            // 
            this.dtTimeBegin.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dtTimeBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTimeBegin.Location = new System.Drawing.Point(150, 127);
            this.dtTimeBegin.Name = "dtTimeBegin";
            this.dtTimeBegin.ShowCheckBox = true;
            this.dtTimeBegin.Size = new System.Drawing.Size(140, 20);
            this.dtTimeBegin.TabIndex = 9;
            // 
            // lblTimeEnd
            // 
            this.lblTimeEnd.AutoSize = true;
            this.lblTimeEnd.Location = new System.Drawing.Point(12, 157);
            this.lblTimeEnd.Name = "lblTimeEnd";
            this.lblTimeEnd.Size = new System.Drawing.Size(100, 13);
            this.lblTimeEnd.TabIndex = 10;
            this.lblTimeEnd.Text = "Окончание:";
            // 
            // dtTimeEnd
            // 
            this.dtTimeEnd.CustomFormat = "dd.MM.yyyy HH:mm";
            this.dtTimeEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtTimeEnd.Location = new System.Drawing.Point(150, 154);
            this.dtTimeEnd.Name = "dtTimeEnd";
            this.dtTimeEnd.ShowCheckBox = true;
            this.dtTimeEnd.Size = new System.Drawing.Size(140, 20);
            this.dtTimeEnd.TabIndex = 11;
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(12, 184);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(100, 13);
            this.lblState.TabIndex = 12;
            this.lblState.Text = "Статус:";
            // 
            // cbState
            // 
            this.cbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbState.FormattingEnabled = true;
            this.cbState.Location = new System.Drawing.Point(150, 181);
            this.cbState.Name = "cbState";
            this.cbState.Size = new System.Drawing.Size(160, 20);
            this.cbState.TabIndex = 13;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(12, 211);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(100, 13);
            this.lblNote.TabIndex = 14;
            this.lblNote.Text = "Примечание:";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(150, 208);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNote.Size = new System.Drawing.Size(275, 60);
            this.txtNote.TabIndex = 15;
            // 
            // btnSave
            // 
            this.btnSave.Image = global::Comp.Properties.Resources.Document_Disk;
            this.btnSave.Location = new System.Drawing.Point(352, 292);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 30);
            this.btnSave.TabIndex = 17;
            this.btnSave.Text = "Сохранить";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FormExecution
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 329);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormExecution";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Выполнение задания";
            this.Load += new System.EventHandler(this.FormExecution_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMadeQty)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblOperation;
        private System.Windows.Forms.TextBox txtOperation;
        private System.Windows.Forms.Label lblBatch;
        private System.Windows.Forms.TextBox txtBatch;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Label lblMadeQty;
        private System.Windows.Forms.NumericUpDown numMadeQty;
        private System.Windows.Forms.Label lblTimeBegin;
        private System.Windows.Forms.DateTimePicker dtTimeBegin;
        private System.Windows.Forms.Label lblTimeEnd;
        private System.Windows.Forms.DateTimePicker dtTimeEnd;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.ComboBox cbState;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.TextBox txtNote;
        internal System.Windows.Forms.Button btnSave;
    }
}
