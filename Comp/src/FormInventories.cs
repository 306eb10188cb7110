/*
 * Lists inventory records in a grid, lets the user add, edit, delete and pick one, and moves each
 * record between its states from a context menu. RefreshTable is the single path that fills the
 * grid: it loads all records from FormMain.DBase, swaps in full person and store objects, then
 * narrows the list by store section, by date period and by search text before binding it. The
 * row-change handler stores the current record in _SelectedInventory, and the edit, delete, select
 * and state handlers all act on that field, so they rely on a row having been selected first. A
 * caller that shows the form as a dialog reads SelectedInventory after it closes with OK.
 */
using TalleLia;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    public partial class FormInventories : Form
    {
        /// <summary>
        /// Holds the record from the last selected grid row; toolSelect_Click closes with OK so a
        /// caller can read it here.
        /// </summary>
        public  ClassInventory SelectedInventory
        {
            get { return this._SelectedInventory; }
        }
        /// <summary>
        /// Store section filter; RefreshTable filters by it only when its ID is nonzero, so a
        /// freshly created ClassStore acts as no filter.
        /// </summary>
        private ClassStore _Store;

        /// <summary>
        /// List bound to the grid; each filter in RefreshTable replaces it with a new list of
        /// matching records, so deletions and the count act on the filtered list.
        /// </summary>
        private ClassList<ClassInventory> Inventories;
        private ClassInventory   _SelectedInventory;
        /// <summary>
        /// The period filter applies only while this is true; PeriodBegin and PeriodEnd keep their
        /// values even when it is false.
        /// </summary>
        private bool		IsPeriod;
        private DateTime	PeriodBegin;
        private DateTime	PeriodEnd;
        private ClassTabMenu TabMenu;

        public FormInventories()
        {
            InitializeComponent();

            toolAdd.Text = ClassLoc.S(205001, "") + "...";
            toolDel.Text = ClassLoc.S("Удалить");
            toolSelect.Text = ClassLoc.S("Выбрать");

            _Store = new ClassStore();

            Inventories = new ClassList<ClassInventory>();
            // Both ends start at today so the period dialog opens on today's date before any
            // period has been chosen.
            PeriodBegin = DateTime.Now.Date;
            PeriodEnd = DateTime.Now.Date;

            ClassUI.AdjustForm(this);
            // Built on the grid here so toolCustom_Click can show the column setup later.
            TabMenu = new ClassTabMenu(this.grid);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }
        //=================================================
        // Загрузка формы
        //=================================================
        private void FormInventories_Load(object sender, EventArgs e)
        {
            // Processes pending window messages so the form can paint before the columns are built
            // and the records load.
            Application.DoEvents();

            this.toolEdit.Enabled = false;
            this.toolDel.Enabled = false;
            this.toolPosition.Enabled = false;
            this.toolSelect.Enabled = false;

            refFilterPeriod.EmptyText = ClassLoc.S(165003, "");

            this.grid.AllowUserToOrderColumns = true;
            // With automatic columns off, only the six columns added below appear, each bound by
            // DataPropertyName to a ClassInventory property.
            this.grid.AutoGenerateColumns = false;
            this.grid.RowHeadersVisible = false;

            grid.Columns.Add("Num", ClassLoc.S("Номер описи"));
            grid.Columns.Add("Data", ClassLoc.S("Дата описи"));
            grid.Columns.Add("State", ClassLoc.S("Статус инвентаризации"));
            grid.Columns.Add("Person", ClassLoc.S("Сотрудник"));
            grid.Columns.Add("Store", ClassLoc.S("Секция склада"));
            grid.Columns.Add("Note", ClassLoc.S("Примечание"));

            grid.Columns["Num"].Width = 70;
            grid.Columns["Data"].Width = 80;
            grid.Columns["State"].Width = 110;
            grid.Columns["Person"].Width = 90;
            grid.Columns["Store"].Width = 110;
            grid.Columns["Note"].Width = 100;

            grid.Columns["Num"].DataPropertyName = "Num";
            grid.Columns["Data"].DataPropertyName = "Data";
            grid.Columns["State"].DataPropertyName = "StateName";
            grid.Columns["Person"].DataPropertyName = "PersonFIO";
            grid.Columns["Store"].DataPropertyName = "StoreName";
            grid.Columns["Note"].DataPropertyName = "Note";

            grid.Columns["Data"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            RefreshTable();
        }
        //=================================================
        // смена строки в таблице
        //=================================================
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            // Every action is disabled first, so with no data source or no current row nothing
            // stays enabled from a previous row.
            this.toolEdit.Enabled = false;
            this.toolDel.Enabled = false;
            this.toolPosition.Enabled = false;
            this.toolSelect.Enabled = false;

            if (this.grid.DataSource == null) return;
            if (this.grid.CurrentRow == null) return;

            // Editing needs the catalog editing right and deleting needs the cancel right;
            // positions and selection need only a current row.
            if (FormMain.DBase.Users.ActiveUser.GrantEditCatalogs == true)
            {
                this.toolEdit.Enabled = true;
            }
            if (FormMain.DBase.Users.ActiveUser.GrantCancel == true)
            {
                this.toolDel.Enabled = true;
            }
            this.toolPosition.Enabled = true;
            this.toolSelect.Enabled = true;

            // Set only when a row exists; otherwise the field keeps the previously selected
            // record.
            _SelectedInventory = (ClassInventory)this.grid.CurrentRow.DataBoundItem;
        }
        //=================================================
        // Добавить
        //=================================================
        private void toolAdd_Click(object sender, EventArgs e)
        {
            ClassInventory v = new ClassInventory();
            // A new record always starts as Created, which the context menu later allows to be
            // started.
            v.State = ClassInventory.enumState.Created;

            FormInventoryNew dlg = new FormInventoryNew(v);
            if (dlg.ShowDialog(this) != DialogResult.OK) return;
            int ind = FormMain.DBase.InventoryAdd(v);
            // InventoryAdd's return value of 0 is treated as a failure; any other value leads to a
            // full reload so the new record appears through the current filters.
            if (ind == 0)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            RefreshTable();
        }
        //=================================================
        // Редактировать
        //=================================================
        private void toolEdit_Click(object sender, EventArgs e)
        {
            ClassInventory noV = (ClassInventory)_SelectedInventory.Clone();

            // The dialog receives the selected object itself, not the copy made above.
            FormInventoryNew dlg = new FormInventoryNew(_SelectedInventory);
            dlg.ShowDialog(this);

            if (dlg.DialogResult != DialogResult.OK)
            {
                return;
            }

            bool res = FormMain.DBase.InventoryEdit(_SelectedInventory);
            if (res == false)
            {
                MessageBox.Show(ClassLoc.S("Сбой при сохранении"), ClassLoc.S("Изменить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only repaints the grid; the list is not reloaded, so an edited record that no longer
            // matches the filters stays visible until the next RefreshTable.
            grid.Invalidate();
        }
        //=================================================
        // Удалить
        //=================================================
        private void toolDel_Click(object sender, EventArgs e)
        {
            // The default button is No, so pressing Enter does not delete.
            DialogResult otv = MessageBox.Show(ClassLoc.S("Удалить документ без возможности восстановления?"), ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (otv == DialogResult.No) return;

            Boolean res = FormMain.DBase.InventoryDel(_SelectedInventory.ID);
            if (res == false)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Removes the record from the bound list instead of reloading, then updates the shown
            // count to match.
            Inventories.Remove(_SelectedInventory);
            grid.Invalidate();

            statusSumma.Text = Inventories.Count.ToString();
        }
        //=================================================
        // Выбрать
        //=================================================
        private void toolSelect_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close lets a modal caller see OK and read
            // SelectedInventory.
            DialogResult = DialogResult.OK;
            Close();
        }
        //=================================================
        // период
        //=================================================
        private void refFilterPeriod_EventRefClick()
        {
            DialogPeriod dlg = new DialogPeriod(PeriodBegin, PeriodEnd);
            if (dlg.ShowDialog(this) != DialogResult.OK) return;

            // Only an OK result turns the filter on, stores the range and shows it as text such as
            // 01.03.2024 - 31.03.2024.
            IsPeriod = true;
            PeriodBegin = dlg.DateBegin;
            PeriodEnd = dlg.DateEnd;

            refFilterPeriod.ObjText = PeriodBegin.ToShortDateString() + " - " + PeriodEnd.ToShortDateString();
            refFilterPeriod.EnabledDel = true;
            RefreshTable();
        }
        private void refFilterPeriod_EventDelClick()
        {
            // Turns off the period filter and its clear button; the stored dates remain as the
            // dialog's starting range.
            IsPeriod = false;
            refFilterPeriod.EnabledDel = false;
            RefreshTable();
        }
        //=================================================
        // Обновить таблицу
        //=================================================
        private void RefreshTable()
        {
            // Loads the records into the current list, then refreshes the person cache so the
            // lookups below see current data.
            FormMain.DBase.InventoriesLoad(this.Inventories);

            ClassCash.RefreshPersons();

            foreach (ClassInventory Inventory in Inventories)
            {
                // Swaps the loaded person for the cached one with the same ID; when none matches,
                // the loaded object is kept.
                ClassPerson emp = ClassCash.Persons.FirstOrDefault(x => x.ID == Inventory.Person.ID);
                if (emp != null)
                {
                    Inventory.Person = emp;
                }

                // Store ID 0 skips the lookup; a nonzero ID that DBase.Stores cannot find also
                // keeps the loaded store object.
                if (Inventory.Store.ID != 0)
                {
                    ClassStore store = FormMain.DBase.Stores.Find(Inventory.Store.ID);
                    if (store != null)
                    {
                        Inventory.Store = store;
                    }
                }
            }

            // Filters run in order store, period, search, each on the result of the one before.
            if (_Store.ID != 0)
            {
                IEnumerable<ClassInventory> p = Inventories.Where(x => x.Store.ID == _Store.ID);
                Inventories = new ClassList<ClassInventory>(p.ToList());
            }
            if (IsPeriod == true)
            {
                // Both bounds are inclusive: with a period of 01.03 to 31.03, a record dated 31.03
                // stays in the list.
                IEnumerable<ClassInventory> p = Inventories.Where(x => (x.Data >= PeriodBegin) && (x.Data <= PeriodEnd));
                Inventories = new ClassList<ClassInventory>(p.ToList());
            }
            if (toolSearch.Text != "")
            {
                // Both the text and the fields are lowered, so the match ignores case; a record
                // passes if any of number, person name or note contains the text.
                string t = toolSearch.Text.ToLower();
                IEnumerable<ClassInventory> p = Inventories.Where(x => x.Num.ToLower().Contains(t) ||
                                                                       x.PersonFIO.ToLower().Contains(t) ||
                                                                       x.Note.ToLower().Contains(t));

                Inventories = new ClassList<ClassInventory>(p.ToList());
            }

            // Binding the final filtered list makes DataBoundItem of each row one of these
            // records.
            this.grid.DataSource = Inventories;
            this.grid.Refresh();

            statusSumma.Text = Inventories.Count.ToString();
        }
        //=================================================
        // выбрать подразделение
        //=================================================
        private void refStore_EventRefClick()
        {
            FormStore d = new FormStore(FormMain.DBase);
            if (d.ShowDialog(this) != DialogResult.OK) return;
            // Only an OK result changes the store filter; the chosen section's full name is shown
            // in the field.
            _Store = d.SelectedStore;
            refStore.ObjText = _Store.FullName;

            RefreshTable();
        }
        private void refStore_EventDelClick()
        {
            // A new ClassStore replaces the selection so RefreshTable drops the store filter.
            _Store = new ClassStore();
            RefreshTable();
        }
        //=================================================
        // поиск по таблице
        //=================================================
        private void toolSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Search runs only when Enter is released, not on each keystroke.
            if (e.KeyCode != Keys.Enter) return;
            RefreshTable();
        }
        //=================================================
        // Контекстное меню
        //=================================================
        private void contextMenuTable_Opening(object sender, CancelEventArgs e)
        {
            // All three items start disabled, so with no current row the menu opens with nothing
            // available.
            this.toolContextStart.Enabled = false;
            this.toolContextPause.Enabled = false;
            this.toolContextStop.Enabled = false;

            if (this.grid.CurrentRow == null) return;

            // Created allows Start, Started allows Pause and Stop, Finished allows Start again;
            // any other state leaves all three disabled.
            switch (_SelectedInventory.State)
            {
                case ClassInventory.enumState.Created:
                    this.toolContextStart.Enabled = true;
                    break;

                case ClassInventory.enumState.Started:
                    this.toolContextPause.Enabled = true;
                    this.toolContextStop.Enabled = true;
                    break;

                case ClassInventory.enumState.Finished:
                    this.toolContextStart.Enabled = true;
                    break;
            }
        }

        private void toolContextStart_Click(object sender, EventArgs e)
        {
            _SelectedInventory.State = ClassInventory.enumState.Started;
            SaveInventory();
        }

        private void toolContextPause_Click(object sender, EventArgs e)
        {
            // Pausing puts the record back to Created, from which it can be started again.
            _SelectedInventory.State = ClassInventory.enumState.Created;
            SaveInventory();
        }

        private void toolContextStop_Click(object sender, EventArgs e)
        {
            _SelectedInventory.State = ClassInventory.enumState.Finished;
            SaveInventory();
        }

        /// <summary>
        /// Shared by the three state handlers: the state is set on the selected object first, then
        /// written with InventoryEdit and the grid repainted.
        /// </summary>
        private void SaveInventory()
        {
            bool res = FormMain.DBase.InventoryEdit(_SelectedInventory);
            if (res == false)
            {
                MessageBox.Show(ClassLoc.S("Сбой при сохранении"), ClassLoc.S("Изменить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            grid.Invalidate();
        }
        private void toolCustom_Click(object sender, EventArgs e)
        {
            TabMenu.Show();
        }
        //=================================================
        // Позиции документа
        //=================================================
        private void toolPosition_Click(object sender, EventArgs e)
        {
            // Opens the positions of the current row's record as a non-modal child of the main MDI
            // window, so this form stays usable.
            FormInventoryPoss f = new FormInventoryPoss((ClassInventory)this.grid.CurrentRow.DataBoundItem);
            f.MdiParent = FormMain.MainForm;
            f.Show();
        }
    }
}
