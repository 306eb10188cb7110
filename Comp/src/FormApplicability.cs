/*
 * Shows in a read-only grid where a component or a product is used: for a component, the records
 * that contain it merged per BomID plus parts whose material is that component; for a product, the
 * parent products that include it in the product structure. The looked-up item lives in _Item, set
 * by the constructor or by the picker dialogs, after which FindByComp or FindByProduct rebuilds
 * _Recs from the database and hands it to RefreshTable to number, bind and summarise. Export,
 * print and the context-menu actions then read _Recs or the current grid row, and their buttons
 * are enabled only while the grid is bound and has a current row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;


namespace Comp
{
  public partial class FormApplicability : Form
  {
    /// <summary>
    /// Created in the constructor over grid and shown by the table-settings button.
    /// </summary>
    ClassTabMenu                TabMenu;                //Меню настройки таблицы

    /// <summary>
    /// Rows bound to the grid; starts empty in the constructor and is replaced on each search.
    /// </summary>
    ClassList<ClassApplicability> _Recs;
    /// <summary>
    /// Item whose usage is listed; stays null when the form is opened with null and no picker has
    /// been used yet.
    /// </summary>
    ClassItem                    _Item;

    /// <summary>
    /// A null objItem leaves _Item unset; the search itself waits for Load, because the grid
    /// columns are created there.
    /// </summary>
    public FormApplicability(ClassItem objItem)
    {
      InitializeComponent();
      toolSave.Text               = ClassLoc.S(113001, "") + "...";
      toolPrint.Text              = ClassLoc.S("Печать") + "...";

      if (objItem != null) { _Item = objItem; }

      _Recs = new ClassList<ClassApplicability>();

      ClassUI.AdjustForm(this);
      //Таблица
      TabMenu = new ClassTabMenu(grid);
      //
      ClassKeyPressed.ControlForm(FormMain.Conf, this);
      ClassLoc.Translate(this);
    }

    private void FormApplicability_Load(object sender, EventArgs e)
    {
      toolSave.Enabled            = false;
      toolPrint.Enabled           = false;

      refFilterComp.EnabledDel    = false;
      objRefProduct.EnabledDel    = false;
      //
      //Таблица
      grid.AllowUserToOrderColumns = true;
      grid.AutoGenerateColumns  = false;
      grid.RowHeadersVisible   = false;
      grid.Columns.Add("SN", ClassLoc.S("№ п/п"));
      grid.Columns.Add(new DataGridViewLinkColumn() { Name = "ProductName",   HeaderText = ClassLoc.S("Обозначение изделия"), SortMode = DataGridViewColumnSortMode.Automatic });
      grid.Columns.Add("ProductDescription",      ClassLoc.S("Наименование изделия"));
      grid.Columns.Add("Project",                 ClassLoc.S("Проект"));
      grid.Columns.Add("Mod",                     ClassLoc.S("Редакция ПЭ"));
      grid.Columns.Add("RefDes",                  ClassLoc.S("Позиционное обозначение"));
      grid.Columns.Add("Qty",                     ClassLoc.S("Кол-во"));
      grid.Columns["SN"].Width                      =  40;
      grid.Columns["ProductName"].Width             = 120;
      grid.Columns["ProductDescription"].Width      = 170;
      grid.Columns["Project"].Width                 =  60;
      grid.Columns["Mod"].Width                     =  60;
      grid.Columns["RefDes"].Width                  = 180;
      grid.Columns["Qty"].Width                     =  50;
      grid.Columns["SN"].DataPropertyName           = "SN";
      grid.Columns["ProductName"].DataPropertyName      = "ProductName";
      grid.Columns["ProductDescription"].DataPropertyName = "ProductDescription";
      grid.Columns["Project"].DataPropertyName      = "ProductProject";
      grid.Columns["Mod"].DataPropertyName          = "Edition";
      grid.Columns["RefDes"].DataPropertyName       = "Position";
      grid.Columns["Qty"].DataPropertyName          = "Qty";
      grid.Columns["SN"].DefaultCellStyle.Alignment    = DataGridViewContentAlignment.MiddleCenter;
      grid.Columns["Mod"].DefaultCellStyle.Alignment   = DataGridViewContentAlignment.MiddleCenter;
      grid.Columns["Qty"].DefaultCellStyle.Alignment   = DataGridViewContentAlignment.MiddleRight;
      grid.Columns["Qty"].DefaultCellStyle.Format      = FormMain.Conf.QtyFormat;

      // A component opens in component mode with its ItemName, a product in product mode with its
      // DisplayName; otherwise only component mode is selected, no search runs and the grid stays
      // unbound.
      if (_Item != null && _Item.IsComponent)
      {
        rbComp.Checked              = true;
        refFilterComp.ObjText       = _Item.ItemName;
        FindByComp();
      }
      else if (_Item != null && _Item.IsProduct)
      {
        rbProduct.Checked           = true;
        objRefProduct.ObjText       = _Item.DisplayName;
        FindByProduct();
      }
      else { rbComp.Checked         = true; }
    }

    /// <summary>
    /// Export and print are off unless the grid is bound and has a current row, so both act on a
    /// loaded result.
    /// </summary>
    private void grid_CurrentCellChanged(object sender, EventArgs e)
    {
      toolSave.Enabled              = false;
      toolPrint.Enabled             = false;
      //
      if (grid.DataSource == null)    { return; }
      if (grid.CurrentRow == null)    { return; }

      toolSave.Enabled              = true;
      toolPrint.Enabled             = true;
    }

    /// <summary>
    /// Property names handed to the export; the grid's Edition column is not among them.
    /// </summary>
    private void toolSave_Click(object sender,  EventArgs e)
    {
      List<string> columns = new List<string>();
      columns.Add("SN");
      columns.Add("ProductName");
      columns.Add("ProductDescription");
      columns.Add("ProductProject");
      columns.Add("Position");
      columns.Add("Qty");
      if (ClassExport.Save(_Recs.ToList<object>(), columns))
        MessageBox.Show(ClassLoc.S("Экспорт данных завершен"), ClassLoc.S("Экспорт в файл"), MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    private void toolPrint_Click(object sender, EventArgs e)
    {
      // A null report means the configured report form could not be loaded, so printing stops with
      // a warning.
      Torlafen.Report objReport = ClassPrint.LoadReport(FormMain.Conf.ReportApplicability);
      if (objReport == null)
      {
        MessageBox.Show(ClassLoc.S("Бланк отчета не доступен"), ClassLoc.S("Печать"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      ClassPrintApplicability report = new ClassPrintApplicability(FormMain.Conf);
      // The print gets the current item and a list built from the records; a false result is shown
      // as the printer being unavailable.
      if (!report.Print(objReport, _Item, _Recs.ToList<ClassApplicability>()))
        MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Печать"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    /// <summary>
    /// Numbers rows in list order before binding, so SN follows the order FindByComp or
    /// FindByProduct produced.
    /// </summary>
    private void RefreshTable()
    {
      for (int i = 0; i < _Recs.Count; i++)
      {
        _Recs[i].SN = i + 1;
      }
      grid.DataSource             = _Recs;
      grid.Refresh();
      // The status shows the largest single quantity, not a total: quantities 2, 5 and 3 show 5,
      // and an empty list shows 0.
      decimal max = 0;
      for (int i = 0; i < _Recs.Count; i++)
      {
        if (_Recs[i].Qty > max) { max = _Recs[i].Qty; }
      }
      statusSumma.Text            = max.ToString(FormMain.Conf.QtyFormat);
    }

    /// <summary>
    /// After a column sort, SN cells are rewritten as 1..RowCount in displayed order so numbering
    /// stays sequential.
    /// </summary>
    private void grid_Sorted(object sender, EventArgs e)
    {
      for (int i = 0; i < grid.RowCount; i++)
      {
        grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
      }
    }

    /// <summary>
    /// Cancelling the picker keeps the previous item and results.
    /// </summary>
    private void refFilterComp_EventRefClick()
    {
      FormComponents frm          = new FormComponents(FormMain.DBase, FormMain.Conf, 0);
      if (frm.ShowDialog(this) != DialogResult.OK) return;
      _Item                       = frm.SelectedComponent;
      refFilterComp.ObjText       = _Item.ItemName;
      FindByComp();
    }

    private void Grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
      // Header clicks arrive with row index -1 and are ignored.
      if (e.RowIndex < 0) return;
      ClassApplicability itemRec = (ClassApplicability)grid.Rows[e.RowIndex].DataBoundItem;
      //
      if (grid.Columns[e.ColumnIndex].Name == "ProductName")
      {  //Карточка изделия
        // The product is reloaded by ID into the same object before its card opens, so the card
        // shows full data.
        FormMain.DBase.ProductLoadByID(itemRec.Product.ID, itemRec.Product, false);
        FormProduct frm           = new FormProduct(itemRec.Product);
        frm.ShowDialog(this);
      }
    }

    /// <summary>
    /// The menu is enabled only with a current row, so CurrentRow is set here.
    /// </summary>
    private void toolContextDetails_Click(object sender, EventArgs e)
    {
      ClassApplicability itemRec  = (ClassApplicability)grid.CurrentRow.DataBoundItem;
      FormMain.DBase.ProductLoadByID(itemRec.Product.ID, itemRec.Product, false);
      FormProduct frm             = new FormProduct(itemRec.Product);
      frm.ShowDialog(this);
    }

    private void toolContextBOM_Click(object sender, EventArgs e)
    {
      ClassApplicability itemRec  = (ClassApplicability)grid.CurrentRow.DataBoundItem;
      // A component lookup passes its name to the BOM form, a product lookup an empty string; an
      // item of neither kind opens nothing.
      if (_Item.IsComponent)
      {
        FormBOM frm               = new FormBOM(itemRec.Product, _Item.ItemName);
        frm.ShowDialog(this);
      }
      if (_Item.IsProduct)
      {
        FormBOM frm               = new FormBOM(itemRec.Product, "");
        frm.ShowDialog(this);
      }
    }

    private void toolContextSpec_Click(object sender, EventArgs e)
    {
      ClassApplicability itemRec  = (ClassApplicability)grid.CurrentRow.DataBoundItem;
      // Same branching as the BOM command, for the specification form.
      if (_Item.IsComponent)
      {
        FormSpec frm              = new FormSpec(FormMain.DBase, FormMain.Conf, itemRec.Product, _Item.ItemName);
        frm.ShowDialog(this);
      }
      if (_Item.IsProduct)
      {
        FormSpec frm              = new FormSpec(FormMain.DBase, FormMain.Conf, itemRec.Product, "");
        frm.ShowDialog(this);
      }
    }

    private void cbFull_CheckedChanged(object sender, EventArgs e)
    {
      // Reruns the search so the checkbox flag takes effect, but only when the selected mode
      // matches the item's kind; with a component loaded and product mode selected, toggling does
      // nothing.
      if (rbComp.Checked && _Item != null && _Item.IsComponent)
      {
        FindByComp();
      }
      if (rbProduct.Checked && _Item != null && _Item.IsProduct)
      {
        FindByProduct();
      }
    }

    private void toolCustom_Click(object sender, EventArgs e)
    {
      TabMenu.Show();
    }

    /// <summary>
    /// Wired only to rbComp, but both buttons share the panel, so checking rbProduct unchecks
    /// rbComp and still raises this.
    /// </summary>
    private void OnCheckedChanged(object sender, EventArgs e)
    {
      refFilterComp.Enabled       = rbComp.Checked;
      objRefProduct.Enabled       = rbProduct.Checked;
    }

    private void objRefProduct_EventRefClick()
    {
      FormProducts frm          = new FormProducts(FormMain.DBase, false);
      if (frm.ShowDialog(this) != DialogResult.OK) return;
      _Item                       = frm.SelectedProduct;
      objRefProduct.ObjText       = _Item.DisplayName;
      FindByProduct();
    }

    /// <summary>
    /// Same flow as the list picker, choosing the product from the structure tree instead.
    /// </summary>
    private void objRefProduct_EventTreeClick()
    {
      FormProductStruct frm       = new FormProductStruct(FormMain.DBase, FormMain.Conf, null);
      if (frm.ShowDialog(this) != DialogResult.OK) return;
      _Item                       = frm.SelectedProduct;
      objRefProduct.ObjText       = _Item.DisplayName;
      FindByProduct();
    }

    private void toolContextTechDocs_Click(object sender, EventArgs e)
    {
      ClassApplicability itemRec  = (ClassApplicability)grid.CurrentRow.DataBoundItem;
      FormTechDocs frm            = new FormTechDocs(itemRec.Product);
      frm.ShowDialog(this);
    }

    private void FindByComp()
    {
      List<ClassApplicability> list = new List<ClassApplicability>();
      // The flag is the inverse of cbFull, so an unchecked box passes true to the loader.
      FormMain.DBase.ComplectLoadByComponent(_Item.ID, !cbFull.Checked, list);
      List<ClassApplicability> temp = new List<ClassApplicability>();
      // Merges records with the same BomID into the first one seen: positions are concatenated
      // with no separator and quantities summed, so "R1" Qty 1 and "R2" Qty 2 become "R1R2" Qty 3.
      for (int i = 0; i < list.Count; i++)
      {
        bool find                   = false;
        for (int k = 0; k < temp.Count; k++)
        {
          if (list[i].BomID == temp[k].BomID)
          {
            temp[k].Position        = temp[k].Position + list[i].Position;
            temp[k].Qty             = temp[k].Qty + list[i].Qty;
            find                    = true;
            break;
          }
        }
        if (!find) { temp.Add(list[i]); }
      }
      _Recs                         = new ClassList<ClassApplicability>(temp);
      //
      ClassList<ClassProduct> _Products = new ClassList<ClassProduct>();
      FormMain.DBase.ProductsLoad(_Products, false);
      // Adds parts whose material is this item; material ID 0 is excluded so an empty material
      // never matches. Each match is reloaded in full and shown with position "Материал" and its
      // MaterialQty.
      foreach (ClassProduct prod in _Products.Where(x => x.Kind == ClassProduct.eKind.Part && x.Material.ID != 0 && x.Material.ID == _Item.ID))
      {
        FormMain.DBase.ProductLoadByID(prod.ID, prod, false);
        ClassApplicability rec      = new ClassApplicability();
        rec.Product                 = prod;
        rec.Position                = ClassLoc.S("Материал");
        rec.Qty                     = prod.MaterialQty;
        _Recs.Add(rec);
      }
      //
      RefreshTable();
    }

    private void FindByProduct()
    {
      // Loads the whole structure from root 0 and flattens it, then looks at every occurrence of
      // the item.
      _Recs.Clear();
      ClassStructures structs       = new ClassStructures();
      FormMain.DBase.ProductStructLoad(structs.Node, 0, true);
      List<ClassStructure> tempRecs = structs.GetList();
      foreach (ClassStructure item in tempRecs.Where(x => x.Product.ID == _Item.ID).ToList<ClassStructure>())
      {
        // Top-level occurrences have no parent and add nothing.
        if (item.ParentID != 0)
        {
          ClassStructure itemParent = tempRecs.FirstOrDefault(x => x.Product.ID == item.ParentID);
          // Each parent is added once; later occurrences under the same parent are skipped, so Qty
          // comes from the first occurrence rather than a sum.
          ClassApplicability temp   = _Recs.FirstOrDefault(x => x.Product.ID == itemParent.Product.ID);
          if (temp == null)
          {
            temp                    = new ClassApplicability();
            temp.Product            = itemParent.Product;
            temp.Qty                = item.Qty;
            _Recs.Add(temp);
          }
        }
      }
      // Sorted by product name before RefreshTable assigns SN.
      _Recs                         = new ClassList<ClassApplicability>(_Recs.OrderBy(x => x.ProductName).ToList<ClassApplicability>());
      //
      RefreshTable();
    }

    private void contextMenuTable_Opening(object sender, CancelEventArgs e)
    {
      // All commands start disabled and are enabled only when the grid is bound with a current
      // row, which the handlers rely on.
      toolContextDetails.Enabled  = false;
      toolContextTechDocs.Enabled = false;
      toolContextBOM.Enabled      = false;
      toolContextSpec.Enabled     = false;
      //
      if (grid.DataSource == null)    { return; }
      if (grid.CurrentRow == null)    { return; }

      toolContextDetails.Enabled  = true;
      toolContextTechDocs.Enabled = true;
      toolContextBOM.Enabled      = true;
      toolContextSpec.Enabled     = true;
    }
  }
}
