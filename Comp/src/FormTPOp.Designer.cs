namespace Comp
{
    partial class FormTPOp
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTPOp));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.linkPath = new System.Windows.Forms.LinkLabel();
            this.btnPath = new System.Windows.Forms.Button();
            this.refMeasures = new TalleLia.ControlRef();
            this.label6 = new System.Windows.Forms.Label();
            this.refFixtures = new TalleLia.ControlRef();
            this.label5 = new System.Windows.Forms.Label();
            this.refWork = new TalleLia.ControlRef();
            this.label4 = new System.Windows.Forms.Label();
            this.refTools = new TalleLia.ControlRef();
            this.label3 = new System.Windows.Forms.Label();
            this.refDept = new TalleLia.ControlRef();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNum = new System.Windows.Forms.TextBox();
            this.objRefOperation = new TalleLia.ControlRef();
            this.lblOperation = new System.Windows.Forms.Label();
            this.txtSN = new System.Windows.Forms.TextBox();
            this.lblSN = new System.Windows.Forms.Label();
            this.refEquipment = new TalleLia.ControlRef();
            this.lblEquipment = new System.Windows.Forms.Label();
            this.txtContent = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.refPartner = new TalleLia.ControlRef();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbCoop = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnClear);
            this.groupBox1.Controls.Add(this.txtPath);
            this.groupBox1.Controls.Add(this.linkPath);
            this.groupBox1.Controls.Add(this.btnPath);
            this.groupBox1.Controls.Add(this.refMeasures);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.refFixtures);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.refWork);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.refTools);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.refDept);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtNum);
            this.groupBox1.Controls.Add(this.objRefOperation);
            this.groupBox1.Controls.Add(this.lblOperation);
            this.groupBox1.Controls.Add(this.txtSN);
            this.groupBox1.Controls.Add(this.lblSN);
            this.groupBox1.Controls.Add(this.refEquipment);
            this.groupBox1.Controls.Add(this.lblEquipment);
            this.groupBox1.Location = new System.Drawing.Point(7, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(465, 271);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // btnClear
            // 
            this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.Location = new System.Drawing.Point(421, 238);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(30, 23);
            this.btnClear.TabIndex = 130;
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(130, 240);
            this.txtPath.MaxLength = 100;
            this.txtPath.Name = "txtPath";
            this.txtPath.ReadOnly = true;
            this.txtPath.Size = new System.Drawing.Size(260, 20);
            this.txtPath.TabIndex = 127;
            // 
            // linkPath
            // 
            this.linkPath.AutoSize = true;
            this.linkPath.Location = new System.Drawing.Point(9, 243);
            this.linkPath.Name = "linkPath";
            this.linkPath.Size = new System.Drawing.Size(74, 13);
            this.linkPath.TabIndex = 129;
            this.linkPath.TabStop = true;
            this.linkPath.Text = "Приложение:";
            this.linkPath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPath_LinkClicked);
            // 
            // btnPath
            // 
            this.btnPath.Image = ((System.Drawing.Image)(resources.GetObject("btnPath.Image")));
            this.btnPath.Location = new System.Drawing.Point(391, 238);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(30, 23);
            this.btnPath.TabIndex = 128;
            this.btnPath.UseVisualStyleBackColor = true;
            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
            // 
            // refMeasures
            // 
            this.refMeasures.EmptyText = "...";
            this.refMeasures.Location = new System.Drawing.Point(130, 156);
            this.refMeasures.MaximumSize = new System.Drawing.Size(320, 22);
            this.refMeasures.MinimumSize = new System.Drawing.Size(100, 22);
            this.refMeasures.Name = "refMeasures";
            this.refMeasures.Obj = null;
            this.refMeasures.ObjText = "...";
            this.refMeasures.Size = new System.Drawing.Size(320, 22);
            this.refMeasures.TabIndex = 125;
            this.refMeasures.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refMeasures_EventRefClick);
            this.refMeasures.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refMeasures_EventDelClick);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(9, 132);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 13);
            this.label6.TabIndex = 126;
            this.label6.Text = "Приспособления:";
            // 
            // refFixtures
            // 
            this.refFixtures.EmptyText = "...";
            this.refFixtures.Location = new System.Drawing.Point(130, 128);
            this.refFixtures.MaximumSize = new System.Drawing.Size(320, 22);
            this.refFixtures.MinimumSize = new System.Drawing.Size(100, 22);
            this.refFixtures.Name = "refFixtures";
            this.refFixtures.Obj = null;
            this.refFixtures.ObjText = "...";
            this.refFixtures.Size = new System.Drawing.Size(320, 22);
            this.refFixtures.TabIndex = 123;
            this.refFixtures.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refFixtures_EventRefClick);
            this.refFixtures.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refFixtures_EventDelClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 160);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(117, 13);
            this.label5.TabIndex = 124;
            this.label5.Text = "Средства измерения:";
            // 
            // refWork
            // 
            this.refWork.EmptyText = "...";
            this.refWork.Location = new System.Drawing.Point(130, 212);
            this.refWork.MaximumSize = new System.Drawing.Size(320, 22);
            this.refWork.MinimumSize = new System.Drawing.Size(100, 22);
            this.refWork.Name = "refWork";
            this.refWork.Obj = null;
            this.refWork.ObjText = "...";
            this.refWork.Size = new System.Drawing.Size(320, 22);
            this.refWork.TabIndex = 121;
            this.refWork.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refWork_EventRefClick);
            this.refWork.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refWork_EventDelClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 216);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 122;
            this.label4.Text = "Вид работ:";
            // 
            // refTools
            // 
            this.refTools.EmptyText = "...";
            this.refTools.Location = new System.Drawing.Point(130, 100);
            this.refTools.MaximumSize = new System.Drawing.Size(320, 22);
            this.refTools.MinimumSize = new System.Drawing.Size(100, 22);
            this.refTools.Name = "refTools";
            this.refTools.Obj = null;
            this.refTools.ObjText = "...";
            this.refTools.Size = new System.Drawing.Size(320, 22);
            this.refTools.TabIndex = 119;
            this.refTools.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refTools_EventRefClick);
            this.refTools.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refTools_EventDelClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 13);
            this.label3.TabIndex = 120;
            this.label3.Text = "Инструменты:";
            // 
            // refDept
            // 
            this.refDept.EmptyText = "...";
            this.refDept.Location = new System.Drawing.Point(130, 184);
            this.refDept.MaximumSize = new System.Drawing.Size(320, 22);
            this.refDept.MinimumSize = new System.Drawing.Size(100, 22);
            this.refDept.Name = "refDept";
            this.refDept.Obj = null;
            this.refDept.ObjText = "...";
            this.refDept.Size = new System.Drawing.Size(320, 22);
            this.refDept.TabIndex = 117;
            this.refDept.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refDept_EventRefClick);
            this.refDept.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refDept_EventDelClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 188);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 13);
            this.label2.TabIndex = 118;
            this.label2.Text = "Цех/участок:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 13);
            this.label1.TabIndex = 116;
            this.label1.Text = "Номер операции:";
            // 
            // txtNum
            // 
            this.txtNum.Location = new System.Drawing.Point(130, 18);
            this.txtNum.MaxLength = 4;
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(54, 20);
            this.txtNum.TabIndex = 0;
            this.txtNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // objRefOperation
            // 
            this.objRefOperation.EmptyText = "...";
            this.objRefOperation.Location = new System.Drawing.Point(130, 44);
            this.objRefOperation.MaximumSize = new System.Drawing.Size(320, 22);
            this.objRefOperation.MinimumSize = new System.Drawing.Size(100, 22);
            this.objRefOperation.Name = "objRefOperation";
            this.objRefOperation.Obj = null;
            this.objRefOperation.ObjText = "...";
            this.objRefOperation.Size = new System.Drawing.Size(320, 22);
            this.objRefOperation.TabIndex = 1;
            this.objRefOperation.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.ObjRefOperation_EventRefClick);
            // 
            // lblOperation
            // 
            this.lblOperation.AutoSize = true;
            this.lblOperation.Location = new System.Drawing.Point(9, 48);
            this.lblOperation.Name = "lblOperation";
            this.lblOperation.Size = new System.Drawing.Size(60, 13);
            this.lblOperation.TabIndex = 30;
            this.lblOperation.Text = "Операция:";
            // 
            // txtSN
            // 
            this.txtSN.Location = new System.Drawing.Point(396, 18);
            this.txtSN.MaxLength = 8;
            this.txtSN.Name = "txtSN";
            this.txtSN.ReadOnly = true;
            this.txtSN.Size = new System.Drawing.Size(54, 20);
            this.txtSN.TabIndex = 27;
            this.txtSN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSN
            // 
            this.lblSN.AutoSize = true;
            this.lblSN.Location = new System.Drawing.Point(344, 21);
            this.lblSN.Name = "lblSN";
            this.lblSN.Size = new System.Drawing.Size(41, 13);
            this.lblSN.TabIndex = 26;
            this.lblSN.Text = "№ п/п:";
            // 
            // refEquipment
            // 
            this.refEquipment.EmptyText = "...";
            this.refEquipment.Location = new System.Drawing.Point(130, 72);
            this.refEquipment.MaximumSize = new System.Drawing.Size(320, 22);
            this.refEquipment.MinimumSize = new System.Drawing.Size(100, 22);
            this.refEquipment.Name = "refEquipment";
            this.refEquipment.Obj = null;
            this.refEquipment.ObjText = "...";
            this.refEquipment.Size = new System.Drawing.Size(320, 22);
            this.refEquipment.TabIndex = 2;
            this.refEquipment.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refEquipment_EventRefClick);
            this.refEquipment.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refEquipment_EventDelClick);
            // 
            // lblEquipment
            // 
            this.lblEquipment.AutoSize = true;
            this.lblEquipment.Location = new System.Drawing.Point(9, 76);
            this.lblEquipment.Name = "lblEquipment";
            this.lblEquipment.Size = new System.Drawing.Size(83, 13);
            this.lblEquipment.TabIndex = 6;
            this.lblEquipment.Text = "Оборудование:";
            // 
            // txtContent
            // 
            this.txtContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtContent.Location = new System.Drawing.Point(12, 18);
            this.txtContent.MaxLength = 4000;
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtContent.Size = new System.Drawing.Size(438, 103);
            this.txtContent.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(375, 484);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(98, 30);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Сохранить";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.txtContent);
            this.groupBox2.Location = new System.Drawing.Point(7, 350);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(465, 128);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Содержание работ";
            // 
            // refPartner
            // 
            this.refPartner.EmptyText = "...";
            this.refPartner.Location = new System.Drawing.Point(130, 38);
            this.refPartner.MaximumSize = new System.Drawing.Size(320, 22);
            this.refPartner.MinimumSize = new System.Drawing.Size(100, 22);
            this.refPartner.Name = "refPartner";
            this.refPartner.Obj = null;
            this.refPartner.ObjText = "...";
            this.refPartner.Size = new System.Drawing.Size(320, 22);
            this.refPartner.TabIndex = 131;
            this.refPartner.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refPartner_EventRefClick);
            this.refPartner.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refPartner_EventDelClick);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 42);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 13);
            this.label7.TabIndex = 132;
            this.label7.Text = "Поставщик:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbCoop);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.refPartner);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Location = new System.Drawing.Point(7, 276);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(465, 71);
            this.groupBox3.TabIndex = 133;
            this.groupBox3.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(9, 17);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 13);
            this.label8.TabIndex = 134;
            this.label8.Text = "Кооперация:";
            // 
            // cbCoop
            // 
            this.cbCoop.AutoSize = true;
            this.cbCoop.Location = new System.Drawing.Point(130, 16);
            this.cbCoop.Name = "cbCoop";
            this.cbCoop.Size = new System.Drawing.Size(219, 17);
            this.cbCoop.TabIndex = 135;
            this.cbCoop.Text = "Выполняется по внешней кооперации";
            this.cbCoop.UseVisualStyleBackColor = true;
            // 
            // FormTPOp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 521);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(480, 410);
            this.Name = "FormTPOp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Технологическая операция";
            this.Load += new System.EventHandler(this.FormTPOp_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblEquipment;
        internal System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtContent;
        private TalleLia.ControlRef refEquipment;
        private System.Windows.Forms.Label lblSN;
        private System.Windows.Forms.TextBox txtSN;
        private TalleLia.ControlRef objRefOperation;
        private System.Windows.Forms.Label lblOperation;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtNum;
        private TalleLia.ControlRef refDept;
        private System.Windows.Forms.Label label2;
        private TalleLia.ControlRef refTools;
        private System.Windows.Forms.Label label3;
        private TalleLia.ControlRef refWork;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox2;
        private TalleLia.ControlRef refFixtures;
        private System.Windows.Forms.Label label5;
        private TalleLia.ControlRef refMeasures;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.LinkLabel linkPath;
        internal System.Windows.Forms.Button btnPath;
        internal System.Windows.Forms.Button btnClear;
        private TalleLia.ControlRef refPartner;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox cbCoop;
        private System.Windows.Forms.Label label8;
    }
}
