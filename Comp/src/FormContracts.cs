/*
 * Shows contracts in a read-only grid and returns the chosen one. All contracts are loaded, then
 * narrowed to one partner when a partner with a nonzero ID was passed. The Select button and a
 * double-click on a row both store the current row's bound contract and close with OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Выбор договора: все договоры или договоры заданного контрагента; SelectedContract
    /// читается после OK.
    /// </summary>
    public partial class FormContracts : Form
    {
        private ClassProvider _Partner;
        private ClassList<ClassContract> Contracts = new ClassList<ClassContract>();
        private ClassContract _SelectedContract;

        public ClassContract SelectedContract { get { return _SelectedContract; } }

        public FormContracts(ClassProvider objPartner)
        {
            InitializeComponent();
            _Partner = objPartner;
            ClassLoc.Translate(this);
        }

        private void FormContracts_Load(object sender, EventArgs e)
        {
            // With auto-generation off, only the six columns added here are shown.
            grid.AutoGenerateColumns = false;
            grid.Columns.Add("Num", ClassLoc.S("Номер"));
            grid.Columns.Add("Data", ClassLoc.S("Дата"));
            grid.Columns.Add("DataEnd", ClassLoc.S("Срок действия"));
            grid.Columns.Add("PartnerName", ClassLoc.S("Контрагент"));
            grid.Columns.Add("StateName", ClassLoc.S("Статус"));
            grid.Columns.Add("Note", ClassLoc.S("Примечание"));
            // Each column binds to the contract property whose name matches the column name.
            foreach (DataGridViewColumn Column in grid.Columns) Column.DataPropertyName = Column.Name;
            grid.Columns["PartnerName"].Width = 200;
            grid.Columns["Note"].Width = 150;

            FormMain.DBase.ContractsLoad(0, Contracts);
            // A null partner or a partner with ID 0 shows every contract.
            if (_Partner != null && _Partner.ID != 0)
                Contracts = new ClassList<ClassContract>(Contracts.Where(x => x.Partner.ID == _Partner.ID).ToList());
            grid.DataSource = Contracts;
            statusCount.Text = Contracts.Count.ToString();
            // Run once by hand so that Select starts out disabled when the list is empty.
            grid_CurrentCellChanged(sender, e);
        }

        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            toolSelect.Enabled = grid.CurrentRow != null;
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row, so double-clicking a header does not select
            // anything.
            if (e.RowIndex < 0) return;
            toolSelect_Click(sender, e);
        }

        private void toolSelect_Click(object sender, EventArgs e)
        {
            // Select is enabled only while a current row exists, so CurrentRow is set here.
            _SelectedContract = (ClassContract)grid.CurrentRow.DataBoundItem;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
