/*
 * Edits one note in a dialog. The constructor stores the starting text and the length limit, and
 * Load puts the text into the box. Save copies the box back to Note and closes with OK; any other
 * close leaves Note as it was at the start.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Ввод примечания с ограничением длины; Сохранить возвращает OK и текст в Note.
    /// </summary>
    public partial class FormNote : Form
    {
        private string _Note;

        public string Note
        {
            get { return _Note; }
        }

        public FormNote(string newNote, int MaxLength)
        {
            InitializeComponent();
            _Note = newNote;
            txtNote.MaxLength = MaxLength;
            ClassLoc.Translate(this);
        }

        private void FormNote_Load(object sender, EventArgs e)
        {
            txtNote.Text = _Note;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _Note = txtNote.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
