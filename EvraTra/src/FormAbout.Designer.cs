namespace Torlafen
{
	partial class FormAbout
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAbout));
			this.labelCopy = new System.Windows.Forms.Label();
			this.labelName = new System.Windows.Forms.Label();
			this.linkLabelURL = new System.Windows.Forms.LinkLabel();
			this.lblVersion = new System.Windows.Forms.Label();
			this.labelDesc = new System.Windows.Forms.Label();
			this.labelMail = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// labelCopy
			// 
			this.labelCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.labelCopy.Location = new System.Drawing.Point(202, 84);
			this.labelCopy.Name = "labelCopy";
			this.labelCopy.Size = new System.Drawing.Size(180, 37);
			this.labelCopy.TabIndex = 0;
			this.labelCopy.Text = "(C) ООО \"Северсофт\" 2017-2021";
			this.labelCopy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelName
			// 
			this.labelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold);
			this.labelName.ForeColor = System.Drawing.Color.Navy;
			this.labelName.Location = new System.Drawing.Point(202, 35);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(180, 18);
			this.labelName.TabIndex = 1;
			this.labelName.Text = "EVRATRA";
			this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// linkLabelURL
			// 
			this.linkLabelURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.linkLabelURL.Location = new System.Drawing.Point(15, 77);
			this.linkLabelURL.Name = "linkLabelURL";
			this.linkLabelURL.Size = new System.Drawing.Size(145, 18);
			this.linkLabelURL.TabIndex = 3;
			this.linkLabelURL.TabStop = true;
			this.linkLabelURL.Text = "www.northsoft.example";
			this.linkLabelURL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.linkLabelURL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelURL_LinkClicked);
			// 
			// lblVersion
			// 
			this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.lblVersion.Location = new System.Drawing.Point(229, 63);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(124, 15);
			this.lblVersion.TabIndex = 6;
			this.lblVersion.Text = "Версия";
			this.lblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelDesc
			// 
			this.labelDesc.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
			this.labelDesc.Location = new System.Drawing.Point(179, 4);
			this.labelDesc.Name = "labelDesc";
			this.labelDesc.Size = new System.Drawing.Size(220, 26);
			this.labelDesc.TabIndex = 8;
			this.labelDesc.Text = "Конструктор отчетов";
			this.labelDesc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelMail
			// 
			this.labelMail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.labelMail.Location = new System.Drawing.Point(15, 99);
			this.labelMail.Name = "labelMail";
			this.labelMail.Size = new System.Drawing.Size(145, 18);
			this.labelMail.TabIndex = 9;
			this.labelMail.Text = "info@northsoft.example";
			this.labelMail.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(15, 10);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(145, 61);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 10;
			this.pictureBox1.TabStop = false;
			// 
			// FormAbout
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(414, 126);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.labelMail);
			this.Controls.Add(this.labelDesc);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.linkLabelURL);
			this.Controls.Add(this.labelName);
			this.Controls.Add(this.labelCopy);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAbout";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "О программе";
			this.Load += new System.EventHandler(this.FormAbout_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Label labelCopy;
		private System.Windows.Forms.Label labelName;
		private System.Windows.Forms.LinkLabel linkLabelURL;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label labelDesc;
		private System.Windows.Forms.Label labelMail;
		private System.Windows.Forms.PictureBox pictureBox1;
	}
}
