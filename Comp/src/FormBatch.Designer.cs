namespace Comp
{
    partial class FormBatch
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
            this.lblNum = new System.Windows.Forms.Label();
            this.txtNum = new System.Windows.Forms.TextBox();
            this.lblData = new System.Windows.Forms.Label();
            this.dtData = new System.Windows.Forms.DateTimePicker();
            this.lblProduct = new System.Windows.Forms.Label();
            this.refProduct = new TalleLia.ControlRef();
            this.lblQty = new System.Windows.Forms.Label();
            this.numQty = new System.Windows.Forms.NumericUpDown();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.refCustomer = new TalleLia.ControlRef();
            this.lblDataP = new System.Windows.Forms.Label();
            this.dtDataP = new System.Windows.Forms.DateTimePicker();
            this.lblPriority = new System.Windows.Forms.Label();
            this.numPriority = new System.Windows.Forms.NumericUpDown();
            this.lblNote = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPriority)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblNum);
            this.groupBox1.Controls.Add(this.txtNum);
            this.groupBox1.Controls.Add(this.lblData);
            this.groupBox1.Controls.Add(this.dtData);
            this.groupBox1.Controls.Add(this.lblProduct);
            this.groupBox1.Controls.Add(this.refProduct);
            this.groupBox1.Controls.Add(this.lblQty);
            this.groupBox1.Controls.Add(this.numQty);
            this.groupBox1.Controls.Add(this.lblCustomer);
            this.groupBox1.Controls.Add(this.refCustomer);
            this.groupBox1.Controls.Add(this.lblDataP);
            this.groupBox1.Controls.Add(this.dtDataP);
            this.groupBox1.Controls.Add(this.lblPriority);
            this.groupBox1.Controls.Add(this.numPriority);
            this.groupBox1.Controls.Add(this.lblNote);
            this.groupBox1.Controls.Add(this.txtNote);
            this.groupBox1.Location = new System.Drawing.Point(7, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(440, 284);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.Location = new System.Drawing.Point(12, 22);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(100, 13);
            this.lblNum.TabIndex = 0;
            this.lblNum.Text = "Номер партии:";
            // 
            // txtNum
            // 
            this.txtNum.Location = new System.Drawing.Point(150, 19);
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(120, 20);
            this.txtNum.TabIndex = 1;
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(12, 49);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(100, 13);
            this.lblData.TabIndex = 2;
            this.lblData.Text = "Дата:";
            // 
            // dtData
            // 
            this.dtData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtData.Location = new System.Drawing.Point(150, 46);
            this.dtData.Name = "dtData";
            this.dtData.Size = new System.Drawing.Size(120, 20);
            this.dtData.TabIndex = 3;
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(12, 76);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(100, 13);
            this.lblProduct.TabIndex = 4;
            this.lblProduct.Text = "Изделие:";
            // 
            // refProduct
            // 
            this.refProduct.EmptyText = "...";
            this.refProduct.Location = new System.Drawing.Point(150, 73);
            this.refProduct.MaximumSize = new System.Drawing.Size(320, 22);
            this.refProduct.MinimumSize = new System.Drawing.Size(100, 22);
            this.refProduct.Name = "refProduct";
            this.refProduct.Obj = null;
            this.refProduct.ObjText = "...";
            this.refProduct.Size = new System.Drawing.Size(275, 22);
            this.refProduct.TabIndex = 5;
            this.refProduct.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refProduct_EventRefClick);
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new System.Drawing.Point(12, 105);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(100, 13);
            this.lblQty.TabIndex = 6;
            this.lblQty.Text = "Количество:";
            // 
            // numQty
            // 
            this.numQty.Location = new System.Drawing.Point(150, 102);
            this.numQty.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numQty.Name = "numQty";
            this.numQty.Size = new System.Drawing.Size(100, 20);
            this.numQty.TabIndex = 7;
            this.numQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.Location = new System.Drawing.Point(12, 132);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(100, 13);
            this.lblCustomer.TabIndex = 8;
            this.lblCustomer.Text = "Заказчик:";
            // 
            // refCustomer
            // 
            this.refCustomer.EmptyText = "...";
            this.refCustomer.Location = new System.Drawing.Point(150, 129);
            this.refCustomer.MaximumSize = new System.Drawing.Size(320, 22);
            this.refCustomer.MinimumSize = new System.Drawing.Size(100, 22);
            this.refCustomer.Name = "refCustomer";
            this.refCustomer.Obj = null;
            this.refCustomer.ObjText = "...";
            this.refCustomer.Size = new System.Drawing.Size(275, 22);
            this.refCustomer.TabIndex = 9;
            this.refCustomer.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refCustomer_EventRefClick);
            this.refCustomer.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refCustomer_EventDelClick);
            // 
            // lblDataP
            // 
            this.lblDataP.AutoSize = true;
            this.lblDataP.Location = new System.Drawing.Point(12, 161);
            this.lblDataP.Name = "lblDataP";
            this.lblDataP.Size = new System.Drawing.Size(100, 13);
            this.lblDataP.TabIndex = 10;
            this.lblDataP.Text = "Плановая дата:";
            // 
            // dtDataP
            // 
            this.dtDataP.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDataP.Location = new System.Drawing.Point(150, 158);
            this.dtDataP.Name = "dtDataP";
            this.dtDataP.Size = new System.Drawing.Size(120, 20);
            this.dtDataP.TabIndex = 11;
            // 
            // lblPriority
            // 
            this.lblPriority.AutoSize = true;
            this.lblPriority.Location = new System.Drawing.Point(12, 188);
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.Size = new System.Drawing.Size(100, 13);
            this.lblPriority.TabIndex = 12;
            this.lblPriority.Text = "Приоритет:";
            // 
            // numPriority
            // 
            this.numPriority.Location = new System.Drawing.Point(150, 185);
            this.numPriority.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numPriority.Name = "numPriority";
            this.numPriority.Size = new System.Drawing.Size(100, 20);
            this.numPriority.TabIndex = 13;
            this.numPriority.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(12, 215);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(100, 13);
            this.lblNote.TabIndex = 14;
            this.lblNote.Text = "Примечание:";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(150, 212);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNote.Size = new System.Drawing.Size(275, 60);
            this.txtNote.TabIndex = 15;
            // 
            // btnSave
            // 
            this.btnSave.Image = global::Comp.Properties.Resources.Document_Disk;
            this.btnSave.Location = new System.Drawing.Point(352, 296);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 30);
            this.btnSave.TabIndex = 17;
            this.btnSave.Text = "Сохранить";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FormBatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 333);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBatch";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Партия";
            this.Load += new System.EventHandler(this.FormBatch_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPriority)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblNum;
        private System.Windows.Forms.TextBox txtNum;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.DateTimePicker dtData;
        private System.Windows.Forms.Label lblProduct;
        private TalleLia.ControlRef refProduct;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.NumericUpDown numQty;
        private System.Windows.Forms.Label lblCustomer;
        private TalleLia.ControlRef refCustomer;
        private System.Windows.Forms.Label lblDataP;
        private System.Windows.Forms.DateTimePicker dtDataP;
        private System.Windows.Forms.Label lblPriority;
        private System.Windows.Forms.NumericUpDown numPriority;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.TextBox txtNote;
        internal System.Windows.Forms.Button btnSave;
    }
}
