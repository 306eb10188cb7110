/*
 * Edits how a production task was carried out: the made quantity, the begin and end times, the
 * state and a note. Load fills the state list and shows the task. The save button writes the
 * values back into the same task object and derives Duration from the two times.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Выполнение производственного задания: изготовленное количество, время начала и окончания,
    /// статус. Правит переданное задание; запись в БД делает вызывающий.
    /// </summary>
    public partial class FormExecution : Form
    {
        private ClassProdTask _Task;

        public FormExecution(ClassProdTask newTask)
        {
            InitializeComponent();
            _Task = newTask;
            ClassLoc.Translate(this);
        }

        private void FormExecution_Load(object sender, EventArgs e)
        {
            // Index i of the list is state i + 1 (Created ... Finished).
            for (int i = (int)ClassProdTask.enumState.Created; i <= (int)ClassProdTask.enumState.Finished; i++)
                cbState.Items.Add(ClassProdTask.GetStateName((ClassProdTask.enumState)i));

            txtOperation.Text = _Task.OperationNum + " " + _Task.OperationName;
            txtBatch.Text = _Task.BatchNum;
            txtQty.Text = _Task.Qty.ToString();
            // NumericUpDown rejects values outside 0..1000000, so MadeQty must lie in that range
            // when the form loads.
            numMadeQty.Value = _Task.MadeQty;
            // An unchecked picker means no time is recorded; save turns that back into null.
            dtTimeBegin.Checked = _Task.TimeBegin.HasValue;
            if (_Task.TimeBegin.HasValue) dtTimeBegin.Value = _Task.TimeBegin.Value;
            dtTimeEnd.Checked = _Task.TimeEnd.HasValue;
            if (_Task.TimeEnd.HasValue) dtTimeEnd.Value = _Task.TimeEnd.Value;
            // A state below 1 gives index -1 or less. At -1 the list shows no selection, and the
            // guard at save then keeps the old state.
            cbState.SelectedIndex = (int)_Task.State - 1;
            txtNote.Text = _Task.Note;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            _Task.MadeQty = (int)numMadeQty.Value;
            _Task.TimeBegin = dtTimeBegin.Checked ? dtTimeBegin.Value : (DateTime?)null;
            _Task.TimeEnd = dtTimeEnd.Checked ? dtTimeEnd.Value : (DateTime?)null;
            // Duration holds the seconds worked, which DurationFact shows in hours.
            if (_Task.TimeBegin.HasValue && _Task.TimeEnd.HasValue && _Task.TimeEnd > _Task.TimeBegin)
                _Task.Duration = (int)(_Task.TimeEnd.Value - _Task.TimeBegin.Value).TotalSeconds;
            if (cbState.SelectedIndex >= 0)
                _Task.State = (ClassProdTask.enumState)(cbState.SelectedIndex + 1);
            _Task.Note = txtNote.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
