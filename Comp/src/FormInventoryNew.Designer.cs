namespace Comp
{
    partial class FormInventoryNew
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
            this.lblStore = new System.Windows.Forms.Label();
            this.refStore = new TalleLia.ControlRef();
            this.lblPerson = new System.Windows.Forms.Label();
            this.refPerson = new TalleLia.ControlRef();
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
            this.groupBox1.Controls.Add(this.lblStore);
            this.groupBox1.Controls.Add(this.refStore);
            this.groupBox1.Controls.Add(this.lblPerson);
            this.groupBox1.Controls.Add(this.refPerson);
            this.groupBox1.Controls.Add(this.lblNote);
            this.groupBox1.Controls.Add(this.txtNote);
            this.groupBox1.Location = new System.Drawing.Point(7, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(440, 203);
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
            this.lblNum.Text = "Номер:";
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
            // lblStore
            // 
            this.lblStore.AutoSize = true;
            this.lblStore.Location = new System.Drawing.Point(12, 76);
            this.lblStore.Name = "lblStore";
            this.lblStore.Size = new System.Drawing.Size(100, 13);
            this.lblStore.TabIndex = 4;
            this.lblStore.Text = "Секция склада:";
            // 
            // refStore
            // 
            this.refStore.EmptyText = "...";
            this.refStore.Location = new System.Drawing.Point(150, 73);
            this.refStore.MaximumSize = new System.Drawing.Size(320, 22);
            this.refStore.MinimumSize = new System.Drawing.Size(100, 22);
            this.refStore.Name = "refStore";
            this.refStore.Obj = null;
            this.refStore.ObjText = "...";
            this.refStore.Size = new System.Drawing.Size(275, 22);
            this.refStore.TabIndex = 5;
            this.refStore.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refStore_EventRefClick);
            // 
            // lblPerson
            // 
            this.lblPerson.AutoSize = true;
            this.lblPerson.Location = new System.Drawing.Point(12, 105);
            this.lblPerson.Name = "lblPerson";
            this.lblPerson.Size = new System.Drawing.Size(100, 13);
            this.lblPerson.TabIndex = 6;
            this.lblPerson.Text = "Ответственный:";
            // 
            // refPerson
            // 
            this.refPerson.EmptyText = "...";
            this.refPerson.Location = new System.Drawing.Point(150, 102);
            this.refPerson.MaximumSize = new System.Drawing.Size(320, 22);
            this.refPerson.MinimumSize = new System.Drawing.Size(100, 22);
            this.refPerson.Name = "refPerson";
            this.refPerson.Obj = null;
            this.refPerson.ObjText = "...";
            this.refPerson.Size = new System.Drawing.Size(275, 22);
            this.refPerson.TabIndex = 7;
            this.refPerson.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refPerson_EventRefClick);
            this.refPerson.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refPerson_EventDelClick);
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(12, 134);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(100, 13);
            this.lblNote.TabIndex = 8;
            this.lblNote.Text = "Примечание:";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(150, 131);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNote.Size = new System.Drawing.Size(275, 60);
            this.txtNote.TabIndex = 9;
            // 
            // btnSave
            // 
            this.btnSave.Image = global::Comp.Properties.Resources.Document_Disk;
            this.btnSave.Location = new System.Drawing.Point(352, 215);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 30);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "Сохранить";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FormInventoryNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 252);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInventoryNew";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Инвентаризация";
            this.Load += new System.EventHandler(this.FormInventoryNew_Load);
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
        private System.Windows.Forms.Label lblStore;
        private TalleLia.ControlRef refStore;
        private System.Windows.Forms.Label lblPerson;
        private TalleLia.ControlRef refPerson;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.TextBox txtNote;
        internal System.Windows.Forms.Button btnSave;
    }
}
