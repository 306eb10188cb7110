namespace Comp
{
    partial class FormResItem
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
            this.lblComp = new System.Windows.Forms.Label();
            this.txtComp = new System.Windows.Forms.TextBox();
            this.lblStore = new System.Windows.Forms.Label();
            this.txtStore = new System.Windows.Forms.TextBox();
            this.lblQty = new System.Windows.Forms.Label();
            this.numQty = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQty)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblComp);
            this.groupBox1.Controls.Add(this.txtComp);
            this.groupBox1.Controls.Add(this.lblStore);
            this.groupBox1.Controls.Add(this.txtStore);
            this.groupBox1.Controls.Add(this.lblQty);
            this.groupBox1.Controls.Add(this.numQty);
            this.groupBox1.Location = new System.Drawing.Point(7, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(394, 101);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lblComp
            // 
            this.lblComp.AutoSize = true;
            this.lblComp.Location = new System.Drawing.Point(12, 22);
            this.lblComp.Name = "lblComp";
            this.lblComp.Size = new System.Drawing.Size(98, 13);
            this.lblComp.TabIndex = 0;
            this.lblComp.Text = "Компонент:";
            // 
            // txtComp
            // 
            this.txtComp.ReadOnly = true;
            this.txtComp.Location = new System.Drawing.Point(122, 19);
            this.txtComp.Name = "txtComp";
            this.txtComp.Size = new System.Drawing.Size(260, 20);
            this.txtComp.TabIndex = 1;
            // 
            // lblStore
            // 
            this.lblStore.AutoSize = true;
            this.lblStore.Location = new System.Drawing.Point(12, 48);
            this.lblStore.Name = "lblStore";
            this.lblStore.Size = new System.Drawing.Size(98, 13);
            this.lblStore.TabIndex = 2;
            this.lblStore.Text = "Склад:";
            // 
            // txtStore
            // 
            this.txtStore.ReadOnly = true;
            this.txtStore.Location = new System.Drawing.Point(122, 45);
            this.txtStore.Name = "txtStore";
            this.txtStore.Size = new System.Drawing.Size(260, 20);
            this.txtStore.TabIndex = 3;
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new System.Drawing.Point(12, 74);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(98, 13);
            this.lblQty.TabIndex = 4;
            this.lblQty.Text = "Количество:";
            // 
            // numQty
            // 
            this.numQty.DecimalPlaces = 3;
            this.numQty.Maximum = new decimal(new int[] { 100000000, 0, 0, 0});
            this.numQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numQty.Location = new System.Drawing.Point(122, 71);
            this.numQty.Name = "numQty";
            this.numQty.Size = new System.Drawing.Size(100, 20);
            this.numQty.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(306, 110);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Сохранить";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormResItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(408, 148);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormResItem";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Позиция резерва";
            this.Load += new System.EventHandler(this.FormResItem_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQty)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblComp;
        private System.Windows.Forms.TextBox txtComp;
        private System.Windows.Forms.Label lblStore;
        private System.Windows.Forms.TextBox txtStore;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.NumericUpDown numQty;
        private System.Windows.Forms.Button btnOK;
    }
}
