namespace Comp
{
    partial class FormUnitsKoef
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblBaseUnit = new System.Windows.Forms.Label();
            this.cbBaseUnit = new System.Windows.Forms.ComboBox();
            this.lblAltUnit = new System.Windows.Forms.Label();
            this.cbAltUnit = new System.Windows.Forms.ComboBox();
            this.lblKoef = new System.Windows.Forms.Label();
            this.numKoef = new System.Windows.Forms.NumericUpDown();
            this.lblComp = new System.Windows.Forms.Label();
            this.refComp = new TalleLia.ControlRef();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numKoef)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblBaseUnit);
            this.groupBox1.Controls.Add(this.cbBaseUnit);
            this.groupBox1.Controls.Add(this.lblAltUnit);
            this.groupBox1.Controls.Add(this.cbAltUnit);
            this.groupBox1.Controls.Add(this.lblKoef);
            this.groupBox1.Controls.Add(this.numKoef);
            this.groupBox1.Controls.Add(this.lblComp);
            this.groupBox1.Controls.Add(this.refComp);
            this.groupBox1.Location = new System.Drawing.Point(7, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(354, 129);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lblBaseUnit
            // 
            this.lblBaseUnit.AutoSize = true;
            this.lblBaseUnit.Location = new System.Drawing.Point(12, 22);
            this.lblBaseUnit.Name = "lblBaseUnit";
            this.lblBaseUnit.Size = new System.Drawing.Size(98, 13);
            this.lblBaseUnit.TabIndex = 0;
            this.lblBaseUnit.Text = "Базовая единица:";
            // 
            // cbBaseUnit
            // 
            this.cbBaseUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBaseUnit.FormattingEnabled = true;
            this.cbBaseUnit.Location = new System.Drawing.Point(122, 19);
            this.cbBaseUnit.Name = "cbBaseUnit";
            this.cbBaseUnit.Size = new System.Drawing.Size(220, 20);
            this.cbBaseUnit.TabIndex = 1;
            // 
            // lblAltUnit
            // 
            this.lblAltUnit.AutoSize = true;
            this.lblAltUnit.Location = new System.Drawing.Point(12, 48);
            this.lblAltUnit.Name = "lblAltUnit";
            this.lblAltUnit.Size = new System.Drawing.Size(98, 13);
            this.lblAltUnit.TabIndex = 2;
            this.lblAltUnit.Text = "Единица:";
            // 
            // cbAltUnit
            // 
            this.cbAltUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAltUnit.FormattingEnabled = true;
            this.cbAltUnit.Location = new System.Drawing.Point(122, 45);
            this.cbAltUnit.Name = "cbAltUnit";
            this.cbAltUnit.Size = new System.Drawing.Size(220, 20);
            this.cbAltUnit.TabIndex = 3;
            // 
            // lblKoef
            // 
            this.lblKoef.AutoSize = true;
            this.lblKoef.Location = new System.Drawing.Point(12, 74);
            this.lblKoef.Name = "lblKoef";
            this.lblKoef.Size = new System.Drawing.Size(98, 13);
            this.lblKoef.TabIndex = 4;
            this.lblKoef.Text = "Коэффициент:";
            // 
            // numKoef
            // 
            this.numKoef.DecimalPlaces = 4;
            this.numKoef.Maximum = new decimal(new int[] { 1000000, 0, 0, 0});
            this.numKoef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numKoef.Location = new System.Drawing.Point(122, 71);
            this.numKoef.Name = "numKoef";
            this.numKoef.Size = new System.Drawing.Size(100, 20);
            this.numKoef.TabIndex = 5;
            // 
            // lblComp
            // 
            this.lblComp.AutoSize = true;
            this.lblComp.Location = new System.Drawing.Point(12, 100);
            this.lblComp.Name = "lblComp";
            this.lblComp.Size = new System.Drawing.Size(98, 13);
            this.lblComp.TabIndex = 6;
            this.lblComp.Text = "Компонент:";
            // 
            // refComp
            // 
            this.refComp.EmptyText = "...";
            this.refComp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refComp.MinimumSize = new System.Drawing.Size(100, 22);
            this.refComp.Obj = null;
            this.refComp.ObjText = "...";
            this.refComp.EventRefClick += refComp_EventRefClick;
            this.refComp.EventDelClick += refComp_EventDelClick;
            this.refComp.Location = new System.Drawing.Point(122, 97);
            this.refComp.Name = "refComp";
            this.refComp.Size = new System.Drawing.Size(220, 22);
            this.refComp.TabIndex = 7;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(266, 138);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Сохранить";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormUnitsKoef
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(368, 176);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUnitsKoef";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Коэффициент пересчета";
            this.Load += new System.EventHandler(this.FormUnitsKoef_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numKoef)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblBaseUnit;
        private System.Windows.Forms.ComboBox cbBaseUnit;
        private System.Windows.Forms.Label lblAltUnit;
        private System.Windows.Forms.ComboBox cbAltUnit;
        private System.Windows.Forms.Label lblKoef;
        private System.Windows.Forms.NumericUpDown numKoef;
        private System.Windows.Forms.Label lblComp;
        private TalleLia.ControlRef refComp;
        private System.Windows.Forms.Button btnOK;
    }
}
