/*
 * Shows the technical documents of one product and returns the chosen one. RefreshTable reloads
 * the shared TechDocs list from the database by product ID, rebinds the grid and re-evaluates the
 * buttons. It runs on load and after each successful add, edit or delete. On failure a warning is
 * shown and the grid keeps its old rows. Add, edit and delete also need the active user's
 * GrantTechDocEdit right, while Select only needs a current row.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Технологическая документация изделия: добавление, изменение и удаление документов;
    /// Выбрать возвращает OK и документ в SelectedTechDoc.
    /// </summary>
    public partial class FormTechDocs : Form
    {
        /// <summary>
        /// Taken from FormMain.DBase when the form is built.
        /// </summary>
        private ClassDB DB;
        private ClassProduct _Product;
        /// <summary>
        /// The same list instance is passed to DB.TechDocsLoad on every refresh and rebound to the
        /// grid.
        /// </summary>
        private BindingList<ClassTechDoc> TechDocs;
        private ClassTechDoc _SelectedTechDoc;

        public ClassTechDoc SelectedTechDoc
        {
            get { return _SelectedTechDoc; }
        }

        public FormTechDocs(ClassProduct objProduct)
        {
            InitializeComponent();
            DB = FormMain.DBase;
            // A null product becomes a new ClassProduct, so later reads of ID and DisplayName do
            // not throw; the product name is added to the caption only for a nonzero ID.
            _Product = objProduct ?? new ClassProduct();
            TechDocs = new BindingList<ClassTechDoc>();
            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }

        private void FormTechDocs_Load(object sender, EventArgs e)
        {
            if (_Product.ID != 0) Text += ": " + _Product.DisplayName;
            toolAdd.Enabled = DB.Users.ActiveUser.GrantTechDocEdit;
            // With auto-generation off, only the four columns below appear, each bound by
            // DataPropertyName to the ClassTechDoc property of the same name.
            grid.AutoGenerateColumns = false;
            grid.Columns.Add("Des", ClassLoc.S("Обозначение"));
            grid.Columns.Add("Name", ClassLoc.S("Наименование"));
            grid.Columns.Add("Format", ClassLoc.S("Формат"));
            grid.Columns.Add("Note", ClassLoc.S("Примечание"));
            grid.Columns["Des"].Width = 140;
            grid.Columns["Name"].Width = 200;
            grid.Columns["Format"].Width = 60;
            grid.Columns["Note"].Width = 140;
            grid.Columns["Des"].DataPropertyName = "Des";
            grid.Columns["Name"].DataPropertyName = "Name";
            grid.Columns["Format"].DataPropertyName = "Format";
            grid.Columns["Note"].DataPropertyName = "Note";
            RefreshTable();
        }

        private void RefreshTable()
        {
            // Detaching before the reload and reattaching after makes the grid rebuild its rows
            // from the reloaded list.
            grid.DataSource = null;
            DB.TechDocsLoad(_Product.ID, TechDocs);
            grid.DataSource = TechDocs;
            statusTotal.Text = TechDocs.Count.ToString();
            // Updates the buttons for the new current row; an empty list disables Edit, Delete and
            // Select.
            grid_CurrentCellChanged(null, null);
        }

        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            bool IsRow = grid.DataSource != null && grid.CurrentRow != null;
            toolEdit.Enabled = IsRow && DB.Users.ActiveUser.GrantTechDocEdit;
            toolDel.Enabled = IsRow && DB.Users.ActiveUser.GrantTechDocEdit;
            toolSelect.Enabled = IsRow;
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is a header double-click and is ignored.
            if (e.RowIndex < 0) return;
            toolSelect_Click(sender, e);
        }

        private void toolAdd_Click(object sender, EventArgs e)
        {
            ClassTechDoc Doc = new ClassTechDoc();
            // A new document is tied to this product before the editor opens.
            Doc.Product = _Product;
            FormTechDoc F = new FormTechDoc(Doc);
            if (F.ShowDialog(this) != DialogResult.OK) return;
            // A result of 0 is treated as failure, and the message points to a uniqueness
            // conflict.
            if (DB.TechDocAdd(F.SelectedTechDoc) == 0)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            RefreshTable();
        }

        private void toolEdit_Click(object sender, EventArgs e)
        {
            // CurrentRow is non-null here because the Edit button is only enabled while a row is
            // current.
            FormTechDoc F = new FormTechDoc((ClassTechDoc)grid.CurrentRow.DataBoundItem);
            if (F.ShowDialog(this) != DialogResult.OK) return;
            if (!DB.TechDocEdit(F.SelectedTechDoc))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Изменить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            RefreshTable();
        }

        private void toolDel_Click(object sender, EventArgs e)
        {
            // The second button, No, is the default, so pressing Enter cancels the delete.
            if (MessageBox.Show(ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine + ClassLoc.S("Требуется подтверждение"), ClassLoc.S("Удалить"),
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
            if (!DB.TechDocDel(((ClassTechDoc)grid.CurrentRow.DataBoundItem).ID))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            RefreshTable();
        }

        private void toolSelect_Click(object sender, EventArgs e)
        {
            // Needed because a double-click also routes here.
            if (grid.CurrentRow == null) return;
            _SelectedTechDoc = (ClassTechDoc)grid.CurrentRow.DataBoundItem;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
