/*
 * Edits the database file path held in a ClassConfig. Load shows the current path, and the browse
 * button can replace it with a chosen .mdb file. Save writes the trimmed path back and calls
 * Config.Save.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Путь к файлу базы данных. Сохранение записывает настройки (Comp.xml); новый путь действует
    /// после перезапуска программы.
    /// </summary>
    public partial class FormPathDB : Form
    {
        private ClassConfig Config;

        public FormPathDB(ClassConfig objConfig)
        {
            InitializeComponent();

            // Texts come from ClassLoc.Str keys rather than from ClassLoc.Translate.
            this.Text = ClassLoc.Str("SelectDatabase");
            groupBox1.Text = ClassLoc.Str("MDB");
            lblPath.Text = ClassLoc.Str("PathDatabaseFile") + ":";
            btnSave.Text = ClassLoc.Str("Save");

            Config = objConfig;
        }

        private void FormPathDB_Load(object sender, EventArgs e)
        {
            txtPath.Text = Config.PathDB;
        }

        private void btnPath_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = ClassLoc.Str("Database");
            dialog.Filter = "*.mdb|*.mdb";
            // Cancelling the dialog leaves the typed path unchanged.
            if (dialog.ShowDialog(this) != DialogResult.OK) return;
            txtPath.Text = dialog.FileName;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Config.PathDB = txtPath.Text.Trim();
            Config.Save();
            // When the form is shown modally, setting DialogResult also closes it.
            DialogResult = DialogResult.OK;
        }
    }
}
