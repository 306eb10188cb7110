/*
 * Lists, read-only, the supplier order positions for one component, optionally narrowed to one
 * order and to an order state. The constructor packs these criteria into a ClassFilterRec. Load
 * then builds the columns, passes that filter to the database to fill Positions, and binds the
 * grid to the result.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Где заказан компонент: позиции заказов поставщикам с этим компонентом (отбор по заказу,
    /// null - все, и по состоянию заказа, 0 - все); только просмотр.
    /// </summary>
    public partial class FormOrderFind : Form
    {
        private ClassFilterRec Filter;
        private ClassList<ClassOrderPos> Positions;
        private ClassComponent Comp;

        /// <summary>
        /// objComp must not be null, because its ID is read here and its Name in Load.
        /// </summary>
        public FormOrderFind(ClassOrder objOrder, ClassComponent objComp, int State)
        {
            InitializeComponent();
            Comp = objComp;
            Filter = new ClassFilterRec();
            // With no order given, Filter.Order keeps its default value.
            if (objOrder != null) Filter.Order = objOrder.ID;
            Filter.CompID = objComp.ID;
            Filter.State = State;
            Positions = new ClassList<ClassOrderPos>();
            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }

        private void FormOrderFind_Load(object sender, EventArgs e)
        {
            // This runs after Translate in the constructor, so the component name is appended to
            // the already translated title.
            Text += ": " + Comp.Name;
            grid.AutoGenerateColumns = false;
            grid.Columns.Add("OrderNumber", ClassLoc.S("Заказ"));
            grid.Columns.Add("DataD", ClassLoc.S("Дата поставки"));
            grid.Columns.Add("VendorName", ClassLoc.S("Поставщик"));
            grid.Columns.Add("QtyOrdered", ClassLoc.S("Заказано"));
            grid.Columns.Add("QtyReceived", ClassLoc.S("Получено"));
            grid.Columns.Add("StateName", ClassLoc.S("Состояние"));
            grid.Columns["OrderNumber"].DataPropertyName = "OrderNumber";
            grid.Columns["DataD"].DataPropertyName = "DataD";
            grid.Columns["VendorName"].DataPropertyName = "VendorName";
            grid.Columns["QtyOrdered"].DataPropertyName = "QtyOrdered";
            grid.Columns["QtyReceived"].DataPropertyName = "QtyReceived";
            // The column keeps the name StateName but binds to the PositionStateName property.
            grid.Columns["StateName"].DataPropertyName = "PositionStateName";
            grid.Columns["OrderNumber"].Width = 100;
            grid.Columns["DataD"].Width = 90;
            grid.Columns["VendorName"].Width = 150;
            grid.Columns["QtyOrdered"].Width = 70;
            grid.Columns["QtyReceived"].Width = 70;
            grid.Columns["StateName"].Width = 100;
            // "d" shows the delivery date in the current culture's short date pattern, without the
            // time.
            grid.Columns["DataD"].DefaultCellStyle.Format = "d";
            FormMain.DBase.OrderPosLoad(Filter, Positions);
            grid.DataSource = Positions;
            statusTotal.Text = Positions.Count.ToString();
        }
    }
}
