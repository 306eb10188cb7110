/*
 * Shows a list of bills that can be narrowed by contract, by date period and by a search phrase,
 * and lets the user add, edit and delete bills, open a bill's contract or attached file, and pick
 * one bill to hand back to the caller. RefreshTable is the central path: it reloads every bill
 * from the database, swaps in cached contract objects, then applies the active filters one after
 * another and binds the result to the grid. The filter state is shared across handlers: _Contract
 * (an ID of 0 means no contract filter), IsPeriod with its two bounds, and the search box text.
 * Moving the grid's current row sets _SelectedBill, and the edit, delete and select buttons act on
 * it.
 */
using TalleLia;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    public partial class FormBills : Form
    {
        /// <summary>
        /// Contract used as a filter and as the default contract for new bills; when its ID is 0,
        /// RefreshTable skips contract filtering.
        /// </summary>
        ClassContract _Contract;
        /// <summary>
        /// List bound to the grid; each filter in RefreshTable replaces it with a new list, so this
        /// reference changes on every refresh.
        /// </summary>
        ClassList<ClassBill> Bills;
        /// <summary>
        /// Bill from the current grid row; edit, delete and select only act on it after
        /// grid_CurrentCellChanged has enabled their buttons.
        /// </summary>
        ClassBill _SelectedBill = null;



        /// <summary>
        /// Read by the caller after the form closes with DialogResult.OK through toolSelect.
        /// </summary>
        public ClassBill SelectedBill
        {
            get
            {
                return _SelectedBill;
            }
        }



        /// <summary>
        /// When true, RefreshTable keeps only bills whose Data lies between PeriodBegin and
        /// PeriodEnd, with both ends included.
        /// </summary>
        bool IsPeriod;
        DateTime PeriodBegin;
        DateTime PeriodEnd;





        /// <summary>
        /// A non-null objContract starts the form already filtered to that contract; null gives a
        /// contract object so that _Contract is never null.
        /// </summary>
        public FormBills(ClassContract objContract = null)
        {
            InitializeComponent();

            toolAdd.Text = ClassLoc.S(205001) + "...";
            toolDel.Text = ClassLoc.S("Удалить");
            toolSelect.Text = ClassLoc.S("Выбрать");
            lblPeriod.Text = ClassLoc.S(109001) + ":";

            if (objContract != null) _Contract = objContract; else _Contract = new ClassContract();

            Bills = new ClassList<ClassBill>();
            PeriodBegin = DateTime.Now.Date;
            PeriodEnd = DateTime.Now.Date;

            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }

        /// <summary>
        /// Action buttons stay disabled until a grid row becomes current. Columns are built by hand
        /// because AutoGenerateColumns is turned off, and each column is tied to a bill property
        /// through DataPropertyName.
        /// </summary>
        private void FormBills_Load(object sender, EventArgs e)
        {
            Application.DoEvents();

            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            toolSelect.Enabled = false;

            refFilterPeriod.EmptyText = ClassLoc.S(165003);

            // The contract name is shown only for a contract passed in that has a real ID.
            if (_Contract.ID != 0)
            {
                refContract.ObjText = _Contract.FullName;
            }

            grid.AllowUserToOrderColumns = true;
            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = false;



            grid.Columns.Add("Num", ClassLoc.S("Номер счета"));
            grid.Columns.Add("Data", ClassLoc.S("Дата счета"));
            grid.Columns.Add("Amount", ClassLoc.S(401020));

            // Link columns make cell clicks reach grid_CellContentClick, which opens the contract
            // or the file.
            DataGridViewLinkColumn dgvlkC = new DataGridViewLinkColumn();
            dgvlkC.Name = "Contract";
            dgvlkC.HeaderText = ClassLoc.S("Договор");
            grid.Columns.Add(dgvlkC);

            grid.Columns.Add("Note", ClassLoc.S("Примечание"));

            DataGridViewLinkColumn dgvlkF = new DataGridViewLinkColumn();
            dgvlkF.Name = "File";
            dgvlkF.HeaderText = ClassLoc.S(151007);
            grid.Columns.Add(dgvlkF);

            grid.Columns.Add("Tax", ClassLoc.S("НДС"));



            grid.Columns["Num"].Width = 80;
            grid.Columns["Data"].Width = 80;
            grid.Columns["Amount"].Width = 70;
            grid.Columns["Contract"].Width = 80;
            grid.Columns["Note"].Width = 150;
            grid.Columns["File"].Width = 70;
            grid.Columns["Tax"].Width = 60;

            grid.Columns["Num"].DataPropertyName = "Num";
            grid.Columns["Data"].DataPropertyName = "Data";
            grid.Columns["Amount"].DataPropertyName = "Amount";
            grid.Columns["Contract"].DataPropertyName = "ContractNum";
            grid.Columns["Note"].DataPropertyName = "Note";
            grid.Columns["File"].DataPropertyName = "Path";
            grid.Columns["Tax"].DataPropertyName = "Tax";

            grid.Columns["Data"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["Tax"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["Amount"].DefaultCellStyle.Format = "0.00";
            grid.Columns["Tax"].DefaultCellStyle.Format = "0.00";

            // The first load runs here, after the columns exist, so the bound data finds its
            // columns.
            RefreshTable();
        }

        /// <summary>
        /// Buttons are reset first so they stay off when there is no data or no current row. Edit
        /// and delete then depend on the active user's grants, while select needs only a row.
        /// </summary>
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            toolSelect.Enabled = false;

            if (grid.DataSource == null) return;
            if (grid.CurrentRow == null) return;



            if (FormMain.DBase.Users.ActiveUser.GrantEditCatalogs)
            {
                toolEdit.Enabled = true;
            }

            if (FormMain.DBase.Users.ActiveUser.GrantCancel)
            {
                toolDel.Enabled = true;
            }

            toolSelect.Enabled = true;

            _SelectedBill = (ClassBill)grid.CurrentRow.DataBoundItem;
        }

        private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A click on the column header gives RowIndex -1, which has no bound bill.
            if (e.RowIndex < 0) return;

            ClassBill obj = (ClassBill)grid.Rows[e.RowIndex].DataBoundItem;

            if (grid.Columns[e.ColumnIndex].Name == "Contract")
            {
                // The contract cache is refreshed and the bill's contract is replaced with the
                // cached instance, so the dialog shows current contract data.
                ClassCash.RefreshContracts();
                ClassContract c = ClassCash.Contracts.FirstOrDefault(x => x.ID == obj.Contract.ID);
                if (c != null) obj.Contract = c;
                FormContract fm = new FormContract(obj.Contract, true);
                fm.ShowDialog();
            }

            // An empty path shows a message. A path containing "http" is launched as a link. A
            // folder opens in Explorer. A missing path shows a message. Any other path is opened
            // with its associated program. Launch errors are swallowed.
            if (grid.Columns[e.ColumnIndex].Name == "File")
            {
                string str = obj.Path;

                if (str == "")
                {
                    MessageBox.Show(ClassLoc.S(195003), ClassLoc.S(151007));
                    return;
                }

                if (str.Contains("http"))
                {
                    try
                    {
                        System.Diagnostics.Process.Start(str);
                    }
                    catch
                    {
                    }
                    return;
                }

                if (!File.Exists(str))
                {
                    if (Directory.Exists(str))
                    {
                        try
                        {
                            System.Diagnostics.Process.Start("explorer.exe", str);
                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        MessageBox.Show(ClassLoc.S(195004), ClassLoc.S(151007));
                    }
                    return;
                }

                try
                {
                    System.Diagnostics.Process.Start(str);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// The new bill takes the current filter contract. BillAdd returning 0 counts as failure,
        /// and on success the table is fully reloaded.
        /// </summary>
        private void toolAdd_Click(object sender, EventArgs e)
        {
            ClassBill obj = new ClassBill();
            obj.Contract = _Contract;

            FormBill fm = new FormBill(obj);
            if (fm.ShowDialog(this) != DialogResult.OK) return;

            if (FormMain.DBase.BillAdd(obj) == 0)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            RefreshTable();
        }

        /// <summary>
        /// FormBill edits the selected bill in place. After a successful save the grid is only
        /// redrawn, so filters are not applied again until the next refresh.
        /// </summary>
        private void toolEdit_Click(object sender, EventArgs e)
        {
            ClassBill oldObj = (ClassBill)_SelectedBill.Clone();

            FormBill fm = new FormBill(_SelectedBill);
            fm.ShowDialog(this);
            if (fm.DialogResult != DialogResult.OK) return;

            if (!FormMain.DBase.BillEdit(_SelectedBill))
            {
                MessageBox.Show(ClassLoc.S("Сбой при сохранении"), ClassLoc.S("Изменить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            this.grid.Invalidate();
        }

        private void toolDel_Click(object sender, EventArgs e)
        {
            // The default button is No, so pressing Enter does not delete.
            if (MessageBox.Show(ClassLoc.S("Удалить счет без возможности восстановления?"), ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;

            if (!FormMain.DBase.BillDel(_SelectedBill.ID))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The bill is taken out of the bound list without a reload, and the shown count is
            // updated by hand.
            Bills.Remove(_SelectedBill);
            grid.Invalidate();
            statusSumma.Text = Bills.Count.ToString();
        }

        /// <summary>
        /// Closing with OK tells the caller that SelectedBill holds the chosen bill.
        /// </summary>
        private void toolSelect_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The dialog opens with the current bounds, both today's date at first. Cancelling leaves
        /// the filter unchanged.
        /// </summary>
        private void refFilterPeriod_EventRefClick()
        {
            DialogPeriod fm = new DialogPeriod(PeriodBegin, PeriodEnd);
            if (fm.ShowDialog(this) != DialogResult.OK) return;
            IsPeriod = true;
            PeriodBegin = fm.DateBegin;
            PeriodEnd = fm.DateEnd;

            refFilterPeriod.ObjText = PeriodBegin.ToShortDateString() + " - " + PeriodEnd.ToShortDateString();
            refFilterPeriod.EnabledDel = true;

            RefreshTable();
        }

        /// <summary>
        /// Turns off the period filter. The stored bounds are kept and become the dialog's starting
        /// values next time.
        /// </summary>
        private void refFilterPeriod_EventDelClick()
        {
            IsPeriod = false;
            refFilterPeriod.EnabledDel = false;
            RefreshTable();
        }

        /// <summary>
        /// Runs in order: load, swap contracts with cached ones, then filter by contract, period
        /// and search, each step narrowing the last. Example: 10 bills loaded, 4 with the chosen
        /// contract, 2 of those inside the period, and 1 matching the search leaves one row and a
        /// count of "1".
        /// </summary>
        private void RefreshTable()
        {
            FormMain.DBase.BillsLoad(Bills);
            ClassCash.RefreshContracts();

            foreach (ClassBill obj in Bills)
            {
                // Bills whose contract ID is not in the cache keep the contract object loaded with
                // them.
                ClassContract c = ClassCash.Contracts.FirstOrDefault(x => x.ID == obj.Contract.ID);
                if (c != null) obj.Contract = c;
            }

            if (_Contract.ID != 0)
            {
                var result = from x in Bills where x.Contract.ID == _Contract.ID select x;
                Bills = new ClassList<ClassBill>(result.ToList());
            }

            if (IsPeriod)
            {
                var result = from x in Bills where x.Data >= PeriodBegin && x.Data <= PeriodEnd select x;
                Bills = new ClassList<ClassBill>(result.ToList());
            }

            // The search ignores case, looks for the phrase anywhere in Num, ContractNum or Note,
            // and is skipped when the box is empty.
            if (toolSearch.Text != "")
            {
                string str = toolSearch.Text.ToLower();

                var result = from x in Bills where x.Num.ToLower().Contains(str) || x.ContractNum.ToLower().Contains(str) || x.Note.ToLower().Contains(str) select x;
                Bills = new ClassList<ClassBill>(result.ToList());
            }

            grid.DataSource = Bills;
            grid.Refresh();

            // The status label shows how many bills are left after filtering.
            statusSumma.Text = Bills.Count.ToString();
        }

        /// <summary>
        /// A fresh contract object turns off the contract filter. New bills then get this empty
        /// contract.
        /// </summary>
        private void refContract_EventDelClick()
        {
            _Contract = new ClassContract();
            refContract.EnabledDel = false;

            RefreshTable();
        }

        /// <summary>
        /// Cancelling the contract list keeps the current filter. Picking a contract sets both the
        /// filter and the contract given to new bills.
        /// </summary>
        private void refContract_EventRefClick()
        {
            FormContracts fm = new FormContracts(null);
            if (fm.ShowDialog(this) != DialogResult.OK) return;

            _Contract = fm.SelectedContract;
            refContract.ObjText = _Contract.FullName;
            refContract.EnabledDel = true;

            RefreshTable();
        }

        private void toolSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // The search runs only on Enter, not on every keystroke.
            if (e.KeyCode != Keys.Return) return;

            RefreshTable();
        }
    }
}
