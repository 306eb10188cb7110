namespace Comp
{
    partial class FormUser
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUser));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.gbPermissions = new System.Windows.Forms.GroupBox();
            this.cbAdm = new System.Windows.Forms.CheckBox();
            this.cbEdit = new System.Windows.Forms.CheckBox();
            this.cbDel = new System.Windows.Forms.CheckBox();
            this.cbAdd = new System.Windows.Forms.CheckBox();
            this.picShow = new System.Windows.Forms.PictureBox();
            this.txtPass2 = new System.Windows.Forms.TextBox();
            this.txtPass = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblPassword2 = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.cbCancel = new System.Windows.Forms.CheckBox();
            this.groupBox2.SuspendLayout();
            this.gbPermissions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShow)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.gbPermissions);
            this.groupBox2.Controls.Add(this.picShow);
            this.groupBox2.Controls.Add(this.txtPass2);
            this.groupBox2.Controls.Add(this.txtPass);
            this.groupBox2.Controls.Add(this.txtName);
            this.groupBox2.Controls.Add(this.lblPassword2);
            this.groupBox2.Controls.Add(this.lblPassword);
            this.groupBox2.Controls.Add(this.lblUserName);
            this.groupBox2.Location = new System.Drawing.Point(12, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(341, 259);
            this.groupBox2.TabIndex = 25;
            this.groupBox2.TabStop = false;
            // 
            // gbPermissions
            // 
            this.gbPermissions.Controls.Add(this.cbCancel);
            this.gbPermissions.Controls.Add(this.cbAdm);
            this.gbPermissions.Controls.Add(this.cbEdit);
            this.gbPermissions.Controls.Add(this.cbDel);
            this.gbPermissions.Controls.Add(this.cbAdd);
            this.gbPermissions.Location = new System.Drawing.Point(17, 99);
            this.gbPermissions.Name = "gbPermissions";
            this.gbPermissions.Size = new System.Drawing.Size(308, 148);
            this.gbPermissions.TabIndex = 35;
            this.gbPermissions.TabStop = false;
            this.gbPermissions.Text = "Полномочия";
            // 
            // cbAdm
            // 
            this.cbAdm.AutoSize = true;
            this.cbAdm.Location = new System.Drawing.Point(19, 116);
            this.cbAdm.Name = "cbAdm";
            this.cbAdm.Size = new System.Drawing.Size(130, 17);
            this.cbAdm.TabIndex = 30;
            this.cbAdm.Text = "Администрирование";
            this.cbAdm.UseVisualStyleBackColor = true;
            // 
            // cbEdit
            // 
            this.cbEdit.AutoSize = true;
            this.cbEdit.Location = new System.Drawing.Point(19, 70);
            this.cbEdit.Name = "cbEdit";
            this.cbEdit.Size = new System.Drawing.Size(153, 17);
            this.cbEdit.TabIndex = 29;
            this.cbEdit.Text = "Корректировка остатков";
            this.cbEdit.UseVisualStyleBackColor = true;
            // 
            // cbDel
            // 
            this.cbDel.AutoSize = true;
            this.cbDel.Location = new System.Drawing.Point(19, 47);
            this.cbDel.Name = "cbDel";
            this.cbDel.Size = new System.Drawing.Size(145, 17);
            this.cbDel.TabIndex = 28;
            this.cbDel.Text = "Списание компонентов";
            this.cbDel.UseVisualStyleBackColor = true;
            // 
            // cbAdd
            // 
            this.cbAdd.AutoSize = true;
            this.cbAdd.Location = new System.Drawing.Point(19, 24);
            this.cbAdd.Name = "cbAdd";
            this.cbAdd.Size = new System.Drawing.Size(162, 17);
            this.cbAdd.TabIndex = 27;
            this.cbAdd.Text = "Поступление компонентов";
            this.cbAdd.UseVisualStyleBackColor = true;
            // 
            // picShow
            // 
            this.picShow.Image = ((System.Drawing.Image)(resources.GetObject("picShow.Image")));
            this.picShow.Location = new System.Drawing.Point(305, 47);
            this.picShow.Name = "picShow";
            this.picShow.Size = new System.Drawing.Size(20, 20);
            this.picShow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picShow.TabIndex = 33;
            this.picShow.TabStop = false;
            this.picShow.MouseLeave += new System.EventHandler(this.picShow_MouseLeave);
            this.picShow.MouseHover += new System.EventHandler(this.picShow_MouseHover);
            // 
            // txtPass2
            // 
            this.txtPass2.Location = new System.Drawing.Point(155, 73);
            this.txtPass2.MaxLength = 10;
            this.txtPass2.Name = "txtPass2";
            this.txtPass2.PasswordChar = '*';
            this.txtPass2.Size = new System.Drawing.Size(144, 20);
            this.txtPass2.TabIndex = 2;
            // 
            // txtPass
            // 
            this.txtPass.Location = new System.Drawing.Point(155, 47);
            this.txtPass.MaxLength = 10;
            this.txtPass.Name = "txtPass";
            this.txtPass.PasswordChar = '*';
            this.txtPass.Size = new System.Drawing.Size(144, 20);
            this.txtPass.TabIndex = 1;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(155, 22);
            this.txtName.MaxLength = 20;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(144, 20);
            this.txtName.TabIndex = 0;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // lblPassword2
            // 
            this.lblPassword2.AutoSize = true;
            this.lblPassword2.Location = new System.Drawing.Point(14, 76);
            this.lblPassword2.Name = "lblPassword2";
            this.lblPassword2.Size = new System.Drawing.Size(130, 13);
            this.lblPassword2.TabIndex = 27;
            this.lblPassword2.Text = "Подтверждение пароля:";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(14, 50);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(48, 13);
            this.lblPassword.TabIndex = 24;
            this.lblPassword.Text = "Пароль:";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(14, 25);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(106, 13);
            this.lblUserName.TabIndex = 23;
            this.lblUserName.Text = "Имя пользователя:";
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(258, 268);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 30);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Сохранить";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cbCancel
            // 
            this.cbCancel.AutoSize = true;
            this.cbCancel.Location = new System.Drawing.Point(19, 93);
            this.cbCancel.Name = "cbCancel";
            this.cbCancel.Size = new System.Drawing.Size(116, 17);
            this.cbCancel.TabIndex = 31;
            this.cbCancel.Text = "Отмена операций";
            this.cbCancel.UseVisualStyleBackColor = true;
            // 
            // FormUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(364, 308);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUser";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Пользователь";
            this.Load += new System.EventHandler(this.FormUser_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gbPermissions.ResumeLayout(false);
            this.gbPermissions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picShow)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblUserName;
        internal System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblPassword2;
        private System.Windows.Forms.TextBox txtPass2;
        private System.Windows.Forms.TextBox txtPass;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.PictureBox picShow;
        private System.Windows.Forms.GroupBox gbPermissions;
        private System.Windows.Forms.CheckBox cbAdd;
        private System.Windows.Forms.CheckBox cbAdm;
        private System.Windows.Forms.CheckBox cbEdit;
        private System.Windows.Forms.CheckBox cbDel;
        private System.Windows.Forms.CheckBox cbCancel;
    }
}
