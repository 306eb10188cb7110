namespace Comp
{
	partial class FormMigration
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMigration));
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusData = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolSave = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.txtInfo = new System.Windows.Forms.TextBox();
			this.toolParam = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolParamImages = new System.Windows.Forms.ToolStripMenuItem();
			this.toolParamLog = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.statusInfo,
			this.statusData});
			this.statusStrip1.Location = new System.Drawing.Point(0, 219);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(324, 22);
			this.statusStrip1.TabIndex = 9;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// statusInfo
			// 
			this.statusInfo.AutoSize = false;
			this.statusInfo.Name = "statusInfo";
			this.statusInfo.Size = new System.Drawing.Size(100, 17);
			this.statusInfo.Text = "Прогресс:";
			this.statusInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// statusData
			// 
			this.statusData.Name = "statusData";
			this.statusData.Size = new System.Drawing.Size(23, 17);
			this.statusData.Text = "0%";
			// 
			// toolStrip1
			// 
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolSave,
			this.toolStripSeparator1,
			this.toolParam});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(324, 39);
			this.toolStrip1.TabIndex = 10;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolSave
			// 
			this.toolSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolSave.Image = ((System.Drawing.Image)(resources.GetObject("toolSave.Image")));
			this.toolSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolSave.Name = "toolSave";
			this.toolSave.Size = new System.Drawing.Size(36, 36);
			this.toolSave.Text = "Сохранить в БД";
			this.toolSave.Click += new System.EventHandler(this.toolSave_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
			// 
			// txtInfo
			// 
			this.txtInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtInfo.Location = new System.Drawing.Point(0, 39);
			this.txtInfo.Multiline = true;
			this.txtInfo.Name = "txtInfo";
			this.txtInfo.ReadOnly = true;
			this.txtInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtInfo.Size = new System.Drawing.Size(324, 180);
			this.txtInfo.TabIndex = 11;
			this.txtInfo.TabStop = false;
			// 
			// toolParam
			// 
			this.toolParam.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolParam.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolParamImages,
			this.toolParamLog});
			this.toolParam.Image = ((System.Drawing.Image)(resources.GetObject("toolParam.Image")));
			this.toolParam.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolParam.Name = "toolParam";
			this.toolParam.Size = new System.Drawing.Size(45, 36);
			this.toolParam.Text = "Опции...";
			// 
			// toolParamImages
			// 
			this.toolParamImages.Checked = true;
			this.toolParamImages.CheckOnClick = true;
			this.toolParamImages.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolParamImages.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolParamImages.Name = "toolParamImages";
			this.toolParamImages.Size = new System.Drawing.Size(306, 22);
			this.toolParamImages.Text = "Включая изображения";
			// 
			// toolParamLog
			// 
			this.toolParamLog.Checked = true;
			this.toolParamLog.CheckOnClick = true;
			this.toolParamLog.CheckState = System.Windows.Forms.CheckState.Checked;
			this.toolParamLog.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolParamLog.Name = "toolParamLog";
			this.toolParamLog.Size = new System.Drawing.Size(306, 22);
			this.toolParamLog.Text = "Включая журнал действий пользователей";
			// 
			// FormMigration
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(324, 241);
			this.Controls.Add(this.txtInfo);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.statusStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormMigration";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Миграция данных";
			this.Load += new System.EventHandler(this.FormMigration_Load);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel statusInfo;
		private System.Windows.Forms.ToolStripStatusLabel statusData;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.TextBox txtInfo;
		private System.Windows.Forms.ToolStripButton toolSave;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripDropDownButton toolParam;
		private System.Windows.Forms.ToolStripMenuItem toolParamImages;
		private System.Windows.Forms.ToolStripMenuItem toolParamLog;
	}
}
