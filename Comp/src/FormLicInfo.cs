/*
 * Shows the license state held in ClassLic. The load handler fills in the active license and its
 * store and stock limits. A grid lists the free license first, then the professional ones. Adding
 * or removing a professional license changes ClassLic.ProLicenses, saves it with ClassLic.Save and
 * rebuilds the grid. The active license and the limits on screen are not recomputed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Сведения о лицензиях: бесплатная (с кодом этого компьютера) и добавленные профессиональные,
    /// ограничения действующей лицензии. Добавленная лицензия проверяется при следующем запуске.
    /// </summary>
    public partial class FormLicInfo : Form
    {
        public FormLicInfo()
        {
            InitializeComponent();

            this.Text = ClassLoc.Str("LicenseInfo");
            lblActive.Text = ClassLoc.Str("ActiveLicense");
            gbLimits.Text = ClassLoc.Str("LicenseRestrictions");
            btnAdd.Text = ClassLoc.Str("ApplyLicense") + "...";
            btnDel.Text = ClassLoc.Str("Delete");
            btnClose.Text = ClassLoc.Str("Close");
        }

        private void FormLicInfo_Load(object sender, EventArgs e)
        {
            // The active license is shown as its description followed by its type in parentheses.
            txtActive.Text = ClassLic.ActiveLicense.Description + " (" + ClassLic.ActiveLicense.Type + ")";
            lblLimits.Text = ClassLoc.St("Хранилища|Storages") + ": " + ClassLic.MaxStores.ToString() + Environment.NewLine +
                ClassLoc.St("Компоненты на складах|Components in stock") + ": " + ClassLic.MaxStockComps.ToString() + Environment.NewLine +
                ClassLoc.St("Количество на хранилище|Quantity per storage") + ": " + ClassLic.MaxStockCount.ToString();
            LicensesLoad();
        }

        private void LicensesLoad()
        {
            // первая строка - бесплатная лицензия, далее профессиональные
            List<ClassLicense> list = new List<ClassLicense>();
            list.Add(ClassLic.FreeLicense);
            list.AddRange(ClassLic.ProLicenses.Licenses);
            // A new list is bound on every call, so the grid picks up additions and removals. Its
            // columns are generated from ClassLicense properties, and the header renames below
            // depend on those names.
            grid.DataSource = list;
            grid.Columns["Description"].HeaderText = ClassLoc.Str("Description");
            grid.Columns["Type"].HeaderText = ClassLoc.Str("LicenseType");
            grid.Columns["Code"].HeaderText = ClassLoc.Str("IdentificationCode");
            grid.Columns["Key"].HeaderText = ClassLoc.Str("LicenseKey");
            grid.Columns["State"].HeaderText = ClassLoc.St("Состояние|State");
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            FormLicAdd dialog = new FormLicAdd();
            if (dialog.ShowDialog(this) != DialogResult.OK) return;
            // Only the saved list changes here; the active license and limits shown above stay as
            // they were.
            ClassLic.ProLicenses.Licenses.Add(dialog.License);
            ClassLic.Save();
            LicensesLoad();
            MessageBox.Show(ClassLoc.Str("LicenseAppliedAfterRestarting"), ClassLoc.Str("License"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            // бесплатная лицензия (первая строка) не удаляется
            if (grid.CurrentRow == null || grid.CurrentRow.Index == 0) return;
            DialogResult res = MessageBox.Show(ClassLoc.Str("RemoveLicenseQ"), ClassLoc.Str("Delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            // Only Yes continues; the default button is No.
            if (res != DialogResult.Yes) return;
            // Grid rows are shifted by one because of the free license: row 2 maps to
            // ProLicenses.Licenses[1].
            ClassLic.ProLicenses.Licenses.RemoveAt(grid.CurrentRow.Index - 1);
            ClassLic.Save();
            LicensesLoad();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
