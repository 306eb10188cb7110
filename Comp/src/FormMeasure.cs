/*
 * Edits a measuring instrument passed in by the caller: a type chosen from a reference dialog, an
 * inventory number and an optional verification date. The type is written to the object as soon as
 * it is chosen, even if the form is later closed without saving. The number and date are written
 * only on Save. The caller reads the edited object through Measure.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Карточка средства измерения: тип (из справочника), инвентарный номер, дата поверки.
    /// Правит переданный объект; вызывающий читает Measure после OK и пишет его в БД.
    /// </summary>
    public partial class FormMeasure : Form
    {
        private ClassMeasure _Measure;

        public ClassMeasure Measure { get { return _Measure; } }

        public FormMeasure(ClassMeasure newMeasure)
        {
            InitializeComponent();
            _Measure = newMeasure;
            ClassLoc.Translate(this);
        }

        private void FormMeasure_Load(object sender, EventArgs e)
        {
            // An ID of 0 means no type is set yet. Save then stays disabled until
            // refMeasure_EventRefClick picks one.
            if (_Measure.RefMeasure.ID != 0)
                refMeasure.ObjText = _Measure.MeasureName;
            else
                btnSave.Enabled = false;
            refMeasure.EnabledDel = false;

            txtNum.Text = _Measure.Num;
            // The picker's checkbox stands for whether a date exists. An unchecked box is saved as
            // null.
            dtDT.Checked = _Measure.DT.HasValue;
            if (_Measure.DT.HasValue) dtDT.Value = _Measure.DT.Value;
        }

        private void refMeasure_EventRefClick()
        {
            FormRefMeasures f = new FormRefMeasures();
            if (f.ShowDialog(this) != DialogResult.OK) return;
            // OK with no selection leaves both the measure and the Save button unchanged.
            if (f.SelectedRefMeasure == null) return;

            _Measure.RefMeasure = f.SelectedRefMeasure;
            refMeasure.ObjText = _Measure.MeasureName;
            btnSave.Enabled = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            _Measure.Num = txtNum.Text;
            // .Date drops the time part, so only the day is stored.
            _Measure.DT = dtDT.Checked ? dtDT.Value.Date : (DateTime?)null;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
