/*
 * Modal login dialog. On load the combo box is filled with the user names from
 * FormMain.Conf.ADUsers, and the OK button stays disabled until both the user text and the
 * password are non-empty. Pressing OK copies them into the read-only User and Password properties
 * and closes with DialogResult.OK. Hovering the eye picture shows the password in clear text until
 * the pointer leaves.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    public class FormLoginAD : System.Windows.Forms.Form
    {
        private string _User;
        private string _Password;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox picShow;
        private ComboBox cbUser;

        public string User
        {
            get { return _User; }
        }

        public string Password
        {
            get { return _Password; }
        }

        public FormLoginAD()
        {
            InitializeComponent();
            // Called after InitializeComponent, so the controls already exist when the form is
            // handed to the translation.
            ClassLoc.Translate(this);
        }

        private void FormLoginAD_Load(object sender, EventArgs e)
        {
            foreach (string AdUser in FormMain.Conf.ADUsers)
            {
                cbUser.Items.Add(AdUser);
            }

            // Disabled at start; only the two TextChanged handlers below enable it.
            btnOK.Enabled = false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The combo box's Text is taken, so a typed name that is not in the list is accepted
            // too. If the form closes without OK, both properties stay null.
            _User = cbUser.Text;
            _Password = txtPassword.Text;
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void picShow_MouseHover(object sender, EventArgs e)
        {
            // A PasswordChar of (char)0 shows the text as typed; MouseLeave restores '*'.
            txtPassword.PasswordChar = (char)0;
        }

        private void picShow_MouseLeave(object sender, EventArgs e)
        {
            txtPassword.PasswordChar = '*';
        }

        private void txtUser_TextChanged(object sender, EventArgs e)
        {
            // This repeats the password handler's check, because either field may change last and
            // both must re-evaluate the button.
            if (cbUser.Text != "" && txtPassword.Text != "")
            {
                btnOK.Enabled = true;
            }
            else 
            {
                btnOK.Enabled = false;
            }
        }

        private void txtPassword_TextChanged(object sender, EventArgs e)
        {
            if (cbUser.Text != "" && txtPassword.Text != "")
            {
                btnOK.Enabled = true;
            }
            else
            {
                btnOK.Enabled = false;
            }
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLoginAD));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.picShow = new System.Windows.Forms.PictureBox();
            this.cbUser = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShow)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(10, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(42, 43);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(60, 15);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(83, 13);
            this.lblUser.TabIndex = 1;
            this.lblUser.Text = "Пользователь:";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(149, 39);
            this.txtPassword.MaxLength = 20;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(120, 20);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.TextChanged += new System.EventHandler(this.txtPassword_TextChanged);
            // 
            // btnOK
            // 
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(347, 12);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(61, 47);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Ввод";
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(60, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Пароль:";
            // 
            // picShow
            // 
            this.picShow.Image = ((System.Drawing.Image)(resources.GetObject("picShow.Image")));
            this.picShow.Location = new System.Drawing.Point(275, 39);
            this.picShow.Name = "picShow";
            this.picShow.Size = new System.Drawing.Size(20, 20);
            this.picShow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picShow.TabIndex = 34;
            this.picShow.TabStop = false;
            this.picShow.MouseLeave += new System.EventHandler(this.picShow_MouseLeave);
            this.picShow.MouseHover += new System.EventHandler(this.picShow_MouseHover);
            // 
            // cbUser
            // 
            this.cbUser.FormattingEnabled = true;
            this.cbUser.Location = new System.Drawing.Point(149, 12);
            this.cbUser.Name = "cbUser";
            this.cbUser.Size = new System.Drawing.Size(186, 21);
            this.cbUser.TabIndex = 0;
            this.cbUser.TextChanged += new System.EventHandler(this.txtUser_TextChanged);
            // 
            // FormLoginAD
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(419, 73);
            this.Controls.Add(this.cbUser);
            this.Controls.Add(this.picShow);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLoginAD";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Авторизация в AD";
            this.Load += new System.EventHandler(this.FormLoginAD_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picShow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
