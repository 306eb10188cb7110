namespace Comp
{
    partial class FormCode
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
            this.lblComp = new System.Windows.Forms.Label();
            this.refComp = new TalleLia.ControlRef();
            this.lblProvider = new System.Windows.Forms.Label();
            this.refProvider = new TalleLia.ControlRef();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.numPrice = new System.Windows.Forms.NumericUpDown();
            this.lblCurr = new System.Windows.Forms.Label();
            this.refCurr = new TalleLia.ControlRef();
            this.lblDeliveryTime = new System.Windows.Forms.Label();
            this.numDeliveryTime = new System.Windows.Forms.NumericUpDown();
            this.lblNote = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDeliveryTime)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblComp);
            this.groupBox1.Controls.Add(this.refComp);
            this.groupBox1.Controls.Add(this.lblProvider);
            this.groupBox1.Controls.Add(this.refProvider);
            this.groupBox1.Controls.Add(this.lblCode);
            this.groupBox1.Controls.Add(this.txtCode);
            this.groupBox1.Controls.Add(this.lblPrice);
            this.groupBox1.Controls.Add(this.numPrice);
            this.groupBox1.Controls.Add(this.lblCurr);
            this.groupBox1.Controls.Add(this.refCurr);
            this.groupBox1.Controls.Add(this.lblDeliveryTime);
            this.groupBox1.Controls.Add(this.numDeliveryTime);
            this.groupBox1.Controls.Add(this.lblNote);
            this.groupBox1.Controls.Add(this.txtNote);
            this.groupBox1.Location = new System.Drawing.Point(7, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(440, 219);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lblComp
            // 
            this.lblComp.AutoSize = true;
            this.lblComp.Location = new System.Drawing.Point(12, 22);
            this.lblComp.Name = "lblComp";
            this.lblComp.Size = new System.Drawing.Size(100, 13);
            this.lblComp.TabIndex = 0;
            this.lblComp.Text = "Компонент:";
            // 
            // refComp
            // 
            this.refComp.EmptyText = "...";
            this.refComp.Location = new System.Drawing.Point(150, 19);
            this.refComp.MaximumSize = new System.Drawing.Size(320, 22);
            this.refComp.MinimumSize = new System.Drawing.Size(100, 22);
            this.refComp.Name = "refComp";
            this.refComp.Obj = null;
            this.refComp.ObjText = "...";
            this.refComp.Size = new System.Drawing.Size(275, 22);
            this.refComp.TabIndex = 1;
            this.refComp.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refComp_EventRefClick);
            // 
            // lblProvider
            // 
            this.lblProvider.AutoSize = true;
            this.lblProvider.Location = new System.Drawing.Point(12, 51);
            this.lblProvider.Name = "lblProvider";
            this.lblProvider.Size = new System.Drawing.Size(100, 13);
            this.lblProvider.TabIndex = 2;
            this.lblProvider.Text = "Поставщик:";
            // 
            // refProvider
            // 
            this.refProvider.EmptyText = "...";
            this.refProvider.Location = new System.Drawing.Point(150, 48);
            this.refProvider.MaximumSize = new System.Drawing.Size(320, 22);
            this.refProvider.MinimumSize = new System.Drawing.Size(100, 22);
            this.refProvider.Name = "refProvider";
            this.refProvider.Obj = null;
            this.refProvider.ObjText = "...";
            this.refProvider.Size = new System.Drawing.Size(275, 22);
            this.refProvider.TabIndex = 3;
            this.refProvider.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refProvider_EventRefClick);
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new System.Drawing.Point(12, 80);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(100, 13);
            this.lblCode.TabIndex = 4;
            this.lblCode.Text = "Код для заказа:";
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(150, 77);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(275, 20);
            this.txtCode.TabIndex = 5;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(12, 107);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(100, 13);
            this.lblPrice.TabIndex = 6;
            this.lblPrice.Text = "Цена:";
            // 
            // numPrice
            // 
            this.numPrice.Location = new System.Drawing.Point(150, 104);
            this.numPrice.DecimalPlaces = 2;
            this.numPrice.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.numPrice.Name = "numPrice";
            this.numPrice.Size = new System.Drawing.Size(100, 20);
            this.numPrice.TabIndex = 7;
            this.numPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCurr
            // 
            this.lblCurr.AutoSize = true;
            this.lblCurr.Location = new System.Drawing.Point(12, 134);
            this.lblCurr.Name = "lblCurr";
            this.lblCurr.Size = new System.Drawing.Size(100, 13);
            this.lblCurr.TabIndex = 8;
            this.lblCurr.Text = "Валюта:";
            // 
            // refCurr
            // 
            this.refCurr.EmptyText = "...";
            this.refCurr.Location = new System.Drawing.Point(150, 131);
            this.refCurr.MaximumSize = new System.Drawing.Size(320, 22);
            this.refCurr.MinimumSize = new System.Drawing.Size(100, 22);
            this.refCurr.Name = "refCurr";
            this.refCurr.Obj = null;
            this.refCurr.ObjText = "...";
            this.refCurr.Size = new System.Drawing.Size(275, 22);
            this.refCurr.TabIndex = 9;
            this.refCurr.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refCurr_EventRefClick);
            // 
            // lblDeliveryTime
            // 
            this.lblDeliveryTime.AutoSize = true;
            this.lblDeliveryTime.Location = new System.Drawing.Point(12, 163);
            this.lblDeliveryTime.Name = "lblDeliveryTime";
            this.lblDeliveryTime.Size = new System.Drawing.Size(100, 13);
            this.lblDeliveryTime.TabIndex = 10;
            this.lblDeliveryTime.Text = "Срок поставки, дн.:";
            // 
            // numDeliveryTime
            // 
            this.numDeliveryTime.Location = new System.Drawing.Point(150, 160);
            this.numDeliveryTime.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numDeliveryTime.Name = "numDeliveryTime";
            this.numDeliveryTime.Size = new System.Drawing.Size(100, 20);
            this.numDeliveryTime.TabIndex = 11;
            this.numDeliveryTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(12, 190);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(100, 13);
            this.lblNote.TabIndex = 12;
            this.lblNote.Text = "Примечание:";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(150, 187);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(275, 20);
            this.txtNote.TabIndex = 13;
            // 
            // btnSave
            // 
            this.btnSave.Image = global::Comp.Properties.Resources.Document_Disk;
            this.btnSave.Location = new System.Drawing.Point(352, 231);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 30);
            this.btnSave.TabIndex = 15;
            this.btnSave.Text = "Сохранить";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FormCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(454, 268);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCode";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Код для заказа";
            this.Load += new System.EventHandler(this.FormCode_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDeliveryTime)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblComp;
        private TalleLia.ControlRef refComp;
        private System.Windows.Forms.Label lblProvider;
        private TalleLia.ControlRef refProvider;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.NumericUpDown numPrice;
        private System.Windows.Forms.Label lblCurr;
        private TalleLia.ControlRef refCurr;
        private System.Windows.Forms.Label lblDeliveryTime;
        private System.Windows.Forms.NumericUpDown numDeliveryTime;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.TextBox txtNote;
        internal System.Windows.Forms.Button btnSave;
    }
}
