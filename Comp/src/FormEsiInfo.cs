using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Реквизиты версии электронной структуры изделия: номер изменения, дата, состояние,
    /// примечание. Правит переданный объект; запись в БД делает вызывающий.
    /// </summary>
    public partial class FormEsiInfo : Form
    {
        private ClassEsiInfo _Esi;

        public FormEsiInfo(ClassEsiInfo newEsi)
        {
            InitializeComponent();
            _Esi = newEsi;
            ClassLoc.Translate(this);
        }

        private void FormEsiInfo_Load(object sender, EventArgs e)
        {
            // Index i of the list is state i + 1 (draft, active, archived).
            for (int i = 1; i < ClassEsiInfo.StateNames.Length; i++)
                cbState.Items.Add(ClassEsiInfo.StateNames[i]);

            txtProduct.Text = _Esi.ProductName;
            numMod.Value = _Esi.Modification;
            dtData.Checked = _Esi.Data.HasValue;
            if (_Esi.Data.HasValue) dtData.Value = _Esi.Data.Value;
            cbState.SelectedIndex = (int)_Esi.State - 1;
            txtUser.Text = _Esi.User.Name;
            txtNote.Text = _Esi.Note;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            _Esi.Modification = (int)numMod.Value;
            _Esi.Data = dtData.Checked ? dtData.Value : (DateTime?)null;
            _Esi.State = (ClassEsiInfo.eState)(cbState.SelectedIndex + 1);
            _Esi.Note = txtNote.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
