/*
 * Edits one supplier order code in a modal dialog. The constructor takes the passed object or a
 * new one, and Load copies its values into the controls. The three reference pickers write the
 * component, provider and currency straight into that object as they are chosen. Save copies the
 * text and number fields back and closes with OK, after which the caller reads OrderCode.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Код компонента для заказа у поставщика: компонент, поставщик, код, цена, валюта, срок
    /// поставки. Без объекта заводит новый; вызывающий читает OrderCode после OK.
    /// </summary>
    public partial class FormCode : Form
    {
        private ClassOrderCode _OrderCode;

        public ClassOrderCode OrderCode { get { return _OrderCode; } }

        public FormCode(ClassOrderCode newOrderCode)
        {
            InitializeComponent();

            // With null the dialog edits a fresh ClassOrderCode, so OrderCode is never null
            // afterwards.
            if (newOrderCode == null) _OrderCode = new ClassOrderCode();
            else _OrderCode = newOrderCode;

            ClassLoc.Translate(this);
        }

        private void FormCode_Load(object sender, EventArgs e)
        {
            // An ID of 0 means nothing is chosen yet, so the reference box keeps its empty text.
            if (_OrderCode.Comp.ID != 0) refComp.ObjText = _OrderCode.CompName;
            if (_OrderCode.Provider.ID != 0) refProvider.ObjText = _OrderCode.ProviderName;
            refComp.EnabledDel = false;
            refProvider.EnabledDel = false;
            refCurr.EnabledDel = false;
            refCurr.ObjText = _OrderCode.CurrSymbol;

            txtCode.Text = _OrderCode.Code;
            // NumericUpDown throws if the stored price or delivery time lies outside the control's
            // Minimum..Maximum range.
            numPrice.Value = (decimal)_OrderCode.Price;
            numDeliveryTime.Value = _OrderCode.DeliveryTime;
            txtNote.Text = _OrderCode.Note;

            RefreshControls();
        }

        private void RefreshControls()
        {
            // Saving needs both a component and a provider, while the currency stays optional.
            btnSave.Enabled = _OrderCode.Comp.ID != 0 && _OrderCode.Provider.ID != 0;
        }

        private void refComp_EventRefClick()
        {
            FormComponents f = new FormComponents(FormMain.DBase, FormMain.Conf, 0, "");
            if (f.ShowDialog(this) != DialogResult.OK) return;
            if (f.SelectedComponent == null) return;

            // Picks are written into the object at once, so with a passed-in object they remain
            // even if the dialog is then closed without OK.
            _OrderCode.Comp = f.SelectedComponent;
            refComp.ObjText = _OrderCode.CompName;
            RefreshControls();
        }

        private void refProvider_EventRefClick()
        {
            FormProvider f = new FormProvider(FormMain.DBase, ClassProvider.eType.Vendor);
            if (f.ShowDialog(this) != DialogResult.OK) return;
            if (f.SelectedProvider == null) return;

            _OrderCode.Provider = f.SelectedProvider;
            refProvider.ObjText = _OrderCode.ProviderName;
            RefreshControls();
        }

        private void refCurr_EventRefClick()
        {
            FormCurrencies f = new FormCurrencies(FormMain.DBase);
            if (f.ShowDialog(this) != DialogResult.OK) return;
            if (f.SelectedCurrency == null) return;

            _OrderCode.Curr = f.SelectedCurrency;
            refCurr.ObjText = _OrderCode.CurrSymbol;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            _OrderCode.Code = txtCode.Text;
            _OrderCode.Price = (float)numPrice.Value;
            _OrderCode.DeliveryTime = (int)numDeliveryTime.Value;
            _OrderCode.Note = txtNote.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
