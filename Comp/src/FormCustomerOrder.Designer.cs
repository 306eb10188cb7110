namespace Comp
{
    partial class FormCustomerOrder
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
            this.lblNumber = new System.Windows.Forms.Label();
            this.txtNumber = new System.Windows.Forms.TextBox();
            this.lblData = new System.Windows.Forms.Label();
            this.dtData = new System.Windows.Forms.DateTimePicker();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.refCustomer = new TalleLia.ControlRef();
            this.lblDeliveryData = new System.Windows.Forms.Label();
            this.dtDeliveryData = new System.Windows.Forms.DateTimePicker();
            this.lblState = new System.Windows.Forms.Label();
            this.cbState = new System.Windows.Forms.ComboBox();
            this.lblContract = new System.Windows.Forms.Label();
            this.txtContract = new System.Windows.Forms.TextBox();
            this.lblStore = new System.Windows.Forms.Label();
            this.refStore = new TalleLia.ControlRef();
            this.lblPerson = new System.Windows.Forms.Label();
            this.refPerson = new TalleLia.ControlRef();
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
            this.groupBox1.Controls.Add(this.lblNumber);
            this.groupBox1.Controls.Add(this.txtNumber);
            this.groupBox1.Controls.Add(this.lblData);
            this.groupBox1.Controls.Add(this.dtData);
            this.groupBox1.Controls.Add(this.lblCustomer);
            this.groupBox1.Controls.Add(this.refCustomer);
            this.groupBox1.Controls.Add(this.lblDeliveryData);
            this.groupBox1.Controls.Add(this.dtDeliveryData);
            this.groupBox1.Controls.Add(this.lblState);
            this.groupBox1.Controls.Add(this.cbState);
            this.groupBox1.Controls.Add(this.lblContract);
            this.groupBox1.Controls.Add(this.txtContract);
            this.groupBox1.Controls.Add(this.lblStore);
            this.groupBox1.Controls.Add(this.refStore);
            this.groupBox1.Controls.Add(this.lblPerson);
            this.groupBox1.Controls.Add(this.refPerson);
            this.groupBox1.Controls.Add(this.lblPath);
            this.groupBox1.Controls.Add(this.txtPath);
            this.groupBox1.Controls.Add(this.lblNote);
            this.groupBox1.Controls.Add(this.txtNote);
            this.groupBox1.Location = new System.Drawing.Point(7, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(440, 340);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Location = new System.Drawing.Point(12, 22);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(100, 13);
            this.lblNumber.TabIndex = 0;
            this.lblNumber.Text = "Номер заказа:";
            // 
            // txtNumber
            // 
            this.txtNumber.Location = new System.Drawing.Point(150, 19);
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Size = new System.Drawing.Size(120, 20);
            this.txtNumber.TabIndex = 1;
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
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.Location = new System.Drawing.Point(12, 76);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(100, 13);
            this.lblCustomer.TabIndex = 4;
            this.lblCustomer.Text = "Заказчик:";
            // 
            // refCustomer
            // 
            this.refCustomer.EmptyText = "...";
            this.refCustomer.Location = new System.Drawing.Point(150, 73);
            this.refCustomer.MaximumSize = new System.Drawing.Size(320, 22);
            this.refCustomer.MinimumSize = new System.Drawing.Size(100, 22);
            this.refCustomer.Name = "refCustomer";
            this.refCustomer.Obj = null;
            this.refCustomer.ObjText = "...";
            this.refCustomer.Size = new System.Drawing.Size(275, 22);
            this.refCustomer.TabIndex = 5;
            this.refCustomer.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refCustomer_EventRefClick);
            // 
            // lblDeliveryData
            // 
            this.lblDeliveryData.AutoSize = true;
            this.lblDeliveryData.Location = new System.Drawing.Point(12, 105);
            this.lblDeliveryData.Name = "lblDeliveryData";
            this.lblDeliveryData.Size = new System.Drawing.Size(100, 13);
            this.lblDeliveryData.TabIndex = 6;
            this.lblDeliveryData.Text = "Дата поставки:";
            // 
            // dtDeliveryData
            // 
            this.dtDeliveryData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDeliveryData.Location = new System.Drawing.Point(150, 102);
            this.dtDeliveryData.Name = "dtDeliveryData";
            this.dtDeliveryData.Size = new System.Drawing.Size(120, 20);
            this.dtDeliveryData.TabIndex = 7;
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
            // lblContract
            // 
            this.lblContract.AutoSize = true;
            this.lblContract.Location = new System.Drawing.Point(12, 159);
            this.lblContract.Name = "lblContract";
            this.lblContract.Size = new System.Drawing.Size(100, 13);
            this.lblContract.TabIndex = 10;
            this.lblContract.Text = "Договор:";
            // 
            // txtContract
            // 
            this.txtContract.Location = new System.Drawing.Point(150, 156);
            this.txtContract.Name = "txtContract";
            this.txtContract.Size = new System.Drawing.Size(275, 20);
            this.txtContract.TabIndex = 11;
            // 
            // lblStore
            // 
            this.lblStore.AutoSize = true;
            this.lblStore.Location = new System.Drawing.Point(12, 186);
            this.lblStore.Name = "lblStore";
            this.lblStore.Size = new System.Drawing.Size(100, 13);
            this.lblStore.TabIndex = 12;
            this.lblStore.Text = "Склад:";
            // 
            // refStore
            // 
            this.refStore.EmptyText = "...";
            this.refStore.Location = new System.Drawing.Point(150, 183);
            this.refStore.MaximumSize = new System.Drawing.Size(320, 22);
            this.refStore.MinimumSize = new System.Drawing.Size(100, 22);
            this.refStore.Name = "refStore";
            this.refStore.Obj = null;
            this.refStore.ObjText = "...";
            this.refStore.Size = new System.Drawing.Size(275, 22);
            this.refStore.TabIndex = 13;
            this.refStore.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refStore_EventRefClick);
            this.refStore.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refStore_EventDelClick);
            // 
            // lblPerson
            // 
            this.lblPerson.AutoSize = true;
            this.lblPerson.Location = new System.Drawing.Point(12, 215);
            this.lblPerson.Name = "lblPerson";
            this.lblPerson.Size = new System.Drawing.Size(100, 13);
            this.lblPerson.TabIndex = 14;
            this.lblPerson.Text = "Ответственный:";
            // 
            // refPerson
            // 
            this.refPerson.EmptyText = "...";
            this.refPerson.Location = new System.Drawing.Point(150, 212);
            this.refPerson.MaximumSize = new System.Drawing.Size(320, 22);
            this.refPerson.MinimumSize = new System.Drawing.Size(100, 22);
            this.refPerson.Name = "refPerson";
            this.refPerson.Obj = null;
            this.refPerson.ObjText = "...";
            this.refPerson.Size = new System.Drawing.Size(275, 22);
            this.refPerson.TabIndex = 15;
            this.refPerson.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refPerson_EventRefClick);
            this.refPerson.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refPerson_EventDelClick);
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(12, 244);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(100, 13);
            this.lblPath.TabIndex = 16;
            this.lblPath.Text = "Файл:";
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(150, 241);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(275, 20);
            this.txtPath.TabIndex = 17;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(12, 271);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(100, 13);
            this.lblNote.TabIndex = 18;
            this.lblNote.Text = "Примечание:";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(150, 268);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNote.Size = new System.Drawing.Size(275, 60);
            this.txtNote.TabIndex = 19;
            // 
            // btnSave
            // 
            this.btnSave.Image = global::Comp.Properties.Resources.Document_Disk;
            this.btnSave.Location = new System.Drawing.Point(352, 352);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 30);
            this.btnSave.TabIndex = 21;
            this.btnSave.Text = "Сохранить";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FormCustomerOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 389);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCustomerOrder";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Заказ покупателя";
            this.Load += new System.EventHandler(this.FormCustomerOrder_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.TextBox txtNumber;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.DateTimePicker dtData;
        private System.Windows.Forms.Label lblCustomer;
        private TalleLia.ControlRef refCustomer;
        private System.Windows.Forms.Label lblDeliveryData;
        private System.Windows.Forms.DateTimePicker dtDeliveryData;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.ComboBox cbState;
        private System.Windows.Forms.Label lblContract;
        private System.Windows.Forms.TextBox txtContract;
        private System.Windows.Forms.Label lblStore;
        private TalleLia.ControlRef refStore;
        private System.Windows.Forms.Label lblPerson;
        private TalleLia.ControlRef refPerson;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.TextBox txtNote;
        internal System.Windows.Forms.Button btnSave;
    }
}
