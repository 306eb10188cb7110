using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Asks how to name a group of store sections: a fixed prefix, then numbers from the first
    /// one up. The digits typed for the first number set the width, so "01" gives 01, 02, ...
    /// </summary>
    public partial class FormStoreAdd : Form
    {
        public int SectionCount { get { return (int)numCount.Value; } }
        public string SectionPrefix { get { return txtPrefix.Text; } }
        public int SectionFirst { get { return Convert.ToInt32(txtFirst.Text); } }
        public string Format { get { return new string('0', txtFirst.Text.Length); } }

        public FormStoreAdd()
        {
            InitializeComponent();

            this.Text = ClassLoc.Str("AddNewSections");
            groupBox1.Text = ClassLoc.Str("OptionsAddArraySections");
            lblCount.Text = ClassLoc.Str("QuantitySectionsAdded");
            lblPrefix.Text = ClassLoc.Str("FixedPartNameSections") + ":";
            lblFirst.Text = ClassLoc.Str("NumberFirstSectionAdded") + ":";
            btnOK.Text = ClassLoc.Str("Add");

            ShowNames();
        }

        private void txt_TextChanged(object sender, EventArgs e)
        {
            ShowNames();
        }

        /// <summary>
        /// Shows the first and the last name; OK stays off until the first number is digits only.
        /// </summary>
        private void ShowNames()
        {
            uint First;
            bool ok = txtFirst.Text.Length > 0 && txtFirst.Text.Length < 10 && uint.TryParse(txtFirst.Text, out First);
            btnOK.Enabled = ok;
            if (!ok)
            {
                lblNames.Text = "";
                return;
            }
            lblNames.Text = ClassLoc.Str("FullNameFirstSection") + ": " + SectionPrefix + SectionFirst.ToString(Format) + Environment.NewLine +
                ClassLoc.Str("FullNameLastSection") + ": " + SectionPrefix + (SectionFirst + SectionCount - 1).ToString(Format);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
