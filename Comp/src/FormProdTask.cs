/*
 * Edits one production task in a dialog. Shift, batch, operation and person are chosen through
 * their own picker forms and written into the passed ClassProdTask at once. Quantities and the
 * note are copied from the controls only when OK passes its check. Operations come from the chosen
 * batch's Map, so picking a batch clears the operation, and the operation picker will not open
 * without a batch.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Производственное задание: смена, партия, операция маршрутной карты партии, исполнитель,
    /// количество и примечание. Сохранить возвращает OK; задание сохраняет вызывающая форма.
    /// Только для просмотра - без сохранения.
    /// </summary>
    public partial class FormProdTask : Form
    {
        /// <summary>
        /// Pickers write into this object directly, so their choices are already in it even when
        /// the dialog ends without OK.
        /// </summary>
        private ClassProdTask _ProdTask;
        private bool FlagReadOnly;

        public FormProdTask(ClassProdTask objProdTask, bool ReadOnly)
        {
            InitializeComponent();
            _ProdTask = objProdTask;
            FlagReadOnly = ReadOnly;
            ClassLoc.Translate(this);
        }

        private void FormProdTask_Load(object sender, EventArgs e)
        {
            // Read-only mode disables the whole edit group and hides OK, so nothing can reach the
            // task.
            groupBox1.Enabled = !FlagReadOnly;
            btnOK.Visible = !FlagReadOnly;
            refShift.ObjText = _ProdTask.ShiftDes;
            // Delete is offered only when a shift is set; ID 0 marks none.
            refShift.EnabledDel = _ProdTask.Shift.ID != 0;
            refBatch.ObjText = _ProdTask.BatchNum;
            refOperation.ObjText = OperationText();
            refPerson.ObjText = _ProdTask.PersonFIO;
            refPerson.EnabledDel = _ProdTask.Person.ID != 0;
            // Only the upper bound is clamped: with a Maximum of 1000, a stored Qty of 1500 shows
            // as 1000, and OK would then save 1000.
            numQty.Value = Math.Min(_ProdTask.Qty, (int)numQty.Maximum);
            numMadeQty.Value = Math.Min(_ProdTask.MadeQty, (int)numMadeQty.Maximum);
            txtNote.Text = _ProdTask.Note;
        }

        private string OperationText()
        {
            // ID 0 means no operation and gives an empty text; otherwise number and name are
            // joined by a space, so 10 and Turning give "10 Turning".
            if (_ProdTask.Operation.ID == 0) return "";
            return _ProdTask.OperationNum + " " + _ProdTask.OperationName;
        }

        private void refShift_EventRefClick()
        {
            FormShifts F = new FormShifts();
            // Cancel, or OK with no selection, leaves the current shift untouched; the batch,
            // operation and person pickers follow the same pattern.
            if (F.ShowDialog(this) != DialogResult.OK) return;
            if (F.SelectedShift == null) return;
            _ProdTask.Shift = F.SelectedShift;
            refShift.ObjText = _ProdTask.ShiftDes;
            refShift.EnabledDel = true;
        }

        private void refShift_EventDelClick()
        {
            // Only the task's shift is reset here; this handler does not change refShift's text.
            _ProdTask.Shift = new ClassShift();
        }

        private void refBatch_EventRefClick()
        {
            FormBatches F = new FormBatches();
            if (F.ShowDialog(this) != DialogResult.OK) return;
            if (F.SelectedBatch == null) return;
            _ProdTask.Batch = F.SelectedBatch;
            refBatch.ObjText = _ProdTask.BatchNum;
            // Операция берется из маршрутной карты партии
            _ProdTask.Operation = new ClassTechProcOp();
            // Clearing the text keeps the display in step with the reset operation; OK stays
            // blocked until an operation from the new batch is picked.
            refOperation.ObjText = "";
        }

        private void refOperation_EventRefClick()
        {
            // Without a batch there is no Map to list operations from.
            if (_ProdTask.Batch.ID == 0)
            {
                MessageBox.Show(ClassLoc.S("Не выбрана партия"), ClassLoc.S("Операция"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            FormTPOps F = new FormTPOps(_ProdTask.Batch.Map);
            if (F.ShowDialog(this) != DialogResult.OK) return;
            if (F.SelectedOperation == null) return;
            _ProdTask.Operation = F.SelectedOperation;
            refOperation.ObjText = OperationText();
        }

        private void refPerson_EventRefClick()
        {
            FormPersons F = new FormPersons();
            if (F.ShowDialog(this) != DialogResult.OK) return;
            if (F.SelectedPerson == null) return;
            _ProdTask.Person = F.SelectedPerson;
            refPerson.ObjText = _ProdTask.PersonFIO;
            refPerson.EnabledDel = true;
        }

        private void refPerson_EventDelClick()
        {
            _ProdTask.Person = new ClassPerson();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Shift and person may stay empty; only batch and operation are required.
            if (_ProdTask.Batch.ID == 0 || _ProdTask.Operation.ID == 0)
            {
                MessageBox.Show(ClassLoc.S("Не выбрана операция"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Quantities and note reach the task only here, after the check; closing any other way
            // leaves them as they were.
            _ProdTask.Qty = (int)numQty.Value;
            _ProdTask.MadeQty = (int)numMadeQty.Value;
            _ProdTask.Note = txtNote.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
