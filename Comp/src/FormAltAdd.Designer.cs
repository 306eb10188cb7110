namespace Comp
{
    partial class FormAltAdd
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
            this.lblAlt = new System.Windows.Forms.Label();
            this.txtAlt = new System.Windows.Forms.TextBox();
            this.lblBase = new System.Windows.Forms.Label();
            this.refBase = new TalleLia.ControlRef();
            this.lblProduct = new System.Windows.Forms.Label();
            this.refProduct = new TalleLia.ControlRef();
            this.lblPriority = new System.Windows.Forms.Label();
            this.numPriority = new System.Windows.Forms.NumericUpDown();
            this.chkAllQty = new System.Windows.Forms.CheckBox();
            this.chkInverse = new System.Windows.Forms.CheckBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPriority)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblAlt);
            this.groupBox1.Controls.Add(this.txtAlt);
            this.groupBox1.Controls.Add(this.lblBase);
            this.groupBox1.Controls.Add(this.refBase);
            this.groupBox1.Controls.Add(this.lblProduct);
            this.groupBox1.Controls.Add(this.refProduct);
            this.groupBox1.Controls.Add(this.lblPriority);
            this.groupBox1.Controls.Add(this.numPriority);
            this.groupBox1.Controls.Add(this.chkAllQty);
            this.groupBox1.Controls.Add(this.chkInverse);
            this.groupBox1.Location = new System.Drawing.Point(7, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(440, 190);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lblAlt
            // 
            this.lblAlt.AutoSize = true;
            this.lblAlt.Location = new System.Drawing.Point(12, 22);
            this.lblAlt.Name = "lblAlt";
            this.lblAlt.Size = new System.Drawing.Size(100, 13);
            this.lblAlt.TabIndex = 0;
            this.lblAlt.Text = "Аналог:";
            // 
            // txtAlt
            // 
            this.txtAlt.Location = new System.Drawing.Point(150, 19);
            this.txtAlt.Name = "txtAlt";
            this.txtAlt.ReadOnly = true;
            this.txtAlt.Size = new System.Drawing.Size(275, 20);
            this.txtAlt.TabIndex = 1;
            // 
            // lblBase
            // 
            this.lblBase.AutoSize = true;
            this.lblBase.Location = new System.Drawing.Point(12, 49);
            this.lblBase.Name = "lblBase";
            this.lblBase.Size = new System.Drawing.Size(100, 13);
            this.lblBase.TabIndex = 2;
            this.lblBase.Text = "Основной компонент:";
            // 
            // refBase
            // 
            this.refBase.EmptyText = "...";
            this.refBase.Location = new System.Drawing.Point(150, 46);
            this.refBase.MaximumSize = new System.Drawing.Size(320, 22);
            this.refBase.MinimumSize = new System.Drawing.Size(100, 22);
            this.refBase.Name = "refBase";
            this.refBase.Obj = null;
            this.refBase.ObjText = "...";
            this.refBase.Size = new System.Drawing.Size(275, 22);
            this.refBase.TabIndex = 3;
            this.refBase.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refBase_EventRefClick);
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(12, 78);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(100, 13);
            this.lblProduct.TabIndex = 4;
            this.lblProduct.Text = "Изделие:";
            // 
            // refProduct
            // 
            this.refProduct.EmptyText = "...";
            this.refProduct.Location = new System.Drawing.Point(150, 75);
            this.refProduct.MaximumSize = new System.Drawing.Size(320, 22);
            this.refProduct.MinimumSize = new System.Drawing.Size(100, 22);
            this.refProduct.Name = "refProduct";
            this.refProduct.Obj = null;
            this.refProduct.ObjText = "...";
            this.refProduct.Size = new System.Drawing.Size(275, 22);
            this.refProduct.TabIndex = 5;
            this.refProduct.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refProduct_EventRefClick);
            this.refProduct.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refProduct_EventDelClick);
            // 
            // lblPriority
            // 
            this.lblPriority.AutoSize = true;
            this.lblPriority.Location = new System.Drawing.Point(12, 107);
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.Size = new System.Drawing.Size(100, 13);
            this.lblPriority.TabIndex = 6;
            this.lblPriority.Text = "Приоритет:";
            // 
            // numPriority
            // 
            this.numPriority.Location = new System.Drawing.Point(150, 104);
            this.numPriority.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numPriority.Name = "numPriority";
            this.numPriority.Size = new System.Drawing.Size(100, 20);
            this.numPriority.TabIndex = 7;
            this.numPriority.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chkAllQty
            // 
            this.chkAllQty.AutoSize = true;
            this.chkAllQty.Location = new System.Drawing.Point(12, 131);
            this.chkAllQty.Name = "chkAllQty";
            this.chkAllQty.TabIndex = 8;
            this.chkAllQty.Text = "На все количество";
            this.chkAllQty.UseVisualStyleBackColor = true;
            // 
            // chkInverse
            // 
            this.chkInverse.AutoSize = true;
            this.chkInverse.Location = new System.Drawing.Point(12, 158);
            this.chkInverse.Name = "chkInverse";
            this.chkInverse.TabIndex = 9;
            this.chkInverse.Text = "Взаимозаменяемый";
            this.chkInverse.UseVisualStyleBackColor = true;
            // 
            // btnSave
            // 
            this.btnSave.Image = global::Comp.Properties.Resources.Document_Disk;
            this.btnSave.Location = new System.Drawing.Point(352, 202);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 30);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "Сохранить";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FormAltAdd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 239);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAltAdd";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Аналог компонента";
            this.Load += new System.EventHandler(this.FormAltAdd_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPriority)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblAlt;
        private System.Windows.Forms.TextBox txtAlt;
        private System.Windows.Forms.Label lblBase;
        private TalleLia.ControlRef refBase;
        private System.Windows.Forms.Label lblProduct;
        private TalleLia.ControlRef refProduct;
        private System.Windows.Forms.Label lblPriority;
        private System.Windows.Forms.NumericUpDown numPriority;
        private System.Windows.Forms.CheckBox chkAllQty;
        private System.Windows.Forms.CheckBox chkInverse;
        internal System.Windows.Forms.Button btnSave;
    }
}
