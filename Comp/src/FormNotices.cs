/*
 * Lists mail notices in a read-only grid and lets the user create, copy, edit and delete them. On
 * load the grid columns are built by hand, then RefreshTable fills the shared Notices list from
 * FormMain.DBase, swaps each recipient for the matching entry in ClassCash.Persons, and binds the
 * list to the grid. Create, copy and edit open a FormNotice dialog on a ClassNotice and save only
 * when it returns OK. Adding reloads the whole table, while editing and deleting change the bound
 * objects and just repaint the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    public partial class FormNotices : Form
    {
        /// <summary>
        /// The grid's data source once RefreshTable has run; delete removes entries from it
        /// directly, so the grid and the status count follow this list.
        /// </summary>
        private ClassList<ClassNotice> Notices;

        public FormNotices()
        {
            // Must run first, because the helper calls below receive the form after its controls
            // exist.
            InitializeComponent();
            Notices = new ClassList<ClassNotice>();
            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }

        private void FormNotices_Load(object sender, EventArgs e)
        {
            Application.DoEvents();
   
            // Buttons that act on a selected row stay off until grid_CurrentCellChanged finds a
            // bound grid with a current row.
            toolAddOld.Enabled = false; toolEdit.Enabled = false; toolDel.Enabled = false;

            grid.AllowUserToOrderColumns = true;
            // Only the six columns added below are shown, each tied by DataPropertyName to a
            // ClassNotice property; the "Copy" column reads Cc.
            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = false;

            grid.Columns.Add("Event", ClassLoc.S("Событие"));
            grid.Columns.Add("To", ClassLoc.S("Кому"));
            grid.Columns.Add("Copy", ClassLoc.S("Копия"));
            grid.Columns.Add("Bcc", ClassLoc.S("Скрытая копия"));
            grid.Columns.Add("Topic", ClassLoc.S("Тема сообщения"));
            grid.Columns.Add("Body", ClassLoc.S("Текст сообщения"));

            grid.Columns["Event"].Width = 180;
            grid.Columns["To"].Width = 90;
            grid.Columns["Copy"].Width = 90;
            grid.Columns["Bcc"].Width = 90;
            grid.Columns["Topic"].Width = 120;
            grid.Columns["Body"].Width = 200;

            grid.Columns["Event"].DataPropertyName = "EventName";
            grid.Columns["To"].DataPropertyName = "To";
            grid.Columns["Copy"].DataPropertyName = "Cc";
            grid.Columns["Bcc"].DataPropertyName = "Bcc";
            grid.Columns["Topic"].DataPropertyName = "Topic";
            grid.Columns["Body"].DataPropertyName = "Body";

            grid.Columns["To"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Bcc"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            RefreshTable();
        }

        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            toolAddOld.Enabled = false; toolEdit.Enabled = false; toolDel.Enabled = false;
            // Before RefreshTable binds the list, DataSource is null and no row can be acted on.
            if (grid.DataSource == null) return;
            if (grid.CurrentRow == null) return;
            toolAddOld.Enabled = true; toolEdit.Enabled = true; toolDel.Enabled = true;
        }

        private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and have no bound item.
            if (e.RowIndex < 0) return;

            var m = (ClassNotice)grid.Rows[e.RowIndex].DataBoundItem;

            // For a "File" column, Body is opened as a target: empty shows a message, text
            // containing "http" goes to Process.Start, an existing file opens, an existing folder
            // opens in explorer.exe, anything else shows a not-found message; errors from
            // Process.Start are ignored.
            if (grid.Columns[e.ColumnIndex].Name == "File")
            {
                string m_doc = m.Body;
                if (m_doc == "")
                {
                    MessageBox.Show(ClassLoc.S(195003), ClassLoc.S(151007));
                    return;
                }
                if (m_doc.Contains("http"))
                {
                    try { System.Diagnostics.Process.Start(m_doc); } catch { };
                    return;
                }
                if (!System.IO.File.Exists(m_doc))
                {
                    if (System.IO.Directory.Exists(m_doc))
                    {
                        try { System.Diagnostics.Process.Start("explorer.exe", m_doc); } catch { };                        
                    }
                    else MessageBox.Show(ClassLoc.S(195004), ClassLoc.S(151007));
                }
                else
                {
                    try { System.Diagnostics.Process.Start(m_doc); } catch { }
                }
            }
        }

        private void toolEdit_Click(object sender, EventArgs e)
        {
            // FormNotice works on the bound object itself, so after a successful save a repaint is
            // enough to show the changes.
            var m = (ClassNotice)grid.CurrentRow.DataBoundItem;
            var f = new FormNotice(m);
            f.ShowDialog(this);
            if (f.DialogResult != DialogResult.OK) return;

            if (!FormMain.DBase.NoticeEdit(m)) 
            {
                MessageBox.Show(ClassLoc.S("Сбой при сохранении"), ClassLoc.S("Изменить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            grid.Invalidate();
        }

        private void toolDel_Click(object sender, EventArgs e)
        {
            var m = (ClassNotice)grid.CurrentRow.DataBoundItem;
            // Button2 (No) is the default, so pressing Enter does not delete.
            if (MessageBox.Show(ClassLoc.S("Удалить запись без возможности восстановления?"), ClassLoc.S("Удалить"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;

            if (!FormMain.DBase.NoticeDel(m.ID))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // The list entry is removed only after the database delete reports success.
            Notices.Remove(m);
            grid.Invalidate();
            statusSumma.Text = Notices.Count.ToString();
        }

        private void RefreshTable()
        {
            FormMain.DBase.NoticesLoad(Notices);
            // The person cache is refreshed before the lookups below so recipients match current
            // data.
            ClassCash.RefreshPersons();
            foreach (var n in Notices)
            {
                // A recipient with ID 0 is left as loaded; otherwise it is replaced by the cached
                // person with the same ID, e.g. ToPerson.ID 7 becomes the cached person 7, and an
                // ID missing from the cache keeps the loaded object.
                if (n.ToPerson.ID != 0)
                {
                    var p = ClassCash.Persons.FirstOrDefault(x => x.ID == n.ToPerson.ID);
                    if (p != null) n.ToPerson = p;
                }
                if (n.CcPerson.ID != 0)
                {
                    var p = ClassCash.Persons.FirstOrDefault(x => x.ID == n.CcPerson.ID);
                    if (p != null) n.CcPerson = p;
                }
                if (n.BccPerson.ID != 0)
                {
                    var p = ClassCash.Persons.FirstOrDefault(x => x.ID == n.BccPerson.ID);
                    if (p != null) n.BccPerson = p;
                }
            }

            grid.DataSource = Notices;
            grid.Refresh();
            statusSumma.Text = Notices.Count.ToString();
        }

        private void toolAddNew_Click(object sender, EventArgs e)
        {
            var m = new ClassNotice();
            Add(m);
        }

        private void toolAddOld_Click(object sender, EventArgs e)
        {
            var m = (ClassNotice)grid.CurrentRow.DataBoundItem;
            // The copy gets ID 0 so saving it adds a new record and leaves the selected one
            // unchanged.
            m = (ClassNotice)m.Clone();
            m.ID = 0;
            Add(m);
        }

        private void Add(ClassNotice obj)
        {
            var f = new FormNotice(obj);
            if (f.ShowDialog(this) != DialogResult.OK) return;

            // A return of 0 means the insert failed; on success the table is reloaded so the new
            // record appears as the database stored it.
            if (FormMain.DBase.NoticeAdd(obj) == 0)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            RefreshTable();
        }
    }
}
