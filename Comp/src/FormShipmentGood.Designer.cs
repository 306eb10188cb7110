namespace Comp
{
    partial class FormShipmentGood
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
            this.lblData = new System.Windows.Forms.Label();
            this.dtData = new System.Windows.Forms.DateTimePicker();
            this.lblProduct = new System.Windows.Forms.Label();
            this.refProduct = new TalleLia.ControlRef();
            this.lblQty = new System.Windows.Forms.Label();
            this.numQty = new System.Windows.Forms.NumericUpDown();
            this.lblKind = new System.Windows.Forms.Label();
            this.cbKind = new System.Windows.Forms.ComboBox();
            this.lblCustomerOrder = new System.Windows.Forms.Label();
            this.refCustomerOrder = new TalleLia.ControlRef();
            this.lblProdOrder = new System.Windows.Forms.Label();
            this.refProdOrder = new TalleLia.ControlRef();
            this.lblNote = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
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
            this.groupBox1.Controls.Add(this.lblKind);
            this.groupBox1.Controls.Add(this.cbKind);
            this.groupBox1.Controls.Add(this.lblCustomerOrder);
            this.groupBox1.Controls.Add(this.refCustomerOrder);
            this.groupBox1.Controls.Add(this.lblProdOrder);
            this.groupBox1.Controls.Add(this.refProdOrder);
            this.groupBox1.Controls.Add(this.lblNote);
            this.groupBox1.Controls.Add(this.txtNote);
            this.groupBox1.Location = new System.Drawing.Point(7, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(434, 241);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(12, 22);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(138, 13);
            this.lblData.TabIndex = 0;
            this.lblData.Text = "Дата:";
            // 
            // dtData
            // 
            this.dtData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtData.Location = new System.Drawing.Point(162, 19);
            this.dtData.Name = "dtData";
            this.dtData.Size = new System.Drawing.Size(100, 20);
            this.dtData.TabIndex = 1;
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(12, 48);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(138, 13);
            this.lblProduct.TabIndex = 2;
            this.lblProduct.Text = "Изделие:";
            // 
            // refProduct
            // 
            this.refProduct.EmptyText = "...";
            this.refProduct.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refProduct.MinimumSize = new System.Drawing.Size(100, 22);
            this.refProduct.Obj = null;
            this.refProduct.ObjText = "...";
            this.refProduct.EventRefClick += refProduct_EventRefClick;
            this.refProduct.Location = new System.Drawing.Point(162, 45);
            this.refProduct.Name = "refProduct";
            this.refProduct.Size = new System.Drawing.Size(260, 22);
            this.refProduct.TabIndex = 3;
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new System.Drawing.Point(12, 76);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(138, 13);
            this.lblQty.TabIndex = 4;
            this.lblQty.Text = "Количество:";
            // 
            // numQty
            // 
            this.numQty.Maximum = new decimal(new int[] { 1000000, 0, 0, 0});
            this.numQty.Minimum = new decimal(new int[] { 1, 0, 0, 0});
            this.numQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numQty.Location = new System.Drawing.Point(162, 73);
            this.numQty.Name = "numQty";
            this.numQty.Size = new System.Drawing.Size(80, 20);
            this.numQty.TabIndex = 5;
            // 
            // lblKind
            // 
            this.lblKind.AutoSize = true;
            this.lblKind.Location = new System.Drawing.Point(12, 102);
            this.lblKind.Name = "lblKind";
            this.lblKind.Size = new System.Drawing.Size(138, 13);
            this.lblKind.TabIndex = 6;
            this.lblKind.Text = "Вид отгрузки:";
            // 
            // cbKind
            // 
            this.cbKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKind.FormattingEnabled = true;
            this.cbKind.Location = new System.Drawing.Point(162, 99);
            this.cbKind.Name = "cbKind";
            this.cbKind.Size = new System.Drawing.Size(260, 20);
            this.cbKind.TabIndex = 7;
            // 
            // lblCustomerOrder
            // 
            this.lblCustomerOrder.AutoSize = true;
            this.lblCustomerOrder.Location = new System.Drawing.Point(12, 128);
            this.lblCustomerOrder.Name = "lblCustomerOrder";
            this.lblCustomerOrder.Size = new System.Drawing.Size(138, 13);
            this.lblCustomerOrder.TabIndex = 8;
            this.lblCustomerOrder.Text = "Заказ клиента:";
            // 
            // refCustomerOrder
            // 
            this.refCustomerOrder.EmptyText = "...";
            this.refCustomerOrder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refCustomerOrder.MinimumSize = new System.Drawing.Size(100, 22);
            this.refCustomerOrder.Obj = null;
            this.refCustomerOrder.ObjText = "...";
            this.refCustomerOrder.EventRefClick += refCustomerOrder_EventRefClick;
            this.refCustomerOrder.EventDelClick += refCustomerOrder_EventDelClick;
            this.refCustomerOrder.Location = new System.Drawing.Point(162, 125);
            this.refCustomerOrder.Name = "refCustomerOrder";
            this.refCustomerOrder.Size = new System.Drawing.Size(260, 22);
            this.refCustomerOrder.TabIndex = 9;
            // 
            // lblProdOrder
            // 
            this.lblProdOrder.AutoSize = true;
            this.lblProdOrder.Location = new System.Drawing.Point(12, 156);
            this.lblProdOrder.Name = "lblProdOrder";
            this.lblProdOrder.Size = new System.Drawing.Size(138, 13);
            this.lblProdOrder.TabIndex = 10;
            this.lblProdOrder.Text = "Производственный заказ:";
            // 
            // refProdOrder
            // 
            this.refProdOrder.EmptyText = "...";
            this.refProdOrder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refProdOrder.MinimumSize = new System.Drawing.Size(100, 22);
            this.refProdOrder.Obj = null;
            this.refProdOrder.ObjText = "...";
            this.refProdOrder.EventRefClick += refProdOrder_EventRefClick;
            this.refProdOrder.EventDelClick += refProdOrder_EventDelClick;
            this.refProdOrder.Location = new System.Drawing.Point(162, 153);
            this.refProdOrder.Name = "refProdOrder";
            this.refProdOrder.Size = new System.Drawing.Size(260, 22);
            this.refProdOrder.TabIndex = 11;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(12, 184);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(138, 13);
            this.lblNote.TabIndex = 12;
            this.lblNote.Text = "Примечание:";
            // 
            // txtNote
            // 
            this.txtNote.Multiline = true;
            this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNote.Location = new System.Drawing.Point(162, 181);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(260, 50);
            this.txtNote.TabIndex = 13;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(346, 250);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Сохранить";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormShipmentGood
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 288);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormShipmentGood";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Отгрузка изделия";
            this.Load += new System.EventHandler(this.FormShipmentGood_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numQty)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.DateTimePicker dtData;
        private System.Windows.Forms.Label lblProduct;
        private TalleLia.ControlRef refProduct;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.NumericUpDown numQty;
        private System.Windows.Forms.Label lblKind;
        private System.Windows.Forms.ComboBox cbKind;
        private System.Windows.Forms.Label lblCustomerOrder;
        private TalleLia.ControlRef refCustomerOrder;
        private System.Windows.Forms.Label lblProdOrder;
        private TalleLia.ControlRef refProdOrder;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.Button btnOK;
    }
}
