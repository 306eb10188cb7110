/*
 * Lists documents loaded through a filter record (issue event, optional date period, optional
 * order) and lets the user print, export, edit, delete, view positions or, when allowed, pick one
 * document for the caller. The constructor sets up state and the filter; Load builds the grid
 * columns and calls RefreshTable, which every filter change, search and deletion path funnels back
 * into (deletion only updates the list in place). RefreshTable fills Docs, swaps person stubs for
 * full person records, attaches client orders from the link cache, applies the search text and
 * binds the grid. grid_CurrentCellChanged stores the current row's document in Doc, which every
 * action handler then works on; toolbar buttons stay disabled until a row is current.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
  public partial class FormNaclOut : Form
  {
    private ClassDB               DB;
    private ClassConfig           Config;
    private ClassList<ClassDoc>   Docs;
    /// <summary>
    /// Document of the current grid row, set in grid_CurrentCellChanged and used by every action
    /// handler; null until a row first becomes current.
    /// </summary>
    private ClassDoc              Doc;
    /// <summary>
    /// When true, the select button is enabled for a current row, so the caller can close the form
    /// with OK and read SelectedDoc.
    /// </summary>
    private bool                  FlagCanSelect;
    /// <summary>
    /// Criteria passed to DB.DocsLoad on each refresh; the period and order ref handlers change it
    /// before reloading.
    /// </summary>
    private ClassFilterRec        Filter;
    /// <summary>
    /// Order passed in by the caller, or a fresh ClassKit when none is given; its ID seeds
    /// Filter.OrderID and its Name fills the order ref when the ID is above 0.
    /// </summary>
    private ClassKit              _ProdOrder;
    private ClassTabMenu          TabMenu;

    /// <summary>
    /// Meant to be read after the form closes with DialogResult.OK via the select button.
    /// </summary>
    public ClassDoc SelectedDoc
    {
      get
      {
        return Doc;
      }
    }

    public FormNaclOut(ClassDB objDB, ClassConfig objConfig, bool CanSelect, ClassKit objProdOrder = null)
    {
      InitializeComponent();

      toolSaveAs.Text   =  ClassLoc.S(113001)  +  "...";

      toolSaveAsCSV.Text =  ClassLoc.S(123004)  +  "...";

      toolSaveAsXML.Text =  ClassLoc.S(123005)  +  "...";

      toolPrint.Text   =  ClassLoc.S("Печать")  +  "...";

      toolDel.Text     =  ClassLoc.S("Удалить");

      toolPosition.Text =  ClassLoc.S(169001)  +  "...";

      toolSelect.Text  =  ClassLoc.S("Выбрать");



      lblPeriod.Text  =  ClassLoc.S(109001)  +  ":";
      lblOrder.Text   =  ClassLoc.S(136001)  +  ":";



      toolContextPos.Text  =  ClassLoc.S(169001)  +  "...";



      DB                  =  objDB;
      Config              =  objConfig;
      FlagCanSelect       =  CanSelect;
      _ProdOrder          =  new ClassKit();
      // With no order given, the fresh ClassKit's ID becomes the filter's order ID below.
      if (objProdOrder != null) _ProdOrder = objProdOrder;

      Docs  =  new ClassList<ClassDoc>();

      Filter                     =  new ClassFilterRec();
      Filter.Event               =  ClassRec.enumEvent.Issue;
      // The period starts switched off, so Load shows the empty text; the dates above are what
      // DialogPeriod is first opened with.
      Filter.IsPeriod            =  false;
      // First day of the current month: on the 17th, AddDays(1 - 17) moves back 16 days to the
      // 1st, and .Date drops the time.
      Filter.DTBegin             =  DateTime.Now.AddDays(1 - DateTime.Now.Day).Date;
      Filter.DTEnd               =  DateTime.Now.Date;
      Filter.OrderID             =  _ProdOrder.ID;

      ClassUI.AdjustForm(this);

      TabMenu  =  new ClassTabMenu(grid);

      ClassKeyPressed.ControlForm(Config, this);

      ClassLoc.Translate(this);
      // Focus starts in the search box, so the user can type and press Enter to filter at once.
      this.ActiveControl   =  toolSearch.Control;
    }



    private void FormNaclOut_Load(object sender, EventArgs e)
    {

      // Lets pending window messages run, such as painting the form, before the columns are built
      // and the table is loaded.
      Application.DoEvents();



      // Actions stay off until grid_CurrentCellChanged finds a bound, current row.
      toolSaveAs.Enabled      =  false;
      toolPrint.Enabled        =  false;
      toolEdit.Enabled        =  false;
      toolDel.Enabled         =  false;
      toolPosition.Enabled    =  false;
      toolSelect.Enabled      =  false;


      refFilterPeriod.EmptyText  =  ClassLoc.S(165003);
 
      if (Filter.IsPeriod)
      {
        refFilterPeriod.ObjText    =  Filter.DTBegin.ToShortDateString()  +  " - "  +  Filter.DTEnd.ToShortDateString();
      }
      else
      {
        refFilterPeriod.ObjText      =  refFilterPeriod.EmptyText;
        // No period is set, so there is nothing for the remove button to clear.
        refFilterPeriod.EnabledDel   =  false;
      }



      if (_ProdOrder.ID > 0)
      {
        refFilterOrder.ObjText   =  _ProdOrder.Name;
      }



      grid.AllowUserToOrderColumns  =  true;
      // Only the columns added below are shown; each binds to a ClassDoc property through its
      // DataPropertyName.
      grid.AutoGenerateColumns       =  false;
      grid.RowHeadersVisible         =  false;

      grid.Columns.Add("Data",       ClassLoc.S("Дата"));
      grid.Columns.Add("DocN",       ClassLoc.S("Номер накладной"));
      grid.Columns["Data"].Width  =  80;
      grid.Columns["DocN"].Width  =  80;
      grid.Columns["Data"].DataPropertyName   =  "Data";
      grid.Columns["DocN"].DataPropertyName   =  "DocN";
      grid.Columns.Add("Product",    ClassLoc.S("Изделие"));
      grid.Columns.Add("Batch",      ClassLoc.S(119001));
      grid.Columns.Add("ProdOrder",  ClassLoc.S("Производственный заказ"));
      grid.Columns.Add("ClientOrder",  ClassLoc.S("Заказ клиента"));
      grid.Columns.Add("Released",   ClassLoc.S("Отпустил"));
      grid.Columns.Add("Received",   ClassLoc.S("Получил"));
      grid.Columns.Add("Requested",  ClassLoc.S("Затребовал"));
      grid.Columns.Add("Note",       ClassLoc.S("Основание"));
      grid.Columns.Add("PosQty",     ClassLoc.S("Число позиций"));
      grid.Columns.Add("Amount",     ClassLoc.S("Сумма"));
      grid.Columns["Product"].Width    =  120;
      grid.Columns["Batch"].Width      =  70;
      grid.Columns["ProdOrder"].Width  =  80;
      grid.Columns["ClientOrder"].Width  =  80;
      grid.Columns["Released"].Width   =  80;
      grid.Columns["Received"].Width   =  80;
      grid.Columns["Requested"].Width  =  80;
      grid.Columns["PosQty"].Width     =  60;
      grid.Columns["Amount"].Width     =  60;
      grid.Columns["Note"].Width       =  140;
      grid.Columns["Product"].DataPropertyName    =  "ProductDisplayName";
      grid.Columns["Batch"].DataPropertyName      =  "BatchNumber";
      grid.Columns["ProdOrder"].DataPropertyName  =  "ProdOrderName";
      grid.Columns["ClientOrder"].DataPropertyName  =  "ClientOrderInfo";
      grid.Columns["Released"].DataPropertyName   =  "ReleasedPersonFIO";
      grid.Columns["Received"].DataPropertyName   =  "ReceivedPersonFIO";
      grid.Columns["Requested"].DataPropertyName  =  "RequestedPersonFIO";
      grid.Columns["PosQty"].DataPropertyName     =  "PosQty";
      grid.Columns["Amount"].DataPropertyName     =  "Amount";
      grid.Columns["Note"].DataPropertyName       =  "Note";
      grid.Columns["PosQty"].DefaultCellStyle.Alignment  =  DataGridViewContentAlignment.MiddleRight;
      grid.Columns["Amount"].DefaultCellStyle.Alignment  =  DataGridViewContentAlignment.MiddleRight;
      // Amounts show with two decimals, so 12.5 appears as 12.50.
      grid.Columns["Amount"].DefaultCellStyle.Format     =  "0.00";



      RefreshTable();
    }

    /// <summary>
    /// Recomputes which actions are allowed each time the current cell moves; edit and delete also
    /// depend on the active user's grants.
    /// </summary>
    private void grid_CurrentCellChanged(object sender, EventArgs e)
    {
      toolSaveAs.Enabled      =  false;
      toolPrint.Enabled        =  false;
      toolEdit.Enabled        =  false;
      toolDel.Enabled         =  false;
      toolPosition.Enabled    =  false;
      toolSelect.Enabled      =  false;



      // Leaves every button off when nothing is bound or no row is current; Doc keeps its previous
      // value in that case.
      if (grid.DataSource == null) return;
      if (grid.CurrentRow == null) return;

      toolSaveAs.Enabled  =  true;
      toolPrint.Enabled    =  true;
      if (DB.Users.ActiveUser.GrantEditCatalogs)
      {
        toolEdit.Enabled  =  true;
      }
      if (DB.Users.ActiveUser.GrantCancel)
      {
        toolDel.Enabled  =  true;
      }
      toolPosition.Enabled  =  true;
      if (FlagCanSelect == true)
      {
        toolSelect.Enabled   =  true;
      }
      // The bound item is the ClassDoc from Docs at this row, so edits made through Doc change
      // that list entry.
      Doc  =  (ClassDoc) grid.CurrentRow.DataBoundItem;
    }



    private void toolPrint_Click(object sender, EventArgs e)
    {

      // A null report means none could be loaded, and printing stops without a message.
      var FX  =  ClassPrint.LoadReport(Config.ReportInvOut);

      if (FX == null) return;


      BindingList<ClassRec> L_R          =  new BindingList<ClassRec>();

      // Loads the current document's records, which are printed together with the document header.
      ClassDoc.RecsLoad(Doc.ID, L_R);


      ClassPrintNaR PR = new ClassPrintNaR(Config);

      if (!PR.Print(FX, Doc, L_R.ToList()))
      {
        MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Просмотр"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }

    }



    private void toolSaveAsCSV_Click(object sender, EventArgs e)
    {
      // Without an export licence, the purchase form is shown and nothing is exported.
      if (!ClassLic.CanExport)
      {
        FormBuy frmBuy = new FormBuy(ClassLoc.S(113002));
        frmBuy.ShowDialog(this);
        return;
      }



      BindingList<ClassRec> L_R = new BindingList<ClassRec>();
      DB.RecsLoad(Doc.ID, L_R);



      // Exports only the current document and its records, using the separator from
      // Config.SymbolCSV; the result picks the message.
      if (ClassCSV.ExportNaR(Config.SymbolCSV, Doc, L_R.ToList()) == true)
      {
        MessageBox.Show(ClassLoc.S("Экспорт данных завершен"),  ClassLoc.S("Экспорт в файл"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      else
      {
        MessageBox.Show(ClassLoc.S("Сбой при сохранении"),  ClassLoc.S("Экспорт"),
               MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }


    private void toolSaveAsXML_Click(object sender, EventArgs e)
    {
      if (!ClassLic.CanExport)
      {
        FormBuy frmBuy = new FormBuy(ClassLoc.S(113002));
        frmBuy.ShowDialog(this);
        return;
      }


      // Exports every document now in Docs, which after a search holds only the matching ones;
      // each document's records are loaded into its Recs first.
      foreach (ClassDoc R in Docs)
      {
        DB.RecsLoad(R.ID, R.Recs);
      }


      string SFName = "Export";

      // SFName starts as "Export" and comes back as the path chosen; false means the user
      // cancelled.
      if (ClassXML.SelectSaveFile(ref SFName) == false) return;

 
      if (ClassXMLDataOut.Export(Docs, SFName) == true)
      {
        MessageBox.Show(ClassLoc.S("Экспорт данных завершен"),  ClassLoc.S("Экспорт в файл"), 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      else
      {
        MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Сохранить"),
               MessageBoxButtons.OK, MessageBoxIcon.Warning);
      } 
      
    }



    /// <summary>
    /// Opens the editor on Doc itself; only an OK result saves it.
    /// </summary>
    private void toolEdit_Click(object sender, EventArgs e)
    {
      FormDocOut frmEdit  =  new FormDocOut(DB, Config, Doc);
      frmEdit.ShowDialog(this);
      if (frmEdit.DialogResult != DialogResult.OK) return;



      if (!DB.DocEdit(Doc))
      {
        MessageBox.Show(ClassLoc.S("Сбой при сохранении"), ClassLoc.S("Изменить"),
               MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }

      // Order links are rebuilt from scratch: all links of this document are removed, then one is
      // added per entry in Doc.ClientOrders.
      DB.LinkDocOrderDelByDoc(Doc.ID);

      foreach (ClassCustomerOrder O in Doc.ClientOrders)
      {
        ClassLinkDocOrder LDO   =  new ClassLinkDocOrder();

        LDO.Doc.ID       =  Doc.ID;
        LDO.CustOrder.ID         =  O.ID;
        DB.LinkDocOrderAdd(LDO);
      }

      // Doc was changed in place, so repainting is enough to show the new values.
      grid.Invalidate();
    }


    private void toolDel_Click(object sender, EventArgs e)
    {
      // Two confirmations are required, and both default to No (Button2).
      if (MessageBox.Show(ClassLoc.S(169002) + Environment.NewLine +
                          ClassLoc.S(169003) + Environment.NewLine +
                          ClassLoc.S(169004), ClassLoc.S("Удалить"),
                          MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
      {
        return;
      }

      if (MessageBox.Show(ClassLoc.S("Удалить накладную без возможности восстановления?"), ClassLoc.S("Удалить"),
                          MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
      {
        return;
      }



      BindingList<ClassRec> L = new BindingList<ClassRec>();

      DB.RecsLoad(Doc.ID, L);

      // Every record of the document is cancelled through DB.EventCancel before the document
      // itself is deleted.
      foreach (ClassRec R in L)
      {
        DB.EventCancel(R);
      }



      if (DB.DocDel(Doc.ID) == false)
      {
        MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"),
               MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }

      // Logs the deletion with text in the form "<short date> # <number>".
      DB.UserLogAdd(ClassUserLog.eAction.InvoiceOutDelete, 0, Doc.Data.ToShortDateString() + " # " + Doc.DocN);



      // Updates the local list without reloading from the database, then refreshes the count.
      Docs.Remove(Doc);
      grid.Invalidate();
      statusSumma.Text  =  Docs.Count.ToString();
    }

    private void toolPosition_Click(object sender, EventArgs e)
    {
      FormNaclPos frmDocPosition  =  new FormNaclPos(Doc);
      frmDocPosition.ShowDialog(this);
    }

    private void toolSelect_Click(object sender, EventArgs e)
    {
      // Setting DialogResult tells the caller to read SelectedDoc.
      DialogResult  =  DialogResult.OK;
      this.Close();
    }



    private void refFilterPeriod_EventRefClick()
    {
      // The dialog opens on the current filter dates; a cancel leaves the filter unchanged.
      DialogPeriod frmPeriod =  new DialogPeriod(Filter.DTBegin, Filter.DTEnd);
      if (frmPeriod.ShowDialog(this) != DialogResult.OK) return;


      // Choosing a range switches the period on and enables its remove button.
      Filter.IsPeriod   =  true;
      Filter.DTBegin    =  frmPeriod.DateBegin;
      Filter.DTEnd      =  frmPeriod.DateEnd;

      refFilterPeriod.ObjText    =  Filter.DTBegin.ToShortDateString()  +  " - "  +  Filter.DTEnd.ToShortDateString();

      refFilterPeriod.EnabledDel   =  true;

      RefreshTable();
    }

    private void refFilterPeriod_EventDelClick()
    {
      Filter.IsPeriod                      =  false;
      refFilterPeriod.EnabledDel           =  false;

      RefreshTable();
    }



    /// <summary>
    /// Rebuilds Docs from the database with the current Filter, then enriches, filters and binds
    /// it.
    /// </summary>
    private void RefreshTable()
    {

      // A false result leaves the grid showing its previous contents; the message asks the user to
      // narrow the period.
      if (DB.DocsLoad(Filter, Docs) == false)
      {
        MessageBox.Show(ClassLoc.S("Переполнение буфера. Измените период поиска"),  ClassLoc.S("Поиск данных"),
               MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }



      // All persons are loaded once and each document's person stubs are replaced by full records
      // matched by ID; ID 0 means no person and is skipped, an unmatched ID keeps the stub, and
      // SingleOrDefault throws if two persons share an ID.
      ClassList<ClassPerson> L_Per = new ClassList<ClassPerson>();
      DB.PersonsLoad(L_Per);


      foreach (ClassDoc D in Docs)
      {
        if (D.ReleasedPerson.ID != 0)
        {
          ClassPerson per = L_Per.SingleOrDefault(x => x.ID == D.ReleasedPerson.ID);
          if (per != null)  D.ReleasedPerson  =  per;
        }

        if (D.ReceivedPerson.ID != 0)
        {
          ClassPerson per = L_Per.SingleOrDefault(x => x.ID == D.ReceivedPerson.ID);
          if (per != null)  D.ReceivedPerson  =  per;
        }

        if (D.WhomPerson.ID != 0)
        {
          ClassPerson per = L_Per.SingleOrDefault(x => x.ID == D.WhomPerson.ID);
          if (per != null)  D.WhomPerson       =  per;
        }

        if (D.RequestedPerson.ID != 0)
        {
          ClassPerson per = L_Per.SingleOrDefault(x => x.ID == D.RequestedPerson.ID);
          if (per != null)  D.RequestedPerson  =  per;
        }

        if (D.AllowedPerson.ID != 0)
        {
          ClassPerson per = L_Per.SingleOrDefault(x => x.ID == D.AllowedPerson.ID);
          if (per != null)  D.AllowedPerson  =  per;
        }
      }



      // Reloads the link cache so that client orders saved by toolEdit_Click appear here.
      ClassCash.RefreshLinkDocOrders();


      foreach (ClassDoc D in Docs)
      {
        var LDOP = ClassCash.LinkDocOrders.Where(x => x.Doc.ID == D.ID);
        if (LDOP != null)
        {
          foreach (ClassLinkDocOrder LDO in LDOP)
          {
            D.ClientOrders.Add(LDO.CustOrder);
          }
        }
      }


      // Case-insensitive substring search over number, product name and note: "ab" matches a
      // number "AB-12". Docs is replaced by a new list holding only the matches.
      if (toolSearch.Text != "")
      {
        var T = toolSearch.Text.ToLower();
        IEnumerable<ClassDoc> FRecs;
        FRecs = Docs.Where(x => x.DocN.ToLower().Contains(T) ||
                           x.ProductDisplayName.ToLower().Contains(T) ||
                           x.Note.ToLower().Contains(T)
                           );
        Docs = new ClassList<ClassDoc>(FRecs.ToList());
      }

      // Rebinding makes the grid pick up a Docs list that the search may have replaced.
      grid.DataSource   =  Docs;
      grid.Refresh();
      statusSumma.Text  =  Docs.Count.ToString();
    }

    private void RefFilterOrder_EventDelClick()
    {
      // Order ID 0 takes the order condition out of the filter.
      Filter.OrderID  =  0;
      RefreshTable();
    }

    private void RefFilterOrder_EventRefClick()
    {
      FormKits frmKits  =  new FormKits(DB, Config);

      if (frmKits.ShowDialog(this) != DialogResult.OK) return;

      // The order chosen in FormKits becomes the filter condition and its name is shown in the
      // ref.
      Filter.OrderID                 =  frmKits.SelectedKit.ID;
      refFilterOrder.ObjText  =  frmKits.SelectedKit.Name;
      RefreshTable();
    }



    private void toolCustom_Click(object sender, EventArgs e)
    {
      TabMenu.Show();
    }



    private void toolSearch_KeyUp(object sender, KeyEventArgs e)
    {
      // Only Enter starts a search, so typing does not reload the table on every key.
      if (e.KeyCode != Keys.Enter) return;
      RefreshTable();
    }



    private void toolContextMail_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show(ClassLoc.S("Создать оповещение о завершении сборки накладной?"), ClassLoc.S("Почтовое оповещение"),
                          MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
      {
        return;
      }

      // Raises the completed-invoice event for the current document after the user confirms.
      ClassMail.CheckEvent(ClassNotice.enumEvent.InvoiceCompleted, Doc);
      MessageBox.Show(ClassLoc.S("Оповещение успешно создано"), ClassLoc.S("Почтовое оповещение"),
      MessageBoxButtons.OK, MessageBoxIcon.Information);
    }



    private void contextMenuTable_Opening(object sender, System.ComponentModel.CancelEventArgs e)
    {
      toolContextEdit.Enabled  =  false;
      toolContextPos.Enabled   =  false;
      toolContextMail.Enabled  =  false;

      // The menu items need only a stored document, which may come from an earlier row.
      if (Doc != null)
      {
        toolContextEdit.Enabled  =  true;
        toolContextPos.Enabled   =  true;
        toolContextMail.Enabled  =  true;

      }
    }
  }
}
