using System;
using System.Windows.Forms;

using Comp;

namespace Comp
{
    public partial class FormQuantity : Form
    {
        /// <summary>
        /// Whole quantity; the batch size keeps within numNum's range of 1 to 1000.
        /// </summary>
        public Int32 Num
        {
            get
            {
                return (Int32)this.numNum.Value;
            }
        }

        /// <summary>
        /// The quantity with its fraction (the later version's quantities are decimal)
        /// </summary>
        public decimal Qty
        {
            get
            {
                return this.numNum.Value;
            }
        }

        private Boolean _IsKit;
        private String _Name;

        public FormQuantity(Boolean IsKit, String newName)
        {
            InitializeComponent();

            this.Text = ClassLoc.Str("LotSize");

            if (IsKit)
            {
                this.label1.Text = ClassLoc.Str("KitOfProducts") + ":";
            }
            else
            {
                this.label1.Text = ClassLoc.Str("Product") + ":";
            }

            this.label2.Text = ClassLoc.Str("Quantity") + ":";
            this.btnOK.Text = ClassLoc.Str("Save");

            this._IsKit = IsKit;
            this._Name = newName;
        }

        /// <summary>
        /// The later version's quantity: Caption asks for it, from Min up to Max (0 - no limit)
        /// </summary>
        public FormQuantity(String Caption, decimal Value, decimal Max, decimal Min)
        {
            InitializeComponent();

            this.Text = Caption;
            this.label1.Visible = false;
            this.txtName.Visible = false;
            this.label2.Text = ClassLoc.Str("Quantity") + ":";
            this.btnOK.Text = ClassLoc.Str("Save");

            this.numNum.DecimalPlaces = 3;
            this.numNum.Minimum = Min;
            this.numNum.Maximum = Max > 0 ? Max : decimal.MaxValue;
            this.numNum.Value = Math.Min(Math.Max(Value, this.numNum.Minimum), this.numNum.Maximum);
        }

        /// <summary>
        /// The name is shown read-only so the user sees which item the batch size applies to.
        /// </summary>
        private void FormQuantity_Load(object sender, EventArgs e)
        {
            this.txtName.Text = this._Name;
        }

        /// <summary>
        /// Any other way of closing leaves DialogResult as Cancel, so callers should read Num only
        /// after OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
