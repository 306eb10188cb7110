using System;
using System.Windows.Forms;

using Comp;

namespace Comp
{
    public partial class FormQuantity : Form
    {
        /// <summary>
        /// The value always falls within numNum's range of 1 to 1000.
        /// </summary>
        public Int32 Num
        {
            get
            {
                return (Int32)this.numNum.Value;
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
