/*
 * Edits a ClassTechProc supplied by the caller, working directly on that object. Load copies its
 * fields into the controls, and Save checks that a designation is given, writes every control back
 * into the same object and closes with OK. A product picked through FormProducts is written to the
 * object immediately, not on Save.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Карточка технологического процесса: обозначение, наименование, изделие, вид, изменение,
    /// акт и извещение. Сохранить возвращает OK; процесс сохраняет вызывающая форма.
    /// </summary>
    public partial class FormTP : Form
    {
        /// <summary>
        /// The object being edited. Changes go straight into the caller's instance.
        /// </summary>
        private ClassTechProc _TechProc;

        public FormTP(ClassTechProc objTechProc)
        {
            InitializeComponent();
            _TechProc = objTechProc;
            // Translation runs after InitializeComponent so that it acts on the captions the
            // designer has set.
            ClassLoc.Translate(this);
        }

        private void FormTP_Load(object sender, EventArgs e)
        {
            // Items follow the order of StateNames, so combo index i corresponds to state value i
            // + 1 (see Save).
            foreach (string Name in ClassTechProc.StateNames) cbState.Items.Add(ClassLoc.S(Name));
            txtDes.Text = _TechProc.Des;
            txtName.Text = _TechProc.Name;
            // A product ID of 0 means no product, and the reference keeps its "..." text.
            if (_TechProc.Product.ID != 0) refProduct.ObjText = _TechProc.Product.DisplayName;
            // StateNames начинаются с основного: Unknown показывается как основной
            cbState.SelectedIndex = Math.Max(0, (int)_TechProc.State - 1);
            // The value is clamped because the picker's Maximum is 1000: a stored 1500 is shown as
            // 1000 and saved back as 1000.
            numMod.Value = Math.Min(_TechProc.Mod, (int)numMod.Maximum);
            txtAct.Text = _TechProc.Act;
            // The picker's checkbox shows whether a date exists. Value is set only when a date is
            // present; otherwise the picker keeps its default.
            dtActDate.Checked = _TechProc.ActDate != null;
            if (_TechProc.ActDate != null) dtActDate.Value = (DateTime)_TechProc.ActDate;
            txtNotice.Text = _TechProc.Notice;
            dtNoticeDate.Checked = _TechProc.NoticeDate != null;
            if (_TechProc.NoticeDate != null) dtNoticeDate.Value = (DateTime)_TechProc.NoticeDate;
            chkTypical.Checked = _TechProc.Typical;
            chkArchive.Checked = _TechProc.Archive;
        }

        private void refProduct_EventRefClick()
        {
            FormProducts F = new FormProducts(FormMain.DBase, false, 0);
            // Cancelling, or closing without a selection, leaves the current product unchanged.
            if (F.ShowDialog(this) != DialogResult.OK) return;
            if (F.SelectedProduct == null) return;
            _TechProc.Product = F.SelectedProduct;
            refProduct.ObjText = _TechProc.Product.DisplayName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only the designation is required, and whitespace alone counts as empty. Nothing is
            // written to the object until this check passes.
            if (txtDes.Text.Trim() == "")
            {
                MessageBox.Show(ClassLoc.S("Не указано обозначение"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            _TechProc.Des = txtDes.Text.Trim();
            _TechProc.Name = txtName.Text;
            // This reverses the Load mapping: index 0 is saved as state 1. A stored state 0 is
            // shown at index 0 and so comes back as 1.
            _TechProc.State = (ClassTechProc.eState)(cbState.SelectedIndex + 1);
            _TechProc.Mod = (int)numMod.Value;
            _TechProc.Act = txtAct.Text;
            // .Date drops the time part. An unchecked picker stores null.
            _TechProc.ActDate = dtActDate.Checked ? dtActDate.Value.Date : (DateTime?)null;
            _TechProc.Notice = txtNotice.Text;
            _TechProc.NoticeDate = dtNoticeDate.Checked ? dtNoticeDate.Value.Date : (DateTime?)null;
            _TechProc.Typical = chkTypical.Checked;
            _TechProc.Archive = chkArchive.Checked;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
