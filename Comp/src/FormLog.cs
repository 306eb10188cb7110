/*
 * Lists operation log records that match a filter and lets the user change the filter, delete the
 * listed records, preview them or print them. The constructor creates the filter for the current
 * month. After the search dialog returns OK, RefreshTable reloads Recs from the database through
 * that filter, rebinds the grid and sets which buttons are enabled. Delete, preview and print each
 * act on the whole current list, not on the selected row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Журнал операций: записи прихода и расхода по условиям отбора (FormLogFind), их удаление,
    /// просмотр и печать.
    /// </summary>
    public partial class FormLog : Form
    {
        private ClassDB DB;
        private ClassConfig Config;
        private ClassFilterRec Filter;
        private BindingList<ClassRec> Recs;

        public FormLog(ClassDB objDB, ClassConfig objConfig)
        {
            InitializeComponent();

            Text = ClassLoc.Str("EventLog");
            toolFind.Text = ClassLoc.Str("SearchCriteria") + "...";
            toolDel.Text = ClassLoc.Str("Delete") + "...";
            toolView.Text = ClassLoc.Str("Preview");
            toolPrint.Text = ClassLoc.Str("Print") + "...";
            statusInfo.Text = ClassLoc.Str("RecordCount") + ":";

            DB = objDB;
            Config = objConfig;
            Recs = new BindingList<ClassRec>();

            // The log opens on the current month.
            Filter = new ClassFilterRec();
            Filter.IsPeriod = true;
            // For a date on the 17th, AddDays(1 - 17) steps back 16 days to the 1st. DTEnd is
            // today's date at midnight.
            Filter.DTBegin = DateTime.Now.Date.AddDays(1 - DateTime.Now.Day);
            Filter.DTEnd = DateTime.Now.Date;

            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(Config, this);
        }

        private void FormLog_Load(object sender, EventArgs e)
        {
            // Columns are added by hand with autogeneration off, so only the listed properties
            // appear, in this order.
            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = false;
            AddColumn("SN", ClassLoc.Str("NoP"), "SN", 40);
            AddColumn("DT", ClassLoc.Str("Date"), "DT", 110);
            AddColumn("Event", ClassLoc.St("Операция|Event"), "EventName", 70);
            AddColumn("Name", ClassLoc.Str("ComponentName"), "CompName", 180);
            AddColumn("Body", ClassLoc.Str("Package"), "BodyName", 70);
            AddColumn("Manufact", ClassLoc.Str("Manufacturer"), "Manufact", 90);
            AddColumn("Num", ClassLoc.Str("Qty"), "Num", 50);
            AddColumn("Price", ClassLoc.Str("Price"), "sPrice", 60);
            AddColumn("Summa", ClassLoc.Str("Total"), "sSumma", 70);
            AddColumn("Store", ClassLoc.Str("Storage"), "StoreName", 100);
            AddColumn("Doc", ClassLoc.Str("DocNumber"), "DocNumber", 60);
            AddColumn("User", ClassLoc.Str("User"), "UserName", 90);
            grid.Columns["DT"].DefaultCellStyle.Format = "g";
            grid.Columns["Price"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["Summa"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            RefreshTable();
        }

        /// <summary>
        /// The name is used both to add the column and to look it up again, so names must be
        /// unique. Load also finds DT, Price and Summa by these names.
        /// </summary>
        private void AddColumn(string Name, string Header, string Property, int Width)
        {
            grid.Columns.Add(Name, Header);
            grid.Columns[Name].DataPropertyName = Property;
            grid.Columns[Name].Width = Width;
        }

        private void RefreshTable()
        {
            // RecsLoad fills the same Recs list in place. Clearing DataSource first makes the grid
            // bind afresh to that list object.
            DB.RecsLoad(Filter, Recs);
            grid.DataSource = null;
            grid.DataSource = Recs;
            statusCount.Text = Recs.Count.ToString();
            toolView.Enabled = Recs.Count != 0;
            toolPrint.Enabled = Recs.Count != 0;
            // An empty list disables view, print and delete. Delete also needs the active user to
            // hold GrantAdm.
            toolDel.Enabled = Recs.Count != 0 && DB.Users.ActiveUser.GrantAdm;
        }

        private void toolFind_Click(object sender, EventArgs e)
        {
            FormLogFind Dialog = new FormLogFind(DB, Config, Filter);
            // Any result other than OK leaves the table as it is.
            if (Dialog.ShowDialog(this) != DialogResult.OK) return;
            RefreshTable();
        }

        private void toolDel_Click(object sender, EventArgs e)
        {
            // Button2 makes No the default answer, so pressing Enter does not delete.
            if (MessageBox.Show(ClassLoc.Str("DeletedPermanently") + Environment.NewLine + ClassLoc.Str("ConfirmationRequired"),
                                ClassLoc.Str("Delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2) == DialogResult.No) return;
            // Every record in the current list is deleted, not only the selected row. The loop
            // stops at the first RecDel that returns false, so later records stay. The table is
            // reloaded either way.
            foreach (ClassRec R in Recs)
            {
                if (DB.RecDel(R.ID)) continue;
                MessageBox.Show(ClassLoc.Str("OperationFailed"), ClassLoc.Str("Delete"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                break;
            }
            RefreshTable();
        }

        private void toolView_Click(object sender, EventArgs e)
        {
            // A List copy of Recs is passed along with the filter. A false result is reported as
            // the printer not being available.
            if (!new ClassPrintLo(Config).Preview(Filter, new List<ClassRec>(Recs)))
            {
                MessageBox.Show(ClassLoc.Str("PrinterNotAvailable"), ClassLoc.Str("Preview"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void toolPrint_Click(object sender, EventArgs e)
        {
            // Same as preview: a copy of the list is passed, and a false result is reported as no
            // printer.
            if (!new ClassPrintLo(Config).Print(Filter, new List<ClassRec>(Recs)))
            {
                MessageBox.Show(ClassLoc.Str("PrinterNotAvailable"), ClassLoc.Str("Print"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
