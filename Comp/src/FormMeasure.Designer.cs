namespace Comp
{
    partial class FormMeasure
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

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblMeasure = new System.Windows.Forms.Label();
            this.refMeasure = new TalleLia.ControlRef();
            this.lblNum = new System.Windows.Forms.Label();
            this.txtNum = new System.Windows.Forms.TextBox();
            this.lblDT = new System.Windows.Forms.Label();
            this.dtDT = new System.Windows.Forms.DateTimePicker();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblMeasure);
            this.groupBox1.Controls.Add(this.refMeasure);
            this.groupBox1.Controls.Add(this.lblNum);
            this.groupBox1.Controls.Add(this.txtNum);
            this.groupBox1.Controls.Add(this.lblDT);
            this.groupBox1.Controls.Add(this.dtDT);
            this.groupBox1.Location = new System.Drawing.Point(7, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(440, 107);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lblMeasure
            // 
            this.lblMeasure.AutoSize = true;
            this.lblMeasure.Location = new System.Drawing.Point(12, 22);
            this.lblMeasure.Name = "lblMeasure";
            this.lblMeasure.Size = new System.Drawing.Size(100, 13);
            this.lblMeasure.TabIndex = 0;
            this.lblMeasure.Text = "Средство измерения:";
            // 
            // refMeasure
            // 
            this.refMeasure.EmptyText = "...";
            this.refMeasure.Location = new System.Drawing.Point(150, 19);
            this.refMeasure.MaximumSize = new System.Drawing.Size(320, 22);
            this.refMeasure.MinimumSize = new System.Drawing.Size(100, 22);
            this.refMeasure.Name = "refMeasure";
            this.refMeasure.Obj = null;
            this.refMeasure.ObjText = "...";
            this.refMeasure.Size = new System.Drawing.Size(275, 22);
            this.refMeasure.TabIndex = 1;
            this.refMeasure.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refMeasure_EventRefClick);
            // 
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.Location = new System.Drawing.Point(12, 51);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(100, 13);
            this.lblNum.TabIndex = 2;
            this.lblNum.Text = "Инв. номер:";
            // 
            // txtNum
            // 
            this.txtNum.Location = new System.Drawing.Point(150, 48);
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(120, 20);
            this.txtNum.TabIndex = 3;
            // 
            // lblDT
            // 
            this.lblDT.AutoSize = true;
            this.lblDT.Location = new System.Drawing.Point(12, 78);
            this.lblDT.Name = "lblDT";
            this.lblDT.Size = new System.Drawing.Size(100, 13);
            this.lblDT.TabIndex = 4;
            this.lblDT.Text = "Дата поверки:";
            // 
            // dtDT
            // 
            this.dtDT.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDT.Location = new System.Drawing.Point(150, 75);
            this.dtDT.Name = "dtDT";
            this.dtDT.ShowCheckBox = true;
            this.dtDT.Size = new System.Drawing.Size(120, 20);
            this.dtDT.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.Image = global::Comp.Properties.Resources.Document_Disk;
            this.btnSave.Location = new System.Drawing.Point(352, 119);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 30);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Сохранить";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FormMeasure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 156);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMeasure";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Средство измерения";
            this.Load += new System.EventHandler(this.FormMeasure_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblMeasure;
        private TalleLia.ControlRef refMeasure;
        private System.Windows.Forms.Label lblNum;
        private System.Windows.Forms.TextBox txtNum;
        private System.Windows.Forms.Label lblDT;
        private System.Windows.Forms.DateTimePicker dtDT;
        internal System.Windows.Forms.Button btnSave;
    }
}
