/*
 * Edits a single component-alternative record and saves it to the database. On load the passed
 * record fills the controls, and Save stays disabled until a base component is set. The picker
 * dialogs replace the base component or the product in the record, and Save copies priority and
 * flags into it before calling AltCompAdd.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Регистрация аналога: для компонента-аналога выбирается основной компонент ("хозяин"),
    /// при необходимости изделие, приоритет и признаки; запись сохраняется в БД здесь же.
    /// </summary>
    public partial class FormAltAdd : Form
    {
        private ClassAlt _Alt;

        public FormAltAdd(ClassAlt newAlt)
        {
            InitializeComponent();
            _Alt = newAlt;
            ClassLoc.Translate(this);
        }

        private void FormAltAdd_Load(object sender, EventArgs e)
        {
            txtAlt.Text = _Alt.AltCompName;
            // An ID of 0 means no base component yet; the record cannot be saved until one is
            // picked in refBase_EventRefClick.
            if (_Alt.BaseComp.ID != 0) refBase.ObjText = _Alt.BaseCompName;
            else btnSave.Enabled = false;
            // The base component can only be replaced, not cleared, because a record without one
            // cannot be saved.
            refBase.EnabledDel = false;
            if (_Alt.Product.ID != 0) refProduct.ObjText = _Alt.ProductName;
            numPriority.Value = _Alt.Priority;
            chkAllQty.Checked = _Alt.AllQty;
            chkInverse.Checked = _Alt.Inverse;
        }

        private void refBase_EventRefClick()
        {
            FormComponents f = new FormComponents(FormMain.DBase, FormMain.Conf, 0, "");
            if (f.ShowDialog(this) != DialogResult.OK) return;
            // If the dialog is cancelled or nothing is selected, the current base component is
            // kept.
            if (f.SelectedComponent == null) return;

            _Alt.BaseComp = f.SelectedComponent;
            refBase.ObjText = _Alt.BaseCompName;
            btnSave.Enabled = true;
        }

        private void refProduct_EventRefClick()
        {
            FormProducts f = new FormProducts(FormMain.DBase, false, 0);
            if (f.ShowDialog(this) != DialogResult.OK) return;
            if (f.SelectedProduct == null) return;

            _Alt.Product = f.SelectedProduct;
            refProduct.ObjText = _Alt.ProductName;
        }

        private void refProduct_EventDelClick()
        {
            // An empty product with ID 0 means the record is not tied to a product, matching the
            // check on load.
            _Alt.Product = new ClassProduct();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // numPriority is limited to 0–100, so the cast to int does not lose data.
            _Alt.Priority = (int)numPriority.Value;
            _Alt.AllQty = chkAllQty.Checked;
            _Alt.Inverse = chkInverse.Checked;
            // If the add fails, a warning is shown and the form stays open, so the user can change
            // the data and try again.
            if (!FormMain.DBase.AltCompAdd(_Alt))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"),
                    ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
