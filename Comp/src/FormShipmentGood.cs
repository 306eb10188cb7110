/*
 * Edits one finished-good shipment object in a modal dialog. Load copies the object's fields into
 * the controls. The product and order pickers write a choice straight into that object as soon as
 * it is made. Date, quantity, kind and note are copied back only when Save passes its checks. Save
 * then sets DialogResult to OK and closes, and the caller works with the object it passed in.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Отгрузка изделия со склада готовой продукции: дата, изделие, количество (не больше
    /// наличия), вид отгрузки, заказы и примечание. Сохранить возвращает OK; отгрузку проводит
    /// вызывающая форма.
    /// </summary>
    public partial class FormShipmentGood : Form
    {
        /// <summary>
        /// The shipment being edited; every handler reads or writes it.
        /// </summary>
        private ClassShipmentGood _ShipmentGood;

        public FormShipmentGood(ClassShipmentGood objShipmentGood)
        {
            InitializeComponent();
            _ShipmentGood = objShipmentGood;
            ClassLoc.Translate(this);
        }

        private void FormShipmentGood_Load(object sender, EventArgs e)
        {
            cbKind.Items.Add(ClassLoc.S("На сторону"));
            cbKind.Items.Add(ClassLoc.S("В производство"));
            cbKind.Items.Add(ClassLoc.S("В брак"));
            dtData.Value = _ShipmentGood.Data;
            refProduct.ObjText = _ShipmentGood.ProductFullName;
            // Clamps the stored quantity into the spin box range of 1 to 1,000,000, so a quantity
            // of 0 shows as 1 instead of making NumericUpDown throw.
            numQty.Value = Math.Max(numQty.Minimum, Math.Min(_ShipmentGood.Qty, numQty.Maximum));
            // Kind values start at 1 and list indices at 0: kind 2 selects index 1, and kind 0 or
            // below falls back to the first entry; Save applies the reverse mapping.
            cbKind.SelectedIndex = Math.Max(0, (int)_ShipmentGood.Kind - 1);
            refCustomerOrder.ObjText = _ShipmentGood.OrderNumber;
            // The clear button is offered only when a linked order has a nonzero ID.
            refCustomerOrder.EnabledDel = _ShipmentGood.CustomerOrder.ID != 0;
            refProdOrder.ObjText = _ShipmentGood.ProdOrderName;
            refProdOrder.EnabledDel = _ShipmentGood.ProdOrder.ID != 0;
            txtNote.Text = _ShipmentGood.Note;
        }

        private void refProduct_EventRefClick()
        {
            FormStockGoods F = new FormStockGoods();
            if (F.ShowDialog(this) != DialogResult.OK) return;
            // A cancelled dialog or an empty selection keeps the current product.
            if (F.SelectedGood == null) return;
            _ShipmentGood.Product = F.SelectedGood;
            refProduct.ObjText = _ShipmentGood.ProductFullName;
        }

        private void refCustomerOrder_EventRefClick()
        {
            FormCustomerOrders F = new FormCustomerOrders();
            if (F.ShowDialog(this) != DialogResult.OK) return;
            if (F.SelectedOrder == null) return;
            _ShipmentGood.CustomerOrder = F.SelectedOrder;
            refCustomerOrder.ObjText = _ShipmentGood.OrderNumber;
            refCustomerOrder.EnabledDel = true;
        }

        private void refCustomerOrder_EventDelClick()
        {
            // Clearing replaces the link with a fresh order object rather than null.
            _ShipmentGood.CustomerOrder = new ClassCustomerOrder();
        }

        private void refProdOrder_EventRefClick()
        {
            FormProdOrders F = new FormProdOrders(FormMain.DBase, FormMain.Conf);
            if (F.ShowDialog(this) != DialogResult.OK) return;
            if (F.SelectedKit == null) return;
            _ShipmentGood.ProdOrder = F.SelectedKit;
            refProdOrder.ObjText = _ShipmentGood.ProdOrderName;
            refProdOrder.EnabledDel = true;
        }

        private void refProdOrder_EventDelClick()
        {
            _ShipmentGood.ProdOrder = new ClassKit();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A product ID of 0 means no product has been picked yet.
            if (_ShipmentGood.Product.GoodID == 0)
            {
                MessageBox.Show(ClassLoc.S("Не выбрано изделие"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Checked against the stock of the selected product: for example, 5 requested with 3
            // in stock is refused and the dialog stays open.
            if (numQty.Value > _ShipmentGood.Product.QtyStock)
            {
                MessageBox.Show(ClassLoc.S("Количество превышает наличие на складе"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Only the date part is kept, and the picker's time of day is dropped.
            _ShipmentGood.Data = dtData.Value.Date;
            _ShipmentGood.Qty = (int)numQty.Value;
            // This is the inverse of the mapping in Load, so index 0 becomes kind 1.
            _ShipmentGood.Kind = (ClassShipmentGood.eKind)(cbKind.SelectedIndex + 1);
            _ShipmentGood.Note = txtNote.Text;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
