namespace Comp {
partial class FormPrim {
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	protected override void Dispose(bool disposing) {
		if (disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code

	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent() {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrim));
		this.toolStrip1 = new System.Windows.Forms.ToolStrip();
		this.toolSave = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.toolView = new System.Windows.Forms.ToolStripButton();
		this.toolPrint = new System.Windows.Forms.ToolStripButton();
		this.groupBox1 = new System.Windows.Forms.GroupBox();
		this.objRef = new TalleLia.ControlRef();
		this.lblComp = new System.Windows.Forms.Label();
		this.toolStrip1.SuspendLayout();
		this.groupBox1.SuspendLayout();
		this.SuspendLayout();
		// 
		// toolStrip1
		// 
		this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
		this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolSave,
            this.toolStripSeparator1,
            this.toolView,
            this.toolPrint});
		this.toolStrip1.Location = new System.Drawing.Point(0, 0);
		this.toolStrip1.Name = "toolStrip1";
		this.toolStrip1.Size = new System.Drawing.Size(354, 39);
		this.toolStrip1.TabIndex = 13;
		this.toolStrip1.Text = "toolStrip1";
		// 
		// toolSave
		// 
		this.toolSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.toolSave.Image = ((System.Drawing.Image)(resources.GetObject("toolSave.Image")));
		this.toolSave.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.toolSave.Name = "toolSave";
		this.toolSave.Size = new System.Drawing.Size(36, 36);
		this.toolSave.Text = "Экспорт в файл...";
		this.toolSave.Click += new System.EventHandler(this.toolSave_Click);
		// 
		// toolStripSeparator1
		// 
		this.toolStripSeparator1.Name = "toolStripSeparator1";
		this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
		// 
		// toolView
		// 
		this.toolView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.toolView.Image = global::Comp.Properties.Resources.Document_2_Search;
		this.toolView.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.toolView.Name = "toolView";
		this.toolView.Size = new System.Drawing.Size(36, 36);
		this.toolView.Text = "Просмотр";
		this.toolView.Click += new System.EventHandler(this.toolView_Click);
		// 
		// toolPrint
		// 
		this.toolPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.toolPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolPrint.Image")));
		this.toolPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.toolPrint.Name = "toolPrint";
		this.toolPrint.Size = new System.Drawing.Size(36, 36);
		this.toolPrint.Text = "Печать...";
		this.toolPrint.Click += new System.EventHandler(this.toolPrint_Click);
		// 
		// groupBox1
		// 
		this.groupBox1.Controls.Add(this.objRef);
		this.groupBox1.Controls.Add(this.lblComp);
		this.groupBox1.Location = new System.Drawing.Point(12, 42);
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.Size = new System.Drawing.Size(327, 78);
		this.groupBox1.TabIndex = 14;
		this.groupBox1.TabStop = false;
		this.groupBox1.Text = "Выбор компонента";
		// 
		// objRef
		// 
		this.objRef.EmptyText = "...";
		this.objRef.Location = new System.Drawing.Point(18, 37);
		this.objRef.MaximumSize = new System.Drawing.Size(320, 22);
		this.objRef.MinimumSize = new System.Drawing.Size(100, 22);
		this.objRef.Name = "objRef";
		this.objRef.Obj = null;
		this.objRef.ObjText = "...";
		this.objRef.Size = new System.Drawing.Size(293, 22);
		this.objRef.TabIndex = 15;
		this.objRef.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.objRef_EventRefClick);
		this.objRef.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.objRef_EventDelClick);
		// 
		// lblComp
		// 
		this.lblComp.AutoSize = true;
		this.lblComp.Location = new System.Drawing.Point(15, 21);
		this.lblComp.Name = "lblComp";
		this.lblComp.Size = new System.Drawing.Size(66, 13);
		this.lblComp.TabIndex = 3;
		this.lblComp.Text = "Компонент:";
		// 
		// FormPrim
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(354, 136);
		this.Controls.Add(this.groupBox1);
		this.Controls.Add(this.toolStrip1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FormPrim";
		this.ShowIcon = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Применяемость компонента";
		this.Load += new System.EventHandler(this.FormPrim_Load);
		this.toolStrip1.ResumeLayout(false);
		this.toolStrip1.PerformLayout();
		this.groupBox1.ResumeLayout(false);
		this.groupBox1.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();

	}

	#endregion
	private ClassDB DB;
	private ClassConfig Config;
	private ClassComponent Component;
	private System.Windows.Forms.ToolStrip toolStrip1;
	private System.Windows.Forms.ToolStripButton toolView;
	private System.Windows.Forms.GroupBox groupBox1;
	private System.Windows.Forms.ToolStripButton toolPrint;
	private System.Windows.Forms.Label lblComp;
	private TalleLia.ControlRef objRef;
	private System.Windows.Forms.ToolStripButton toolSave;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
}
}
