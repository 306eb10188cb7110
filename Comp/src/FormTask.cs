/*
 * Edits the passed ClassTask in place. Load copies its fields into the controls, and the performer
 * picker writes a FormPersons choice straight into Person. Save checks the name, writes the other
 * fields back and closes with OK, and the caller reads the same object through Task. If the dialog
 * is cancelled, only a performer choice or clear made before cancelling has already reached the
 * task.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Карточка задания: наименование, тема, вид, исполнитель, сроки, приоритет и примечание.
    /// Сохранить возвращает OK; задание сохраняет вызывающая форма.
    /// </summary>
    public partial class FormTask : Form
    {
        private ClassTask _Task;

        public ClassTask Task
        {
            get { return _Task; }
        }

        public FormTask(ClassTask objTask)
        {
            InitializeComponent();
            _Task = objTask;
            ClassLoc.Translate(this);
        }

        private void FormTask_Load(object sender, EventArgs e)
        {
            cbKind.Items.Add(ClassLoc.S("Нет"));
            cbKind.Items.Add(ClassLoc.S("На ознакомление"));
            cbKind.Items.Add(ClassLoc.S("На исполнение"));
            txtName.Text = _Task.Name;
            txtTopic.Text = _Task.Topic;
            // Kind is an index into the three items just added, so a stored value outside 0..2
            // shows as the first item; for example, Kind 5 shows index 0, and saving then writes 0
            // back.
            cbKind.SelectedIndex = _Task.Kind >= 0 && _Task.Kind < cbKind.Items.Count ? _Task.Kind : 0;
            refPerson.ObjText = _Task.PersonFIO;
            // The clear button is offered only when the performer has a nonzero ID.
            refPerson.EnabledDel = _Task.Person.ID != 0;
            dtData.Value = _Task.Data;
            dtDataEnd.Value = _Task.DataEnd;
            // Setting a NumericUpDown Value outside Minimum..Maximum throws, so Priority is
            // clamped first; for example, with a Maximum of 10, a Priority of 15 shows as 10.
            numPriority.Value = Math.Max(numPriority.Minimum, Math.Min(_Task.Priority, numPriority.Maximum));
            txtNote.Text = _Task.Note;
        }

        private void refPerson_EventRefClick()
        {
            FormPersons F = new FormPersons();
            if (F.ShowDialog(this) != DialogResult.OK) return;
            // An OK result with no person picked leaves the current performer unchanged.
            if (F.SelectedPerson == null) return;
            _Task.Person = F.SelectedPerson;
            refPerson.ObjText = _Task.PersonFIO;
            refPerson.EnabledDel = true;
        }

        private void refPerson_EventDelClick()
        {
            // Clearing replaces Person with a newly constructed ClassPerson rather than null.
            _Task.Person = new ClassPerson();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A name made only of spaces counts as empty, and the form stays open.
            if (txtName.Text.Trim() == "")
            {
                MessageBox.Show(ClassLoc.S("Не указано наименование"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            _Task.Name = txtName.Text.Trim();
            _Task.Topic = txtTopic.Text;
            // Kind is saved as the item index, so the item order in Load defines the stored values
            // 0, 1 and 2.
            _Task.Kind = cbKind.SelectedIndex;
            // Only the date part is kept; the time part of the pickers is dropped.
            _Task.Data = dtData.Value.Date;
            _Task.DataEnd = dtDataEnd.Value.Date;
            _Task.Priority = (int)numPriority.Value;
            _Task.Note = txtNote.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
