using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Выбор периода: начало и конец (даты без времени); читаются после OK.
    /// </summary>
    public partial class DialogPeriod : Form
    {
        private DateTime _DateBegin;
        private DateTime _DateEnd;

        public DateTime DateBegin { get { return _DateBegin; } }
        public DateTime DateEnd { get { return _DateEnd; } }

        public DialogPeriod(DateTime newBegin, DateTime newEnd)
        {
            InitializeComponent();

            _DateBegin = newBegin;
            _DateEnd = newEnd;

            ClassLoc.Translate(this);
        }

        private void DialogPeriod_Load(object sender, EventArgs e)
        {
            // Before the first choice some callers pass an unset filter date (DateTime.MinValue),
            // which the picker cannot show; today stands in for it.
            dtBegin.Value = _DateBegin < DateTimePicker.MinimumDateTime ? DateTime.Today : _DateBegin;
            dtEnd.Value = _DateEnd < DateTimePicker.MinimumDateTime ? DateTime.Today : _DateEnd;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _DateBegin = dtBegin.Value.Date;
            _DateEnd = dtEnd.Value.Date;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
