namespace Comp
{
    partial class FormStoreAdd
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
            this.lblCount = new System.Windows.Forms.Label();
            this.numCount = new System.Windows.Forms.NumericUpDown();
            this.lblPrefix = new System.Windows.Forms.Label();
            this.txtPrefix = new System.Windows.Forms.TextBox();
            this.lblFirst = new System.Windows.Forms.Label();
            this.txtFirst = new System.Windows.Forms.TextBox();
            this.lblNames = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCount)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblCount);
            this.groupBox1.Controls.Add(this.numCount);
            this.groupBox1.Controls.Add(this.lblPrefix);
            this.groupBox1.Controls.Add(this.txtPrefix);
            this.groupBox1.Controls.Add(this.lblFirst);
            this.groupBox1.Controls.Add(this.txtFirst);
            this.groupBox1.Controls.Add(this.lblNames);
            this.groupBox1.Location = new System.Drawing.Point(7, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(345, 140);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Вставить секции с шагом";
            // 
            // lblCount
            // 
            this.lblCount.Location = new System.Drawing.Point(12, 22);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(200, 13);
            this.lblCount.TabIndex = 0;
            this.lblCount.Text = "Число добавленных секций";
            // 
            // numCount
            // 
            this.numCount.Location = new System.Drawing.Point(218, 20);
            this.numCount.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numCount.Name = "numCount";
            this.numCount.Size = new System.Drawing.Size(72, 20);
            this.numCount.TabIndex = 1;
            this.numCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numCount.ValueChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblPrefix
            // 
            this.lblPrefix.Location = new System.Drawing.Point(12, 48);
            this.lblPrefix.Name = "lblPrefix";
            this.lblPrefix.Size = new System.Drawing.Size(200, 13);
            this.lblPrefix.TabIndex = 2;
            this.lblPrefix.Text = "Название:";
            // 
            // txtPrefix
            // 
            this.txtPrefix.Location = new System.Drawing.Point(218, 46);
            this.txtPrefix.MaxLength = 10;
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.Size = new System.Drawing.Size(115, 20);
            this.txtPrefix.TabIndex = 3;
            this.txtPrefix.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblFirst
            // 
            this.lblFirst.Location = new System.Drawing.Point(12, 74);
            this.lblFirst.Name = "lblFirst";
            this.lblFirst.Size = new System.Drawing.Size(200, 13);
            this.lblFirst.TabIndex = 4;
            this.lblFirst.Text = "Номер первой секции:";
            // 
            // txtFirst
            // 
            this.txtFirst.Location = new System.Drawing.Point(218, 72);
            this.txtFirst.MaxLength = 9;
            this.txtFirst.Name = "txtFirst";
            this.txtFirst.Size = new System.Drawing.Size(72, 20);
            this.txtFirst.TabIndex = 5;
            this.txtFirst.Text = "1";
            this.txtFirst.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblNames
            // 
            this.lblNames.Location = new System.Drawing.Point(12, 100);
            this.lblNames.Name = "lblNames";
            this.lblNames.Size = new System.Drawing.Size(321, 32);
            this.lblNames.TabIndex = 6;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(257, 149);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Добавить";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormStoreAdd
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 187);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStoreAdd";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Добавить группу секций";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCount)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.NumericUpDown numCount;
        private System.Windows.Forms.Label lblPrefix;
        private System.Windows.Forms.TextBox txtPrefix;
        private System.Windows.Forms.Label lblFirst;
        private System.Windows.Forms.TextBox txtFirst;
        private System.Windows.Forms.Label lblNames;
        private System.Windows.Forms.Button btnOK;
    }
}
