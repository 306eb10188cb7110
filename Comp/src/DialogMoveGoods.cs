/*
 * Modal dialog that shows a product's designation, name and stock quantity, and lets the user
 * choose a quantity from 1 up to that stock. The Load handler fills the read-only boxes and caps
 * the spinner, and Num gives the chosen value as an int after the OK button closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using ClosedXML.Excel;
using System.Security.Permissions;

namespace Comp
{
    public class DialogMoveGoods : Form
    {
        private ClassProductEx _Product;

        private IContainer components = null;
        private GroupBox groupBox1;
        private TextBox txtMax;
        private Label lblQuantity;
        private NumericUpDown numNum;
        private TextBox txtDescription;
        private TextBox txtName;
        private Label label3;
        private Label label5;
        private Label label2;
        internal Button btnOK;

        /// <summary>
        /// Вернуть заданное количество
        /// </summary>
        public int Num { get { return (int)numNum.Value; } }

        public DialogMoveGoods(ClassProductEx newProduct)
        {
            InitializeComponent();
            _Product = newProduct;
            // Runs after InitializeComponent so that every control exists when its text is
            // translated.
            ClassLoc.Translate(this);
        }

        private void DialogMoveGoods_Load(object sender, EventArgs e)
        {
            txtName.Text = _Product.Name;
            txtDescription.Text = _Product.Description;
            txtMax.Text = _Product.QtyStock.ToString();
            // Replaces the designer ceiling of 2000000 with the product's current stock, so the
            // user cannot choose more than is in stock.
            numNum.Maximum = _Product.QtyStock;
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Sets the result to OK, which the caller's ShowDialog returns; closing the form any
            // other way does not give OK.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogMoveGoods));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtMax = new System.Windows.Forms.TextBox();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.numNum = new System.Windows.Forms.NumericUpDown();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNum)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtMax);
            this.groupBox1.Controls.Add(this.lblQuantity);
            this.groupBox1.Controls.Add(this.numNum);
            this.groupBox1.Controls.Add(this.txtDescription);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(4, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(430, 132);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // txtMax
            // 
            this.txtMax.Location = new System.Drawing.Point(155, 71);
            this.txtMax.Name = "txtMax";
            this.txtMax.ReadOnly = true;
            this.txtMax.Size = new System.Drawing.Size(60, 20);
            this.txtMax.TabIndex = 26;
            this.txtMax.TabStop = false;
            this.txtMax.Text = "1";
            this.txtMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblQuantity
            // 
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.Location = new System.Drawing.Point(12, 74);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(122, 13);
            this.lblQuantity.TabIndex = 25;
            this.lblQuantity.Text = "Количество в наличии:";
            // 
            // numNum
            // 
            this.numNum.Location = new System.Drawing.Point(155, 97);
            this.numNum.Maximum = new decimal(new int[] { 2000000, 0, 0, 0 });
            this.numNum.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numNum.Name = "numNum";
            this.numNum.Size = new System.Drawing.Size(75, 20);
            this.numNum.TabIndex = 0;
            this.numNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numNum.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(155, 45);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ReadOnly = true;
            this.txtDescription.Size = new System.Drawing.Size(259, 20);
            this.txtDescription.TabIndex = 19;
            this.txtDescription.TabStop = false;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(155, 19);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(200, 20);
            this.txtName.TabIndex = 18;
            this.txtName.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 99);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(128, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "Выбранное количество:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 48);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Наименование:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Обозначение:";
            // 
            // btnOK
            // 
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(339, 143);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 30);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Выбрать";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // DialogMoveGoods
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(441, 180);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DialogMoveGoods";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Перемещение изделия";
            this.Load += new System.EventHandler(this.DialogMoveGoods_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numNum)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
