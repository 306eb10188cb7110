/*
 * A dialog that shows a table of component requirements in one of three filter modes: parts needed
 * up to a manufacturing date (optionally limited to chosen customers), parts for chosen production
 * orders, or parts for one customer order. Checking a radio button enables the inputs for that
 * mode. Any change to the mode, the date or a selection calls RefreshTable, which passes a mode
 * number (1, 2 or 3) and the current filter state to PP.Calc and binds PP.PPItems to the grid. Row
 * colours, tooltips, context-menu dialogs, search and export all read the ClassComponentEx item
 * bound to each row. The toolSelect button closes the form with OK so the caller can read
 * SelectedComps.
 */
using TalleLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
  public partial class FormCardComplect : Form
  {
    /// <summary>
    /// Computes and holds the result rows; its PPItems list is the grid's data source and also
    /// feeds export and SelectedComps.
    /// </summary>
    private ClassPP PP;
    private ClassTabMenu TabMenu;
    /// <summary>
    /// Customers picked through refClient; when the list is empty, date mode passes null instead of
    /// the list.
    /// </summary>
    private List<ClassProvider> Clients;
    /// <summary>
    /// Production orders picked through refOrder; mode 2 is only calculated when this list is not
    /// empty.
    /// </summary>
    private List<ClassKit> Orders;
    /// <summary>
    /// Never null: it starts as a fresh instance and is reset to one on delete; RefreshTable treats
    /// an ID of 0 as no customer order chosen.
    /// </summary>
    private ClassCustomerOrder ClientOrder;

    /// <summary>
    /// Builds a new list holding every item of PP.PPItems at the moment of the call, whichever grid
    /// row is highlighted; the items themselves are the same objects the grid shows.
    /// </summary>
    public List<ClassComponentEx> SelectedComps
    {
      get
      {

        List<ClassComponentEx> Comps = PP.PPItems.ToList();
        return Comps;
      }
    }

    /// <summary>
    /// InitializeComponent must run first, because the calls after it receive this form or the
    /// grid, which exist only once the designer code has created them.
    /// </summary>
    public FormCardComplect()
    {
      InitializeComponent();
      PP = new ClassPP();
      Clients = new List<ClassProvider>();
      Orders = new List<ClassKit>();
      ClientOrder = new ClassCustomerOrder();

      ClassUI.AdjustForm(this);
      TabMenu = new ClassTabMenu(grid);

      ClassKeyPressed.ControlForm(FormMain.Conf, this);
      ClassLoc.Translate(this);
    }

    /// <summary>
    /// The designer leaves every radio button unchecked, so all filter inputs and context-menu
    /// items start disabled and the grid stays unbound until the user picks a mode.
    /// </summary>
    private void FormCardComplect_Load(object sender, EventArgs e)
    {
      // Lets pending window messages be processed before the column setup below runs.
      Application.DoEvents();

      dtPlan.Enabled = false;
      refClient.Enabled = false;
      refOrder.Enabled = false;
      refClientOrder.Enabled = false;

      toolContextSubList.Enabled = false;
      toolContextSubStock.Enabled = false;
      toolContextOrderFind.Enabled = false;

      grid.AllowUserToOrderColumns = true;
      // With auto-generation off, only the columns added here appear; each is bound by the
      // DataPropertyName set further down.
      grid.AutoGenerateColumns = false;
      grid.ReadOnly = true;
      grid.RowHeadersVisible = false;
      grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

      grid.Columns.Add("SN", ClassLoc.S("№ п/п"));
      grid.Columns.Add("Comp", ClassLoc.S("Наименование"));
      grid.Columns.Add("Code", ClassLoc.S("Ном. номер"));
      grid.Columns.Add("Unit", ClassLoc.S("Ед.изм."));
      grid.Columns.Add("ProductionOrders", ClassLoc.S("Число заказов содержащих позицию"));
      grid.Columns.Add("BOMQty", ClassLoc.S("Потреб. кол-во по спецификациям (127719,D)"));
      grid.Columns.Add("QtyStock", ClassLoc.S("Кол-во на складе"));
      grid.Columns.Add("QtyStockAll", ClassLoc.S("Кол-во на всех складах"));
      grid.Columns.Add("AltStockQty", ClassLoc.S("Кол-во аналогов на складе"));
      grid.Columns.Add("IssuedQty", ClassLoc.S("Кол-во выдано для заказов"));
      grid.Columns.Add("OrderedQty", ClassLoc.S("Кол-во заказано у поставщиков"));
      grid.Columns.Add("ReceivedQty", ClassLoc.S("Кол-во оприходовано"));
      grid.Columns.Add("ExpectedQty", ClassLoc.S("Кол-во ожидается к поставке"));
      grid.Columns.Add("ForOrderQty", ClassLoc.S("Не хватает для заказов"));
      // A link column, so clicks on its cells reach grid_CellContentClick; SortMode is set
      // explicitly because non-text columns are not sortable by default.
      grid.Columns.Add(new DataGridViewLinkColumn() { Name = "ReservedQty", HeaderText = ClassLoc.S("Кол-во в резерве на заказ"), SortMode = DataGridViewColumnSortMode.Automatic });
      grid.Columns.Add("ReservedSectionQty", ClassLoc.S("Кол-во в резерве в доступной секции"));
      grid.Columns.Add("ReservedAllQty", ClassLoc.S("Кол-во в резерве на складе"));
      grid.Columns.Add("DateDelivery", ClassLoc.S("Ожидаемая дата поставки"));

      grid.Columns["SN"].Width = 40;
      grid.Columns["Comp"].Width = 200;
      grid.Columns["Code"].Width = 90;
      grid.Columns["Unit"].Width = 50;
      grid.Columns["ProductionOrders"].Width = 90;
      grid.Columns["BOMQty"].Width = 90;
      grid.Columns["QtyStock"].Width = 70;
      grid.Columns["QtyStockAll"].Width = 70;
      grid.Columns["AltStockQty"].Width = 70;
      grid.Columns["IssuedQty"].Width = 90;
      grid.Columns["OrderedQty"].Width = 90;
      grid.Columns["ReceivedQty"].Width = 70;
      grid.Columns["ExpectedQty"].Width = 80;
      grid.Columns["ForOrderQty"].Width = 90;
      grid.Columns["ReservedQty"].Width = 70;
      grid.Columns["ReservedSectionQty"].Width = 70;
      grid.Columns["ReservedAllQty"].Width = 70;
      grid.Columns["DateDelivery"].Width = 70;

      // Column names and bound property names differ in places, for example the Comp column shows
      // Name and BOMQty shows Num.
      grid.Columns["SN"].DataPropertyName = "SN";
      grid.Columns["Comp"].DataPropertyName = "Name";
      grid.Columns["Code"].DataPropertyName = "Code";
      grid.Columns["Unit"].DataPropertyName = "sUnit";
      grid.Columns["ProductionOrders"].DataPropertyName = "OrdersCount";
      grid.Columns["BOMQty"].DataPropertyName = "Num";
      grid.Columns["QtyStock"].DataPropertyName = "QtyStock";
      grid.Columns["QtyStockAll"].DataPropertyName = "QtyStockAll";
      grid.Columns["AltStockQty"].DataPropertyName = "AltStockQty";
      grid.Columns["IssuedQty"].DataPropertyName = "IssuedQty";
      grid.Columns["OrderedQty"].DataPropertyName = "OrderedQty";
      grid.Columns["ReceivedQty"].DataPropertyName = "ReceivedQty";
      grid.Columns["ExpectedQty"].DataPropertyName = "ExpectedQty";
      grid.Columns["ForOrderQty"].DataPropertyName = "ForOrderQty";
      grid.Columns["ReservedQty"].DataPropertyName = "ReservedQty";
      grid.Columns["ReservedSectionQty"].DataPropertyName = "ReservedSectionQty";
      grid.Columns["ReservedAllQty"].DataPropertyName = "ReservedAllQty";
      grid.Columns["DateDelivery"].DataPropertyName = "DateDelivery";

      grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      grid.Columns["Unit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      grid.Columns["ProductionOrders"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      grid.Columns["BOMQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      grid.Columns["QtyStock"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      grid.Columns["QtyStockAll"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      grid.Columns["AltStockQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      grid.Columns["IssuedQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      grid.Columns["OrderedQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      grid.Columns["ReceivedQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      grid.Columns["ExpectedQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      grid.Columns["ForOrderQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      grid.Columns["ReservedQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      grid.Columns["ReservedSectionQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      grid.Columns["ReservedAllQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      grid.Columns["DateDelivery"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

      // Only the quantity columns get the configured numeric format; SN, Comp, Code, Unit,
      // ProductionOrders and DateDelivery keep their default formatting.
      grid.Columns["BOMQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
      grid.Columns["QtyStock"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
      grid.Columns["QtyStockAll"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
      grid.Columns["AltStockQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
      grid.Columns["IssuedQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
      grid.Columns["OrderedQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
      grid.Columns["ReceivedQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
      grid.Columns["ExpectedQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
      grid.Columns["ForOrderQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
      grid.Columns["ReservedQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
      grid.Columns["ReservedSectionQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
      grid.Columns["ReservedAllQty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;

      grid.Columns["QtyStock"].DefaultCellStyle.Font = new Font(grid.DefaultCellStyle.Font, FontStyle.Bold);
    }

    /// <summary>
    /// The menu items are enabled only when the grid is bound and has a current row, because their
    /// click handlers cast grid.CurrentRow.DataBoundItem without a null check.
    /// </summary>
    private void grid_CurrentCellChanged(object sender, EventArgs e)
    {
      toolContextSubList.Enabled = false;
      toolContextSubStock.Enabled = false;
      toolContextOrderFind.Enabled = false;
      if (grid.DataSource == null)
        return;
      if (grid.CurrentRow == null)
        return;
      toolContextSubList.Enabled = true;
      toolContextSubStock.Enabled = true;
      toolContextOrderFind.Enabled = true;
    }

    /// <summary>
    /// Mode 1 needs only the date; mode 2 needs at least one order; mode 3 needs a customer order
    /// with a nonzero ID. In every other case, including no mode checked, PPItems is cleared, so
    /// deleting the orders in mode 2 shows an empty table. dtPlan's date is passed in every mode,
    /// even when its control is disabled.
    /// </summary>
    private void RefreshTable()
    {
      if (rbDate.Checked)
      {
        if (Clients.Count == 0)
          PP.Calc(1, dtPlan.Value.Date, Orders, ClientOrder, null);
        else
          PP.Calc(1, dtPlan.Value.Date, Orders, ClientOrder, Clients);
      }
      else if (rbProdOrder.Checked && Orders.Count > 0)
      {
        PP.Calc(2, dtPlan.Value.Date, Orders, ClientOrder, null);
      }
      else if (rbClientOrder.Checked && ClientOrder.ID != 0)
      {
        PP.Calc(3, dtPlan.Value.Date, Orders, ClientOrder, null);
      }
      else
        PP.PPItems.Clear();

      // The data source is reassigned on each refresh, and the status label shows the resulting
      // row count.
      grid.DataSource = PP.PPItems;
      grid.Refresh();
      statusSumma.Text = PP.PPItems.Count.ToString();
    }

    /// <summary>
    /// After a sort, writes SN as the strings 1..N in display order, so the top row always reads
    /// "1" whatever its earlier number.
    /// </summary>
    private void grid_Sorted(object sender, EventArgs e)
    {
      for (int i = 0; i <= grid.RowCount - 1; i++)
        grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
    }

    /// <summary>
    /// Runs every time a cell is formatted, so the order list for the tooltip is rebuilt each time
    /// a ProductionOrders cell is painted.
    /// </summary>
    private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      if (e.RowIndex < 0)
        return;
      ClassComponentEx C = (ClassComponentEx)grid.Rows[e.RowIndex].DataBoundItem;

      if (grid.Columns[e.ColumnIndex].Name == "ProductionOrders")
      {
        string ordersString = "";
        // Each order name is preceded by a newline, so the tooltip shows the heading followed by
        // one order per line.
        foreach (string O in C.ProductionOrders)
          ordersString = ordersString + Environment.NewLine + O;

        DataGridViewCell GridCell = grid.Rows[e.RowIndex].Cells["ProductionOrders"];
        // With no orders the tooltip is left untouched rather than cleared.
        if (C.ProductionOrders.Count > 0)
        {
          GridCell.ToolTipText = ClassLoc.S("Заказы:") + ": " + ordersString;
        }
      }
    }

    private void toolCustom_Click(object sender, EventArgs e)
    {
      TabMenu.Show();
    }

    /// <summary>
    /// Enabled only while there is a current row; see grid_CurrentCellChanged.
    /// </summary>
    private void toolContextSubList_Click(object sender, EventArgs e)
    {
      FormAnalogList F = new FormAnalogList((ClassComponentEx)grid.CurrentRow.DataBoundItem);
      F.ShowDialog(this);
    }

    private void toolContextSubStock_Click(object sender, EventArgs e)
    {
      FormAnalogStock F = new FormAnalogStock((ClassComponentEx)grid.CurrentRow.DataBoundItem);
      F.ShowDialog(this);
    }

    private void toolContextOrderFind_Click(object sender, EventArgs e)
    {
      ClassComponentEx C = (ClassComponentEx)grid.CurrentRow.DataBoundItem;
      FormOrderFind F = new FormOrderFind(null, C, 2);
      F.ShowDialog(this);
    }

    private void dtPlan_ValueChanged(object sender, EventArgs e)
    {
      RefreshTable();
    }

    /// <summary>
    /// Cancelling the dialog keeps the previous customers. Otherwise the list is replaced by the
    /// new selection and the names are joined with "; ", for example two customers A and B read "A;
    /// B".
    /// </summary>
    private void refClient_EventRefClick()
    {
      FormProvider F = new FormProvider(FormMain.DBase, ClassProvider.eType.Customer);
      if (F.ShowDialog(this) != DialogResult.OK)
        return;

      Clients.Clear();
      refClient.ObjText = "";
      foreach (ClassProvider P in F.SelectedProviders)
      {
        Clients.Add(P);

        if (refClient.ObjText != "")
          refClient.ObjText += "; ";
        refClient.ObjText += P.Name;
      }
      RefreshTable();
    }

    /// <summary>
    /// Clearing the list makes date mode calculate with null customers again.
    /// </summary>
    private void refClient_EventDelClick()
    {
      Clients.Clear();
      RefreshTable();
    }

    private void toolSelect_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.OK;
      Close();
    }

    /// <summary>
    /// CheckedChanged fires both for the button being unchecked and for the one being checked; the
    /// guard lets only the newly checked button reconfigure the inputs and refresh, so the table is
    /// not calculated twice.
    /// </summary>
    private void rbDate_CheckedChanged(object sender, EventArgs e)
    {
      if (!rbDate.Checked)
        return;

      dtPlan.Enabled = true;
      refClient.Enabled = true;
      refOrder.Enabled = false;
      refClientOrder.Enabled = false;
      RefreshTable();
    }

    private void rbOrder_CheckedChanged(object sender, EventArgs e)
    {
      if (!rbProdOrder.Checked)
        return;

      dtPlan.Enabled = false;
      refClient.Enabled = false;
      refOrder.Enabled = true;
      refClientOrder.Enabled = false;
      RefreshTable();
    }

    private void rbClientOrder_CheckedChanged(object sender, EventArgs e)
    {
      if (!rbClientOrder.Checked)
        return;

      dtPlan.Enabled = false;
      refClient.Enabled = false;
      refOrder.Enabled = false;
      refClientOrder.Enabled = true;
      RefreshTable();
    }

    /// <summary>
    /// Same pattern as refClient: cancel keeps the previous orders; OK replaces them and shows
    /// their names joined with "; ".
    /// </summary>
    private void refOrder_EventRefClick()
    {
      FormKits F = new FormKits(FormMain.DBase, FormMain.Conf);
      if (F.ShowDialog(this) != DialogResult.OK)
        return;

      Orders.Clear();
      refOrder.ObjText = "";

      foreach (ClassKit O in F.SelectedKits)
      {
        Orders.Add(O);

        if (refOrder.ObjText != "")
          refOrder.ObjText += "; ";
        refOrder.ObjText += O.Name;
      }
      RefreshTable();
    }

    private void refOrder_EventDelClick()
    {
      Orders.Clear();
      RefreshTable();
    }

    /// <summary>
    /// Export is refused under the Base licence. Otherwise all PPItems, not only visible or
    /// selected rows, are passed along with the grid, and the message appears only when Save
    /// returns true.
    /// </summary>
    private void toolExport_Click(object sender, EventArgs e)
    {
      if (ClassLic.Lic == ClassLic.eLic.Base)
      {
        FormBuy F1 = new FormBuy(ClassLoc.S("В базе Base невозможен экспорт данных в Excel. Используйте Light, Install или Enterprise."));
        F1.ShowDialog(this);
        return;
      }

      List<object> L = PP.PPItems.ToList<object>();

      if (ClassExport.Save(L, grid, "Export"))
        MessageBox.Show(ClassLoc.S("Экспорт данных завершен"), ClassLoc.S("Экспорт в файл"), MessageBoxButtons.OK,
          MessageBoxIcon.Information);
    }

    /// <summary>
    /// Runs only on Enter. It does a case-insensitive substring match on Name and moves to the
    /// first matching row in display order. An empty search matches the first row; no match leaves
    /// the current cell where it was.
    /// </summary>
    private void toolSearch_KeyUp(object sender, KeyEventArgs e)
    {
      if (e.KeyCode != Keys.Return)
        return;

      string Search = toolSearch.Text.ToLower();

      for (int i = 0; i < grid.Rows.Count; i++)
        if (((ClassComponentEx)grid.Rows[i].DataBoundItem).Name.ToLower().Contains(Search))
        {
          grid.CurrentCell = grid.Rows[i].Cells[0];
          return;
        }
    }

    /// <summary>
    /// Cancel keeps the current customer order; OK replaces it and shows its FullName.
    /// </summary>
    private void refClientOrder_EventRefClick()
    {
      FormCustomerOrders F = new FormCustomerOrders();
      if (F.ShowDialog(this) != DialogResult.OK)
        return;
      ClientOrder = F.SelectedOrder;
      refClientOrder.ObjText = ClientOrder.FullName;
      RefreshTable();
    }

    /// <summary>
    /// Resets to a fresh instance, the same starting value the constructor uses.
    /// </summary>
    private void refClientOrder_EventDelClick()
    {
      ClientOrder = new ClassCustomerOrder();
      RefreshTable();
    }

    /// <summary>
    /// Rows with a positive ForOrderQty are painted yellow and all others green. The selection
    /// background is set to the same colour, so a selected row keeps its status colour and is
    /// marked only by dark-blue text.
    /// </summary>
    private void grid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
    {
      DataGridViewRow R = grid.Rows[e.RowIndex];
      Color C;
      if (((ClassComponentEx)R.DataBoundItem).ForOrderQty > 0)
        C = Color.FromArgb(255, 255, 128);
      else
        C = Color.FromArgb(128, 255, 128);
      R.DefaultCellStyle.BackColor = C;
      R.DefaultCellStyle.SelectionBackColor = R.DefaultCellStyle.BackColor;
      R.DefaultCellStyle.SelectionForeColor = Color.DarkBlue;
    }

    /// <summary>
    /// Clicks on the column header row are ignored. Only the ReservedQty link column opens
    /// FormResFind, which receives the current customer order.
    /// </summary>
    private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
      if (e.RowIndex < 0)
        return;
      ClassComponentEx C = (ClassComponentEx)grid.Rows[e.RowIndex].DataBoundItem;

      if (grid.Columns[e.ColumnIndex].Name == "ReservedQty")
      {
        FormResFind F = new FormResFind(null, C, 0, ClientOrder);
        F.ShowDialog(this);
      }
    }
  }
}
