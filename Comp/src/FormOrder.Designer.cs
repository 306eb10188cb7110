namespace Comp
{
    partial class FormOrder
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOrder));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.refContract = new TalleLia.ControlRef();
            this.refCustomerOrder = new TalleLia.ControlRef();
            this.label2 = new System.Windows.Forms.Label();
            this.lblContract = new System.Windows.Forms.Label();
            this.objRefBatch = new TalleLia.ControlRef();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTax = new System.Windows.Forms.Label();
            this.cbTax = new System.Windows.Forms.ComboBox();
            this.objRefCurrency = new TalleLia.ControlRef();
            this.lblCurrency = new System.Windows.Forms.Label();
            this.btnFile = new System.Windows.Forms.Button();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.lblInvoiceFile = new System.Windows.Forms.Label();
            this.lblInvoiceNum = new System.Windows.Forms.Label();
            this.dtDataD = new System.Windows.Forms.DateTimePicker();
            this.lblDataD = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.cbState = new System.Windows.Forms.ComboBox();
            this.dtData = new System.Windows.Forms.DateTimePicker();
            this.lblStatus = new System.Windows.Forms.Label();
            this.objRefDistrib = new TalleLia.ControlRef();
            this.txtNum = new System.Windows.Forms.TextBox();
            this.lblSupplier = new System.Windows.Forms.Label();
            this.lblNum = new System.Windows.Forms.Label();
            this.lblData = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.refInvoiceNum = new TalleLia.ControlRef();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.refInvoiceNum);
            this.groupBox1.Controls.Add(this.refContract);
            this.groupBox1.Controls.Add(this.refCustomerOrder);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lblContract);
            this.groupBox1.Controls.Add(this.objRefBatch);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblTax);
            this.groupBox1.Controls.Add(this.cbTax);
            this.groupBox1.Controls.Add(this.objRefCurrency);
            this.groupBox1.Controls.Add(this.lblCurrency);
            this.groupBox1.Controls.Add(this.btnFile);
            this.groupBox1.Controls.Add(this.txtFile);
            this.groupBox1.Controls.Add(this.lblInvoiceFile);
            this.groupBox1.Controls.Add(this.lblInvoiceNum);
            this.groupBox1.Controls.Add(this.dtDataD);
            this.groupBox1.Controls.Add(this.lblDataD);
            this.groupBox1.Controls.Add(this.txtNote);
            this.groupBox1.Controls.Add(this.lblNote);
            this.groupBox1.Controls.Add(this.cbState);
            this.groupBox1.Controls.Add(this.dtData);
            this.groupBox1.Controls.Add(this.lblStatus);
            this.groupBox1.Controls.Add(this.objRefDistrib);
            this.groupBox1.Controls.Add(this.txtNum);
            this.groupBox1.Controls.Add(this.lblSupplier);
            this.groupBox1.Controls.Add(this.lblNum);
            this.groupBox1.Controls.Add(this.lblData);
            this.groupBox1.Location = new System.Drawing.Point(7, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(388, 393);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // refContract
            // 
            this.refContract.EmptyText = "...";
            this.refContract.Location = new System.Drawing.Point(112, 95);
            this.refContract.MaximumSize = new System.Drawing.Size(320, 22);
            this.refContract.MinimumSize = new System.Drawing.Size(100, 22);
            this.refContract.Name = "refContract";
            this.refContract.Obj = null;
            this.refContract.ObjText = "...";
            this.refContract.Size = new System.Drawing.Size(267, 22);
            this.refContract.TabIndex = 125;
            this.refContract.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refContract_EventRefClick);
            this.refContract.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refContract_EventDelClick);
            // 
            // refCustomerOrder
            // 
            this.refCustomerOrder.EmptyText = "...";
            this.refCustomerOrder.Location = new System.Drawing.Point(112, 281);
            this.refCustomerOrder.MaximumSize = new System.Drawing.Size(320, 22);
            this.refCustomerOrder.MinimumSize = new System.Drawing.Size(100, 22);
            this.refCustomerOrder.Name = "refCustomerOrder";
            this.refCustomerOrder.Obj = null;
            this.refCustomerOrder.ObjText = "...";
            this.refCustomerOrder.Size = new System.Drawing.Size(267, 22);
            this.refCustomerOrder.TabIndex = 123;
            this.refCustomerOrder.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refCustomerOrder_EventRefClick);
            this.refCustomerOrder.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refCustomerOrder_EventDelClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 284);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 124;
            this.label2.Text = "Заказ клиента:";
            // 
            // lblContract
            // 
            this.lblContract.AutoSize = true;
            this.lblContract.Location = new System.Drawing.Point(13, 99);
            this.lblContract.Name = "lblContract";
            this.lblContract.Size = new System.Drawing.Size(54, 13);
            this.lblContract.TabIndex = 122;
            this.lblContract.Text = "Договор:";
            // 
            // objRefBatch
            // 
            this.objRefBatch.EmptyText = "...";
            this.objRefBatch.Location = new System.Drawing.Point(112, 254);
            this.objRefBatch.MaximumSize = new System.Drawing.Size(320, 22);
            this.objRefBatch.MinimumSize = new System.Drawing.Size(100, 22);
            this.objRefBatch.Name = "objRefBatch";
            this.objRefBatch.Obj = null;
            this.objRefBatch.ObjText = "...";
            this.objRefBatch.Size = new System.Drawing.Size(267, 22);
            this.objRefBatch.TabIndex = 119;
            this.objRefBatch.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.objRefBatch_EventRefClick);
            this.objRefBatch.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.objRefBatch_EventDelClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 257);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 120;
            this.label1.Text = "На партию:";
            // 
            // lblTax
            // 
            this.lblTax.AutoSize = true;
            this.lblTax.Location = new System.Drawing.Point(13, 230);
            this.lblTax.Name = "lblTax";
            this.lblTax.Size = new System.Drawing.Size(34, 13);
            this.lblTax.TabIndex = 118;
            this.lblTax.Text = "НДС:";
            // 
            // cbTax
            // 
            this.cbTax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTax.FormattingEnabled = true;
            this.cbTax.Location = new System.Drawing.Point(112, 227);
            this.cbTax.Name = "cbTax";
            this.cbTax.Size = new System.Drawing.Size(108, 21);
            this.cbTax.TabIndex = 117;
            // 
            // objRefCurrency
            // 
            this.objRefCurrency.EmptyText = "...";
            this.objRefCurrency.Location = new System.Drawing.Point(112, 199);
            this.objRefCurrency.MaximumSize = new System.Drawing.Size(320, 22);
            this.objRefCurrency.MinimumSize = new System.Drawing.Size(100, 22);
            this.objRefCurrency.Name = "objRefCurrency";
            this.objRefCurrency.Obj = null;
            this.objRefCurrency.ObjText = "...";
            this.objRefCurrency.Size = new System.Drawing.Size(108, 22);
            this.objRefCurrency.TabIndex = 36;
            this.objRefCurrency.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.objRefCurrency_EventRefClick);
            // 
            // lblCurrency
            // 
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.Location = new System.Drawing.Point(13, 203);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(77, 13);
            this.lblCurrency.TabIndex = 35;
            this.lblCurrency.Text = "Валюта цены:";
            // 
            // btnFile
            // 
            this.btnFile.Image = ((System.Drawing.Image)(resources.GetObject("btnFile.Image")));
            this.btnFile.Location = new System.Drawing.Point(350, 146);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(30, 23);
            this.btnFile.TabIndex = 4;
            this.btnFile.UseVisualStyleBackColor = true;
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(112, 148);
            this.txtFile.MaxLength = 100;
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(235, 20);
            this.txtFile.TabIndex = 3;
            // 
            // lblInvoiceFile
            // 
            this.lblInvoiceFile.AutoSize = true;
            this.lblInvoiceFile.Location = new System.Drawing.Point(13, 151);
            this.lblInvoiceFile.Name = "lblInvoiceFile";
            this.lblInvoiceFile.Size = new System.Drawing.Size(70, 13);
            this.lblInvoiceFile.TabIndex = 34;
            this.lblInvoiceFile.Text = "Файл счета:";
            // 
            // lblInvoiceNum
            // 
            this.lblInvoiceNum.AutoSize = true;
            this.lblInvoiceNum.Location = new System.Drawing.Point(13, 125);
            this.lblInvoiceNum.Name = "lblInvoiceNum";
            this.lblInvoiceNum.Size = new System.Drawing.Size(75, 13);
            this.lblInvoiceNum.TabIndex = 33;
            this.lblInvoiceNum.Text = "Номер счета:";
            // 
            // dtDataD
            // 
            this.dtDataD.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDataD.Location = new System.Drawing.Point(112, 174);
            this.dtDataD.Name = "dtDataD";
            this.dtDataD.Size = new System.Drawing.Size(109, 20);
            this.dtDataD.TabIndex = 5;
            // 
            // lblDataD
            // 
            this.lblDataD.AutoSize = true;
            this.lblDataD.Location = new System.Drawing.Point(13, 178);
            this.lblDataD.Name = "lblDataD";
            this.lblDataD.Size = new System.Drawing.Size(86, 13);
            this.lblDataD.TabIndex = 30;
            this.lblDataD.Text = "Дата поставки:";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(112, 336);
            this.txtNote.MaxLength = 100;
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(267, 47);
            this.txtNote.TabIndex = 7;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(13, 339);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(73, 13);
            this.lblNote.TabIndex = 29;
            this.lblNote.Text = "Примечание:";
            // 
            // cbState
            // 
            this.cbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbState.FormattingEnabled = true;
            this.cbState.Location = new System.Drawing.Point(112, 309);
            this.cbState.Name = "cbState";
            this.cbState.Size = new System.Drawing.Size(109, 21);
            this.cbState.TabIndex = 6;
            // 
            // dtData
            // 
            this.dtData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtData.Location = new System.Drawing.Point(112, 17);
            this.dtData.Name = "dtData";
            this.dtData.Size = new System.Drawing.Size(109, 20);
            this.dtData.TabIndex = 8;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(13, 312);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(83, 13);
            this.lblStatus.TabIndex = 24;
            this.lblStatus.Text = "Статус заказа:";
            // 
            // objRefDistrib
            // 
            this.objRefDistrib.EmptyText = "...";
            this.objRefDistrib.Location = new System.Drawing.Point(112, 68);
            this.objRefDistrib.MaximumSize = new System.Drawing.Size(320, 22);
            this.objRefDistrib.MinimumSize = new System.Drawing.Size(100, 22);
            this.objRefDistrib.Name = "objRefDistrib";
            this.objRefDistrib.Obj = null;
            this.objRefDistrib.ObjText = "...";
            this.objRefDistrib.Size = new System.Drawing.Size(267, 22);
            this.objRefDistrib.TabIndex = 1;
            this.objRefDistrib.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.objRefDistrib_EventRefClick);
            // 
            // txtNum
            // 
            this.txtNum.Location = new System.Drawing.Point(112, 43);
            this.txtNum.MaxLength = 30;
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(141, 20);
            this.txtNum.TabIndex = 0;
            // 
            // lblSupplier
            // 
            this.lblSupplier.AutoSize = true;
            this.lblSupplier.Location = new System.Drawing.Point(13, 71);
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Size = new System.Drawing.Size(68, 13);
            this.lblSupplier.TabIndex = 8;
            this.lblSupplier.Text = "Поставщик:";
            // 
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.Location = new System.Drawing.Point(13, 46);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(83, 13);
            this.lblNum.TabIndex = 7;
            this.lblNum.Text = "Номер заказа:";
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(13, 21);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(75, 13);
            this.lblData.TabIndex = 6;
            this.lblData.Text = "Дата заказа:";
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(297, 404);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(98, 30);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Сохранить";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // refInvoiceNum
            // 
            this.refInvoiceNum.EmptyText = "...";
            this.refInvoiceNum.Location = new System.Drawing.Point(112, 122);
            this.refInvoiceNum.MaximumSize = new System.Drawing.Size(320, 22);
            this.refInvoiceNum.MinimumSize = new System.Drawing.Size(100, 22);
            this.refInvoiceNum.Name = "refInvoiceNum";
            this.refInvoiceNum.Obj = null;
            this.refInvoiceNum.ObjText = "...";
            this.refInvoiceNum.Size = new System.Drawing.Size(267, 22);
            this.refInvoiceNum.TabIndex = 126;
            this.refInvoiceNum.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refInvoiceNum_EventRefClick);
            this.refInvoiceNum.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refInvoiceNum_EventDelClick);
            // 
            // FormOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(404, 441);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOrder";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Заказ поставщику";
            this.Load += new System.EventHandler(this.FormOrder_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.Label lblSupplier;
        private System.Windows.Forms.Label lblNum;
        internal System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtNum;
        private TalleLia.ControlRef objRefDistrib;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.DateTimePicker dtData;
        private System.Windows.Forms.ComboBox cbState;
        private System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.DateTimePicker dtDataD;
        private System.Windows.Forms.Label lblDataD;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Label lblInvoiceFile;
        private System.Windows.Forms.Label lblInvoiceNum;
        internal System.Windows.Forms.Button btnFile;
        private TalleLia.ControlRef objRefCurrency;
        private System.Windows.Forms.Label lblCurrency;
        private System.Windows.Forms.Label lblTax;
        private System.Windows.Forms.ComboBox cbTax;
        private TalleLia.ControlRef objRefBatch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblContract;
        private TalleLia.ControlRef refCustomerOrder;
        private System.Windows.Forms.Label label2;
        private TalleLia.ControlRef refContract;
        private TalleLia.ControlRef refInvoiceNum;
    }
}
