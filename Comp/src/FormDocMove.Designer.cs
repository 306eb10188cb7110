using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Comp
{
    partial class FormDocMove
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDocMove));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.refStore = new TalleLia.ControlRef();
            this.label10 = new System.Windows.Forms.Label();
            this.refCustOrder = new TalleLia.ControlRef();
            this.label9 = new System.Windows.Forms.Label();
            this.objRefWhom = new TalleLia.ControlRef();
            this.label8 = new System.Windows.Forms.Label();
            this.objRefRequested = new TalleLia.ControlRef();
            this.label7 = new System.Windows.Forms.Label();
            this.objRefAllowed = new TalleLia.ControlRef();
            this.label6 = new System.Windows.Forms.Label();
            this.objRefOrder = new TalleLia.ControlRef();
            this.lblOrder = new System.Windows.Forms.Label();
            this.objRefReceived = new TalleLia.ControlRef();
            this.label5 = new System.Windows.Forms.Label();
            this.objRefReleased = new TalleLia.ControlRef();
            this.label4 = new System.Windows.Forms.Label();
            this.objRefProduct = new TalleLia.ControlRefT();
            this.objRefBatch = new TalleLia.ControlRef();
            this.lblBatch = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblParam = new System.Windows.Forms.Label();
            this.txtDoc = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtPicker = new System.Windows.Forms.DateTimePicker();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.refStore);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.refCustOrder);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.objRefWhom);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.objRefRequested);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.objRefAllowed);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.objRefOrder);
            this.groupBox1.Controls.Add(this.lblOrder);
            this.groupBox1.Controls.Add(this.objRefReceived);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.objRefReleased);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.objRefProduct);
            this.groupBox1.Controls.Add(this.objRefBatch);
            this.groupBox1.Controls.Add(this.lblBatch);
            this.groupBox1.Controls.Add(this.txtNote);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblParam);
            this.groupBox1.Controls.Add(this.txtDoc);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dtPicker);
            this.groupBox1.Location = new System.Drawing.Point(11, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(467, 388);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // refStore
            // 
            this.refStore.EmptyText = "...";
            this.refStore.Location = new System.Drawing.Point(163, 70);
            this.refStore.MaximumSize = new System.Drawing.Size(320, 22);
            this.refStore.MinimumSize = new System.Drawing.Size(100, 22);
            this.refStore.Name = "refStore";
            this.refStore.Obj = null;
            this.refStore.ObjText = "...";
            this.refStore.Size = new System.Drawing.Size(264, 22);
            this.refStore.TabIndex = 48;
            this.refStore.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refStore_EventRefClick);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(11, 73);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(148, 13);
            this.label10.TabIndex = 49;
            this.label10.Text = "Секция склада назначения:";
            // 
            // refCustOrder
            // 
            this.refCustOrder.EmptyText = "...";
            this.refCustOrder.Location = new System.Drawing.Point(163, 355);
            this.refCustOrder.MaximumSize = new System.Drawing.Size(320, 22);
            this.refCustOrder.MinimumSize = new System.Drawing.Size(100, 22);
            this.refCustOrder.Name = "refCustOrder";
            this.refCustOrder.Obj = null;
            this.refCustOrder.ObjText = "...";
            this.refCustOrder.Size = new System.Drawing.Size(292, 22);
            this.refCustOrder.TabIndex = 46;
            this.refCustOrder.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refCustOrder_EventRefClick);
            this.refCustOrder.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refCustOrder_EventDelClick);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(11, 358);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(116, 13);
            this.label9.TabIndex = 47;
            this.label9.Text = "Заказ(ы) покупателя:";
            // 
            // objRefWhom
            // 
            this.objRefWhom.EmptyText = "...";
            this.objRefWhom.Location = new System.Drawing.Point(163, 271);
            this.objRefWhom.MaximumSize = new System.Drawing.Size(320, 22);
            this.objRefWhom.MinimumSize = new System.Drawing.Size(100, 22);
            this.objRefWhom.Name = "objRefWhom";
            this.objRefWhom.Obj = null;
            this.objRefWhom.ObjText = "...";
            this.objRefWhom.Size = new System.Drawing.Size(264, 22);
            this.objRefWhom.TabIndex = 44;
            this.objRefWhom.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.objRefWhom_EventRefClick);
            this.objRefWhom.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.objRefWhom_EventDelClick);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(11, 274);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 13);
            this.label8.TabIndex = 45;
            this.label8.Text = "Через кого:";
            // 
            // objRefRequested
            // 
            this.objRefRequested.EmptyText = "...";
            this.objRefRequested.Location = new System.Drawing.Point(163, 299);
            this.objRefRequested.MaximumSize = new System.Drawing.Size(320, 22);
            this.objRefRequested.MinimumSize = new System.Drawing.Size(100, 22);
            this.objRefRequested.Name = "objRefRequested";
            this.objRefRequested.Obj = null;
            this.objRefRequested.ObjText = "...";
            this.objRefRequested.Size = new System.Drawing.Size(264, 22);
            this.objRefRequested.TabIndex = 42;
            this.objRefRequested.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.objRefRequested_EventRefClick);
            this.objRefRequested.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.objRefRequested_EventDelClick);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 302);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 13);
            this.label7.TabIndex = 43;
            this.label7.Text = "Затребовал:";
            // 
            // objRefAllowed
            // 
            this.objRefAllowed.EmptyText = "...";
            this.objRefAllowed.Location = new System.Drawing.Point(163, 327);
            this.objRefAllowed.MaximumSize = new System.Drawing.Size(320, 22);
            this.objRefAllowed.MinimumSize = new System.Drawing.Size(100, 22);
            this.objRefAllowed.Name = "objRefAllowed";
            this.objRefAllowed.Obj = null;
            this.objRefAllowed.ObjText = "...";
            this.objRefAllowed.Size = new System.Drawing.Size(264, 22);
            this.objRefAllowed.TabIndex = 40;
            this.objRefAllowed.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.objRefAllowed_EventRefClick);
            this.objRefAllowed.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.objRefAllowed_EventDelClick);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 330);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 13);
            this.label6.TabIndex = 41;
            this.label6.Text = "Разрешил:";
            // 
            // objRefOrder
            // 
            this.objRefOrder.EmptyText = "...";
            this.objRefOrder.Location = new System.Drawing.Point(163, 134);
            this.objRefOrder.MaximumSize = new System.Drawing.Size(320, 22);
            this.objRefOrder.MinimumSize = new System.Drawing.Size(100, 22);
            this.objRefOrder.Name = "objRefOrder";
            this.objRefOrder.Obj = null;
            this.objRefOrder.ObjText = "...";
            this.objRefOrder.Size = new System.Drawing.Size(264, 22);
            this.objRefOrder.TabIndex = 3;
            this.objRefOrder.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.ObjRefOrder_EventRefClick);
            this.objRefOrder.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.ObjRefOrder_EventDelClick);
            // 
            // lblOrder
            // 
            this.lblOrder.AutoSize = true;
            this.lblOrder.Location = new System.Drawing.Point(11, 137);
            this.lblOrder.Name = "lblOrder";
            this.lblOrder.Size = new System.Drawing.Size(142, 13);
            this.lblOrder.TabIndex = 39;
            this.lblOrder.Text = "Производственный заказ:";
            // 
            // objRefReceived
            // 
            this.objRefReceived.EmptyText = "...";
            this.objRefReceived.Location = new System.Drawing.Point(163, 243);
            this.objRefReceived.MaximumSize = new System.Drawing.Size(320, 22);
            this.objRefReceived.MinimumSize = new System.Drawing.Size(100, 22);
            this.objRefReceived.Name = "objRefReceived";
            this.objRefReceived.Obj = null;
            this.objRefReceived.ObjText = "...";
            this.objRefReceived.Size = new System.Drawing.Size(264, 22);
            this.objRefReceived.TabIndex = 7;
            this.objRefReceived.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.objRefReceived_EventRefClick);
            this.objRefReceived.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.objRefReceived_EventDelClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 246);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 13);
            this.label5.TabIndex = 37;
            this.label5.Text = "Получил:";
            // 
            // objRefReleased
            // 
            this.objRefReleased.EmptyText = "...";
            this.objRefReleased.Location = new System.Drawing.Point(163, 215);
            this.objRefReleased.MaximumSize = new System.Drawing.Size(320, 22);
            this.objRefReleased.MinimumSize = new System.Drawing.Size(100, 22);
            this.objRefReleased.Name = "objRefReleased";
            this.objRefReleased.Obj = null;
            this.objRefReleased.ObjText = "...";
            this.objRefReleased.Size = new System.Drawing.Size(264, 22);
            this.objRefReleased.TabIndex = 6;
            this.objRefReleased.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.objRefReleased_EventRefClick);
            this.objRefReleased.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.objRefReleased_EventDelClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 219);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 13);
            this.label4.TabIndex = 35;
            this.label4.Text = "Отпустил:";
            // 
            // objRefProduct
            // 
            this.objRefProduct.EmptyText = "...";
            this.objRefProduct.Location = new System.Drawing.Point(163, 188);
            this.objRefProduct.MaximumSize = new System.Drawing.Size(350, 22);
            this.objRefProduct.MinimumSize = new System.Drawing.Size(120, 22);
            this.objRefProduct.Name = "objRefProduct";
            this.objRefProduct.Obj = null;
            this.objRefProduct.ObjText = "...";
            this.objRefProduct.Size = new System.Drawing.Size(292, 22);
            this.objRefProduct.TabIndex = 5;
            this.objRefProduct.EventRefClick += new TalleLia.ControlRefT.DelegateRefClick(this.objRef_EventRefClick);
            this.objRefProduct.EventTreeClick += new TalleLia.ControlRefT.DelegateTreeClick(this.objRefProduct_EventTreeClick);
            this.objRefProduct.EventDelClick += new TalleLia.ControlRefT.DelegateDelClick(this.objRef_EventDelClick);
            // 
            // objRefBatch
            // 
            this.objRefBatch.EmptyText = "...";
            this.objRefBatch.Location = new System.Drawing.Point(163, 160);
            this.objRefBatch.MaximumSize = new System.Drawing.Size(320, 22);
            this.objRefBatch.MinimumSize = new System.Drawing.Size(100, 22);
            this.objRefBatch.Name = "objRefBatch";
            this.objRefBatch.Obj = null;
            this.objRefBatch.ObjText = "...";
            this.objRefBatch.Size = new System.Drawing.Size(264, 22);
            this.objRefBatch.TabIndex = 4;
            this.objRefBatch.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.objRefBatch_EventRefClick);
            this.objRefBatch.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.objRefBatch_EventDelClick);
            // 
            // lblBatch
            // 
            this.lblBatch.AutoSize = true;
            this.lblBatch.Location = new System.Drawing.Point(11, 164);
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Size = new System.Drawing.Size(47, 13);
            this.lblBatch.TabIndex = 10;
            this.lblBatch.Text = "Партия:";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(163, 97);
            this.txtNote.MaxLength = 100;
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(292, 31);
            this.txtNote.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Основание:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Дата накладной:";
            // 
            // lblParam
            // 
            this.lblParam.AutoSize = true;
            this.lblParam.Location = new System.Drawing.Point(11, 191);
            this.lblParam.Name = "lblParam";
            this.lblParam.Size = new System.Drawing.Size(54, 13);
            this.lblParam.TabIndex = 4;
            this.lblParam.Text = "Изделие:";
            // 
            // txtDoc
            // 
            this.txtDoc.Location = new System.Drawing.Point(163, 44);
            this.txtDoc.MaxLength = 20;
            this.txtDoc.Name = "txtDoc";
            this.txtDoc.Size = new System.Drawing.Size(146, 20);
            this.txtDoc.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Номер накладной:";
            // 
            // dtPicker
            // 
            this.dtPicker.Location = new System.Drawing.Point(163, 18);
            this.dtPicker.Name = "dtPicker";
            this.dtPicker.Size = new System.Drawing.Size(210, 20);
            this.dtPicker.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(383, 399);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 30);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Сохранить";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormDocMove
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 434);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDocMove";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Реквизиты накладной на перемещение";
            this.Load += new System.EventHandler(this.FormDocMove_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox groupBox1;
        private Label label1;
        private Label lblParam;
        private TextBox txtDoc;
        private Label label2;
        private DateTimePicker dtPicker;
        internal Button btnOK;
        private TextBox txtNote;
        private Label label3;
        private TalleLia.ControlRef objRefBatch;
        private Label lblBatch;
        private TalleLia.ControlRefT objRefProduct;
        private TalleLia.ControlRef objRefReceived;
        private Label label5;
        private TalleLia.ControlRef objRefReleased;
        private Label label4;
        private TalleLia.ControlRef objRefOrder;
        private Label lblOrder;
        private TalleLia.ControlRef objRefAllowed;
        private Label label6;
        private TalleLia.ControlRef objRefRequested;
        private Label label7;
        private TalleLia.ControlRef objRefWhom;
        private Label label8;
        private TalleLia.ControlRef refCustOrder;
        private Label label9;
        private TalleLia.ControlRef refStore;
        private Label label10;
    }
}
