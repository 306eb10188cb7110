using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Tells that a limit or an option of the Free licence was reached and that it needs the Pro
    /// licence. It only informs: it changes no licence and lets nothing pass.
    /// </summary>
    public partial class FormBuy : Form
    {
        public FormBuy(string Message)
        {
            InitializeComponent();

            this.Text = ClassLoc.Str("License");
            lblMessage.Text = Message;
            lblLicense.Text = ClassLoc.Str("LicenseType") + ": " + ClassLic.ActiveLicense.Type + Environment.NewLine +
                ClassLoc.St("Снять ограничение можно с лицензией PRO|The PRO license removes this limit");
            btnOK.Text = ClassLoc.Str("Close");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
