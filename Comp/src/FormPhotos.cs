/*
 * Shows the photo records linked to one set of three IDs, previews the selected photo and lets the
 * user add or delete records. The constructor stores the IDs, and Load builds two columns before
 * calling RefreshTable. RefreshTable reloads Photos through DBase, rebinds the grid, updates the
 * count and re-runs the current-cell handler so the delete button and preview match the new
 * selection. Add and delete each call DBase and refresh only on success; on failure they show a
 * warning and leave the table unchanged.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Фотографии серийного номера, позиции или заказа на обслуживание (файлы на диске):
    /// просмотр, добавление и удаление.
    /// </summary>
    public partial class FormPhotos : Form
    {
        /// <summary>
        /// The three IDs are passed unchanged to PhotoLoad and copied onto each new record; the
        /// constructor defaults the last two to 0.
        /// </summary>
        private int SNoID;
        private int ServItemID;
        private int ServOrderID;
        private ClassList<ClassPhoto> Photos;

        public FormPhotos(int newSNoID, int newServItemID = 0, int newServOrderID = 0)
        {
            InitializeComponent();
            SNoID = newSNoID;
            ServItemID = newServItemID;
            ServOrderID = newServOrderID;
            Photos = new ClassList<ClassPhoto>();
            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }

        private void FormPhotos_Load(object sender, EventArgs e)
        {
            grid.AutoGenerateColumns = false;
            grid.Columns.Add("FilePath", ClassLoc.S("Файл"));
            grid.Columns.Add("Note", ClassLoc.S("Примечание"));
            grid.Columns["FilePath"].DataPropertyName = "FilePath";
            grid.Columns["Note"].DataPropertyName = "Note";
            grid.Columns["FilePath"].Width = 200;
            grid.Columns["Note"].Width = 100;
            RefreshTable();
        }

        private void RefreshTable()
        {
            // Detaching and reattaching the same Photos instance makes the grid rebind to the
            // reloaded contents.
            grid.DataSource = null;
            FormMain.DBase.PhotoLoad(SNoID, ServItemID, ServOrderID, Photos);
            grid.DataSource = Photos;
            statusTotal.Text = Photos.Count.ToString();
            // Called directly with null arguments so that toolDel and the preview follow the
            // selection after rebinding.
            grid_CurrentCellChanged(null, null);
        }

        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            // The DataSource check covers the handler firing while RefreshTable has the grid
            // unbound.
            bool IsRow = grid.DataSource != null && grid.CurrentRow != null;
            toolDel.Enabled = IsRow;
            // The previous image is disposed before any early return, so no selection or a missing
            // file leaves the box empty.
            if (picture.Image != null)
            {
                picture.Image.Dispose();
                picture.Image = null;
            }
            if (!IsRow) return;
            string Path = ((ClassPhoto)grid.CurrentRow.DataBoundItem).FilePath;
            // A missing file leaves the preview empty without any message.
            if (!File.Exists(Path)) return;
            // Any failure while reading the file, such as a file that is not an image, is
            // swallowed and the preview stays empty.
            try
            {
                // Копия, чтобы файл не оставался открытым
                using (Image Img = Image.FromFile(Path)) picture.Image = new Bitmap(Img);
            }
            catch
            {
            }
        }

        private void toolAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            // The description and the pattern are the same string, so only these extensions are
            // offered.
            dlg.Filter = "*.jpg;*.jpeg;*.png;*.bmp;*.gif|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
            if (dlg.ShowDialog(this) != DialogResult.OK) return;
            ClassPhoto Photo = new ClassPhoto();
            Photo.SNoID = SNoID;
            Photo.ServItemID = ServItemID;
            Photo.ServOrderID = ServOrderID;
            // Only the chosen path is set on the record; the note stays at its default.
            Photo.FilePath = dlg.FileName;
            // A result of 0 from PhotoAdd counts as failure.
            if (FormMain.DBase.PhotoAdd(Photo) == 0)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            RefreshTable();
        }

        private void toolDel_Click(object sender, EventArgs e)
        {
            // The second button (No) is the default, so pressing Enter does not delete.
            if (MessageBox.Show(ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine + ClassLoc.S("Требуется подтверждение"), ClassLoc.S("Удалить"),
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
            // toolDel is enabled only while a row is current, so CurrentRow is set here.
            if (!FormMain.DBase.PhotoDel(((ClassPhoto)grid.CurrentRow.DataBoundItem).ID))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            RefreshTable();
        }
    }
}
