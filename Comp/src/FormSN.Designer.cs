namespace Comp
{
    partial class FormSN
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

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblSerialNumber = new System.Windows.Forms.Label();
            this.txtSerialNumber = new System.Windows.Forms.TextBox();
            this.lblProduct = new System.Windows.Forms.Label();
            this.refProduct = new TalleLia.ControlRef();
            this.lblData = new System.Windows.Forms.Label();
            this.dtData = new System.Windows.Forms.DateTimePicker();
            this.lblState = new System.Windows.Forms.Label();
            this.cbState = new System.Windows.Forms.ComboBox();
            this.lblStore = new System.Windows.Forms.Label();
            this.refStore = new TalleLia.ControlRef();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.refCustomer = new TalleLia.ControlRef();
            this.lblSaleDate = new System.Windows.Forms.Label();
            this.dtSaleDate = new System.Windows.Forms.DateTimePicker();
            this.lblPerson = new System.Windows.Forms.Label();
            this.refPerson = new TalleLia.ControlRef();
            this.lblNote = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblSerialNumber);
            this.groupBox1.Controls.Add(this.txtSerialNumber);
            this.groupBox1.Controls.Add(this.lblProduct);
            this.groupBox1.Controls.Add(this.refProduct);
            this.groupBox1.Controls.Add(this.lblData);
            this.groupBox1.Controls.Add(this.dtData);
            this.groupBox1.Controls.Add(this.lblState);
            this.groupBox1.Controls.Add(this.cbState);
            this.groupBox1.Controls.Add(this.lblStore);
            this.groupBox1.Controls.Add(this.refStore);
            this.groupBox1.Controls.Add(this.lblCustomer);
            this.groupBox1.Controls.Add(this.refCustomer);
            this.groupBox1.Controls.Add(this.lblSaleDate);
            this.groupBox1.Controls.Add(this.dtSaleDate);
            this.groupBox1.Controls.Add(this.lblPerson);
            this.groupBox1.Controls.Add(this.refPerson);
            this.groupBox1.Controls.Add(this.lblNote);
            this.groupBox1.Controls.Add(this.txtNote);
            this.groupBox1.Location = new System.Drawing.Point(7, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(414, 305);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.AutoSize = true;
            this.lblSerialNumber.Location = new System.Drawing.Point(12, 22);
            this.lblSerialNumber.Name = "lblSerialNumber";
            this.lblSerialNumber.Size = new System.Drawing.Size(98, 13);
            this.lblSerialNumber.TabIndex = 0;
            this.lblSerialNumber.Text = "Серийный номер:";
            // 
            // txtSerialNumber
            // 
            this.txtSerialNumber.Location = new System.Drawing.Point(122, 19);
            this.txtSerialNumber.Name = "txtSerialNumber";
            this.txtSerialNumber.Size = new System.Drawing.Size(280, 20);
            this.txtSerialNumber.TabIndex = 1;
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(12, 48);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(98, 13);
            this.lblProduct.TabIndex = 2;
            this.lblProduct.Text = "Изделие:";
            // 
            // refProduct
            // 
            this.refProduct.EmptyText = "...";
            this.refProduct.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refProduct.MinimumSize = new System.Drawing.Size(100, 22);
            this.refProduct.Obj = null;
            this.refProduct.ObjText = "...";
            this.refProduct.EventRefClick += refProduct_EventRefClick;
            this.refProduct.Location = new System.Drawing.Point(122, 45);
            this.refProduct.Name = "refProduct";
            this.refProduct.Size = new System.Drawing.Size(280, 22);
            this.refProduct.TabIndex = 3;
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(12, 76);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(98, 13);
            this.lblData.TabIndex = 4;
            this.lblData.Text = "Дата:";
            // 
            // dtData
            // 
            this.dtData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtData.Location = new System.Drawing.Point(122, 73);
            this.dtData.Name = "dtData";
            this.dtData.Size = new System.Drawing.Size(100, 20);
            this.dtData.TabIndex = 5;
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(12, 102);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(98, 13);
            this.lblState.TabIndex = 6;
            this.lblState.Text = "Состояние:";
            // 
            // cbState
            // 
            this.cbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbState.FormattingEnabled = true;
            this.cbState.Location = new System.Drawing.Point(122, 99);
            this.cbState.Name = "cbState";
            this.cbState.Size = new System.Drawing.Size(280, 20);
            this.cbState.TabIndex = 7;
            // 
            // lblStore
            // 
            this.lblStore.AutoSize = true;
            this.lblStore.Location = new System.Drawing.Point(12, 128);
            this.lblStore.Name = "lblStore";
            this.lblStore.Size = new System.Drawing.Size(98, 13);
            this.lblStore.TabIndex = 8;
            this.lblStore.Text = "Склад:";
            // 
            // refStore
            // 
            this.refStore.EmptyText = "...";
            this.refStore.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refStore.MinimumSize = new System.Drawing.Size(100, 22);
            this.refStore.Obj = null;
            this.refStore.ObjText = "...";
            this.refStore.EventRefClick += refStore_EventRefClick;
            this.refStore.EventDelClick += refStore_EventDelClick;
            this.refStore.Location = new System.Drawing.Point(122, 125);
            this.refStore.Name = "refStore";
            this.refStore.Size = new System.Drawing.Size(280, 22);
            this.refStore.TabIndex = 9;
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.Location = new System.Drawing.Point(12, 156);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(98, 13);
            this.lblCustomer.TabIndex = 10;
            this.lblCustomer.Text = "Заказчик:";
            // 
            // refCustomer
            // 
            this.refCustomer.EmptyText = "...";
            this.refCustomer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refCustomer.MinimumSize = new System.Drawing.Size(100, 22);
            this.refCustomer.Obj = null;
            this.refCustomer.ObjText = "...";
            this.refCustomer.EventRefClick += refCustomer_EventRefClick;
            this.refCustomer.EventDelClick += refCustomer_EventDelClick;
            this.refCustomer.Location = new System.Drawing.Point(122, 153);
            this.refCustomer.Name = "refCustomer";
            this.refCustomer.Size = new System.Drawing.Size(280, 22);
            this.refCustomer.TabIndex = 11;
            // 
            // lblSaleDate
            // 
            this.lblSaleDate.AutoSize = true;
            this.lblSaleDate.Location = new System.Drawing.Point(12, 184);
            this.lblSaleDate.Name = "lblSaleDate";
            this.lblSaleDate.Size = new System.Drawing.Size(98, 13);
            this.lblSaleDate.TabIndex = 12;
            this.lblSaleDate.Text = "Дата отгрузки:";
            // 
            // dtSaleDate
            // 
            this.dtSaleDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtSaleDate.ShowCheckBox = true;
            this.dtSaleDate.Location = new System.Drawing.Point(122, 181);
            this.dtSaleDate.Name = "dtSaleDate";
            this.dtSaleDate.Size = new System.Drawing.Size(120, 20);
            this.dtSaleDate.TabIndex = 13;
            // 
            // lblPerson
            // 
            this.lblPerson.AutoSize = true;
            this.lblPerson.Location = new System.Drawing.Point(12, 210);
            this.lblPerson.Name = "lblPerson";
            this.lblPerson.Size = new System.Drawing.Size(98, 13);
            this.lblPerson.TabIndex = 14;
            this.lblPerson.Text = "Ответственный:";
            // 
            // refPerson
            // 
            this.refPerson.EmptyText = "...";
            this.refPerson.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refPerson.MinimumSize = new System.Drawing.Size(100, 22);
            this.refPerson.Obj = null;
            this.refPerson.ObjText = "...";
            this.refPerson.EventRefClick += refPerson_EventRefClick;
            this.refPerson.EventDelClick += refPerson_EventDelClick;
            this.refPerson.Location = new System.Drawing.Point(122, 207);
            this.refPerson.Name = "refPerson";
            this.refPerson.Size = new System.Drawing.Size(280, 22);
            this.refPerson.TabIndex = 15;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(12, 238);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(98, 13);
            this.lblNote.TabIndex = 16;
            this.lblNote.Text = "Примечание:";
            // 
            // txtNote
            // 
            this.txtNote.Multiline = true;
            this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNote.Location = new System.Drawing.Point(122, 235);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(280, 60);
            this.txtNote.TabIndex = 17;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(326, 314);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Сохранить";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormSN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(428, 352);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSN";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Серийный номер";
            this.Load += new System.EventHandler(this.FormSN_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblSerialNumber;
        private System.Windows.Forms.TextBox txtSerialNumber;
        private System.Windows.Forms.Label lblProduct;
        private TalleLia.ControlRef refProduct;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.DateTimePicker dtData;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.ComboBox cbState;
        private System.Windows.Forms.Label lblStore;
        private TalleLia.ControlRef refStore;
        private System.Windows.Forms.Label lblCustomer;
        private TalleLia.ControlRef refCustomer;
        private System.Windows.Forms.Label lblSaleDate;
        private System.Windows.Forms.DateTimePicker dtSaleDate;
        private System.Windows.Forms.Label lblPerson;
        private TalleLia.ControlRef refPerson;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.Button btnOK;
    }
}
