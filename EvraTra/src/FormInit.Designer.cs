namespace Torlafen
{
	partial class FormInit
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInit));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.labelCopy = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.lblInfo = new System.Windows.Forms.Label();
			this.timerNext = new System.Windows.Forms.Timer(this.components);
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.labelVersion = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(245, 240);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Bold);
			this.label1.ForeColor = System.Drawing.Color.Navy;
			this.label1.Location = new System.Drawing.Point(276, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(210, 49);
			this.label1.TabIndex = 1;
			this.label1.Text = "Визуальный конструктор отчетов";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelCopy
			// 
			this.labelCopy.Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold);
			this.labelCopy.ForeColor = System.Drawing.Color.Navy;
			this.labelCopy.Location = new System.Drawing.Point(293, 202);
			this.labelCopy.Name = "labelCopy";
			this.labelCopy.Size = new System.Drawing.Size(181, 33);
			this.labelCopy.TabIndex = 2;
			this.labelCopy.Text = "(С) ООО \"Северсофт\" 2017-2021";
			this.labelCopy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblName
			// 
			this.lblName.Font = new System.Drawing.Font("Times New Roman", 15.75F, System.Drawing.FontStyle.Bold);
			this.lblName.ForeColor = System.Drawing.Color.Navy;
			this.lblName.Location = new System.Drawing.Point(272, 54);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(214, 24);
			this.lblName.TabIndex = 3;
			this.lblName.Text = "EVRATRA";
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblInfo
			// 
			this.lblInfo.Font = new System.Drawing.Font("Times New Roman", 9.75F);
			this.lblInfo.ForeColor = System.Drawing.Color.Navy;
			this.lblInfo.Location = new System.Drawing.Point(249, 174);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(261, 23);
			this.lblInfo.TabIndex = 4;
			this.lblInfo.Text = "Идет загрузка приложения...";
			this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// timerNext
			// 
			this.timerNext.Enabled = true;
			this.timerNext.Interval = 700;
			this.timerNext.Tick += new System.EventHandler(this.timerNext_Tick);
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(315, 113);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(125, 60);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox2.TabIndex = 5;
			this.pictureBox2.TabStop = false;
			// 
			// labelVersion
			// 
			this.labelVersion.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
			this.labelVersion.ForeColor = System.Drawing.Color.Navy;
			this.labelVersion.Location = new System.Drawing.Point(315, 87);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.Size = new System.Drawing.Size(125, 19);
			this.labelVersion.TabIndex = 6;
			this.labelVersion.Text = "Версия";
			this.labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// FormInit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(514, 240);
			this.ControlBox = false;
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.labelCopy);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.pictureBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "FormInit";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.FormInit_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label labelCopy;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Timer timerNext;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Label labelVersion;
	}
}
