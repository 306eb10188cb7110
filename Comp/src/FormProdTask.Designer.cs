namespace Comp
{
    partial class FormProdTask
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
            this.lblShift = new System.Windows.Forms.Label();
            this.refShift = new TalleLia.ControlRef();
            this.lblBatch = new System.Windows.Forms.Label();
            this.refBatch = new TalleLia.ControlRef();
            this.lblOperation = new System.Windows.Forms.Label();
            this.refOperation = new TalleLia.ControlRef();
            this.lblPerson = new System.Windows.Forms.Label();
            this.refPerson = new TalleLia.ControlRef();
            this.lblQty = new System.Windows.Forms.Label();
            this.numQty = new System.Windows.Forms.NumericUpDown();
            this.lblMadeQty = new System.Windows.Forms.Label();
            this.numMadeQty = new System.Windows.Forms.NumericUpDown();
            this.lblNote = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMadeQty)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblShift);
            this.groupBox1.Controls.Add(this.refShift);
            this.groupBox1.Controls.Add(this.lblBatch);
            this.groupBox1.Controls.Add(this.refBatch);
            this.groupBox1.Controls.Add(this.lblOperation);
            this.groupBox1.Controls.Add(this.refOperation);
            this.groupBox1.Controls.Add(this.lblPerson);
            this.groupBox1.Controls.Add(this.refPerson);
            this.groupBox1.Controls.Add(this.lblQty);
            this.groupBox1.Controls.Add(this.numQty);
            this.groupBox1.Controls.Add(this.lblMadeQty);
            this.groupBox1.Controls.Add(this.numMadeQty);
            this.groupBox1.Controls.Add(this.lblNote);
            this.groupBox1.Controls.Add(this.txtNote);
            this.groupBox1.Location = new System.Drawing.Point(7, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(414, 243);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lblShift
            // 
            this.lblShift.AutoSize = true;
            this.lblShift.Location = new System.Drawing.Point(12, 22);
            this.lblShift.Name = "lblShift";
            this.lblShift.Size = new System.Drawing.Size(98, 13);
            this.lblShift.TabIndex = 0;
            this.lblShift.Text = "Смена:";
            // 
            // refShift
            // 
            this.refShift.EmptyText = "...";
            this.refShift.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refShift.MinimumSize = new System.Drawing.Size(100, 22);
            this.refShift.Obj = null;
            this.refShift.ObjText = "...";
            this.refShift.EventRefClick += refShift_EventRefClick;
            this.refShift.EventDelClick += refShift_EventDelClick;
            this.refShift.Location = new System.Drawing.Point(122, 19);
            this.refShift.Name = "refShift";
            this.refShift.Size = new System.Drawing.Size(280, 22);
            this.refShift.TabIndex = 1;
            // 
            // lblBatch
            // 
            this.lblBatch.AutoSize = true;
            this.lblBatch.Location = new System.Drawing.Point(12, 50);
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Size = new System.Drawing.Size(98, 13);
            this.lblBatch.TabIndex = 2;
            this.lblBatch.Text = "Партия:";
            // 
            // refBatch
            // 
            this.refBatch.EmptyText = "...";
            this.refBatch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refBatch.MinimumSize = new System.Drawing.Size(100, 22);
            this.refBatch.Obj = null;
            this.refBatch.ObjText = "...";
            this.refBatch.EventRefClick += refBatch_EventRefClick;
            this.refBatch.Location = new System.Drawing.Point(122, 47);
            this.refBatch.Name = "refBatch";
            this.refBatch.Size = new System.Drawing.Size(280, 22);
            this.refBatch.TabIndex = 3;
            // 
            // lblOperation
            // 
            this.lblOperation.AutoSize = true;
            this.lblOperation.Location = new System.Drawing.Point(12, 78);
            this.lblOperation.Name = "lblOperation";
            this.lblOperation.Size = new System.Drawing.Size(98, 13);
            this.lblOperation.TabIndex = 4;
            this.lblOperation.Text = "Операция:";
            // 
            // refOperation
            // 
            this.refOperation.EmptyText = "...";
            this.refOperation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refOperation.MinimumSize = new System.Drawing.Size(100, 22);
            this.refOperation.Obj = null;
            this.refOperation.ObjText = "...";
            this.refOperation.EventRefClick += refOperation_EventRefClick;
            this.refOperation.Location = new System.Drawing.Point(122, 75);
            this.refOperation.Name = "refOperation";
            this.refOperation.Size = new System.Drawing.Size(280, 22);
            this.refOperation.TabIndex = 5;
            // 
            // lblPerson
            // 
            this.lblPerson.AutoSize = true;
            this.lblPerson.Location = new System.Drawing.Point(12, 106);
            this.lblPerson.Name = "lblPerson";
            this.lblPerson.Size = new System.Drawing.Size(98, 13);
            this.lblPerson.TabIndex = 6;
            this.lblPerson.Text = "Исполнитель:";
            // 
            // refPerson
            // 
            this.refPerson.EmptyText = "...";
            this.refPerson.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refPerson.MinimumSize = new System.Drawing.Size(100, 22);
            this.refPerson.Obj = null;
            this.refPerson.ObjText = "...";
            this.refPerson.EventRefClick += refPerson_EventRefClick;
            this.refPerson.EventDelClick += refPerson_EventDelClick;
            this.refPerson.Location = new System.Drawing.Point(122, 103);
            this.refPerson.Name = "refPerson";
            this.refPerson.Size = new System.Drawing.Size(280, 22);
            this.refPerson.TabIndex = 7;
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new System.Drawing.Point(12, 134);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(98, 13);
            this.lblQty.TabIndex = 8;
            this.lblQty.Text = "Количество:";
            // 
            // numQty
            // 
            this.numQty.Maximum = new decimal(new int[] { 1000000, 0, 0, 0});
            this.numQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numQty.Location = new System.Drawing.Point(122, 131);
            this.numQty.Name = "numQty";
            this.numQty.Size = new System.Drawing.Size(80, 20);
            this.numQty.TabIndex = 9;
            // 
            // lblMadeQty
            // 
            this.lblMadeQty.AutoSize = true;
            this.lblMadeQty.Location = new System.Drawing.Point(12, 160);
            this.lblMadeQty.Name = "lblMadeQty";
            this.lblMadeQty.Size = new System.Drawing.Size(98, 13);
            this.lblMadeQty.TabIndex = 10;
            this.lblMadeQty.Text = "Изготовлено:";
            // 
            // numMadeQty
            // 
            this.numMadeQty.Maximum = new decimal(new int[] { 1000000, 0, 0, 0});
            this.numMadeQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numMadeQty.Location = new System.Drawing.Point(122, 157);
            this.numMadeQty.Name = "numMadeQty";
            this.numMadeQty.Size = new System.Drawing.Size(80, 20);
            this.numMadeQty.TabIndex = 11;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(12, 186);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(98, 13);
            this.lblNote.TabIndex = 12;
            this.lblNote.Text = "Примечание:";
            // 
            // txtNote
            // 
            this.txtNote.Multiline = true;
            this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNote.Location = new System.Drawing.Point(122, 183);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(280, 50);
            this.txtNote.TabIndex = 13;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(326, 252);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Сохранить";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormProdTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(428, 290);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProdTask";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Производственное задание";
            this.Load += new System.EventHandler(this.FormProdTask_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMadeQty)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblShift;
        private TalleLia.ControlRef refShift;
        private System.Windows.Forms.Label lblBatch;
        private TalleLia.ControlRef refBatch;
        private System.Windows.Forms.Label lblOperation;
        private TalleLia.ControlRef refOperation;
        private System.Windows.Forms.Label lblPerson;
        private TalleLia.ControlRef refPerson;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.NumericUpDown numQty;
        private System.Windows.Forms.Label lblMadeQty;
        private System.Windows.Forms.NumericUpDown numMadeQty;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.Button btnOK;
    }
}
