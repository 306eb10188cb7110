namespace Comp
{
    partial class FormStock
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
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblStore = new System.Windows.Forms.Label();
            this.objRef = new TalleLia.ControlRef();
            this.lblNum = new System.Windows.Forms.Label();
            this.numNum = new System.Windows.Forms.NumericUpDown();
            this.lblPrice = new System.Windows.Forms.Label();
            this.numPrice = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.lblStore);
            this.groupBox1.Controls.Add(this.objRef);
            this.groupBox1.Controls.Add(this.lblNum);
            this.groupBox1.Controls.Add(this.numNum);
            this.groupBox1.Controls.Add(this.lblPrice);
            this.groupBox1.Controls.Add(this.numPrice);
            this.groupBox1.Location = new System.Drawing.Point(7, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(385, 128);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 22);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(86, 13);
            this.lblName.TabIndex = 5;
            this.lblName.Text = "Наименование:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(124, 19);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(246, 20);
            this.txtName.TabIndex = 6;
            this.txtName.TabStop = false;
            // 
            // lblStore
            // 
            this.lblStore.AutoSize = true;
            this.lblStore.Location = new System.Drawing.Point(12, 48);
            this.lblStore.Name = "lblStore";
            this.lblStore.Size = new System.Drawing.Size(47, 13);
            this.lblStore.TabIndex = 7;
            this.lblStore.Text = "Секция:";
            // 
            // objRef
            // 
            this.objRef.EmptyText = "...";
            this.objRef.Location = new System.Drawing.Point(124, 45);
            this.objRef.MaximumSize = new System.Drawing.Size(320, 22);
            this.objRef.MinimumSize = new System.Drawing.Size(100, 22);
            this.objRef.Name = "objRef";
            this.objRef.Obj = null;
            this.objRef.ObjText = "...";
            this.objRef.Size = new System.Drawing.Size(246, 22);
            this.objRef.TabIndex = 0;
            this.objRef.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.objRef_EventRefClick);
            this.objRef.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.objRef_EventDelClick);
            // 
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.Location = new System.Drawing.Point(12, 74);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(69, 13);
            this.lblNum.TabIndex = 8;
            this.lblNum.Text = "Количество:";
            // 
            // numNum
            // 
            this.numNum.Location = new System.Drawing.Point(124, 71);
            this.numNum.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numNum.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numNum.Name = "numNum";
            this.numNum.Size = new System.Drawing.Size(90, 20);
            this.numNum.TabIndex = 1;
            this.numNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numNum.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(12, 100);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(36, 13);
            this.lblPrice.TabIndex = 9;
            this.lblPrice.Text = "Цена:";
            // 
            // numPrice
            // 
            this.numPrice.DecimalPlaces = 2;
            this.numPrice.Location = new System.Drawing.Point(124, 97);
            this.numPrice.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.numPrice.Name = "numPrice";
            this.numPrice.Size = new System.Drawing.Size(90, 20);
            this.numPrice.TabIndex = 2;
            this.numPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(297, 137);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 30);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "Сохранить";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 176);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStock";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Наличие компонента";
            this.Load += new System.EventHandler(this.FormStock_Load);
            this.Shown += new System.EventHandler(this.FormStock_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPrice)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblStore;
        private TalleLia.ControlRef objRef;
        private System.Windows.Forms.Label lblNum;
        private System.Windows.Forms.NumericUpDown numNum;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.NumericUpDown numPrice;
        internal System.Windows.Forms.Button btnOK;
    }
}
