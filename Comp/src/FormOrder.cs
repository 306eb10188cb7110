using TalleLia;
using System;
using System.Windows.Forms;

namespace Comp
{
    public partial class FormOrder : Form
    {
        private ClassOrder _Order;
        private ClassOrder _Temp;


        public ClassOrder Order { get { return _Order; } }

        public FormOrder(ClassOrder newOrder)
        {
            InitializeComponent();
            this.Text = ClassLoc.S(163001);
            lblData.Text = ClassLoc.S(401007) + ":";
            lblNum.Text = ClassLoc.S(158001) + ":";
            lblSupplier.Text = ClassLoc.S(401005) + ":";
            lblInvoiceNum.Text = ClassLoc.S(178001) + ":";
            lblInvoiceFile.Text = ClassLoc.S(178002) + ":";
            lblDataD.Text = ClassLoc.S(401008) + ":";
            lblCurrency.Text = ClassLoc.S(154001) + ":";
            lblNote.Text = ClassLoc.S(345004) + ":";
            lblStatus.Text = ClassLoc.S(178003) + ":";
            btnSave.Text = ClassLoc.S("Сохранить");

            if (newOrder == null)
            {
                _Order = new ClassOrder();
                _Order.Curr = FormMain.DBase.BaseCurrency;
            }
            else
            {
                _Order = newOrder;
            }

            _Temp = new ClassOrder();

            foreach (var c in _Order.CustomerOrders)
            {
                _Temp.CustomerOrders.Add(c);
            }

            ClassLoc.Translate(this);
        }

        private void FormOrder_Load(object sender, EventArgs e)
        {
            cbTax.Items.Add(ClassLoc.S(154009));
            cbTax.Items.Add(ClassLoc.S(154010));
            cbTax.Items.Add(ClassLoc.S(154011));

            for (int i = 0; i < ClassOrder.GetStatesCount(); i++)
            {
                cbState.Items.Add(ClassOrder.GetStateName(i + 1));
            }

            dtData.Value = _Order.Data;
            txtNum.Text = _Order.Num;

            if (_Order.Provider.ID != 0)
            {
                objRefDistrib.ObjText = _Order.Provider.Name;
            }
            else
            {
                btnSave.Enabled = false;
            }
            objRefDistrib.EnabledDel = false;

            if (_Order.Contract.ID != 0)
            {
                refContract.ObjText = _Order.ContractNumber;
            }
            refInvoiceNum.ObjText = _Order.InvoiceNum;
            txtFile.Text = _Order.InvoiceFile;
            dtDataD.Value = _Order.DataD;
            objRefCurrency.EnabledDel = false;
            objRefCurrency.ObjText = _Order.CurrSymbol;

            cbTax.SelectedIndex = _Order.Tax;

            txtNote.Text = _Order.Note;

            if (_Order.Batch.ID != 0)
            {
                objRefBatch.ObjText = _Order.Batch.Num;
            }

            refCustomerOrder.ObjText = _Order.CustomerOrdersNames;

            cbState.SelectedIndex = _Order.State - 1;
        }

        private void objRefDistrib_EventRefClick()
        {
            FormProvider cl = new FormProvider(FormMain.DBase, ClassProvider.eType.Vendor);
            if (cl.ShowDialog(this) != DialogResult.OK)
                return;
            if (cl.SelectedProvider == null)
                return;

            _Order.Provider = cl.SelectedProvider;
            objRefDistrib.ObjText = _Order.Provider.Name;
            btnSave.Enabled = true;
        }

        private void btnFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog of = new OpenFileDialog();
            of.InitialDirectory = FormMain.Settings.FolderInvoices;

            if (of.ShowDialog() == DialogResult.Cancel)
                return;
            if (of.FileName == null)
                return;

            txtFile.Text = of.FileName;
        }

        private void objRefCurrency_EventRefClick()
        {
            FormCurrencies fCurrencies = new FormCurrencies(FormMain.DBase);
            if (fCurrencies.ShowDialog(this) != DialogResult.OK)
                return;
            _Order.Curr = fCurrencies.SelectedCurrency;
            objRefCurrency.ObjText = _Order.CurrSymbol;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            _Order.Data = dtData.Value;
            _Order.Num = txtNum.Text;
            _Order.InvoiceFile = txtFile.Text;
            _Order.DataD = dtDataD.Value;
            _Order.Tax = cbTax.SelectedIndex;
            _Order.Note = txtNote.Text;
            _Order.State = (cbState.SelectedIndex + 1);
            _Order.CustomerOrders = _Temp.CustomerOrders;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void objRefBatch_EventRefClick()
        {
            FormBatches fb = new FormBatches();
            if (fb.ShowDialog(this) != DialogResult.OK)
                return;
            _Order.Batch = fb.SelectedBatch;
            objRefBatch.ObjText = _Order.Batch.Num;
        }

        private void objRefBatch_EventDelClick()
        {
            _Order.Batch = new ClassBatch();
        }

        private void refCustomerOrder_EventRefClick()
        {
            FormCustomerOrders cl = new FormCustomerOrders();
            if (cl.ShowDialog(this) != DialogResult.OK)
                return;
            if (cl.SelectedOrders == null)
                return;

            _Temp.CustomerOrders = cl.SelectedOrders;
            refCustomerOrder.ObjText = _Temp.CustomerOrdersNames;
        }

        private void refCustomerOrder_EventDelClick()
        {
            _Temp.CustomerOrders.Clear();
        }

        private void refContract_EventRefClick()
        {
            FormContracts cl = new FormContracts(_Order.Provider);
            if (cl.ShowDialog(this) != DialogResult.OK)
                return;

            _Order.Contract = cl.SelectedContract;
            refContract.ObjText = _Order.ContractNumber;
        }

        private void refContract_EventDelClick()
        {
            _Order.Contract = new ClassContract();
        }

        private void refInvoiceNum_EventRefClick()
        {
            FormBills cl = new FormBills(_Order.Contract);
            if (cl.ShowDialog(this) != DialogResult.OK)
                return;

            _Order.InvoiceNum = cl.SelectedBill.Num;
            refInvoiceNum.ObjText = _Order.InvoiceNum;
        }

        private void refInvoiceNum_EventDelClick()
        {
            _Order.InvoiceNum = "";
        }
    }
}
