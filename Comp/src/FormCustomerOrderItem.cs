/*
 * Edits the quantity and price of one order line: Load shows the item and fills both numeric
 * fields, and Save writes them back and closes with OK.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Позиция заказа покупателя: количество и цена изделия или компонента.
    /// Правит переданный объект; запись в БД делает вызывающий.
    /// </summary>
    public partial class FormCustomerOrderItem : Form
    {
        private ClassCustomerOrderPos _Pos;

        public FormCustomerOrderItem(ClassCustomerOrderPos newPos)
        {
            InitializeComponent();
            _Pos = newPos;
            ClassLoc.Translate(this);
        }

        private void FormCustomerOrderItem_Load(object sender, EventArgs e)
        {
            txtItem.Text = _Pos.ItemCode + " " + _Pos.ItemName;
            txtUnit.Text = _Pos.sUnit;
            numQty.DecimalPlaces = FormMain.Settings.DecimalPlaces;
            // Values outside the designer ranges (quantity 0 to 1,000,000, price 0 to 100,000,000)
            // make NumericUpDown throw when assigned.
            numQty.Value = _Pos.Qty;
            numPrice.Value = (decimal)_Pos.Price;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            _Pos.Qty = numQty.Value;
            // Float keeps about seven significant digits, so a price of 12345678.91 comes back as
            // 12345679.
            _Pos.Price = (float)numPrice.Value;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
