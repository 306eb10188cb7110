/*
 * Lists the items of one service order, read-only. The constructor keeps the order and an empty
 * list. On load, the columns are built by hand, the order's items are fetched from FormMain.DBase
 * by Order.ID, the list is bound to the grid and its count is shown in the status bar.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Позиции заказа на обслуживание: изделия, серийные номера, замечания и сроки (только просмотр).
    /// </summary>
    public partial class FormServiceItems : Form
    {
        private ClassServiceOrder Order;
        private ClassList<ClassServiceItem> Items;

        public FormServiceItems(ClassServiceOrder objOrder)
        {
            InitializeComponent();
            // Must not be null: Load reads Num and ID from it.
            Order = objOrder;
            Items = new ClassList<ClassServiceItem>();
            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }

        private void FormServiceItems_Load(object sender, EventArgs e)
        {
            // Appends the order number to the translated caption, for example "…: 125" for order
            // number 125.
            Text += ": " + Order.Num;
            // With auto-generation off, only the columns added below appear. Each DataPropertyName
            // must name a ClassServiceItem property, or that column stays blank.
            grid.AutoGenerateColumns = false;
            grid.Columns.Add("ServiceProductName", ClassLoc.S("Изделие"));
            grid.Columns["ServiceProductName"].DataPropertyName = "ServiceProductName";
            grid.Columns["ServiceProductName"].Width = 160;
            grid.Columns.Add("SerialNumber", ClassLoc.S("Серийный номер"));
            grid.Columns["SerialNumber"].DataPropertyName = "SerialNumber";
            grid.Columns["SerialNumber"].Width = 100;
            grid.Columns.Add("Qty", ClassLoc.S("Количество"));
            grid.Columns["Qty"].DataPropertyName = "Qty";
            grid.Columns["Qty"].Width = 70;
            grid.Columns.Add("ComClient", ClassLoc.S("Замечания клиента"));
            grid.Columns["ComClient"].DataPropertyName = "ComClient";
            grid.Columns["ComClient"].Width = 140;
            grid.Columns.Add("DatePlan", ClassLoc.S("Срок"));
            grid.Columns["DatePlan"].DataPropertyName = "DatePlan";
            grid.Columns["DatePlan"].Width = 80;
            // The "d" format is the short date pattern, so any time part is hidden.
            grid.Columns["DatePlan"].DefaultCellStyle.Format = "d";
            grid.Columns.Add("StateName", ClassLoc.S("Состояние"));
            grid.Columns["StateName"].DataPropertyName = "StateName";
            grid.Columns["StateName"].Width = 90;
            FormMain.DBase.ServiceItemsLoad(Order.ID, Items);
            grid.DataSource = Items;
            statusTotal.Text = Items.Count.ToString();
        }
    }
}
