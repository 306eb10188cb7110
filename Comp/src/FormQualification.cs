/*
 * Edits, in place, a ClassPersonPosition owned by the caller. A position is picked through
 * FormPositions and written to that object at once, while the level is written only on Save. Save
 * refuses an object whose position ID is 0 and stores a level of 0 as null.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Квалификация сотрудника: должность и разряд (0 - без разряда). Сохранить возвращает OK;
    /// сохраняет вызывающая форма.
    /// </summary>
    public partial class FormQualification : Form
    {
        private ClassPersonPosition _PersonPosition;

        public FormQualification(ClassPersonPosition objPersonPosition)
        {
            InitializeComponent();
            _PersonPosition = objPersonPosition;
            ClassLoc.Translate(this);
        }

        private void FormQualification_Load(object sender, EventArgs e)
        {
            // ID 0 means no position is chosen, so the control keeps its empty text.
            if (_PersonPosition.Position.ID != 0) refPosition.ObjText = _PersonPosition.Position.Name;
            // A null level shows as 0, and levels above the control's Maximum of 20 are clamped,
            // e.g. 25 shows as 20.
            numLevel.Value = Math.Min(_PersonPosition.Level ?? 0, (int)numLevel.Maximum);
        }

        private void refPosition_EventRefClick()
        {
            FormPositions F = new FormPositions();
            if (F.ShowDialog(this) != DialogResult.OK) return;
            if (F.SelectedPosition == null) return;
            // Written to the caller's object immediately, even if the form is then closed without
            // Save.
            _PersonPosition.Position = F.SelectedPosition;
            refPosition.ObjText = _PersonPosition.Position.Name;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (_PersonPosition.Position.ID == 0)
            {
                MessageBox.Show(ClassLoc.S("Не выбрана должность"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // For example, 3 is stored as 3, while 0 is stored as null.
            _PersonPosition.Level = numLevel.Value == 0 ? (int?)null : (int)numLevel.Value;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
