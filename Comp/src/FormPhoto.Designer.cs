namespace Comp
{
	partial class FormPhoto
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPhoto));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolAdd = new System.Windows.Forms.ToolStripButton();
			this.toolDel = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolSave = new System.Windows.Forms.ToolStripButton();
			this.status = new System.Windows.Forms.StatusStrip();
			this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusCount = new System.Windows.Forms.ToolStripStatusLabel();
			this.picPhoto = new System.Windows.Forms.PictureBox();
			this.lblNo = new System.Windows.Forms.Label();
			this.toolStrip1.SuspendLayout();
			this.status.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picPhoto)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolAdd,
			this.toolDel,
			this.toolStripSeparator1,
			this.toolSave});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(284, 39);
			this.toolStrip1.TabIndex = 5;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolAdd
			// 
			this.toolAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolAdd.Image = global::Comp.Properties.Resources.Document_2_Add;
			this.toolAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolAdd.Name = "toolAdd";
			this.toolAdd.Size = new System.Drawing.Size(36, 36);
			this.toolAdd.Text = "Добавить";
			this.toolAdd.Click += new System.EventHandler(this.toolAdd_Click);
			// 
			// toolDel
			// 
			this.toolDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolDel.Image = ((System.Drawing.Image)(resources.GetObject("toolDel.Image")));
			this.toolDel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolDel.Name = "toolDel";
			this.toolDel.Size = new System.Drawing.Size(36, 36);
			this.toolDel.Text = "Удалить";
			this.toolDel.Click += new System.EventHandler(this.toolDel_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
			// 
			// toolSave
			// 
			this.toolSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolSave.Image = ((System.Drawing.Image)(resources.GetObject("toolSave.Image")));
			this.toolSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolSave.Name = "toolSave";
			this.toolSave.Size = new System.Drawing.Size(36, 36);
			this.toolSave.Text = "Сохранить";
			this.toolSave.Click += new System.EventHandler(this.toolSave_Click);
			// 
			// status
			// 
			this.status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.statusInfo,
			this.statusCount});
			this.status.Location = new System.Drawing.Point(0, 240);
			this.status.Name = "status";
			this.status.Size = new System.Drawing.Size(284, 22);
			this.status.TabIndex = 8;
			// 
			// statusInfo
			// 
			this.statusInfo.Name = "statusInfo";
			this.statusInfo.Size = new System.Drawing.Size(78, 17);
			this.statusInfo.Text = "Разрешение:";
			// 
			// statusCount
			// 
			this.statusCount.Name = "statusCount";
			this.statusCount.Size = new System.Drawing.Size(16, 17);
			this.statusCount.Text = "...";
			// 
			// picPhoto
			// 
			this.picPhoto.BackColor = System.Drawing.Color.White;
			this.picPhoto.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picPhoto.Dock = System.Windows.Forms.DockStyle.Fill;
			this.picPhoto.Location = new System.Drawing.Point(0, 39);
			this.picPhoto.Name = "picPhoto";
			this.picPhoto.Size = new System.Drawing.Size(284, 201);
			this.picPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picPhoto.TabIndex = 9;
			this.picPhoto.TabStop = false;
			// 
			// lblNo
			// 
			this.lblNo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lblNo.BackColor = System.Drawing.Color.White;
			this.lblNo.Location = new System.Drawing.Point(91, 131);
			this.lblNo.Name = "lblNo";
			this.lblNo.Size = new System.Drawing.Size(97, 13);
			this.lblNo.TabIndex = 24;
			this.lblNo.Text = "Нет изображения";
			this.lblNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// FormPhoto
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 262);
			this.Controls.Add(this.lblNo);
			this.Controls.Add(this.picPhoto);
			this.Controls.Add(this.status);
			this.Controls.Add(this.toolStrip1);
			this.MinimizeBox = false;
			this.Name = "FormPhoto";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Фото";
			this.Load += new System.EventHandler(this.FormPhoto_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.status.ResumeLayout(false);
			this.status.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picPhoto)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolAdd;
		private System.Windows.Forms.ToolStripButton toolDel;
		private System.Windows.Forms.StatusStrip status;
		private System.Windows.Forms.ToolStripStatusLabel statusInfo;
		private System.Windows.Forms.ToolStripStatusLabel statusCount;
		private System.Windows.Forms.PictureBox picPhoto;
		private System.Windows.Forms.Label lblNo;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripButton toolSave;
	}
}
