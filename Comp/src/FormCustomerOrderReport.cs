/*
 * Builds a report window that groups customer order positions by item name and shows, per item,
 * total ordered quantity against stock, optionally with one column per order. RefreshTable loads
 * all positions from FormMain.DBase, filters them by period, customer and order state, folds them
 * into AllRecs and collects the distinct orders into Orders. RefreshFilter then narrows AllRecs by
 * the search text into FilteredRecs, which is the grid's data source and what the CSV, Excel and
 * print exports use. Orders and the order columns from grid index 5 onward are kept in the same
 * order, and the context menu adds or removes orders in place through AddOrders and
 * toolContextDel_Click without reloading.
 */
using TalleLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace Comp
{
  public partial class FormCustomerOrderReport : Form
  {
    /// <summary>
    /// When set, RefreshTable keeps only positions whose order date (or delivery date, depending on
    /// toolSort) falls inside PeriodBegin..PeriodEnd; both branches of the shown code only ever set
    /// it to true.
    /// </summary>
    bool IsPeriod;
    DateTime PeriodBegin;
    DateTime PeriodEnd;
    /// <summary>
    /// Customer filter; RefreshTable applies it only when Customer.ID is nonzero.
    /// </summary>
    ClassProvider Customer;

    /// <summary>
    /// One report record per distinct item name, built by RefreshTable or AddOrder; FilteredRecs is
    /// rebuilt from it by RefreshFilter and holds the same record objects, so changes made through
    /// AllRecs are seen in the grid rows.
    /// </summary>
    ClassList<ClassCustomerOrderReport> AllRecs;
    ClassList<ClassCustomerOrderReport> FilteredRecs;
    /// <summary>
    /// Orders shown as columns in detailed mode, sorted by order date or delivery date so that
    /// Orders[i] matches grid column 5 + i.
    /// </summary>
    List<ClassCustomerOrder> Orders;
    /// <summary>
    /// Orders passed by the caller; consumed once in the Load handler, which opens the report
    /// already in detailed mode with them.
    /// </summary>
    List<ClassCustomerOrder> newOrders;

    /// <summary>
    /// Defaults the period to the whole current calendar year, 1 January to 31 December, and starts
    /// with empty record and order lists so handlers can run before any refresh.
    /// </summary>
    public FormCustomerOrderReport(List<ClassCustomerOrder> lstOrders = null)
    {
      InitializeComponent();
      IsPeriod = true;
      PeriodBegin = new DateTime(DateTime.Now.Date.Year, 1, 1);
      PeriodEnd = new DateTime(DateTime.Now.Date.Year, 12, 31);
      Customer = new ClassProvider();

      ClassUI.AdjustForm(this);
      ClassKeyPressed.ControlForm(FormMain.Conf, this);
      ClassLoc.Translate(this);

      AllRecs = new ClassList<ClassCustomerOrderReport>();
      FilteredRecs = new ClassList<ClassCustomerOrderReport>();
      Orders = new List<ClassCustomerOrder>();

      // Only the reference is kept here; the orders are turned into columns in the Load handler,
      // after the grid's fixed columns exist.
      newOrders = lstOrders;
    }

    /// <summary>
    /// Fills the combo boxes, defines the five fixed grid columns (indexes 0 to 4) that every
    /// order-column check relies on, and, if orders were passed in, builds the detailed report from
    /// them without loading all positions.
    /// </summary>
    private void FormCustomerOrderReport_Load(object sender, EventArgs e)
    {
      ClassLog.WriteEx( Name + " Loading" );
      toolSave.Enabled = false;

      toolKind.Items.Add( ClassLoc.S( "Сводный" ) );
      toolKind.Items.Add( ClassLoc.S( "Детальный" ) );
      toolKind.SelectedIndex = 0;

      toolSort.Items.Add( ClassLoc.S( "Дата заказа" ) );
      toolSort.Items.Add( ClassLoc.S( "Дата поставки" ) );
      // Index 1 makes delivery date the default both for the period filter and for ordering order
      // columns.
      toolSort.SelectedIndex = 1;

      refPeriod.ObjText = PeriodBegin.ToShortDateString() + " - " +
                          PeriodEnd.ToShortDateString();
      refPeriod.EnabledDel = false;

      cbState.Items.Add( ClassLoc.S( "Все" ) );
      cbState.Items.Add( ClassLoc.S( "Активные" ) );
      cbState.Items.Add( ClassLoc.S( "На отгрузке" ) );
      cbState.Items.Add( ClassLoc.S( "Завершенные" ) );
      // Index 1 is the second list entry, so by default RefreshTable drops orders in states 6, 7
      // and 8.
      cbState.SelectedIndex = 1;

      grid.AllowUserToOrderColumns = true;
      // Columns are defined by hand and bound through DataPropertyName, so extra order columns
      // added later are not bound to any property and get their values in grid_CellFormatting.
      grid.AutoGenerateColumns = false;
      grid.EnableHeadersVisualStyles = false;
      grid.RowHeadersVisible = false;
      grid.SelectionMode = DataGridViewSelectionMode.CellSelect;

      grid.Columns.Add( "SN", ClassLoc.S( "№ п/п" ) );
      grid.Columns.Add( "ItemName", ClassLoc.S( "Наименование" ) );
      grid.Columns.Add( new DataGridViewLinkColumn() {
                         Name = "ItemCode", HeaderText = ClassLoc.S( "Обозначение" ),
                         SortMode = DataGridViewColumnSortMode.Automatic } );
      grid.Columns.Add( "QtyOrdered", ClassLoc.S( "Всего заказано" ) );
      grid.Columns.Add( "QtyStock", ClassLoc.S( "Наличие на складе" ) );

      grid.Columns[ "SN" ].Width = 40;
      grid.Columns["ItemName"].Width = 240;
      grid.Columns["ItemCode"].Width = 120;
      grid.Columns["QtyOrdered"].Width = 70;
      grid.Columns["QtyStock"].Width = 70;

      grid.Columns["SN"].DataPropertyName = "SN";
      grid.Columns["ItemName"].DataPropertyName = "ItemName";
      grid.Columns["ItemCode"].DataPropertyName = "ItemCode";
      grid.Columns["QtyOrdered"].DataPropertyName = "QtyOrdered";
      grid.Columns["QtyStock"].DataPropertyName = "QtyStock";

      grid.Columns[ "SN" ].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      grid.Columns["QtyOrdered"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      grid.Columns["QtyStock"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

      grid.Columns["QtyOrdered"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
      grid.Columns["QtyStock"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;

      if ( newOrders != null ) {
        // Switching to detailed mode here also disables printing through
        // toolKind_SelectedIndexChanged.
        toolKind.SelectedIndex = 1;

        AddOrders( newOrders );

        // AddOrders appends new item records at the end of AllRecs, so it is re-sorted by item
        // name here and the filtered list rebuilt from the sorted copy.
        AllRecs = new ClassList<ClassCustomerOrderReport>( AllRecs.OrderBy( x => x.ItemName ).ToList() );
        RefreshFilter();
      }
      ClassLog.WriteEx( Name + " Loaded" );
    }

    /// <summary>
    /// CSV export is allowed only while the grid is bound and has a current row.
    /// </summary>
    private void grid_CurrentCellChanged( object sender, EventArgs e )
    {
      toolSave.Enabled = false;
      if ( grid.DataSource == null ) return;
      if ( grid.CurrentRow == null ) return;

      toolSave.Enabled = true;
    }

    /// <summary>
    /// Exports only the five fixed fields of FilteredRecs, so per-order quantities are not part of
    /// the CSV output; the message appears only when ClassExport.Save returns true.
    /// </summary>
    private void toolSave_Click( object sender, EventArgs e )
    {
      List<string> fields = new List<string>();
      fields.Add( "SN" );
      fields.Add( "ItemName" );
      fields.Add( "ItemCode" );
      fields.Add( "QtyOrdered" );
      fields.Add( "QtyStock" );

      List<string> headers = new List<string>();
      headers.Add( ClassLoc.S( "№ п/п" ) );
      headers.Add( ClassLoc.S( "Наименование" ) );
      headers.Add( ClassLoc.S( "Обозначение" ) );
      headers.Add( ClassLoc.S( "Заказано" ) );
      headers.Add( ClassLoc.S( "На складе" ) );

      if ( ClassExport.Save( FilteredRecs.ToList<object>(), fields, "Export", headers ) ) {
        MessageBox.Show( ClassLoc.S( "Экспорт данных завершен" ), ClassLoc.S( "Экспорт в файл" ),
                         MessageBoxButtons.OK, MessageBoxIcon.Information );
      }
    }

    /// <summary>
    /// Full reload: every position is loaded with an empty filter, its order and component
    /// references are replaced by cached instances, and all filtering is done in memory before the
    /// records and order columns are rebuilt.
    /// </summary>
    private void RefreshTable()
    {
      ClassLog.WriteEx( Name + " RefreshTable Loading" );
      ClassFilterRec filt = new ClassFilterRec();
      ClassList<ClassCustomerOrderPos> listOrders = new ClassList<ClassCustomerOrderPos>();

      FormMain.DBase.CustomerOrderPosLoad( filt, listOrders );
      ClassCash.RefreshCustOrders();
      ClassCash.RefreshComponents();
      ClassLog.WriteEx( Name + " RefreshTable #1" );
      foreach ( ClassCustomerOrderPos orderPos in listOrders ) {
        // Positions carry their own order and component objects; replacing them with the cached
        // instances gives access to the order date, state and customer used by the filters below.
        ClassCustomerOrder order = ClassCash.CustOrders.FirstOrDefault( x => x.ID == orderPos.Order.ID );
        if ( order != null ) orderPos.Order = order;
        if ( orderPos.Comp.ID != 0 ) {
          ClassComponent comp = ClassCash.Components.FirstOrDefault( x => x.ID == orderPos.Comp.ID );
          if ( comp != null ) orderPos.Comp = comp;
        }
      }
      ClassLog.WriteEx( Name + " RefreshTable #2" );
      // The upper bound is the day after PeriodEnd, exclusive, so the whole last day is kept even
      // when the date has a time part; for example an end of 31 December keeps everything before 1
      // January of the next year.
      if ( IsPeriod ) {
        if ( toolSort.SelectedIndex == 0 )
          listOrders = new ClassList<ClassCustomerOrderPos>( listOrders.Where( 
                                                             x => (x.Order.Data >= PeriodBegin) && 
                                                             (x.Order.Data < PeriodEnd.AddDays( 1 )) ).ToList() );
        else
          listOrders = new ClassList<ClassCustomerOrderPos>( listOrders.Where( 
                                                             x => (x.Order.DeliveryData >= PeriodBegin) && 
                                                             (x.Order.DeliveryData < PeriodEnd.AddDays( 1 )) ).ToList() );
      }
      if ( Customer.ID != 0 ) {
        listOrders = new ClassList<ClassCustomerOrderPos>( listOrders.Where(
                                                           x => x.Order.Customer.ID == Customer.ID ).ToList() );
      }
      // Index 0 keeps all states; index 1 keeps every state except 6, 7 and 8; index 2 keeps only
      // 6; index 3 keeps 7 and 8.
      if ( cbState.SelectedIndex != 0 ) {
        IEnumerable<ClassCustomerOrderPos> l = null;
        if ( cbState.SelectedIndex == 1 ) {
          l = listOrders.Where( x => (x.Order.State != 6) && 
                                     (x.Order.State != 7) && 
                                     (x.Order.State != 8) );
        }
        if ( cbState.SelectedIndex == 2 ) {
          l = listOrders.Where( x => x.Order.State == 6 );
        }
        if ( cbState.SelectedIndex == 3 ) {
          l = listOrders.Where( x => (x.Order.State == 7) || 
                                     (x.Order.State == 8) );
        }
        listOrders = new ClassList<ClassCustomerOrderPos>( l.ToList() );
      }
      // Sorting by item name puts all positions of one item next to each other, which the grouping
      // loop below depends on.
      listOrders = new ClassList<ClassCustomerOrderPos>( listOrders.OrderBy( x => x.ItemName ).ToList() );
      AllRecs.Clear();
      Orders.Clear();

      ClassLog.WriteEx( Name + " RefreshTable #3" );
      // Grouping works on consecutive names: a new record starts whenever the name changes, and
      // its first position becomes the record's OrderPos. For example positions bolt (order 3, qty
      // 2), bolt (order 5, qty 4), nut (order 3, qty 1) give two records, bolt with details for
      // orders 3 and 5, and nut with a detail for order 3.
      string sname = "";
      foreach ( ClassCustomerOrderPos orderPos in listOrders ) {
        // Positions without an order ID or with an empty item name are skipped, so they add
        // neither a record, an order column nor a quantity.
        if ( ( orderPos.Order.ID == 0 ) || ( orderPos.ItemName == "" ) )
          continue;

        if ( sname != orderPos.ItemName ) {
          ClassCustomerOrderReport report = new ClassCustomerOrderReport();
          report.OrderPos = orderPos;
          AllRecs.Add( report );
          sname = orderPos.ItemName;
        }

        // Orders collects each order once, by ID, in the order of first appearance; it is
        // re-sorted before columns are made.
        ClassCustomerOrder find = Orders.FirstOrDefault( x => x.ID == orderPos.Order.ID );
        if ( find == null ) Orders.Add( orderPos.Order );

        if ( AllRecs.Count > 0 ) AllRecs[AllRecs.Count - 1].AddQtyDetail( orderPos.Order.ID, orderPos.Qty );
      }

      // Only the order columns from index 5 onward are removed; the five fixed columns stay.
      ClassLog.WriteEx( Name + " RefreshTable #4" );
      while ( grid.Columns.Count > 5 ) grid.Columns.RemoveAt( grid.Columns.Count - 1 );
      ClassLog.WriteEx( Name + " RefreshTable #5" );
      // Order columns exist only in detailed mode; in summary mode Orders is still filled but no
      // columns are added.
      if ( toolKind.SelectedIndex == 1 ) {
        if ( toolSort.SelectedIndex == 0 ) Orders = Orders.OrderBy( x => x.Data ).ToList();
        else Orders = Orders.OrderBy( x => x.DeliveryData ).ToList();

        ClassLog.WriteEx( Name + " RefreshTable Orders - " + Orders.Count.ToString() );

        foreach ( ClassCustomerOrder order in Orders ) {
          AddColumn( order );
        }
      }

      RefreshFilter();

      statusData.Text = FilteredRecs.Count().ToString();
      ClassLog.WriteEx( Name + " RefreshTable Loaded" );
    }

    /// <summary>
    /// After any sort the serial number cells are rewritten 1..n in display order, so SN reflects
    /// the visible row order rather than the value RefreshFilter stored.
    /// </summary>
    private void grid_Sorted( object sender, EventArgs e )
    {
      for ( int i = 0; i < grid.RowCount; i++ ) {
        grid.Rows[i].Cells["SN"].Value = ( i + 1 ).ToString();
      }
    }

    private void toolRefresh_Click( object sender, EventArgs e )
    {
      RefreshTable();
    }

    /// <summary>
    /// Changing the period only stores the dates and updates the label text; the grid changes on
    /// the next refresh.
    /// </summary>
    private void refPeriod_EventRefClick()
    {
      DialogPeriod dat = new DialogPeriod( PeriodBegin, PeriodEnd );
      if ( dat.ShowDialog( this ) != DialogResult.OK ) return;

      IsPeriod = true;
      PeriodBegin = dat.DateBegin;
      PeriodEnd = dat.DateEnd;

      refPeriod.ObjText = PeriodBegin.ToShortDateString() + " - " +
                          PeriodEnd.ToShortDateString();
    }

    /// <summary>
    /// Filtering runs only when Enter is released, not on every key.
    /// </summary>
    private void toolSearch_KeyUp( object sender, KeyEventArgs e )
    {
      if ( e.KeyCode != Keys.Return ) return;
      RefreshFilter();
    }

    /// <summary>
    /// As with the period, the selected customer takes effect on the next refresh.
    /// </summary>
    private void refCustomer_EventRefClick()
    {
      FormProvider dlg = new FormProvider( FormMain.DBase, ClassProvider.eType.Customer );
      if ( dlg.ShowDialog( this ) != DialogResult.OK ) return;

      Customer = dlg.SelectedProvider;
      refCustomer.ObjText = Customer.FullName;
    }

    /// <summary>
    /// Clears the customer filter by replacing Customer with a new ClassProvider; the report is not
    /// refreshed here.
    /// </summary>
    private void refCustomer_EventDelClick()
    {
      Customer = new ClassProvider();
    }

    /// <summary>
    /// Order columns have no bound property, so their cell value is looked up per row from the
    /// record's detail for the order stored in the column's Tag.
    /// </summary>
    private void grid_CellFormatting( object sender, DataGridViewCellFormattingEventArgs e )
    {
      ClassLog.WriteEx( Name + " CellFormatting Loading" );
      if ( e.RowIndex < 0 ) return;
      ClassCustomerOrderReport rep = (ClassCustomerOrderReport)grid.Rows[e.RowIndex].DataBoundItem;
      // Columns 0 to 4 are the bound fixed columns; every column from index 5 holds a
      // ClassCustomerOrder in its Tag.
      if ( e.ColumnIndex >= 5 ) {
        e.Value = rep.GetQtyDetail( ( (ClassCustomerOrder)grid.Columns[e.ColumnIndex].Tag ).ID );
      }
      ClassLog.WriteEx( Name + " CellFormatting Loaded" );
    }

    /// <summary>
    /// Without the export licence flag a purchase window is shown instead; otherwise the Excel
    /// export gets the filtered records, the order list and the sort index, which tells it whether
    /// order or delivery dates were used.
    /// </summary>
    private void toolExport_Click( object sender, EventArgs e )
    {
      if ( !ClassLic.CanExport ) {
        FormBuy w = new FormBuy( ClassLoc.S( (int)eMess.Mess_Unavailable, "" ) );
        w.ShowDialog( this );
        return;
      }

      if ( ClassExcel.ExportCustomerOrdersReport( FilteredRecs, Orders, toolSort.SelectedIndex ) )
        MessageBox.Show( ClassLoc.S( "Экспорт данных завершен" ), ClassLoc.S( "Экспорт в файл" ),
              MessageBoxButtons.OK, MessageBoxIcon.Information );
      else
        MessageBox.Show( ClassLoc.S( "Сбой при экспорте" ), ClassLoc.S( "Экспорт  в файл" ),
              MessageBoxButtons.OK, MessageBoxIcon.Warning );
    }

    /// <summary>
    /// Prints the filtered records together with the period, customer and state texts as shown;
    /// nothing is printed if the report template fails to load.
    /// </summary>
    private void toolPrint_Click( object sender, EventArgs e )
    {
      Torlafen.Report report = ClassPrint.LoadReport( FormMain.Conf.ReportCustomerOrders );
      if ( report == null ) return;

      ClassPrintCustomerOrders printCustOrder = new ClassPrintCustomerOrders();
      if ( !printCustOrder.Print( report, refPeriod.ObjText, refCustomer.ObjText, cbState.Text, 
                                  FilteredRecs.ToList() ) ) {
        MessageBox.Show( ClassLoc.S( "Принтер не доступен" ), ClassLoc.S( "Печать" ),
                         MessageBoxButtons.OK, MessageBoxIcon.Warning );
      }
    }

    /// <summary>
    /// Printing is enabled only in summary mode (index 0).
    /// </summary>
    private void toolKind_SelectedIndexChanged( object sender, EventArgs e )
    {
      if ( toolKind.SelectedIndex == 0 ) toolPrint.Enabled = true;
      else toolPrint.Enabled = false;
    }

    /// <summary>
    /// All four items start disabled and are enabled only when the report has order columns and the
    /// current cell lies in one of them, because each handler below reads the order from the
    /// current column's Tag.
    /// </summary>
    private void contextMenuTable_Opening( object sender, CancelEventArgs e )
    {
      toolContextOrder.Enabled = false;
      toolContextPositions.Enabled = false;
      toolContextAdd.Enabled = false;
      toolContextDel.Enabled = false;

      if ( grid.ColumnCount <= 5 ) return;
      if ( grid.CurrentRow == null ) return;
      if ( grid.CurrentCell.ColumnIndex < 5 ) return;

      toolContextOrder.Enabled = true;
      toolContextPositions.Enabled = true;
      toolContextAdd.Enabled = true;
      toolContextDel.Enabled = true;
    }

    /// <summary>
    /// Before opening the order card, the order's customer, store and person references are
    /// replaced with the full objects from DBase or the cache when a match by ID is found.
    /// </summary>
    private void toolContextOrder_Click( object sender, EventArgs e )
    {
      ClassCustomerOrder order = (ClassCustomerOrder)grid.Columns[grid.CurrentCell.ColumnIndex].Tag;
      ClassCash.RefreshPersons();

      if ( order.Customer.ID != 0 ) {
        ClassProvider prov = FormMain.DBase.Providers.FirstOrDefault( x => x.ID == order.Customer.ID );
        if ( prov != null ) order.Customer = prov;
      }
      if ( order.Store.ID != 0 ) {
        ClassStore store = FormMain.DBase.Stores.Find( order.Store.ID );
        if ( store != null ) order.Store = store;
      }
      if ( order.Person.ID != 0 ) {
        ClassPerson person = ClassCash.Persons.FirstOrDefault( x => x.ID == order.Person.ID );
        if ( person != null ) order.Person = person;
      }

      FormCustomerOrder w2 = new FormCustomerOrder( order );
      w2.ShowDialog( this );
    }

    private void toolContextPositions_Click( object sender, EventArgs e )
    {
      ClassCustomerOrder order = (ClassCustomerOrder)grid.Columns[grid.CurrentCell.ColumnIndex].Tag;
      FormCustomerOrderItems dlg = new FormCustomerOrderItems( order );
      dlg.ShowDialog( this );
    }

    /// <summary>
    /// Removes one order from the report in place: its quantities are dropped from every record,
    /// then its column, then any record whose total ordered quantity became zero.
    /// </summary>
    private void toolContextDel_Click( object sender, EventArgs e )
    {
      ClassCustomerOrder order = (ClassCustomerOrder)grid.Columns[grid.CurrentCell.ColumnIndex].Tag;
      // Going through AllRecs is enough for the quantities, because FilteredRecs holds the same
      // record objects.
      foreach ( ClassCustomerOrderReport rep in AllRecs ) {
        rep.RemoveOrder( order.ID );
      }
      Orders.Remove( order );

      // The column is removed by the current cell's index, which points at the same order read
      // from Tag above.
      grid.Columns.RemoveAt( grid.CurrentCell.ColumnIndex );

      // Both loops walk backwards so that RemoveAt does not shift indexes still to be visited;
      // FilteredRecs is a separate list and needs its own pass.
      for ( int i = AllRecs.Count - 1; i >= 0; i-- ) {
        if ( AllRecs[ i ].QtyOrdered == 0 ) 
          AllRecs.RemoveAt( i );
      }

      for ( int i = FilteredRecs.Count - 1; i >= 0; i-- ) {
        if ( FilteredRecs[ i ].QtyOrdered == 0 ) 
          FilteredRecs.RemoveAt( i );
      }

      // Sorting by the second column (item name) also triggers grid_Sorted, which renumbers SN.
      grid.Sort( grid.Columns[1], ListSortDirection.Ascending );
      statusData.Text = FilteredRecs.Count().ToString();
    }

    /// <summary>
    /// Added orders are merged into the current report; AddOrders skips any order already shown.
    /// </summary>
    private void toolContextAdd_Click( object sender, EventArgs e )
    {
      FormCustomerOrders w = new FormCustomerOrders();
      if ( w.ShowDialog( this ) != DialogResult.OK ) return;
      AddOrders( w.SelectedOrders );
    }

    /// <summary>
    /// Column name is the order ID and the Tag holds the order itself; the header shows the order
    /// number, the date chosen by toolSort and the customer name on three lines.
    /// </summary>
    void AddColumn( ClassCustomerOrder order )
    {
      string name = order.ID.ToString();
      string text = ClassLoc.S( "Заказ" ) + " " + order.Number + Environment.NewLine + 
                    ( toolSort.SelectedIndex == 0 ? order.Data.ToShortDateString() 
                    : order.DeliveryData.ToShortDateString() ) + Environment.NewLine + order.CustomerName;
      grid.Columns.Add( name, text );
      grid.Columns[name].Width = 70;
      grid.Columns[name].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      grid.Columns[name].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
      grid.Columns[name].HeaderCell.Style.BackColor = Color.Yellow;
      grid.Columns[name].Tag = order;
    }

    /// <summary>
    /// Same column as AddColumn, but inserted after the five fixed columns at the order's position
    /// in Orders instead of being appended.
    /// </summary>
    void InsertColumn( int index, ClassCustomerOrder order )
    {
      DataGridViewColumn column = new DataGridViewTextBoxColumn();
      column.Name = order.ID.ToString();
      column.HeaderText = ClassLoc.S( "Заказ" ) + " " + order.Number + Environment.NewLine +
                          ( toolSort.SelectedIndex == 0 ? order.Data.ToShortDateString()
                          : order.DeliveryData.ToShortDateString() ) + Environment.NewLine + order.CustomerName;
      column.Width = 70;
      column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      column.DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
      column.HeaderCell.Style.BackColor = Color.Yellow;
      column.Tag = order;

      grid.Columns.Insert( 5 + index, column );
    }

    /// <summary>
    /// Order of steps matters: Orders is re-sorted first so that IndexOf gives the place for the
    /// new column, which keeps column 5 + i matching Orders[i]. For example with A (1 March) and B
    /// (5 March) shown, adding C (3 March) sorts to index 1 and its column goes to grid index 6,
    /// between A and B.
    /// </summary>
    void AddOrder( ClassCustomerOrder order )
    {
      Orders.Add( order );

      if ( toolSort.SelectedIndex == 0 )
        Orders = Orders.OrderBy( x => x.Data ).ToList();
      else
        Orders = Orders.OrderBy( x => x.DeliveryData ).ToList();

      int index = Orders.IndexOf( order );

      InsertColumn( index, order );

      // Only this order's positions are loaded; unlike RefreshTable, no period, customer or state
      // filter and no check for missing order ID or empty name is applied.
      ClassFilterRec filt = new ClassFilterRec();
      filt.Order = order.ID;
      ClassList<ClassCustomerOrderPos> listOrders = new ClassList<ClassCustomerOrderPos>();
      FormMain.DBase.CustomerOrderPosLoad( filt, listOrders );

      foreach ( ClassCustomerOrderPos orderPos in listOrders ) {
        if ( orderPos.Comp.ID != 0 ) {
          ClassComponent comp = ClassCash.Components.FirstOrDefault( x => x.ID == orderPos.Comp.ID );
          if ( comp != null ) orderPos.Comp = comp;
        }
        // Records are matched by item name across the whole list, so a new item gets a record at
        // the end of AllRecs, which is why callers re-sort afterwards.
        ClassCustomerOrderReport rep = AllRecs.FirstOrDefault( x => x.ItemName == orderPos.ItemName );
        if ( rep == null ) {
          rep = new ClassCustomerOrderReport();
          rep.OrderPos = orderPos;
          AllRecs.Add( rep );
        }
        rep.AddQtyDetail( order.ID, orderPos.Qty );
      }
    }

    /// <summary>
    /// The item code column is a link column; clicking it opens the product card or the component
    /// card depending on the position's IsProduct flag.
    /// </summary>
    private void grid_CellContentClick( object sender, DataGridViewCellEventArgs e )
    {
      if ( e.RowIndex < 0 ) return;
      ClassCustomerOrderReport rep = (ClassCustomerOrderReport)grid.Rows[e.RowIndex].DataBoundItem;
      if ( grid.Columns[e.ColumnIndex].Name == "ItemCode" ) {
        if ( rep.OrderPos.IsProduct ) {
          FormProduct prod = new FormProduct( rep.OrderPos.Product );
          prod.ShowDialog( this );
        } else {
          FormComponent comp = new FormComponent( rep.OrderPos.Comp, true );
          comp.ShowDialog( this );
        }
      }
    }

    /// <summary>
    /// Adds every order not yet in Orders (matched by ID), then rebuilds the filtered list, sorts
    /// by item name and updates the row count.
    /// </summary>
    void AddOrders( List<ClassCustomerOrder> lstOrders )
    {
      foreach ( ClassCustomerOrder order in lstOrders ) {
        if ( Orders.FirstOrDefault(x => x.ID == order.ID ) == null )
          AddOrder( order );
      }

      RefreshFilter();

      grid.Sort( grid.Columns[1], ListSortDirection.Ascending );
      statusData.Text = FilteredRecs.Count().ToString();
    }

    /// <summary>
    /// Clicking a serial number cell switches to whole row selection; any other column returns to
    /// single cell selection, so order cells can be targeted by the context menu.
    /// </summary>
    private void grid_CellClick( object sender, DataGridViewCellEventArgs e )
    {
      if ( e.ColumnIndex == 0 )
        grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      else
        grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
      if ( grid.CurrentCell != null )
        grid.CurrentCell.Selected = true;
    }

    /// <summary>
    /// Search is a case-insensitive substring match on item name or item code; an empty search
    /// shows all records. SN is renumbered 1..n over the filtered list before it is bound.
    /// </summary>
    void RefreshFilter()
    {
      if ( toolSearch.Text != "" ) {
        string sfind = toolSearch.Text.ToLower();
        var find = AllRecs.Where( x => x.ItemName.ToLower().Contains( sfind ) ||
                                       x.ItemCode.ToLower().Contains( sfind ) );
        FilteredRecs = new ClassList<ClassCustomerOrderReport>( find.ToList() );
      } else {
        FilteredRecs = new ClassList<ClassCustomerOrderReport>( AllRecs.ToList() );
      }

      for ( int i = 0; i < FilteredRecs.Count; i++ ) FilteredRecs[i].SN = i + 1;
      grid.DataSource = FilteredRecs;
      grid.Refresh();
    }

    /// <summary>
    /// Rows where the total ordered exceeds stock get a yellow background, all others green.
    /// </summary>
    private void grid_RowPrePaint( object sender, DataGridViewRowPrePaintEventArgs e )
    {
      ClassLog.WriteEx( Name + " RowPrePaint Loading" );
      DataGridViewRow row = grid.Rows[e.RowIndex];
      ClassCustomerOrderReport rep = (ClassCustomerOrderReport)row.DataBoundItem;
      if ( rep.QtyOrdered > rep.QtyStock )
        row.DefaultCellStyle.BackColor = Color.FromArgb( 255, 255, 128 );
      else row.DefaultCellStyle.BackColor = Color.FromArgb( 128, 255, 128 );
      ClassLog.WriteEx( Name + " RowPrePaint Loaded" );
    }
  }
}
