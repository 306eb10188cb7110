/*
 * Edits the quantity of one reserve item that the caller passes in. The component and store are
 * shown read-only. On save, the quantity is written back into that same object and the form closes
 * with OK.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Позиция резерва: компонент и склад для справки, количество в резерве. Сохранить
    /// возвращает OK; позицию сохраняет вызывающая форма.
    /// </summary>
    public partial class FormResItem : Form
    {
        private ClassResItem _ResItem;

        public FormResItem(ClassResItem objResItem)
        {
            InitializeComponent();
            _ResItem = objResItem;
            ClassLoc.Translate(this);
        }

        private void FormResItem_Load(object sender, EventArgs e)
        {
            txtComp.Text = _ResItem.CompName;
            txtStore.Text = _ResItem.StoreFullName;
            // NumericUpDown throws when Value is set above Maximum (100000000), so a larger stored
            // quantity is clamped to fit.
            numQty.Value = Math.Min(_ResItem.Qty, numQty.Maximum);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A zero quantity is rejected and the form stays open, leaving the item unchanged.
            if (numQty.Value == 0)
            {
                MessageBox.Show(ClassLoc.S("Не указано количество"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            _ResItem.Qty = numQty.Value;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
