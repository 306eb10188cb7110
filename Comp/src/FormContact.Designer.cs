using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Comp
{
    public partial class FormContact : Form
    {
        private IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormContact));
            groupBox1 = new GroupBox();
            label7 = new Label();
            txtPhone = new TextBox();
            label4 = new Label();
            txtEmail = new TextBox();
            txtNote = new TextBox();
            label1 = new Label();
            txtName = new TextBox();
            lblName = new Label();
            txtOrg = new TextBox();
            lblAlpha = new Label();
            btnOK = new Button();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(label7);
            groupBox1.Controls.Add(txtPhone);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(txtEmail);
            groupBox1.Controls.Add(txtNote);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(txtName);
            groupBox1.Controls.Add(lblName);
            groupBox1.Controls.Add(txtOrg);
            groupBox1.Controls.Add(lblAlpha);
            groupBox1.Location = new System.Drawing.Point(11, 5);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(447, 156);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(13, 100);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(55, 13);
            label7.TabIndex = 19;
            label7.Text = "Телефон:";
            // 
            // txtPhone
            // 
            txtPhone.Location = new System.Drawing.Point(110, 97);
            txtPhone.MaxLength = 20;
            txtPhone.Name = "txtPhone";
            txtPhone.Size = new System.Drawing.Size(140, 20);
            txtPhone.TabIndex = 6;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(13, 74);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(38, 13);
            label4.TabIndex = 13;
            label4.Text = "E-mail:";
            // 
            // txtEmail
            // 
            txtEmail.Location = new System.Drawing.Point(110, 71);
            txtEmail.MaxLength = 50;
            txtEmail.Name = "txtEmail";
            txtEmail.Size = new System.Drawing.Size(319, 20);
            txtEmail.TabIndex = 3;
            // 
            // txtNote
            // 
            txtNote.Location = new System.Drawing.Point(110, 123);
            txtNote.MaxLength = 100;
            txtNote.Name = "txtNote";
            txtNote.Size = new System.Drawing.Size(319, 20);
            txtNote.TabIndex = 7;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(13, 126);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(73, 13);
            label1.TabIndex = 7;
            label1.Text = "Примечание:";
            // 
            // txtName
            // 
            txtName.Location = new System.Drawing.Point(110, 45);
            txtName.MaxLength = 50;
            txtName.Name = "txtName";
            txtName.Size = new System.Drawing.Size(319, 20);
            txtName.TabIndex = 0;
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.Location = new System.Drawing.Point(13, 48);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(37, 13);
            lblName.TabIndex = 5;
            lblName.Text = "ФИО:";
            // 
            // txtOrg
            // 
            txtOrg.Location = new System.Drawing.Point(110, 20);
            txtOrg.MaxLength = 20;
            txtOrg.Name = "txtOrg";
            txtOrg.ReadOnly = true;
            txtOrg.Size = new System.Drawing.Size(319, 20);
            txtOrg.TabIndex = 0;
            // 
            // lblAlpha
            // 
            lblAlpha.AutoSize = true;
            lblAlpha.Location = new System.Drawing.Point(13, 23);
            lblAlpha.Name = "lblAlpha";
            lblAlpha.Size = new System.Drawing.Size(77, 13);
            lblAlpha.TabIndex = 2;
            lblAlpha.Text = "Организация:";
            // 
            // btnOK
            // 
            btnOK.Image = (Image)resources.GetObject("btnOK.Image");
            btnOK.Location = new System.Drawing.Point(363, 167);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(95, 30);
            btnOK.TabIndex = 8;
            btnOK.Text = "Сохранить";
            btnOK.TextAlign = ContentAlignment.MiddleRight;
            btnOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // 
            // FormContact
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(467, 202);
            Controls.Add(btnOK);
            Controls.Add(groupBox1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormContact";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Карточка контактного лица";
            Load += FormContact_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
        private GroupBox groupBox1;
        private Label lblName;
        private TextBox txtOrg;
        private Label lblAlpha;
        internal Button btnOK;
        private TextBox txtName;
        private TextBox txtNote;
        private Label label1;
        private Label label4;
        private TextBox txtEmail;
        private Label label7;
        private TextBox txtPhone;
    }
}
