using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Реквизиты версии перечня элементов: номер изменения, дата, состояние, примечание.
    /// Правит переданный объект; запись в БД делает вызывающий. Новой версии (ID 0) номер
    /// изменения предлагается следующим за имеющимися у изделия.
    /// </summary>
    public partial class FormBOMInfo : Form
    {
        private ClassBomInfo _Bom;

        public FormBOMInfo(ClassBomInfo newBom)
        {
            InitializeComponent();
            _Bom = newBom;
            ClassLoc.Translate(this);
        }

        private void FormBOMInfo_Load(object sender, EventArgs e)
        {
            // Index i of the list is state i + 1 (draft, working, archived).
            for (int i = 1; i < ClassBomInfo.StateNames.Length; i++)
                cbState.Items.Add(ClassBomInfo.StateNames[i]);

            if (_Bom.ID == 0) _Bom.Modification = ClassBomInfo.GetNewMod(_Bom.Product.ID);

            txtProduct.Text = _Bom.ProductDes + " " + _Bom.ProductName;
            numMod.Value = _Bom.Modification;
            dtData.Checked = _Bom.Data.HasValue;
            if (_Bom.Data.HasValue) dtData.Value = _Bom.Data.Value;
            cbState.SelectedIndex = (int)_Bom.State - 1;
            txtUser.Text = _Bom.UserName;
            txtNote.Text = _Bom.Note;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            _Bom.Modification = (int)numMod.Value;
            _Bom.Data = dtData.Checked ? dtData.Value.Date : (DateTime?)null;
            _Bom.State = (ClassBomInfo.eState)(cbState.SelectedIndex + 1);
            _Bom.Note = txtNote.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
