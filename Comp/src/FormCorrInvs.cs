/*
 * Shows a list of ClassCorrInv records from FormMain.DBase and lets the user filter, add, edit,
 * delete, open positions, post one, or pick one and return it. RefreshTable is the only path that
 * reloads Items. It relinks each item to cached documents and users, applies the document, period
 * and search filters in that order, and rebinds the grid; every filter control calls it after
 * changing its state. grid_CurrentCellChanged sets _SelectedItem and enables the actions, and the
 * edit, delete and select handlers rely on that. Posting writes each position's new quantity and
 * price to its record and tries to restore the old values if a write fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    public partial class FormCorrInvs : Form
    {
        /// <summary>
        /// Document filter. RefreshTable narrows the list to this document only when its ID is
        /// nonzero; the constructor turns a null argument into a fresh ClassDoc.
        /// </summary>
        ClassDoc _Doc;
        /// <summary>
        /// Each filter step in RefreshTable replaces this with a new list, so the grid's DataSource
        /// always points at the latest instance, not a shared one.
        /// </summary>
        ClassList<ClassCorrInv> Items;
        /// <summary>
        /// Set from the grid's current row; callers read it through SelectedItem after the form
        /// closes with OK.
        /// </summary>
        ClassCorrInv _SelectedItem;
        /// <summary>
        /// The period filter applies only while this is true; the dates are kept when it is
        /// cleared, so the next period dialog opens with them.
        /// </summary>
        bool IsPeriod;
        DateTime PeriodBegin;
        DateTime PeriodEnd;
        ClassTabMenu TabMenu;

        public ClassCorrInv SelectedItem { get { return _SelectedItem; } }

        /// <summary>
        /// InitializeComponent must run first, because the captions set below belong to controls it
        /// creates.
        /// </summary>
        public FormCorrInvs(ClassDoc objDoc = null)
        {
            InitializeComponent();
            toolAdd.Text = ClassLoc.S(205001, "") + "...";
            toolDel.Text = ClassLoc.S("Удалить");
            toolSelect.Text = ClassLoc.S("Выбрать");
            lblPeriod.Text = ClassLoc.S(109001, "") + ":";
            if (objDoc != null) { _Doc = objDoc; }
            else { _Doc = new ClassDoc(); }
            Items = new ClassList<ClassCorrInv>();
            PeriodBegin = DateTime.Now.Date;
            PeriodEnd = DateTime.Now.Date;
            ClassUI.AdjustForm(this);
            TabMenu = new ClassTabMenu(grid);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }

        private void FormCorrInvs_Load(object sender, EventArgs e)
        {
            Application.DoEvents(); // обновить интерфейс
            // Every action starts disabled; grid_CurrentCellChanged enables them once a bound row
            // is current.
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            toolPosition.Enabled = false;
            toolSelect.Enabled = false;
            toolContextRun.Enabled = false;
            refFilterPeriod.EmptyText = ClassLoc.S(165003, "");
            // When the form is opened for a specific document, its number appears in the filter
            // box from the start.
            if (_Doc.ID != 0) { refDoc.ObjText = _Doc.DocN; }
            grid.AllowUserToOrderColumns = true;
            // Columns are defined by hand below; DataPropertyName maps them to the item properties
            // Num, Data, DocNum and UserName.
            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = false;
            // A link column, so a click on the document number goes through grid_CellContentClick.
            DataGridViewLinkColumn colDoc = new DataGridViewLinkColumn();
            colDoc.Name = "Doc";
            colDoc.HeaderText = ClassLoc.S("Первичный документ");
            grid.Columns.Add("Num", ClassLoc.S("Номер счета-фактуры"));
            grid.Columns.Add("Data", ClassLoc.S("Дата счета-фактуры"));
            grid.Columns.Add(colDoc);
            grid.Columns.Add("User", ClassLoc.S("Пользователь"));
            grid.Columns["Num"].Width = 90;
            grid.Columns["Data"].Width = 90;
            grid.Columns["Doc"].Width = 90;
            grid.Columns["User"].Width = 120;
            grid.Columns["Num"].DataPropertyName = "Num";
            grid.Columns["Data"].DataPropertyName = "Data";
            grid.Columns["Doc"].DataPropertyName = "DocNum";
            grid.Columns["User"].DataPropertyName = "UserName";
            grid.Columns["Data"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // First load.
            RefreshTable();
        }

        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            // Disable first so an unbound grid or a missing current row leaves every action off.
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            toolPosition.Enabled = false;
            toolSelect.Enabled = false;
            toolContextRun.Enabled = false;
            if (grid.DataSource == null) { return; }
            if (grid.CurrentRow == null) { return; }

            // Editing needs GrantEditCatalogs and deleting needs GrantCancel; positions, select
            // and posting need only a current row.
            if (FormMain.DBase.Users.ActiveUser.GrantEditCatalogs) { toolEdit.Enabled = true; }
            if (FormMain.DBase.Users.ActiveUser.GrantCancel) { toolDel.Enabled = true; }
            toolPosition.Enabled = true;
            toolSelect.Enabled = true;
            toolContextRun.Enabled = true;
            _SelectedItem = (ClassCorrInv)grid.CurrentRow.DataBoundItem;
        }

        private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means a header cell was clicked.
            if (e.RowIndex < 0) { return; }
            if (grid.Columns[e.ColumnIndex].Name == "Doc")
            {
                ClassCorrInv item = (ClassCorrInv)grid.Rows[e.RowIndex].DataBoundItem;
                // Opens the item's Doc, which RefreshTable has already swapped for the cached
                // instance where one matched.
                FormDocIn fDoc = new FormDocIn(FormMain.DBase, FormMain.Conf, item.Doc);
                fDoc.ShowDialog();
            }
        }

        private void toolAdd_Click(object sender, EventArgs e)
        {
            // форма реквизитов
            ClassCorrInv item = new ClassCorrInv();
            // The new record is stamped with the active user before the detail form opens.
            item.User = FormMain.DBase.Users.ActiveUser;
            FormCorrInv fItem = new FormCorrInv(item);
            if (fItem.ShowDialog(this) != DialogResult.OK) { return; }
            // A zero return from CorrInvAdd is treated as failure; nothing is logged and the list
            // is left as it was.
            if (FormMain.DBase.CorrInvAdd(item) == 0)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            FormMain.DBase.UserLogAdd(ClassUserLog.eAction.CorrInvAdd, 0, item.Num, 0);
            // Reloads the list because the new record is not in Items yet.
            RefreshTable();
        }

        private void toolEdit_Click(object sender, EventArgs e)
        {
            // форма реквизитов
            ClassCorrInv item_old = (ClassCorrInv)_SelectedItem.Clone();
            // The form receives _SelectedItem itself, so the clone taken above is the only copy of
            // the old values used to build the change log.
            FormCorrInv fItem = new FormCorrInv(_SelectedItem);
            fItem.ShowDialog(this);
            if (fItem.DialogResult != DialogResult.OK) { return; }
            if (!FormMain.DBase.CorrInvEdit(_SelectedItem))
            {
                MessageBox.Show(ClassLoc.S("Сбой при сохранении"), ClassLoc.S("Изменить"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string dif = ClassEqObjects.GetDifferences(item_old, _SelectedItem, _SelectedItem.Num);
            FormMain.DBase.UserLogAdd(ClassUserLog.eAction.CorrInvEdit, 0, dif, 0);
            // The edited object is already in Items, so a redraw is enough without a reload.
            grid.Invalidate(); // перерисовать грид
        }

        private void toolDel_Click(object sender, EventArgs e)
        {
            // удаление
            if (MessageBox.Show(
                ClassLoc.S("Удалить счет-фактуру без возможности восстановления?"),
                ClassLoc.S("Удалить"), MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                == System.Windows.Forms.DialogResult.No) { return; }
            // MessageBoxDefaultButton.Button2 makes No the default, so pressing Enter cancels the
            // deletion.
            if (!FormMain.DBase.CorrInvDel(_SelectedItem.ID))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            FormMain.DBase.UserLogAdd(ClassUserLog.eAction.CorrInvDel, 0, _SelectedItem.Num, 0);
            // The row is dropped locally instead of reloading, and the count is updated by hand to
            // match.
            Items.Remove(_SelectedItem);
            grid.Invalidate(); // перерисовать грид
            statusSumma.Text = Items.Count.ToString();
        }

        private void toolSelect_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close lets the caller see OK and read SelectedItem.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void refFilterPeriod_EventRefClick()
        {
            // The dialog is seeded with the last chosen period, or today's date on first use.
            DialogPeriod dialog = new DialogPeriod(PeriodBegin, PeriodEnd);
            if (dialog.ShowDialog(this) != DialogResult.OK) { return; }
            IsPeriod = true;
            PeriodBegin = dialog.DateBegin;
            PeriodEnd = dialog.DateEnd;
            refFilterPeriod.ObjText = PeriodBegin.ToShortDateString() + " - " + PeriodEnd.ToShortDateString();
            refFilterPeriod.EnabledDel = true;
            RefreshTable();
        }

        private void refFilterPeriod_EventDelClick()
        {
            // Only the flag is cleared; PeriodBegin and PeriodEnd stay for the next dialog.
            IsPeriod = false;
            refFilterPeriod.EnabledDel = false;
            RefreshTable();
        }

        private void RefreshTable()
        {
            // Reloads everything from the database before filtering, so earlier filtering never
            // carries over.
            FormMain.DBase.CorrInvsLoad(Items);
            ClassCash.RefreshDocs();
            foreach (ClassCorrInv item in Items)
            {
                // Each item's Doc and User are replaced by the cached instance with the same ID;
                // an item keeps its loaded object when no match exists.
                ClassDoc doc = ClassCash.Docs.FirstOrDefault(x => x.ID == item.Doc.ID);
                if (doc != null) { item.Doc = doc; }
                ClassUser user = FormMain.DBase.Users.Items.FirstOrDefault(x => x.ID == item.User.ID);
                if (user != null) { item.User = user; }
            }
            // Example: 10 loaded items, 4 linked to _Doc, 2 of those dated within the period
            // (bounds inclusive), and 1 whose Num or DocNum contains the search text in any letter
            // case.
            if (_Doc.ID != 0)
            {
                var query = Items.Where(x => x.Doc.ID == _Doc.ID);
                Items = new ClassList<ClassCorrInv>(query.ToList());
            }
            if (IsPeriod)
            {
                var query = Items.Where(x => x.Data >= PeriodBegin && x.Data <= PeriodEnd);
                Items = new ClassList<ClassCorrInv>(query.ToList());
            }            
            // An empty search box turns the text filter off.
            if (toolSearch.Text != "")
            {
                string text = toolSearch.Text.ToLower();
                var query = Items.Where(x => x.Num.ToLower().Contains(text)
                    || x.DocNum.ToLower().Contains(text));
                Items = new ClassList<ClassCorrInv>(query.ToList());
            }
            // The grid is rebound to the final filtered list and the status count shows its size.
            grid.DataSource = Items;
            grid.Refresh();
            statusSumma.Text = Items.Count.ToString();
        }

        private void refDoc_EventDelClick()
        {
            // Replaces the filter document with a fresh ClassDoc to clear it, then reloads.
            _Doc = new ClassDoc();
            refDoc.EnabledDel = false;
            RefreshTable();
        }

        private void refDoc_EventRefClick()
        {
            FormNaclIn dialog = new FormNaclIn(FormMain.DBase, FormMain.Conf, true);
            if (dialog.ShowDialog(this) != DialogResult.OK) { return; }
            // The chosen document becomes the filter and its number is shown; its delete button
            // then becomes available.
            _Doc = dialog.SelectedDoc;
            refDoc.ObjText = _Doc.DocN;
            refDoc.EnabledDel = true;
            RefreshTable();
        }

        private void toolSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // The search runs only when Enter is released, not on every keystroke.
            if (e.KeyCode == Keys.Return)
            {
                RefreshTable();
            }
        }

        private void toolCustom_Click(object sender, EventArgs e)
        {
            TabMenu.Show();
        }

        private void toolPosition_Click(object sender, EventArgs e)
        {
            // Reads the current row directly; the button is enabled only while one exists.
            FormCorrPoss fDoc = new FormCorrPoss((ClassCorrInv)grid.CurrentRow.DataBoundItem);
            fDoc.ShowDialog(this);
        }

        private void toolContextRun_Click(object sender, EventArgs e)
        {
            // The invoice is taken from the current row, not from _SelectedItem.
            ClassCorrInv corr = (ClassCorrInv)grid.CurrentRow.DataBoundItem;
            if (MessageBox.Show(
                ClassLoc.S("Провести корректировочную счет-фактуру?")
                + Environment.NewLine + ClassLoc.S("Корректировки затронут первичные документы"),
                ClassLoc.S("Проведение документа"), MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                == System.Windows.Forms.DialogResult.No) { return; }
            ClassList<ClassCorrPos> poss = new ClassList<ClassCorrPos>();
            // Loads this invoice's positions; each one holds the record to change with its old and
            // new quantity and price.
            FormMain.DBase.CorrPossLoad(corr.ID, poss);
            bool ok = false;
            // Counts the positions attempted, including the one that failed. Example: with 5
            // positions and a failed price write on the third, done is 3, and positions 4 and 5
            // are never touched.
            int done = 0;
            // With no positions the loop never runs, ok stays false, and the failure message is
            // shown.
            foreach (ClassCorrPos item in poss)
            {
                done++;
                // Quantity is written before price; when the quantity write fails, the price write
                // for that position is skipped.
                ok = FormMain.DBase.RecEditQty(item.Rec.ID, item.NewQty);
                if (!ok) { break; }
                ok = FormMain.DBase.RecEditPrice(item.Rec.ID, item.NewPrice);
                if (!ok) { break; }
            }
            // Сбой: строкам до сбойной (и ей самой) возвращаются прежние количество и цена,
            // чтобы первичный документ не остался откорректированным частично
            if (!ok)
            {
                foreach (ClassCorrPos item in poss.Take(done))
                {
                    FormMain.DBase.RecEditQty(item.Rec.ID, item.OldQty);
                    FormMain.DBase.RecEditPrice(item.Rec.ID, item.OldPrice);
                }
            }
            if (ok)
            {
                MessageBox.Show(ClassLoc.S("Документ проведен"),
                ClassLoc.S("Проведение документа"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"),
                ClassLoc.S("Проведение документа"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
