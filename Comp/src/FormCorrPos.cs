/*
 * Dialog for editing one correction-invoice position: a chosen record plus its quantity and price
 * before and after correction. The constructor binds a ClassCorrPos, Load copies it into the
 * controls, picking a record reloads the old quantity and price, and Save writes all four values
 * back and closes with OK, after which callers read CorrPos.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Comp
{
    public class FormCorrPos : Form
    {
        ClassCorrPos _CorrPos;
        private IContainer components;
        private GroupBox groupBox1;
        private Label lblProduct;
        internal Button btnSave;
        private Label lblOrder;
        private TextBox txtCorrInv;
        private GroupBox groupBox4;
        private NumericUpDown numNewPrice;
        private Label label1;
        private NumericUpDown numNewQty;
        private Label label2;
        private TalleLia.ControlRef refRec;
        private GroupBox groupBox2;
        private NumericUpDown numOldPrice;
        private Label lblPrice;
        private NumericUpDown numOldQty;
        private Label lblQty;

        public ClassCorrPos CorrPos
        {
            get { return _CorrPos; }
        }
        /// <summary>
        /// A null argument gets a fresh ClassCorrPos; otherwise the caller's own instance is edited
        /// in place. Translate runs after InitializeComponent so the controls already exist.
        /// </summary>
        public FormCorrPos(ClassCorrPos newCorrPos)
        {
            InitializeComponent();
            if (newCorrPos == null)
                _CorrPos = new ClassCorrPos();
            else
                _CorrPos = newCorrPos;
            ClassLoc.Translate(this);
        }

        /// <summary>
        /// Assigning a NumericUpDown value outside its range (0 to 2,000,000 quantity, 0 to
        /// 10,000,000 price) throws.
        /// </summary>
        private void FormGood_Load(object sender, EventArgs e)
        {
            txtCorrInv.Text = _CorrPos.CorrInv.Num;
            if (_CorrPos.Rec.ID != 0)
                refRec.ObjText = _CorrPos.RecItemName;
            refRec.EnabledDel = false;
            numOldQty.Value = CorrPos.OldQty;
            numNewQty.Value = CorrPos.NewQty;
            numOldPrice.Value = (decimal)CorrPos.OldPrice;
            numNewPrice.Value = (decimal)CorrPos.NewPrice;
        }
        /// <summary>
        /// Without a chosen record (ID 0) it warns and keeps the dialog open, changing nothing.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (_CorrPos.Rec.ID == 0)
            {
                MessageBox.Show(ClassLoc.S("Не заполнены обязательные реквизиты"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            _CorrPos.OldQty = numOldQty.Value;
            _CorrPos.OldPrice = (float)numOldPrice.Value;
            _CorrPos.NewQty = numNewQty.Value;
            _CorrPos.NewPrice = (float)numNewPrice.Value;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// The old-value spinners are read-only, so this is the only way they change; cancelling
        /// the picker leaves everything as is.
        /// </summary>
        private void refRec_EventRefClick()
        {
            FormNaclPos gpos = new FormNaclPos(_CorrPos.CorrInv.Doc);
            if (gpos.ShowDialog(this) != DialogResult.OK) return;
            _CorrPos.Rec = gpos.SelectedRec;
            refRec.ObjText = _CorrPos.Rec.ItemName;
            numOldQty.Value = _CorrPos.Rec.Num;
            numOldPrice.Value = (decimal)_CorrPos.Rec.Price;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormCorrPos));
            this.groupBox1 = new GroupBox();
            this.txtCorrInv = new TextBox();
            this.lblOrder = new Label();
            this.lblProduct = new Label();
            this.btnSave = new Button();
            this.refRec = new TalleLia.ControlRef();
            this.groupBox2 = new GroupBox();
            this.numOldPrice = new NumericUpDown();
            this.lblPrice = new Label();
            this.numOldQty = new NumericUpDown();
            this.lblQty = new Label();
            this.groupBox4 = new GroupBox();
            this.numNewPrice = new NumericUpDown();
            this.label1 = new Label();
            this.numNewQty = new NumericUpDown();
            this.label2 = new Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)(this.numOldPrice)).BeginInit();
            ((ISupportInitialize)(this.numOldQty)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((ISupportInitialize)(this.numNewPrice)).BeginInit();
            ((ISupportInitialize)(this.numNewQty)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.refRec);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.txtCorrInv);
            this.groupBox1.Controls.Add(this.lblOrder);
            this.groupBox1.Controls.Add(this.lblProduct);
            this.groupBox1.Location = new Point(7, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(417, 161);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // txtCorrInv
            // 
            this.txtCorrInv.Location = new Point(223, 16);
            this.txtCorrInv.MaxLength = 8;
            this.txtCorrInv.Name = "txtCorrInv";
            this.txtCorrInv.ReadOnly = true;
            this.txtCorrInv.Size = new Size(180, 20);
            this.txtCorrInv.TabIndex = 27;
            this.txtCorrInv.TextAlign = HorizontalAlignment.Right;
            // 
            // lblOrder
            // 
            this.lblOrder.AutoSize = true;
            this.lblOrder.Location = new Point(13, 19);
            this.lblOrder.Name = "lblOrder";
            this.lblOrder.Size = new Size(78, 13);
            this.lblOrder.TabIndex = 26;
            this.lblOrder.Text = "Счет-фактура:";
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new Point(13, 46);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new Size(54, 13);
            this.lblProduct.TabIndex = 6;
            this.lblProduct.Text = "Позиция:";
            // 
            // btnSave
            // 
            this.btnSave.Image = (Image)resources.GetObject("btnSave.Image");
            this.btnSave.Location = new Point(326, 172);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(98, 30);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Сохранить";
            this.btnSave.TextAlign = ContentAlignment.MiddleRight;
            this.btnSave.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // refRec
            // 
            this.refRec.EmptyText = "...";
            this.refRec.ForeColor = SystemColors.ControlText;
            this.refRec.Location = new Point(73, 42);
            this.refRec.MaximumSize = new Size(330, 22);
            this.refRec.MinimumSize = new Size(100, 22);
            this.refRec.Name = "refRec";
            this.refRec.Obj = null;
            this.refRec.ObjText = "...";
            this.refRec.Size = new Size(330, 22);
            this.refRec.TabIndex = 33;
            this.refRec.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refRec_EventRefClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.numOldPrice);
            this.groupBox2.Controls.Add(this.lblPrice);
            this.groupBox2.Controls.Add(this.numOldQty);
            this.groupBox2.Controls.Add(this.lblQty);
            this.groupBox2.Location = new Point(16, 70);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(181, 81);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "До корректировки";
            // 
            // numOldPrice
            // 
            this.numOldPrice.DecimalPlaces = 2;
            this.numOldPrice.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numOldPrice.Location = new Point(74, 47);
            this.numOldPrice.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.numOldPrice.Name = "numOldPrice";
            this.numOldPrice.ReadOnly = true;
            this.numOldPrice.Size = new Size(86, 20);
            this.numOldPrice.TabIndex = 32;
            this.numOldPrice.TextAlign = HorizontalAlignment.Right;
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new Point(16, 49);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new Size(36, 13);
            this.lblPrice.TabIndex = 33;
            this.lblPrice.Text = "Цена:";
            // 
            // numOldQty
            // 
            this.numOldQty.DecimalPlaces = 3;
            this.numOldQty.Location = new Point(74, 21);
            this.numOldQty.Maximum = new decimal(new int[] { 2000000, 0, 0, 0 });
            this.numOldQty.Name = "numOldQty";
            this.numOldQty.ReadOnly = true;
            this.numOldQty.Size = new Size(86, 20);
            this.numOldQty.TabIndex = 30;
            this.numOldQty.TextAlign = HorizontalAlignment.Right;
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new Point(16, 25);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new Size(44, 13);
            this.lblQty.TabIndex = 31;
            this.lblQty.Text = "Кол-во:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.numNewPrice);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.numNewQty);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Location = new Point(222, 70);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(181, 81);
            this.groupBox4.TabIndex = 34;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "После корректировки";
            // 
            // numNewPrice
            // 
            this.numNewPrice.DecimalPlaces = 2;
            this.numNewPrice.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numNewPrice.Location = new Point(74, 47);
            this.numNewPrice.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.numNewPrice.Name = "numNewPrice";
            this.numNewPrice.Size = new Size(86, 20);
            this.numNewPrice.TabIndex = 32;
            this.numNewPrice.TextAlign = HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(16, 49);
            this.label1.Name = "label1";
            this.label1.Size = new Size(36, 13);
            this.label1.TabIndex = 33;
            this.label1.Text = "Цена:";
            // 
            // numNewQty
            // 
            this.numNewQty.DecimalPlaces = 3;
            this.numNewQty.Location = new Point(74, 21);
            this.numNewQty.Maximum = new decimal(new int[] { 2000000, 0, 0, 0 });
            this.numNewQty.Name = "numNewQty";
            this.numNewQty.Size = new Size(86, 20);
            this.numNewQty.TabIndex = 30;
            this.numNewQty.TextAlign = HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(16, 25);
            this.label2.Name = "label2";
            this.label2.Size = new Size(44, 13);
            this.label2.TabIndex = 31;
            this.label2.Text = "Кол-во:";
            // 
            // FormCorrPos
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(432, 209);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCorrPos";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Позиция корректировочной счет-фактуры";
            this.Load += new EventHandler(this.FormGood_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)(this.numOldPrice)).EndInit();
            ((ISupportInitialize)(this.numOldQty)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((ISupportInitialize)(this.numNewPrice)).EndInit();
            ((ISupportInitialize)(this.numNewQty)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
