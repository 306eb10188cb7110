namespace Comp
{
    partial class FormDocIn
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
            this.lblDate = new System.Windows.Forms.Label();
            this.dtPicker = new System.Windows.Forms.DateTimePicker();
            this.lblNumber = new System.Windows.Forms.Label();
            this.txtDoc = new System.Windows.Forms.TextBox();
            this.lblVendor = new System.Windows.Forms.Label();
            this.objRef = new TalleLia.ControlRef();
            this.lblStore = new System.Windows.Forms.Label();
            this.objRefStore = new TalleLia.ControlRef();
            this.lblNote = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblDate);
            this.groupBox1.Controls.Add(this.dtPicker);
            this.groupBox1.Controls.Add(this.lblNumber);
            this.groupBox1.Controls.Add(this.txtDoc);
            this.groupBox1.Controls.Add(this.lblVendor);
            this.groupBox1.Controls.Add(this.objRef);
            this.groupBox1.Controls.Add(this.lblStore);
            this.groupBox1.Controls.Add(this.objRefStore);
            this.groupBox1.Controls.Add(this.lblNote);
            this.groupBox1.Controls.Add(this.txtNote);
            this.groupBox1.Location = new System.Drawing.Point(11, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(386, 163);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(15, 26);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(93, 13);
            this.lblDate.TabIndex = 10;
            this.lblDate.Text = "Дата накладной:";
            // 
            // dtPicker
            // 
            this.dtPicker.Location = new System.Drawing.Point(122, 23);
            this.dtPicker.Name = "dtPicker";
            this.dtPicker.Size = new System.Drawing.Size(210, 20);
            this.dtPicker.TabIndex = 0;
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Location = new System.Drawing.Point(15, 52);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(93, 13);
            this.lblNumber.TabIndex = 11;
            this.lblNumber.Text = "Номер накладной:";
            // 
            // txtDoc
            // 
            this.txtDoc.Location = new System.Drawing.Point(122, 49);
            this.txtDoc.Name = "txtDoc";
            this.txtDoc.Size = new System.Drawing.Size(90, 20);
            this.txtDoc.TabIndex = 1;
            // 
            // lblVendor
            // 
            this.lblVendor.AutoSize = true;
            this.lblVendor.Location = new System.Drawing.Point(15, 78);
            this.lblVendor.Name = "lblVendor";
            this.lblVendor.Size = new System.Drawing.Size(93, 13);
            this.lblVendor.TabIndex = 12;
            this.lblVendor.Text = "Поставщик:";
            // 
            // objRef
            // 
            this.objRef.EmptyText = "...";
            this.objRef.Location = new System.Drawing.Point(122, 75);
            this.objRef.MaximumSize = new System.Drawing.Size(320, 22);
            this.objRef.MinimumSize = new System.Drawing.Size(100, 22);
            this.objRef.Name = "objRef";
            this.objRef.Obj = null;
            this.objRef.ObjText = "...";
            this.objRef.Size = new System.Drawing.Size(246, 22);
            this.objRef.TabIndex = 2;
            this.objRef.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.objRef_EventRefClick);
            this.objRef.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.objRef_EventDelClick);
            // 
            // lblStore
            // 
            this.lblStore.AutoSize = true;
            this.lblStore.Location = new System.Drawing.Point(15, 104);
            this.lblStore.Name = "lblStore";
            this.lblStore.Size = new System.Drawing.Size(93, 13);
            this.lblStore.TabIndex = 13;
            this.lblStore.Text = "Секция:";
            // 
            // objRefStore
            // 
            this.objRefStore.EmptyText = "...";
            this.objRefStore.Location = new System.Drawing.Point(122, 101);
            this.objRefStore.MaximumSize = new System.Drawing.Size(320, 22);
            this.objRefStore.MinimumSize = new System.Drawing.Size(100, 22);
            this.objRefStore.Name = "objRefStore";
            this.objRefStore.Obj = null;
            this.objRefStore.ObjText = "...";
            this.objRefStore.Size = new System.Drawing.Size(246, 22);
            this.objRefStore.TabIndex = 3;
            this.objRefStore.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.objRefStore_EventRefClick);
            this.objRefStore.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.objRefStore_EventDelClick);
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(15, 130);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(93, 13);
            this.lblNote.TabIndex = 14;
            this.lblNote.Text = "Примечание:";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(122, 127);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(210, 20);
            this.txtNote.TabIndex = 4;
            this.txtNote.MaxLength = 30;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(302, 174);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 30);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Сохранить";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormDocIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 214);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDocIn";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Реквизиты накладной";
            this.Load += new System.EventHandler(this.FormDocIn_Load);
            this.Shown += new System.EventHandler(this.FormDocIn_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.DateTimePicker dtPicker;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.TextBox txtDoc;
        private System.Windows.Forms.Label lblVendor;
        private TalleLia.ControlRef objRef;
        private System.Windows.Forms.Label lblStore;
        private TalleLia.ControlRef objRefStore;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.TextBox txtNote;
        internal System.Windows.Forms.Button btnOK;
    }
}
