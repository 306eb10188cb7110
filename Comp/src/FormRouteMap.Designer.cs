namespace Comp
{
    partial class FormRouteMap
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRouteMap));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtUserApproved = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtUserSigned = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.dtDateApproved = new System.Windows.Forms.DateTimePicker();
            this.label8 = new System.Windows.Forms.Label();
            this.txtTst = new System.Windows.Forms.TextBox();
            this.lblTst = new System.Windows.Forms.Label();
            this.txtTpz = new System.Windows.Forms.TextBox();
            this.refParent = new TalleLia.ControlRefT();
            this.label2 = new System.Windows.Forms.Label();
            this.refProduct = new TalleLia.ControlRefT();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cbRepair = new System.Windows.Forms.CheckBox();
            this.cbState = new System.Windows.Forms.ComboBox();
            this.lblAttribute = new System.Windows.Forms.Label();
            this.txtNotice = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblTpz = new System.Windows.Forms.Label();
            this.dtDateSigned = new System.Windows.Forms.DateTimePicker();
            this.lblData = new System.Windows.Forms.Label();
            this.txtVersion = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtRepairInfo = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNum = new System.Windows.Forms.TextBox();
            this.lblNum = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnSign = new System.Windows.Forms.Button();
            this.btnApprove = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtUserApproved);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txtUserSigned);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.dtDateApproved);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtTst);
            this.groupBox1.Controls.Add(this.lblTst);
            this.groupBox1.Controls.Add(this.txtTpz);
            this.groupBox1.Controls.Add(this.refParent);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.refProduct);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cbRepair);
            this.groupBox1.Controls.Add(this.cbState);
            this.groupBox1.Controls.Add(this.lblAttribute);
            this.groupBox1.Controls.Add(this.txtNotice);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lblTpz);
            this.groupBox1.Controls.Add(this.dtDateSigned);
            this.groupBox1.Controls.Add(this.lblData);
            this.groupBox1.Controls.Add(this.txtVersion);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtRepairInfo);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtNum);
            this.groupBox1.Controls.Add(this.lblNum);
            this.groupBox1.Location = new System.Drawing.Point(11, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(492, 268);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // txtUserApproved
            // 
            this.txtUserApproved.Location = new System.Drawing.Point(331, 235);
            this.txtUserApproved.MaxLength = 50;
            this.txtUserApproved.Name = "txtUserApproved";
            this.txtUserApproved.ReadOnly = true;
            this.txtUserApproved.Size = new System.Drawing.Size(146, 20);
            this.txtUserApproved.TabIndex = 65;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(266, 238);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 13);
            this.label10.TabIndex = 64;
            this.label10.Text = "Утвердил:";
            // 
            // txtUserSigned
            // 
            this.txtUserSigned.Location = new System.Drawing.Point(331, 209);
            this.txtUserSigned.MaxLength = 50;
            this.txtUserSigned.Name = "txtUserSigned";
            this.txtUserSigned.ReadOnly = true;
            this.txtUserSigned.Size = new System.Drawing.Size(146, 20);
            this.txtUserSigned.TabIndex = 63;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(265, 212);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 13);
            this.label9.TabIndex = 62;
            this.label9.Text = "Подписал:";
            // 
            // dtDateApproved
            // 
            this.dtDateApproved.Enabled = false;
            this.dtDateApproved.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDateApproved.Location = new System.Drawing.Point(127, 235);
            this.dtDateApproved.Name = "dtDateApproved";
            this.dtDateApproved.ShowCheckBox = true;
            this.dtDateApproved.Size = new System.Drawing.Size(114, 20);
            this.dtDateApproved.TabIndex = 60;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(14, 238);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(105, 13);
            this.label8.TabIndex = 61;
            this.label8.Text = "Дата утверждения:";
            // 
            // txtTst
            // 
            this.txtTst.Location = new System.Drawing.Point(396, 130);
            this.txtTst.MaxLength = 20;
            this.txtTst.Name = "txtTst";
            this.txtTst.ReadOnly = true;
            this.txtTst.Size = new System.Drawing.Size(81, 20);
            this.txtTst.TabIndex = 59;
            this.txtTst.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTst
            // 
            this.lblTst.AutoSize = true;
            this.lblTst.Location = new System.Drawing.Point(331, 133);
            this.lblTst.Name = "lblTst";
            this.lblTst.Size = new System.Drawing.Size(56, 13);
            this.lblTst.TabIndex = 58;
            this.lblTst.Text = "Тшт, мин:";
            // 
            // txtTpz
            // 
            this.txtTpz.Location = new System.Drawing.Point(396, 104);
            this.txtTpz.MaxLength = 20;
            this.txtTpz.Name = "txtTpz";
            this.txtTpz.ReadOnly = true;
            this.txtTpz.Size = new System.Drawing.Size(81, 20);
            this.txtTpz.TabIndex = 57;
            this.txtTpz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // refParent
            // 
            this.refParent.EmptyText = "...";
            this.refParent.Location = new System.Drawing.Point(127, 73);
            this.refParent.MaximumSize = new System.Drawing.Size(350, 22);
            this.refParent.MinimumSize = new System.Drawing.Size(120, 22);
            this.refParent.Name = "refParent";
            this.refParent.Obj = null;
            this.refParent.ObjText = "...";
            this.refParent.Size = new System.Drawing.Size(350, 22);
            this.refParent.TabIndex = 56;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 55;
            this.label2.Text = "Входимость:";
            // 
            // refProduct
            // 
            this.refProduct.EmptyText = "...";
            this.refProduct.Location = new System.Drawing.Point(127, 45);
            this.refProduct.MaximumSize = new System.Drawing.Size(350, 22);
            this.refProduct.MinimumSize = new System.Drawing.Size(120, 22);
            this.refProduct.Name = "refProduct";
            this.refProduct.Obj = null;
            this.refProduct.ObjText = "...";
            this.refProduct.Size = new System.Drawing.Size(350, 22);
            this.refProduct.TabIndex = 54;
            this.refProduct.EventRefClick += new TalleLia.ControlRefT.DelegateRefClick(this.refProduct_EventRefClick);
            this.refProduct.EventTreeClick += new TalleLia.ControlRefT.DelegateTreeClick(this.refProduct_EventTreeClick);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 51);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 13);
            this.label6.TabIndex = 41;
            this.label6.Text = "Изделие:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 132);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(85, 13);
            this.label5.TabIndex = 40;
            this.label5.Text = "Ремонтная МК:";
            // 
            // cbRepair
            // 
            this.cbRepair.AutoSize = true;
            this.cbRepair.Location = new System.Drawing.Point(127, 132);
            this.cbRepair.Name = "cbRepair";
            this.cbRepair.Size = new System.Drawing.Size(15, 14);
            this.cbRepair.TabIndex = 39;
            this.cbRepair.UseVisualStyleBackColor = true;
            this.cbRepair.CheckedChanged += new System.EventHandler(this.cbRepair_CheckedChanged);
            // 
            // cbState
            // 
            this.cbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbState.Enabled = false;
            this.cbState.FormattingEnabled = true;
            this.cbState.Location = new System.Drawing.Point(127, 102);
            this.cbState.Name = "cbState";
            this.cbState.Size = new System.Drawing.Size(114, 21);
            this.cbState.TabIndex = 37;
            // 
            // lblAttribute
            // 
            this.lblAttribute.AutoSize = true;
            this.lblAttribute.Location = new System.Drawing.Point(14, 105);
            this.lblAttribute.Name = "lblAttribute";
            this.lblAttribute.Size = new System.Drawing.Size(44, 13);
            this.lblAttribute.TabIndex = 38;
            this.lblAttribute.Text = "Статус:";
            // 
            // txtNotice
            // 
            this.txtNotice.Location = new System.Drawing.Point(127, 183);
            this.txtNotice.MaxLength = 100;
            this.txtNotice.Name = "txtNotice";
            this.txtNotice.Size = new System.Drawing.Size(350, 20);
            this.txtNotice.TabIndex = 24;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 186);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 13);
            this.label3.TabIndex = 25;
            this.label3.Text = "Примечание:";
            // 
            // lblTpz
            // 
            this.lblTpz.AutoSize = true;
            this.lblTpz.Location = new System.Drawing.Point(332, 107);
            this.lblTpz.Name = "lblTpz";
            this.lblTpz.Size = new System.Drawing.Size(55, 13);
            this.lblTpz.TabIndex = 23;
            this.lblTpz.Text = "Тпз, мин:";
            // 
            // dtDateSigned
            // 
            this.dtDateSigned.Enabled = false;
            this.dtDateSigned.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDateSigned.Location = new System.Drawing.Point(127, 209);
            this.dtDateSigned.Name = "dtDateSigned";
            this.dtDateSigned.ShowCheckBox = true;
            this.dtDateSigned.Size = new System.Drawing.Size(114, 20);
            this.dtDateSigned.TabIndex = 20;
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(14, 212);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(99, 13);
            this.lblData.TabIndex = 21;
            this.lblData.Text = "Дата подписания:";
            // 
            // txtVersion
            // 
            this.txtVersion.Location = new System.Drawing.Point(396, 19);
            this.txtVersion.MaxLength = 3;
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.ReadOnly = true;
            this.txtVersion.Size = new System.Drawing.Size(81, 20);
            this.txtVersion.TabIndex = 18;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(319, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 13);
            this.label4.TabIndex = 19;
            this.label4.Text = "Версия МК:";
            // 
            // txtRepairInfo
            // 
            this.txtRepairInfo.Location = new System.Drawing.Point(127, 157);
            this.txtRepairInfo.MaxLength = 100;
            this.txtRepairInfo.Name = "txtRepairInfo";
            this.txtRepairInfo.Size = new System.Drawing.Size(350, 20);
            this.txtRepairInfo.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 160);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Описание ремонта:";
            // 
            // txtNum
            // 
            this.txtNum.Location = new System.Drawing.Point(127, 19);
            this.txtNum.MaxLength = 10;
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(81, 20);
            this.txtNum.TabIndex = 1;
            // 
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.Location = new System.Drawing.Point(14, 22);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(109, 13);
            this.lblNum.TabIndex = 5;
            this.lblNum.Text = "Идентификатор МК:";
            // 
            // btnOK
            // 
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(408, 279);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 30);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Сохранить";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnSign
            // 
            this.btnSign.Image = ((System.Drawing.Image)(resources.GetObject("btnSign.Image")));
            this.btnSign.Location = new System.Drawing.Point(11, 279);
            this.btnSign.Name = "btnSign";
            this.btnSign.Size = new System.Drawing.Size(100, 30);
            this.btnSign.TabIndex = 3;
            this.btnSign.Text = "Подписать";
            this.btnSign.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSign.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSign.UseVisualStyleBackColor = true;
            this.btnSign.Click += new System.EventHandler(this.btnSign_Click);
            // 
            // btnApprove
            // 
            this.btnApprove.Image = ((System.Drawing.Image)(resources.GetObject("btnApprove.Image")));
            this.btnApprove.Location = new System.Drawing.Point(238, 279);
            this.btnApprove.Name = "btnApprove";
            this.btnApprove.Size = new System.Drawing.Size(100, 30);
            this.btnApprove.TabIndex = 4;
            this.btnApprove.Text = "Утвердить";
            this.btnApprove.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnApprove.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnApprove.UseVisualStyleBackColor = true;
            this.btnApprove.Click += new System.EventHandler(this.btnApprove_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.Location = new System.Drawing.Point(117, 279);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(115, 30);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Снять подпись";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormRouteMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 317);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnApprove);
            this.Controls.Add(this.btnSign);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormRouteMap";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Маршрутная карта";
            this.Load += new System.EventHandler(this.FormRouteMap_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblNum;
        internal System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtNum;
        private System.Windows.Forms.TextBox txtRepairInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtVersion;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtDateSigned;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.Label lblTpz;
        private System.Windows.Forms.TextBox txtNotice;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox cbRepair;
        private System.Windows.Forms.ComboBox cbState;
        private System.Windows.Forms.Label lblAttribute;
        private System.Windows.Forms.Label label6;
        private TalleLia.ControlRefT refProduct;
        private TalleLia.ControlRefT refParent;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtTpz;
        private System.Windows.Forms.TextBox txtTst;
        private System.Windows.Forms.Label lblTst;
        private System.Windows.Forms.TextBox txtUserApproved;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtUserSigned;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker dtDateApproved;
        private System.Windows.Forms.Label label8;
        internal System.Windows.Forms.Button btnSign;
        internal System.Windows.Forms.Button btnApprove;
        internal System.Windows.Forms.Button btnCancel;
    }
}
