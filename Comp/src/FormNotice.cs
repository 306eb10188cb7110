/*
 * Edits a notice inside a dialog and writes every change straight into the notice object it was
 * given. Load fills the event list from the enum and copies the notice's fields into the controls.
 * Picking a recipient or a file writes to the notice at once, whatever button later closes the
 * dialog. Event, topic and body reach the notice only through OK, which also returns
 * DialogResult.OK.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Уведомление о событии: событие, тема, текст, получатели и вложение. Сохранить возвращает
    /// OK; уведомление сохраняет вызывающая форма.
    /// </summary>
    public partial class FormNotice : Form
    {
        /// <summary>
        /// The notice passed in by the caller; every handler below reads and writes this same
        /// object.
        /// </summary>
        private ClassNotice _Notice;

        public FormNotice(ClassNotice objNotice)
        {
            InitializeComponent();
            _Notice = objNotice;
            // Runs after InitializeComponent so the controls it translates already exist.
            ClassLoc.Translate(this);
        }

        private void FormNotice_Load(object sender, EventArgs e)
        {
            // Items are added in the enum's value order, so a list position lines up with an enum
            // value.
            foreach (ClassNotice.enumEvent Event in Enum.GetValues(typeof(ClassNotice.enumEvent)))
            {
                cbEvent.Items.Add(ClassNotice.GetEventName(Event));
            }
            // This assumes the enum values run 0, 1, 2… with no gaps, so a value is its own list
            // index; btnOK_Click casts the index back the same way.
            cbEvent.SelectedIndex = (int)_Notice.Event;
            txtTopic.Text = _Notice.Topic;
            txtBody.Text = _Notice.Body;
            refTo.ObjText = _Notice.To;
            refCc.ObjText = _Notice.Cc;
            refBcc.ObjText = _Notice.Bcc;
            refAttachment.ObjText = _Notice.Attachment;
        }

        // Получатель из справочника сотрудников; null - выбор отменен
        private ClassPerson SelectPerson()
        {
            FormPersons F = new FormPersons();
            // Any result other than OK, including closing the window, counts as a cancel.
            if (F.ShowDialog(this) != DialogResult.OK) return null;
            return F.SelectedPerson;
        }

        private void refTo_EventRefClick()
        {
            ClassPerson P = SelectPerson();
            if (P == null) return;
            _Notice.ToPerson = P;
            // The shown text is read back from To rather than built here, so the field shows
            // whatever the notice derives from the new person.
            refTo.ObjText = _Notice.To;
        }

        private void refTo_EventDelClick()
        {
            // Clears the recipient by giving it an empty person rather than null.
            _Notice.ToPerson = new ClassPerson();
        }

        private void refCc_EventRefClick()
        {
            ClassPerson P = SelectPerson();
            if (P == null) return;
            _Notice.CcPerson = P;
            refCc.ObjText = _Notice.Cc;
        }

        private void refCc_EventDelClick()
        {
            _Notice.CcPerson = new ClassPerson();
        }

        private void refBcc_EventRefClick()
        {
            ClassPerson P = SelectPerson();
            if (P == null) return;
            _Notice.BccPerson = P;
            refBcc.ObjText = _Notice.Bcc;
        }

        private void refBcc_EventDelClick()
        {
            _Notice.BccPerson = new ClassPerson();
        }

        private void refAttachment_EventRefClick()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            if (dlg.ShowDialog(this) != DialogResult.OK) return;
            // Stores the full path of the chosen file.
            _Notice.Attachment = dlg.FileName;
            refAttachment.ObjText = _Notice.Attachment;
        }

        private void refAttachment_EventDelClick()
        {
            _Notice.Attachment = "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _Notice.Event = (ClassNotice.enumEvent)cbEvent.SelectedIndex;
            _Notice.Topic = txtTopic.Text;
            _Notice.Body = txtBody.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
