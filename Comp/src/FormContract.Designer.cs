namespace Comp
{
    partial class FormContract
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
            this.lblNum = new System.Windows.Forms.Label();
            this.txtNum = new System.Windows.Forms.TextBox();
            this.lblData = new System.Windows.Forms.Label();
            this.dtData = new System.Windows.Forms.DateTimePicker();
            this.lblDataEnd = new System.Windows.Forms.Label();
            this.dtDataEnd = new System.Windows.Forms.DateTimePicker();
            this.lblPartner = new System.Windows.Forms.Label();
            this.refPartner = new TalleLia.ControlRef();
            this.lblState = new System.Windows.Forms.Label();
            this.cbState = new System.Windows.Forms.ComboBox();
            this.lblAccount = new System.Windows.Forms.Label();
            this.txtAccount = new System.Windows.Forms.TextBox();
            this.lblPath = new System.Windows.Forms.Label();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblNum);
            this.groupBox1.Controls.Add(this.txtNum);
            this.groupBox1.Controls.Add(this.lblData);
            this.groupBox1.Controls.Add(this.dtData);
            this.groupBox1.Controls.Add(this.lblDataEnd);
            this.groupBox1.Controls.Add(this.dtDataEnd);
            this.groupBox1.Controls.Add(this.lblPartner);
            this.groupBox1.Controls.Add(this.refPartner);
            this.groupBox1.Controls.Add(this.lblState);
            this.groupBox1.Controls.Add(this.cbState);
            this.groupBox1.Controls.Add(this.lblAccount);
            this.groupBox1.Controls.Add(this.txtAccount);
            this.groupBox1.Controls.Add(this.lblPath);
            this.groupBox1.Controls.Add(this.txtPath);
            this.groupBox1.Controls.Add(this.lblNote);
            this.groupBox1.Controls.Add(this.txtNote);
            this.groupBox1.Location = new System.Drawing.Point(7, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(440, 282);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.Location = new System.Drawing.Point(12, 22);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(100, 13);
            this.lblNum.TabIndex = 0;
            this.lblNum.Text = "Номер договора:";
            // 
            // txtNum
            // 
            this.txtNum.Location = new System.Drawing.Point(150, 19);
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(120, 20);
            this.txtNum.TabIndex = 1;
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(12, 49);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(100, 13);
            this.lblData.TabIndex = 2;
            this.lblData.Text = "Дата:";
            // 
            // dtData
            // 
            this.dtData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtData.Location = new System.Drawing.Point(150, 46);
            this.dtData.Name = "dtData";
            this.dtData.Size = new System.Drawing.Size(120, 20);
            this.dtData.TabIndex = 3;
            // 
            // lblDataEnd
            // 
            this.lblDataEnd.AutoSize = true;
            this.lblDataEnd.Location = new System.Drawing.Point(12, 76);
            this.lblDataEnd.Name = "lblDataEnd";
            this.lblDataEnd.Size = new System.Drawing.Size(100, 13);
            this.lblDataEnd.TabIndex = 4;
            this.lblDataEnd.Text = "Срок действия:";
            // 
            // dtDataEnd
            // 
            this.dtDataEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDataEnd.Location = new System.Drawing.Point(150, 73);
            this.dtDataEnd.Name = "dtDataEnd";
            this.dtDataEnd.ShowCheckBox = true;
            this.dtDataEnd.Size = new System.Drawing.Size(120, 20);
            this.dtDataEnd.TabIndex = 5;
            // 
            // lblPartner
            // 
            this.lblPartner.AutoSize = true;
            this.lblPartner.Location = new System.Drawing.Point(12, 103);
            this.lblPartner.Name = "lblPartner";
            this.lblPartner.Size = new System.Drawing.Size(100, 13);
            this.lblPartner.TabIndex = 6;
            this.lblPartner.Text = "Контрагент:";
            // 
            // refPartner
            // 
            this.refPartner.EmptyText = "...";
            this.refPartner.Location = new System.Drawing.Point(150, 100);
            this.refPartner.MaximumSize = new System.Drawing.Size(320, 22);
            this.refPartner.MinimumSize = new System.Drawing.Size(100, 22);
            this.refPartner.Name = "refPartner";
            this.refPartner.Obj = null;
            this.refPartner.ObjText = "...";
            this.refPartner.Size = new System.Drawing.Size(275, 22);
            this.refPartner.TabIndex = 7;
            this.refPartner.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refPartner_EventRefClick);
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(12, 132);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(100, 13);
            this.lblState.TabIndex = 8;
            this.lblState.Text = "Статус:";
            // 
            // cbState
            // 
            this.cbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbState.FormattingEnabled = true;
            this.cbState.Location = new System.Drawing.Point(150, 129);
            this.cbState.Name = "cbState";
            this.cbState.Size = new System.Drawing.Size(160, 20);
            this.cbState.TabIndex = 9;
            // 
            // lblAccount
            // 
            this.lblAccount.AutoSize = true;
            this.lblAccount.Location = new System.Drawing.Point(12, 159);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(100, 13);
            this.lblAccount.TabIndex = 10;
            this.lblAccount.Text = "Счет:";
            // 
            // txtAccount
            // 
            this.txtAccount.Location = new System.Drawing.Point(150, 156);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new System.Drawing.Size(160, 20);
            this.txtAccount.TabIndex = 11;
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(12, 186);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(100, 13);
            this.lblPath.TabIndex = 12;
            this.lblPath.Text = "Файл:";
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(150, 183);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(275, 20);
            this.txtPath.TabIndex = 13;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(12, 213);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(100, 13);
            this.lblNote.TabIndex = 14;
            this.lblNote.Text = "Примечание:";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(150, 210);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNote.Size = new System.Drawing.Size(275, 60);
            this.txtNote.TabIndex = 15;
            // 
            // btnSave
            // 
            this.btnSave.Image = global::Comp.Properties.Resources.Document_Disk;
            this.btnSave.Location = new System.Drawing.Point(352, 294);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 30);
            this.btnSave.TabIndex = 17;
            this.btnSave.Text = "Сохранить";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FormContract
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 331);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormContract";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Договор";
            this.Load += new System.EventHandler(this.FormContract_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblNum;
        private System.Windows.Forms.TextBox txtNum;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.DateTimePicker dtData;
        private System.Windows.Forms.Label lblDataEnd;
        private System.Windows.Forms.DateTimePicker dtDataEnd;
        private System.Windows.Forms.Label lblPartner;
        private TalleLia.ControlRef refPartner;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.ComboBox cbState;
        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.TextBox txtAccount;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.TextBox txtNote;
        internal System.Windows.Forms.Button btnSave;
    }
}
