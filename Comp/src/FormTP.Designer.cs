namespace Comp
{
    partial class FormTP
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
            this.lblDes = new System.Windows.Forms.Label();
            this.txtDes = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblProduct = new System.Windows.Forms.Label();
            this.refProduct = new TalleLia.ControlRef();
            this.lblState = new System.Windows.Forms.Label();
            this.cbState = new System.Windows.Forms.ComboBox();
            this.lblMod = new System.Windows.Forms.Label();
            this.numMod = new System.Windows.Forms.NumericUpDown();
            this.lblAct = new System.Windows.Forms.Label();
            this.txtAct = new System.Windows.Forms.TextBox();
            this.lblActDate = new System.Windows.Forms.Label();
            this.dtActDate = new System.Windows.Forms.DateTimePicker();
            this.lblNotice = new System.Windows.Forms.Label();
            this.txtNotice = new System.Windows.Forms.TextBox();
            this.lblNoticeDate = new System.Windows.Forms.Label();
            this.dtNoticeDate = new System.Windows.Forms.DateTimePicker();
            this.chkTypical = new System.Windows.Forms.CheckBox();
            this.chkArchive = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMod)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblDes);
            this.groupBox1.Controls.Add(this.txtDes);
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.lblProduct);
            this.groupBox1.Controls.Add(this.refProduct);
            this.groupBox1.Controls.Add(this.lblState);
            this.groupBox1.Controls.Add(this.cbState);
            this.groupBox1.Controls.Add(this.lblMod);
            this.groupBox1.Controls.Add(this.numMod);
            this.groupBox1.Controls.Add(this.lblAct);
            this.groupBox1.Controls.Add(this.txtAct);
            this.groupBox1.Controls.Add(this.lblActDate);
            this.groupBox1.Controls.Add(this.dtActDate);
            this.groupBox1.Controls.Add(this.lblNotice);
            this.groupBox1.Controls.Add(this.txtNotice);
            this.groupBox1.Controls.Add(this.lblNoticeDate);
            this.groupBox1.Controls.Add(this.dtNoticeDate);
            this.groupBox1.Controls.Add(this.chkTypical);
            this.groupBox1.Controls.Add(this.chkArchive);
            this.groupBox1.Location = new System.Drawing.Point(7, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(414, 311);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lblDes
            // 
            this.lblDes.AutoSize = true;
            this.lblDes.Location = new System.Drawing.Point(12, 22);
            this.lblDes.Name = "lblDes";
            this.lblDes.Size = new System.Drawing.Size(98, 13);
            this.lblDes.TabIndex = 0;
            this.lblDes.Text = "Обозначение:";
            // 
            // txtDes
            // 
            this.txtDes.Location = new System.Drawing.Point(122, 19);
            this.txtDes.Name = "txtDes";
            this.txtDes.Size = new System.Drawing.Size(280, 20);
            this.txtDes.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 48);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(98, 13);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "Наименование:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(122, 45);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(280, 20);
            this.txtName.TabIndex = 3;
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(12, 74);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(98, 13);
            this.lblProduct.TabIndex = 4;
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
            this.refProduct.Location = new System.Drawing.Point(122, 71);
            this.refProduct.Name = "refProduct";
            this.refProduct.Size = new System.Drawing.Size(280, 22);
            this.refProduct.TabIndex = 5;
            // 
            // lblState
            // 
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(12, 102);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(98, 13);
            this.lblState.TabIndex = 6;
            this.lblState.Text = "Вид:";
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
            // lblMod
            // 
            this.lblMod.AutoSize = true;
            this.lblMod.Location = new System.Drawing.Point(12, 128);
            this.lblMod.Name = "lblMod";
            this.lblMod.Size = new System.Drawing.Size(98, 13);
            this.lblMod.TabIndex = 8;
            this.lblMod.Text = "Изменение:";
            // 
            // numMod
            // 
            this.numMod.Maximum = new decimal(new int[] { 1000, 0, 0, 0});
            this.numMod.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numMod.Location = new System.Drawing.Point(122, 125);
            this.numMod.Name = "numMod";
            this.numMod.Size = new System.Drawing.Size(60, 20);
            this.numMod.TabIndex = 9;
            // 
            // lblAct
            // 
            this.lblAct.AutoSize = true;
            this.lblAct.Location = new System.Drawing.Point(12, 154);
            this.lblAct.Name = "lblAct";
            this.lblAct.Size = new System.Drawing.Size(98, 13);
            this.lblAct.TabIndex = 10;
            this.lblAct.Text = "Акт:";
            // 
            // txtAct
            // 
            this.txtAct.Location = new System.Drawing.Point(122, 151);
            this.txtAct.Name = "txtAct";
            this.txtAct.Size = new System.Drawing.Size(280, 20);
            this.txtAct.TabIndex = 11;
            // 
            // lblActDate
            // 
            this.lblActDate.AutoSize = true;
            this.lblActDate.Location = new System.Drawing.Point(12, 180);
            this.lblActDate.Name = "lblActDate";
            this.lblActDate.Size = new System.Drawing.Size(98, 13);
            this.lblActDate.TabIndex = 12;
            this.lblActDate.Text = "Дата акта:";
            // 
            // dtActDate
            // 
            this.dtActDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtActDate.ShowCheckBox = true;
            this.dtActDate.Location = new System.Drawing.Point(122, 177);
            this.dtActDate.Name = "dtActDate";
            this.dtActDate.Size = new System.Drawing.Size(120, 20);
            this.dtActDate.TabIndex = 13;
            // 
            // lblNotice
            // 
            this.lblNotice.AutoSize = true;
            this.lblNotice.Location = new System.Drawing.Point(12, 206);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(98, 13);
            this.lblNotice.TabIndex = 14;
            this.lblNotice.Text = "Извещение:";
            // 
            // txtNotice
            // 
            this.txtNotice.Location = new System.Drawing.Point(122, 203);
            this.txtNotice.Name = "txtNotice";
            this.txtNotice.Size = new System.Drawing.Size(280, 20);
            this.txtNotice.TabIndex = 15;
            // 
            // lblNoticeDate
            // 
            this.lblNoticeDate.AutoSize = true;
            this.lblNoticeDate.Location = new System.Drawing.Point(12, 232);
            this.lblNoticeDate.Name = "lblNoticeDate";
            this.lblNoticeDate.Size = new System.Drawing.Size(98, 13);
            this.lblNoticeDate.TabIndex = 16;
            this.lblNoticeDate.Text = "Дата извещения:";
            // 
            // dtNoticeDate
            // 
            this.dtNoticeDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtNoticeDate.ShowCheckBox = true;
            this.dtNoticeDate.Location = new System.Drawing.Point(122, 229);
            this.dtNoticeDate.Name = "dtNoticeDate";
            this.dtNoticeDate.Size = new System.Drawing.Size(120, 20);
            this.dtNoticeDate.TabIndex = 17;
            // 
            // chkTypical
            // 
            this.chkTypical.AutoSize = true;
            this.chkTypical.Text = "Типовой";
            this.chkTypical.UseVisualStyleBackColor = true;
            this.chkTypical.Location = new System.Drawing.Point(122, 255);
            this.chkTypical.Name = "chkTypical";
            this.chkTypical.TabIndex = 18;
            // 
            // chkArchive
            // 
            this.chkArchive.AutoSize = true;
            this.chkArchive.Text = "Архив";
            this.chkArchive.UseVisualStyleBackColor = true;
            this.chkArchive.Location = new System.Drawing.Point(122, 281);
            this.chkArchive.Name = "chkArchive";
            this.chkArchive.TabIndex = 19;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(326, 320);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Сохранить";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormTP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(428, 358);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTP";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Технологический процесс";
            this.Load += new System.EventHandler(this.FormTP_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numMod)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblDes;
        private System.Windows.Forms.TextBox txtDes;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblProduct;
        private TalleLia.ControlRef refProduct;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.ComboBox cbState;
        private System.Windows.Forms.Label lblMod;
        private System.Windows.Forms.NumericUpDown numMod;
        private System.Windows.Forms.Label lblAct;
        private System.Windows.Forms.TextBox txtAct;
        private System.Windows.Forms.Label lblActDate;
        private System.Windows.Forms.DateTimePicker dtActDate;
        private System.Windows.Forms.Label lblNotice;
        private System.Windows.Forms.TextBox txtNotice;
        private System.Windows.Forms.Label lblNoticeDate;
        private System.Windows.Forms.DateTimePicker dtNoticeDate;
        private System.Windows.Forms.CheckBox chkTypical;
        private System.Windows.Forms.CheckBox chkArchive;
        private System.Windows.Forms.Button btnOK;
    }
}
