namespace Comp
{
    partial class FormLicAdd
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLicAdd));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbLicType = new System.Windows.Forms.ComboBox();
            this.lblLicKey = new System.Windows.Forms.Label();
            this.txtLicKey = new System.Windows.Forms.TextBox();
            this.txtIDCode = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblIDCode = new System.Windows.Forms.Label();
            this.lblLicType = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbLicType);
            this.groupBox2.Controls.Add(this.lblLicKey);
            this.groupBox2.Controls.Add(this.txtLicKey);
            this.groupBox2.Controls.Add(this.txtIDCode);
            this.groupBox2.Controls.Add(this.txtDescription);
            this.groupBox2.Controls.Add(this.lblIDCode);
            this.groupBox2.Controls.Add(this.lblLicType);
            this.groupBox2.Controls.Add(this.lblDescription);
            this.groupBox2.Location = new System.Drawing.Point(7, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(308, 132);
            this.groupBox2.TabIndex = 27;
            this.groupBox2.TabStop = false;
            // 
            // cbLicType
            // 
            this.cbLicType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLicType.FormattingEnabled = true;
            this.cbLicType.Location = new System.Drawing.Point(159, 47);
            this.cbLicType.Name = "cbLicType";
            this.cbLicType.Size = new System.Drawing.Size(132, 21);
            this.cbLicType.TabIndex = 1;
            // 
            // lblLicKey
            // 
            this.lblLicKey.AutoSize = true;
            this.lblLicKey.Location = new System.Drawing.Point(14, 102);
            this.lblLicKey.Name = "lblLicKey";
            this.lblLicKey.Size = new System.Drawing.Size(114, 13);
            this.lblLicKey.TabIndex = 35;
            this.lblLicKey.Text = "Лицензионный ключ:";
            // 
            // txtLicKey
            // 
            this.txtLicKey.Location = new System.Drawing.Point(159, 99);
            this.txtLicKey.Name = "txtLicKey";
            this.txtLicKey.Size = new System.Drawing.Size(132, 20);
            this.txtLicKey.TabIndex = 0;
            // 
            // txtIDCode
            // 
            this.txtIDCode.Location = new System.Drawing.Point(159, 73);
            this.txtIDCode.Name = "txtIDCode";
            this.txtIDCode.ReadOnly = true;
            this.txtIDCode.Size = new System.Drawing.Size(132, 20);
            this.txtIDCode.TabIndex = 2;
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(159, 22);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(132, 20);
            this.txtDescription.TabIndex = 2;
            // 
            // lblIDCode
            // 
            this.lblIDCode.AutoSize = true;
            this.lblIDCode.Location = new System.Drawing.Point(14, 76);
            this.lblIDCode.Name = "lblIDCode";
            this.lblIDCode.Size = new System.Drawing.Size(138, 13);
            this.lblIDCode.TabIndex = 27;
            this.lblIDCode.Text = "Идентификационный код:";
            // 
            // lblLicType
            // 
            this.lblLicType.AutoSize = true;
            this.lblLicType.Location = new System.Drawing.Point(14, 50);
            this.lblLicType.Name = "lblLicType";
            this.lblLicType.Size = new System.Drawing.Size(80, 13);
            this.lblLicType.TabIndex = 24;
            this.lblLicType.Text = "Тип лицензии:";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(14, 25);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(77, 13);
            this.lblDescription.TabIndex = 23;
            this.lblDescription.Text = "Обозначение:";
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(220, 141);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 30);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Сохранить";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FormLicAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 179);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLicAdd";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Новая лицензия";
            this.Load += new System.EventHandler(this.FormLicAdd_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtIDCode;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblIDCode;
        private System.Windows.Forms.Label lblLicType;
        private System.Windows.Forms.Label lblDescription;
        internal System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtLicKey;
        private System.Windows.Forms.ComboBox cbLicType;
        private System.Windows.Forms.Label lblLicKey;
    }
}
