/*
 * Edits one stock row of a component: its storage section, quantity and price. The section lives
 * in the Store field as a working value, which FormStore fills through the reference control or
 * its delete button clears. The passed component keeps its old values until Save copies all three
 * onto it. Save refuses while the section ID is 0.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Строка наличия компонента: секция хранения, количество и цена. Новая строка (StockID = 0)
    /// получает секцию здесь; у существующей секция меняется перемещением.
    /// </summary>
    public partial class FormStock : Form
    {
        private ClassDB DB;
        private ClassComponentEx Obj;
        private ClassStore Store;

        /// <summary>
        /// The object is changed in place, and only when the dialog closes with OK.
        /// </summary>
        public FormStock(ClassDB objDB, ClassComponentEx objComp)
        {
            InitializeComponent();

            Text = ClassLoc.St("Наличие компонента|Component Stock");
            lblName.Text = ClassLoc.Str("ComponentName") + ":";
            lblStore.Text = ClassLoc.Str("Storage") + ":";
            lblNum.Text = ClassLoc.Str("Quantity") + ":";
            lblPrice.Text = ClassLoc.Str("Price") + ":";
            btnOK.Text = ClassLoc.Str("Save");

            DB = objDB;
            Obj = objComp;
            // Working copy of the section; the component's own Store is replaced only in
            // btnOK_Click.
            Store = Obj.Store;
        }

        private void FormStock_Load(object sender, EventArgs e)
        {
            txtName.Text = Obj.Name;
            // The quantity box accepts 1 to 1000000, so a stored quantity of 0 shows as 1.
            numNum.Value = Math.Max(Obj.Num, 1);
            numPrice.Value = (decimal)Obj.Price;
            // Only a new row (StockID 0) may choose its section here.
            objRef.EnabledBtn = (Obj.StockID == 0);
        }

        private void FormStock_Shown(object sender, EventArgs e)
        {
            if (Store.ID != 0)
            {
                objRef.ObjText = Store.Name;
            }
        }

        private void objRef_EventRefClick()
        {
            FormStore dlgStore = new FormStore(DB);
            // Preselects the current section only when one is set; a cancelled dialog leaves Store
            // as it was.
            if (Store.ID != 0)
            {
                dlgStore.SelectedStore = Store;
            }
            if (dlgStore.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            Store = dlgStore.SelectedStore;
            objRef.ObjText = Store.Name;
        }

        private void objRef_EventDelClick()
        {
            // Clears the choice; Save then refuses until a section with a nonzero ID is picked
            // again.
            Store = new ClassStore();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (Store.ID == 0)
            {
                MessageBox.Show(ClassLoc.St("Не указана секция хранения|No storage section selected"), ClassLoc.Str("Save"),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Obj.Store = Store;
            // The quantity box has no decimal places, so the int cast drops nothing.
            Obj.Num = (int)numNum.Value;
            Obj.Price = (float)numPrice.Value;

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
