namespace Comp
{
    partial class FormFinishedGood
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
            this.lblData = new System.Windows.Forms.Label();
            this.dtData = new System.Windows.Forms.DateTimePicker();
            this.lblProduct = new System.Windows.Forms.Label();
            this.refProduct = new TalleLia.ControlRef();
            this.lblQty = new System.Windows.Forms.Label();
            this.numQty = new System.Windows.Forms.NumericUpDown();
            this.lblStore = new System.Windows.Forms.Label();
            this.refStore = new TalleLia.ControlRef();
            this.lblPerson = new System.Windows.Forms.Label();
            this.refPerson = new TalleLia.ControlRef();
            this.lblNote = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQty)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblData);
            this.groupBox1.Controls.Add(this.dtData);
            this.groupBox1.Controls.Add(this.lblProduct);
            this.groupBox1.Controls.Add(this.refProduct);
            this.groupBox1.Controls.Add(this.lblQty);
            this.groupBox1.Controls.Add(this.numQty);
            this.groupBox1.Controls.Add(this.lblStore);
            this.groupBox1.Controls.Add(this.refStore);
            this.groupBox1.Controls.Add(this.lblPerson);
            this.groupBox1.Controls.Add(this.refPerson);
            this.groupBox1.Controls.Add(this.lblNote);
            this.groupBox1.Controls.Add(this.txtNote);
            this.groupBox1.Location = new System.Drawing.Point(7, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(440, 192);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(12, 22);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(100, 13);
            this.lblData.TabIndex = 0;
            this.lblData.Text = "Дата:";
            // 
            // dtData
            // 
            this.dtData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtData.Location = new System.Drawing.Point(150, 19);
            this.dtData.Name = "dtData";
            this.dtData.Size = new System.Drawing.Size(120, 20);
            this.dtData.TabIndex = 1;
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(12, 49);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(100, 13);
            this.lblProduct.TabIndex = 2;
            this.lblProduct.Text = "Изделие:";
            // 
            // refProduct
            // 
            this.refProduct.EmptyText = "...";
            this.refProduct.Location = new System.Drawing.Point(150, 46);
            this.refProduct.MaximumSize = new System.Drawing.Size(320, 22);
            this.refProduct.MinimumSize = new System.Drawing.Size(100, 22);
            this.refProduct.Name = "refProduct";
            this.refProduct.Obj = null;
            this.refProduct.ObjText = "...";
            this.refProduct.Size = new System.Drawing.Size(275, 22);
            this.refProduct.TabIndex = 3;
            this.refProduct.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refProduct_EventRefClick);
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new System.Drawing.Point(12, 78);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(100, 13);
            this.lblQty.TabIndex = 4;
            this.lblQty.Text = "Количество:";
            // 
            // numQty
            // 
            this.numQty.Location = new System.Drawing.Point(150, 75);
            this.numQty.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numQty.Name = "numQty";
            this.numQty.Size = new System.Drawing.Size(100, 20);
            this.numQty.TabIndex = 5;
            this.numQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblStore
            // 
            this.lblStore.AutoSize = true;
            this.lblStore.Location = new System.Drawing.Point(12, 105);
            this.lblStore.Name = "lblStore";
            this.lblStore.Size = new System.Drawing.Size(100, 13);
            this.lblStore.TabIndex = 6;
            this.lblStore.Text = "Секция склада:";
            // 
            // refStore
            // 
            this.refStore.EmptyText = "...";
            this.refStore.Location = new System.Drawing.Point(150, 102);
            this.refStore.MaximumSize = new System.Drawing.Size(320, 22);
            this.refStore.MinimumSize = new System.Drawing.Size(100, 22);
            this.refStore.Name = "refStore";
            this.refStore.Obj = null;
            this.refStore.ObjText = "...";
            this.refStore.Size = new System.Drawing.Size(275, 22);
            this.refStore.TabIndex = 7;
            this.refStore.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refStore_EventRefClick);
            // 
            // lblPerson
            // 
            this.lblPerson.AutoSize = true;
            this.lblPerson.Location = new System.Drawing.Point(12, 134);
            this.lblPerson.Name = "lblPerson";
            this.lblPerson.Size = new System.Drawing.Size(100, 13);
            this.lblPerson.TabIndex = 8;
            this.lblPerson.Text = "Сотрудник:";
            // 
            // refPerson
            // 
            this.refPerson.EmptyText = "...";
            this.refPerson.Location = new System.Drawing.Point(150, 131);
            this.refPerson.MaximumSize = new System.Drawing.Size(320, 22);
            this.refPerson.MinimumSize = new System.Drawing.Size(100, 22);
            this.refPerson.Name = "refPerson";
            this.refPerson.Obj = null;
            this.refPerson.ObjText = "...";
            this.refPerson.Size = new System.Drawing.Size(275, 22);
            this.refPerson.TabIndex = 9;
            this.refPerson.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refPerson_EventRefClick);
            this.refPerson.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refPerson_EventDelClick);
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(12, 163);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(100, 13);
            this.lblNote.TabIndex = 10;
            this.lblNote.Text = "Примечание:";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(150, 160);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(275, 20);
            this.txtNote.TabIndex = 11;
            // 
            // btnSave
            // 
            this.btnSave.Image = global::Comp.Properties.Resources.Document_Disk;
            this.btnSave.Location = new System.Drawing.Point(352, 204);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 30);
            this.btnSave.TabIndex = 13;
            this.btnSave.Text = "Сохранить";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FormFinishedGood
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 241);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFinishedGood";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Выпуск продукции";
            this.Load += new System.EventHandler(this.FormFinishedGood_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQty)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.DateTimePicker dtData;
        private System.Windows.Forms.Label lblProduct;
        private TalleLia.ControlRef refProduct;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.NumericUpDown numQty;
        private System.Windows.Forms.Label lblStore;
        private TalleLia.ControlRef refStore;
        private System.Windows.Forms.Label lblPerson;
        private TalleLia.ControlRef refPerson;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.TextBox txtNote;
        internal System.Windows.Forms.Button btnSave;
    }
}
