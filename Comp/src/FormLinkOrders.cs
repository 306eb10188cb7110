/*
 * Shows the orders linked to one customer order or one supplier order. The constructor keeps the
 * passed link object, and on Load the header label, the two grid columns and the row list are all
 * built from it. The database loader fills Links, which the grid then binds to.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Связи заказов покупателей с заказами поставщикам: для заданного заказа покупателя
    /// (или заказа поставщику) показывает связанные с ним заказы.
    /// </summary>
    public partial class FormLinkOrders : Form
    {
        private ClassLinkOrder _Link;
        private ClassList<ClassLinkOrder> Links = new ClassList<ClassLinkOrder>();

        public FormLinkOrders(ClassLinkOrder objLink)
        {
            InitializeComponent();
            _Link = objLink;
            ClassLoc.Translate(this);
        }

        private void FormLinkOrders_Load(object sender, EventArgs e)
        {
            // A nonzero customer order ID selects the customer order's text for the label.
            // Otherwise the supplier order's text is shown, so CustOrder.ID = 0 falls to
            // SuppOrderInfo.
            toolLabelOrder.Text = _Link.CustOrder.ID != 0 ? _Link.CustOrderInfo : _Link.SuppOrderInfo;

            grid.AutoGenerateColumns = false;
            grid.Columns.Add("SuppOrderInfo", ClassLoc.S("Заказ поставщику"));
            grid.Columns.Add("CustOrderInfo", ClassLoc.S("Заказ покупателя"));
            // Each column is named after the property it shows, so its name is copied into
            // DataPropertyName. With AutoGenerateColumns off, only these two columns appear.
            foreach (DataGridViewColumn Column in grid.Columns)
            {
                Column.DataPropertyName = Column.Name;
                Column.Width = 240;
            }

            // Both IDs are passed, and one of them may be zero. The loader fills Links in place
            // before the grid is bound to it.
            FormMain.DBase.LinkOrdersLoad(_Link.SuppOrder.ID, _Link.CustOrder.ID, Links);
            grid.DataSource = Links;
            statusCount.Text = Links.Count.ToString();
        }
    }
}
