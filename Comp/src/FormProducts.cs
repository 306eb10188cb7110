/*
 * Shows the product catalog in a grid that the user can filter, edit and pick from. Load fills the
 * filter lists and builds the columns. RefreshTable then reloads the products from the database
 * and drops hidden ones unless the show-hidden button is checked. It attaches approved route maps
 * and narrows the list by category, kind, purpose, acquisition method, project text and search
 * phrase, then binds the result to the grid. Toolbar and context-menu items are enabled only while
 * a current row exists, and the editing items also need the user's catalog grant. A caller
 * receives a pick either through EventProductSelected, which keeps the form open, or by reading
 * SelectedProduct and SelectedProducts after an OK close.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;
using System.Data;
using Torlafen;

namespace Comp
{
  public partial class FormProducts : Form
  {
    /// <summary>
    /// Signature of the handler that "select and continue" raises with the product from the current
    /// row.
    /// </summary>
    public delegate void DelegateProductSelected(ClassProduct objProduct);

    /// <summary>
    /// Database passed in by the caller and used for loading, saving, deleting and logging; the
    /// refresh subscription and edit logging go through FormMain.DBase instead.
    /// </summary>
    private ClassDB DB;
    /// <summary>
    /// Products bound to the grid. Each filter step in RefreshTable replaces this reference with a
    /// new, narrower list, so after a refresh it holds exactly the rows on screen.
    /// </summary>
    private ClassList<ClassProduct> _Products;
    /// <summary>
    /// Column-setup menu for the grid, opened by the table-settings button.
    /// </summary>
    private ClassTabMenu TabMenu;

    /// <summary>
    /// Current row at the moment the last select command ran; null until one runs.
    /// </summary>
    private ClassProduct _SelectedProduct;
    /// <summary>
    /// Rows that were selected when "select and close" ran; null until then.
    /// </summary>
    private List<ClassProduct> _SelectedProducts;

    /// <summary> 
    /// ID группы изделий
    /// </summary>
    private int _GroupID;

    /// <summary> 
    /// Флаг - инициализация закончена
    /// </summary>
    private bool FlagReady;

    /// <summary> 
    /// Флаг - выбро из формы покупных изделий для добавления в СБ
    /// </summary>
    private bool FlagOwnBuy;

    /// <summary> 
    /// Первоначальный фильтр по типу изделия
    /// </summary>
    private int _KindIndex;

    
    /// <summary>
    /// Read by the caller after either select command; it holds the product, not a copy.
    /// </summary>
    public ClassProduct SelectedProduct
    {
      get { return _SelectedProduct; }
    }
    

    /// <summary>
    /// Filled only by "select and close", so it stays null if the user only used "select and
    /// continue".
    /// </summary>
    public List<ClassProduct> SelectedProducts
    {
      get { return _SelectedProducts; }
    }
    

    /// <summary>
    /// Lets a caller collect several picks without closing the form; if no handler is attached,
    /// "select and continue" only records the row.
    /// </summary>
    public event DelegateProductSelected EventProductSelected;


    /// <summary>
    /// KindIndex becomes the initial cbKind index, so it must be 0 to 3 to match the four entries
    /// Load adds. newFlagOwnBuy starts the acquisition filter on its third entry.
    /// </summary>
    public FormProducts(ClassDB objDB, bool newFlagOwnBuy = false,
      int KindIndex = 0)
    {
      InitializeComponent();

      // These numeric ClassLoc keys replace the designer texts before Translate runs on the whole
      // form.
      toolEdit.Text = ClassLoc.S(205002) + "...";
      toolDel.Text = ClassLoc.S(205003);
      toolPhoto.Text = ClassLoc.S(123006) + "...";
      toolSelect.Text = ClassLoc.S("Выбрать");
      statusInfo.Text = ClassLoc.S(111002) + ":";

      DB = objDB;
      FlagOwnBuy = newFlagOwnBuy;
      _KindIndex = KindIndex;

      // Created here so that FormClosed and the other handlers never see a null list before the
      // first RefreshTable.
      _Products = new ClassList<ClassProduct>();

      //Применение конфигурационного окна вывода
      ClassUI.AdjustForm(this);

      //Представление вкладки таблицы
      TabMenu = new ClassTabMenu(grid);

      //Применение конфигурационного окна предварительных клавиатурных нажатий
      ClassKeyPressed.ControlForm(FormMain.Conf, this);

      //Локализация
      ClassLoc.Translate(this);

      //Обработчик обновления каталога
      FormMain.DBase.EventProductRefresh +=
        new ClassDB.DelegateProductRefresh(DBase_Refresh);
    }


    /// <summary>
    /// Reloads the table whenever FormMain.DBase raises EventProductRefresh.
    /// </summary>
    private void DBase_Refresh()
    {
      RefreshTable();
    }


    /// <summary>
    /// Fills the filter lists, disables the row-dependent commands, defines the grid columns, sets
    /// the initial filters and loads the table once.
    /// </summary>
    private void FormProducts_Load(object sender, EventArgs e)
    {
      ClassLog.WriteEx(Name + " Loading");

      //Принудительный вывод всех элементов формы перед их инициализацией
      Application.DoEvents();

      //Виды
      cbKind.Items.Add(ClassLoc.S("Все"));
      // Entry order matters: RefreshTable compares each product's Kind value with SelectedIndex
      // minus 1. "All" at index 0 turns the filter off, and index 1 matches value 0.
      cbKind.Items.Add(ClassLoc.S("Сборочная единица"));
      cbKind.Items.Add(ClassLoc.S("Деталь"));
      cbKind.Items.Add(ClassLoc.S("Комплекс"));

      //Производство
      cbGood.Items.Add(ClassLoc.S("Все"));
      // The same index-minus-one rule maps these entries onto KindGoods values.
      cbGood.Items.Add(ClassLoc.S("Товарная продукция"));
      cbGood.Items.Add(ClassLoc.S("Полуфабрикат"));

      //Способ получения
      cbOwn.Items.Add(ClassLoc.S("Все"));
      // Six acquisition methods follow "All", and index k matches a KindOwn value of k-1. For
      // example, index 2 keeps products whose KindOwn is 1.
      cbOwn.Items.Add(ClassLoc.S("Собственное производство"));
      cbOwn.Items.Add(ClassLoc.S("Покупное изделие"));
      cbOwn.Items.Add(ClassLoc.S("Покупное с доработкой"));
      cbOwn.Items.Add(ClassLoc.S("Покупное с ДС и доработкой"));
      cbOwn.Items.Add(ClassLoc.S("Не изготавливается"));
      cbOwn.Items.Add(ClassLoc.S("Покупное с ДС"));

      //Настройка панели инструментов с учетом пользовательских прав
      if (!DB.Users.ActiveUser.GrantEditCatalogs)
      {
        // Here only adding depends on the grant. The row-dependent items are disabled below and
        // re-enabled by grid_CurrentCellChanged once a current row exists.
        toolAdd.Enabled = false;
      }
      toolPrint.Enabled = false;
      toolEdit.Enabled = false;
      toolDel.Enabled = false;
      toolPhoto.Enabled = false;
      toolSelect.Enabled = false;
      toolContextEdit.Enabled = false;
      toolContextTechDocs.Enabled = false;
      toolContextBOM.Enabled = false;
      toolContextSpec.Enabled = false;
      toolContextMap.Enabled = false;
      toolContextApply.Enabled = false;
      toolContextOborot.Enabled = false;

      //Настройка грида и колонок
      grid.AllowUserToOrderColumns = true;
      // Without this the bound list would add a column for every public property of the product;
      // only the columns defined below appear.
      grid.AutoGenerateColumns = false;
      // Overrides the designer's single-row selection, so "select and close" can return several
      // rows through SelectedRows.
      grid.MultiSelect = true;
      grid.RowHeadersVisible = false;
      grid.RowTemplate.Height = ClassConfig.glRowH;
      grid.Columns.Clear();

      //Секция заголовка

      grid.Columns.Add("SN",
        ClassLoc.S(152002));

      grid.Columns.Add("Name",
        ClassLoc.S(401012));

      grid.Columns.Add("Description",
        ClassLoc.S(115001));

      // Built by hand because Columns.Add(name, header) creates text columns. A NullValue of null
      // leaves rows without a preview blank instead of showing the default placeholder image.
      DataGridViewImageColumn c = new DataGridViewImageColumn();
      c.Name = "Image";
      c.HeaderText = ClassLoc.S(123006);
      c.CellTemplate.Style.NullValue = null;
      grid.Columns.Add(c);

      grid.Columns.Add("Length",
        ClassLoc.S(194004));

      grid.Columns.Add("Width",
        ClassLoc.S(194005));

      grid.Columns.Add("Height",
        ClassLoc.S(194006));

      grid.Columns.Add("Weight",
        ClassLoc.S(194010));

      grid.Columns.Add("Plan",
        ClassLoc.S(194001));

      grid.Columns.Add("Project",
        ClassLoc.S(194002));

      grid.Columns.Add("PartNumber", ClassLoc.S("Артикул"));

      // A link column, so clicks on the attachment path reach grid_CellContentClick.
      DataGridViewLinkColumn cf = new DataGridViewLinkColumn();
      cf.Name = "File";
      cf.HeaderText = ClassLoc.S(151007);
      grid.Columns.Add(cf);

      grid.Columns.Add("Price",
        ClassLoc.S(115006));

      grid.Columns.Add("Duration",
        ClassLoc.S(195001));

      grid.Columns.Add("AssemblyTime",
        ClassLoc.S(195002));

      grid.Columns.Add("Qty",
        ClassLoc.S(115004));

      grid.Columns.Add("Note",
        ClassLoc.S(345004));

      grid.Columns.Add("DisplayName", ClassLoc.S("Составное наименование"));
      grid.Columns.Add("Kind", ClassLoc.S("Вид изделия"));
      grid.Columns.Add("Group", ClassLoc.S("Категория"));
      grid.Columns.Add("Warranty", ClassLoc.S("Срок гарантии"));
      grid.Columns.Add("RouteMap", ClassLoc.S("МК"));
      grid.Columns.Add("KindOwn", ClassLoc.S("Способ получения"));
      grid.Columns.Add("Provider", ClassLoc.S("Поставщик"));
      grid.Columns.Add("GoodName", ClassLoc.S("Назначение"));

      //Установка свойств столбцов

      grid.Columns["SN"].Width = 30;
      grid.Columns["Name"].Width = 110;
      grid.Columns["Description"].Width = 140;
      grid.Columns["Image"].Width = ClassConfig.glRowW;
      grid.Columns["Length"].Width = 50;
      grid.Columns["Width"].Width = 50;
      grid.Columns["Height"].Width = 50;
      grid.Columns["Weight"].Width = 50;
      grid.Columns["Plan"].Width = 60;
      grid.Columns["Project"].Width = 70;
      grid.Columns["PartNumber"].Width = 70;
      grid.Columns["File"].Width = 70;
      grid.Columns["Price"].Width = 60;
      grid.Columns["Duration"].Width = 50;
      grid.Columns["AssemblyTime"].Width = 50;
      grid.Columns["Qty"].Width = 60;
      grid.Columns["Note"].Width = 60;
      grid.Columns["DisplayName"].Width = 120;
      grid.Columns["Kind"].Width = 50;
      grid.Columns["Group"].Width = 70;
      grid.Columns["Warranty"].Width = 60;
      grid.Columns["RouteMap"].Width = 60;
      grid.Columns["KindOwn"].Width = 50;
      grid.Columns["Provider"].Width = 50;
      grid.Columns["GoodName"].Width = 50;

      //Источники данных

      grid.Columns["SN"].DataPropertyName = "SN";
      grid.Columns["Name"].DataPropertyName = "Name";
      grid.Columns["Description"].DataPropertyName = "Description";
      grid.Columns["Image"].DataPropertyName = "miniPhoto";
      grid.Columns["Length"].DataPropertyName = "PlateX";
      grid.Columns["Width"].DataPropertyName = "PlateY";
      grid.Columns["Height"].DataPropertyName = "Height";
      grid.Columns["Weight"].DataPropertyName = "Weight";
      grid.Columns["Plan"].DataPropertyName = "Plan";
      grid.Columns["Project"].DataPropertyName = "Project";
      grid.Columns["PartNumber"].DataPropertyName = "PartNumber";
      grid.Columns["File"].DataPropertyName = "Annex";
      grid.Columns["Price"].DataPropertyName = "Price";
      grid.Columns["Duration"].DataPropertyName = "Duration";
      grid.Columns["AssemblyTime"].DataPropertyName = "AssemblyTime";
      grid.Columns["Qty"].DataPropertyName = "GoodsQty";
      grid.Columns["Note"].DataPropertyName = "Note";
      grid.Columns["DisplayName"].DataPropertyName = "DisplayName";
      grid.Columns["Kind"].DataPropertyName = "KindName";
      grid.Columns["Group"].DataPropertyName = "GroupName";
      grid.Columns["Warranty"].DataPropertyName = "Warranty";
      grid.Columns["RouteMap"].DataPropertyName = "MapInfo";
      grid.Columns["KindOwn"].DataPropertyName = "KindOwnName";
      grid.Columns["Provider"].DataPropertyName = "ProviderName";
      grid.Columns["GoodName"].DataPropertyName = "GoodName";

      //Выравнивание столбцов

      grid.Columns["SN"].DefaultCellStyle.Alignment =
        DataGridViewContentAlignment.MiddleCenter;

      grid.Columns["Length"].DefaultCellStyle.Alignment =
        DataGridViewContentAlignment.MiddleRight;

      grid.Columns["Width"].DefaultCellStyle.Alignment =
        DataGridViewContentAlignment.MiddleRight;

      grid.Columns["Height"].DefaultCellStyle.Alignment =
        DataGridViewContentAlignment.MiddleRight;

      grid.Columns["Weight"].DefaultCellStyle.Alignment =
        DataGridViewContentAlignment.MiddleRight;

      grid.Columns["Plan"].DefaultCellStyle.Alignment =
        DataGridViewContentAlignment.MiddleRight;

      grid.Columns["Price"].DefaultCellStyle.Alignment =
        DataGridViewContentAlignment.MiddleRight;

      grid.Columns["Duration"].DefaultCellStyle.Alignment =
        DataGridViewContentAlignment.MiddleCenter;

      grid.Columns["AssemblyTime"].DefaultCellStyle.Alignment =
        DataGridViewContentAlignment.MiddleCenter;

      grid.Columns["Qty"].DefaultCellStyle.Alignment =
        DataGridViewContentAlignment.MiddleRight;

      grid.Columns["Warranty"].DefaultCellStyle.Alignment =
        DataGridViewContentAlignment.MiddleRight;

      //Настройка формата представления данных
      grid.Columns["Price"].DefaultCellStyle.Format =
        FormMain.Conf.PriceFormat;

      ClassLog.WriteEx(Name + " Loaded");

      // FlagReady is still false, so the SelectedIndexChanged handlers return early. The table
      // then loads once, at the end of Load, instead of once per combo box.
      cbKind.SelectedIndex = _KindIndex;
      cbGood.SelectedIndex = 0;
      // When the form is opened for bought items, index 2 limits the list to products whose
      // KindOwn is 1.
      cbOwn.SelectedIndex = FlagOwnBuy ? 2 : 0;

      // From here on, every combo change triggers RefreshTable.
      FlagReady = true;

      RefreshTable();
    }

 
    /// <summary>
    /// Detaches the handler added in the constructor, so the database stops calling into this
    /// closed form; removal works because the delegate has the same target and method.
    /// </summary>
    private void FormProducts_FormClosed(object sender, FormClosedEventArgs e)
    {
      //Обработчик обновления каталога
      FormMain.DBase.EventProductRefresh -=
        new ClassDB.DelegateProductRefresh(DBase_Refresh);

      // Clears every slot before the list is dropped; _Products is null after closing.
      for (int i = 0; i < _Products.Count; i++)
      {
        _Products[i] = null;
      }
      _Products = null;
    }


    /// <summary>
    /// Every row-dependent item is first disabled, then enabled again only when the grid is bound
    /// and has a current row.
    /// </summary>
    private void grid_CurrentCellChanged(object sender, EventArgs e)
    {
      toolPrint.Enabled = false;
      toolAddOld.Enabled = false;
      toolEdit.Enabled = false;
      toolDel.Enabled = false;
      toolPhoto.Enabled = false;
      toolSelect.Enabled = false;
      toolContextEdit.Enabled = false;
      toolContextTechDocs.Enabled = false;
      toolContextBOM.Enabled = false;
      toolContextSpec.Enabled = false;
      toolContextMap.Enabled = false;
      toolContextApply.Enabled = false;
      toolContextOborot.Enabled = false;

      if (grid.DataSource == null)
      {
        return;
      }

      if (grid.CurrentRow==null)
      {
        return;
      }

      toolPrint.Enabled = true;

      // Editing, deleting and copy-based adding need the grant; printing, photos, selection and
      // the context reports do not.
      if (DB.Users.ActiveUser.GrantEditCatalogs)
      {
        toolAddOld.Enabled = true;
        toolEdit.Enabled = true;
        toolDel.Enabled = true;
        toolContextEdit.Enabled = true;
      }
      toolPhoto.Enabled = true;
      toolSelect.Enabled = true;
      toolContextTechDocs.Enabled = true;
      toolContextBOM.Enabled = true;
      toolContextSpec.Enabled = true;
      toolContextMap.Enabled = true;
      toolContextApply.Enabled = true;
      toolContextOborot.Enabled = true;
    }


    /// <summary>
    /// Follows the same steps as Add, starting from an empty product: ProductAdd returns the new
    /// ID, with 0 meaning failure, and the photo is then saved under that ID.
    /// </summary>
    private void toolAdd_Click(object sender, EventArgs e)
    {
      //Новый объект каталога
      FormProduct ff = new FormProduct(new ClassProduct());

      if (ff.ShowDialog(this) != DialogResult.OK)
      {
        return;
      }

      if (ff.Product == null)
      {
        return;
      }

      int id = DB.ProductAdd(ff.Product);
      if (id == 0)
      {
        MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine +
          ClassLoc.S("Проверьте уникальность данных"),
          ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }

      if (!DB.ProductPhotoSave(id, ff.Product.Img.olePhoto))
      {
        MessageBox.Show(ClassLoc.S("Сбой при сохранении фото"),
          ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }

      //Регистрация действия пользователя
      DB.UserLogAdd(ClassUserLog.eAction.ProductAdd, 0, ff.Product.Name, 0);

      RefreshTable();
    }


    private void toolEdit_Click(object sender, EventArgs e)
    {
      ShowDetails();
    }


    /// <summary>
    /// The No button is the default, so pressing Enter cancels the delete.
    /// </summary>
    private void toolDel_Click(object sender, EventArgs e)
    {
      //Удаление элемента
      if (MessageBox.Show(ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine +
        ClassLoc.S("Требуется подтверждение"),
        ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question,
        MessageBoxDefaultButton.Button2) == DialogResult.No)
      {
        return;
      }

      // Read after confirmation; its Name is still available for the user log after the database
      // row is deleted.
      ClassProduct product = (ClassProduct)grid.CurrentRow.DataBoundItem;

      if (!DB.ProductDel(product.ID))
      {
        MessageBox.Show(ClassLoc.S("Сбой при выполнении"),
          ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }

      //Регистрация действия пользователя
      DB.UserLogAdd(ClassUserLog.eAction.ProductDelete, 0, product.Name, 0);

      RefreshTable();
    }


    /// <summary>
    /// FormPhoto receives the current photo. On OK the bound object is updated and its row
    /// repainted before the database save is attempted.
    /// </summary>
    private void toolPhoto_Click(object sender, EventArgs e)
    {
      ClassProduct p = (ClassProduct)grid.CurrentRow.DataBoundItem;

      //Форма фотографии
      FormPhoto ff = new FormPhoto(p.Name, p.Img.Photo, true);

      if (ff.ShowDialog(this) != DialogResult.OK)
      {
        return;
      }

      //Сохраняем
      p.Img.Photo = ff.Photo;

      grid.InvalidateRow(grid.CurrentRow.Index);

      if (!DB.ProductPhotoSave(p.ID, p.Img.olePhoto))
      {
        MessageBox.Show(ClassLoc.S("Сбой при выполнении"),
          ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }


    private void toolCustom_Click(object sender, EventArgs e)
    {
      //Управление столбцами таблицы
      TabMenu.Show();
    }


    /// <summary>
    /// Sorting reorders rows but keeps the SN values assigned in RefreshTable. Rewriting the cells
    /// keeps the numbers running 1, 2, 3 down the displayed order.
    /// </summary>
    private void grid_Sorted(object sender, EventArgs e)
    {
      //Пересчет значения свойства строки
      //SN следит за порядковыми номерами

      for (int i = 0; i < grid.RowCount; i++)
      {
        grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
      }
    }


    /// <summary>
    /// Only data-row clicks in the File column act; header clicks arrive with RowIndex -1.
    /// </summary>
    private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {

      if (e.RowIndex >= 0 && grid.Columns[e.ColumnIndex].Name == "File")
      {
        //Нажатие на протоколе "Приложения"
        String file = ((ClassProduct)grid.Rows[e.RowIndex].DataBoundItem).Annex;

        if (file == "")
        {
          //Не указан файл
          MessageBox.Show(ClassLoc.S(195003),
            ClassLoc.S(151007));

          return;
        }

        // Any path containing "http" anywhere is passed to the shell as is, and exceptions from
        // Process.Start are swallowed without a message.
        if (file.Contains("http"))
        {
          //Web-страница
          try
          {
            Process.Start(file);
          }
          catch
          {
            return;
          }
          return;
        }

        // A path that is not an existing file may still be a folder, which opens in Explorer;
        // anything else shows a not-found message.
        if (File.Exists(file) == false)
        {
          if (Directory.Exists(file))
          {
            //Ссылка на каталог
            try
            {
              Process.Start("explorer.exe", file);
            }
            catch
            {
              return;
            }
            return;
          }

          //Не найден файл или каталог
          MessageBox.Show(ClassLoc.S(195004),
            ClassLoc.S(151007));

          return;
        }

        // An existing file opens through the shell with its associated program; startup errors are
        // ignored.
        try
        {
          //Запускаем файл
          Process.Start(file);
        }
        catch
        {
          return;
        }

        return;
      }
    }


    /// <summary>
    /// Загрузка и фильтрация таблицы объектов
    /// </summary>
    private void RefreshTable()
    {
      //Выполним запрос чтобы обновить кэш маршрутных карт,
      //для отработки отбора по техпроцессу
      ClassCash.RefreshRouteMaps();

      //Загрука всех данных
      DB.ProductsLoad(_Products, !FormMain.Conf.NoPreviewImages);

      //Чтение проектов для автокомплита
      cbProject.Items.Clear();
      // Built from every loaded product, before hidden ones are removed and before any filter, so
      // the list offers all projects. Empty project names and duplicates are skipped.
      foreach (ClassProduct product in _Products)
      {
        if (product.Project!= "")
        {
          if (cbProject.Items.Contains(product.Project) == false)
          {
            cbProject.Items.Add(product.Project);
          }
        }
      }

      //Если скрытые не показываются
      if (toolShowHidden.Checked == false)
      {
        // Walks backward so that RemoveAt does not shift an unvisited item into the current index
        // and skip it.
        for (int i = _Products.Count - 1; i >= 0; i--)
        {
          //Удалим скрытые
          if (_Products[i].Hidden)
          {
            _Products.RemoveAt(i);
          }
        }
      }

      //К тем продуктам по которым есть утвержденные маршрутные карты
      //подцепим эти карты
      foreach (ClassProduct product in _Products)
      {
        // Only an approved map is attached. A product without one keeps its Map unchanged, and the
        // route-map print relies on this.
        ClassRouteMap map = ClassCash.RouteMaps.FirstOrDefault(x =>
            x.Product.ID == product.ID &&
            x.State == ClassRouteMap.eState.Approved);

        if (map != null)
        {
          product.Map = map;
        }
      }

      //Фильтр по категории
      if (_GroupID != 0)
      {
        // A _GroupID of 0 means no category is chosen. Each active filter builds a new list from
        // the previous one, so the final list satisfies all of them.
        IEnumerable<ClassProduct> q = _Products.Where(x => x.Group.ID == _GroupID);
        _Products = new ClassList<ClassProduct>(q.ToList());
      }

      //Фильтр по виду
      if (cbKind.SelectedIndex > 0)
      {
        // For example, index 2 keeps products whose Kind cast to int equals 1.
        IEnumerable<ClassProduct> q =
          _Products.Where(x => (int)x.Kind == cbKind.SelectedIndex - 1);

        _Products = new ClassList<ClassProduct>(q.ToList());
      }

      //Фильтр по производству
      if (cbGood.SelectedIndex > 0)
      {
        IEnumerable<ClassProduct> q =
          _Products.Where(x => (int)x.KindGoods == cbGood.SelectedIndex - 1);

        _Products = new ClassList<ClassProduct>(q.ToList());
      }

      //Фильтр по способу получения
      if (cbOwn.SelectedIndex > 0)
      {
        IEnumerable<ClassProduct> q =
          _Products.Where(x => (int)x.KindOwn == cbOwn.SelectedIndex - 1);

        _Products = new ClassList<ClassProduct>(q.ToList());
      }

      //Фильтр по проекту
      if (cbProject.Text != "")
      {
        // Matched case-insensitively as a substring, so "ab" matches "LAB-1". cbProject has no
        // change handler, so typed text applies at the next refresh.
        string cbProject_ = cbProject.Text.ToLower();

        IEnumerable<ClassProduct> q =
          _Products.Where(x => x.Project.ToLower().Contains(cbProject_));

        _Products = new ClassList<ClassProduct>(q.ToList());
      }
      
      //Фильтр по фразе
      if (toolSearch.Text != "")
      {
        // A product stays if Name, Description, Note or Project contains the lowercased phrase.
        string searcht = toolSearch.Text.ToLower();

        IEnumerable<ClassProduct> q =
          _Products.Where(x => x.Name.ToLower().Contains(searcht) ||
            x.Description.ToLower().Contains(searcht) ||
            x.Note.ToLower().Contains(searcht) ||
            x.Project.ToLower().Contains(searcht));

        _Products = new ClassList<ClassProduct>(q.ToList());
      }
      
      // Numbers the filtered rows from 1 on each refresh; SN is unrelated to the database ID.
      for (int i = 0; i < _Products.Count; i++)
      {
        _Products[i].SN = i + 1;
      }
      grid.DataSource = _Products;
      grid.Refresh();

      // Count after all filters, matching the rows bound above.
      statusTotal.Text = _Products.Count.ToString();
    }


    /// <summary>
    /// The search applies only when Enter is released, not on every keystroke.
    /// </summary>
    private void toolSearch_KeyUp(object sender, KeyEventArgs e)
    {
      if (e.KeyCode != Keys.Return)
      {
        return;
      }

      RefreshTable();
    }


    private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      if (grid.CurrentRow == null)
      {
        return;
      }

      ShowDetails();
    }


    /// <summary>
    /// Показать совйства выделенного объекта
    /// </summary>
    private void ShowDetails()
    {
      //Текущий объект
      ClassProduct product =
        (ClassProduct)grid.CurrentRow.DataBoundItem;

      //Копируем объект
      ClassProduct productOrig = (ClassProduct)product.Clone();

      //Открываем форму редактирования объекта
      FormProduct ff = new FormProduct(product);

      // The clone taken before the dialog is the only pre-edit copy, because FormProduct receives
      // the bound object itself; that copy feeds the difference text for the log. A cancelled
      // dialog saves nothing.
      if (ff.ShowDialog(this) != DialogResult.OK)
      {
        return;
      }

      // Saving happens in two steps, the fields through ProductEdit and then the photo. A failure
      // in either step stops before the log entry.
      if (!DB.ProductEdit(ff.Product))
      {
        MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine +
          ClassLoc.S("Проверьте уникальность данных"),
          ClassLoc.S(205002), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }

      if (!DB.ProductPhotoSave(ff.Product.ID, ff.Product.Img.olePhoto))
      {
        MessageBox.Show(ClassLoc.S("Сбой при сохранении фото"),
          ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }

      //Сравнение объектов для лога
      string diff = ClassEqObjects.GetDifferences(productOrig,
        ff.Product, ff.Product.Name);

      //Регистрация действия пользователя
      FormMain.DBase.UserLogAdd(ClassUserLog.eAction.ProductEdit, 0, diff, 0);

      // Repaints instead of reloading, because the edited object is the one already bound.
      grid.Invalidate();
    }

 
    /// <summary>
    /// CalcCost updates the derived cost values before the costing report reads the product. If
    /// LoadReport returns null, the method ends without a message.
    /// </summary>
    private void toolPrint_Click(object sender, EventArgs e)
    {
      //Текущий объект
      ClassProduct product =
        (ClassProduct)grid.CurrentRow.DataBoundItem;

      //Обновляем значения расчетных величин
      product.CalcCost();

      //Загрузка данных из файла
      Report report = ClassPrint.LoadReport(FormMain.Conf.ReportProductCosting);
      if (report == null)
      {
        return;
      }

      //Создание класса для печати
      ClassPrintCa objprint = new ClassPrintCa();

      //Печать объекта
      if (!objprint.Print(report, product))
      {
        MessageBox.Show(ClassLoc.S("Принтер не доступен"),
          ClassLoc.S("Просмотр"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }


    /// <summary>
    /// The chosen group's name is shown in refGroup, and its ID becomes the category filter in
    /// RefreshTable.
    /// </summary>
    private void refGroup_EventRefClick()
    {
      //Создаем окно со списком групп
      FormGroup ff = new FormGroup(FormMain.DBase);

      if (ff.ShowDialog(this) != DialogResult.OK)
      {
        return;
      }

      if (ff.SelectedGroup == null)
      {
        return;
      }

      //Контроль ручного ввода
      refGroup.ObjText = ff.SelectedGroup.Name;
      _GroupID = ff.SelectedGroup.ID;

      RefreshTable();
    }


    /// <summary>
    /// An ID of 0 turns the category filter off.
    /// </summary>
    private void refGroup_EventDelClick()
    {
      _GroupID = 0;

      RefreshTable();
    }


    private void toolContextTechDocs_Click(object sender, EventArgs e)
    {
      ClassProduct product =
        (ClassProduct)grid.CurrentRow.DataBoundItem;

      FormTechDocs ff = new FormTechDocs(product);
      ff.ShowDialog(this);
    }


    private void toolContextBOM_Click(object sender, EventArgs e)
    {
      ClassProduct product =
        (ClassProduct)grid.CurrentRow.DataBoundItem;

      FormBOM ff = new FormBOM(product, "", null);
      ff.ShowDialog(this);
    }


    private void toolContextSpec_Click(object sender, EventArgs e)
    {

      ClassProduct product =
        (ClassProduct)grid.CurrentRow.DataBoundItem;

      FormSpec ff = new FormSpec(DB, FormMain.Conf, product, "");
      ff.ShowDialog(this);
    }


    /// <summary>
    /// During Load, FlagReady suppresses reloads while the initial indexes are set.
    /// </summary>
    private void cbKind_SelectedIndexChanged(object sender, EventArgs e)
    {
      //Последующая инициализация закончена
      if (FlagReady == false)
      {
        return;
      }

      RefreshTable();
    }


    private void cbGood_SelectedIndexChanged(object sender, EventArgs e)
    {
      //Последующая инициализация закончена
      if (FlagReady == false)
      {
        return;
      }

      RefreshTable();
    }


    private void cbOwn_SelectedIndexChanged(object sender, EventArgs e)
    {
      //Последующая инициализация закончена
      if (FlagReady == false)
      {
        return;
      }

      RefreshTable();
    }


    /// <summary>
    /// Without the export right, the purchase form opens and nothing is exported.
    /// </summary>
    private void toolExport_Click(object sender, EventArgs e)
    {
      //Проверка прав на использование
      if (ClassLic.CanExport == false)
      {
        FormBuy ff = new FormBuy(ClassLoc.S(113002));
        ff.ShowDialog(this);

        return;
      }

      // These property names are passed to ClassExport.Save together with _Products, so only the
      // filtered rows on screen are exported.
      List<string> excl = new List<string>();
      excl.Add("Name");
      excl.Add("Description");
      excl.Add("Price");
      excl.Add("Note");
      excl.Add("Project");
      excl.Add("GoodName");

      if (ClassExport.Save(_Products.ToList<object>(), excl, "Export", null) == true)
      {
        MessageBox.Show(ClassLoc.S("Экспорт данных завершен"),
          ClassLoc.S("Экспорт в файл"), MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
    }


    /// <summary>
    /// Reloads after the dialog whatever its result.
    /// </summary>
    private void toolImport_Click(object sender, EventArgs e)
    {
      FormImport ff = new FormImport(DB,
        FormMain.Conf, "Products", null);

      ff.ShowDialog(this);
      RefreshTable();
    }


    /// <summary>
    /// Uses the approved map that RefreshTable attached; if the map is missing or has ID 0, only a
    /// message is shown.
    /// </summary>
    private void toolContextMap_Click(object sender, EventArgs e)
    {
      ClassProduct objProduct =
        (ClassProduct)grid.CurrentRow.DataBoundItem;

      if (objProduct.Map == null || objProduct.Map.ID == 0)
      {
        MessageBox.Show(ClassLoc.S("Нет утвержденной маршрутной карты"),
          ClassLoc.S("Маршрутная карта"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }

      ClassRouteMap map = objProduct.Map;

      //Получим операции техпроцесса
      ClassList<ClassTechProcOp> ops = new ClassList<ClassTechProcOp>();
      // Fills ops with the operations loaded for map.ID; the first argument is passed as 0.
      DB.OpsTPLoad(0, ops, map.ID);

      //Обновим площадки в кэше
      ClassCash.RefreshPositions();

      //Поправим названия участков
      foreach (ClassTechProcOp op in ops)
      {
        foreach (ClassTechProcOp.ClassLabor labor in op.Labors)
        {
          // Each labor's position name is replaced by the name of the cached position with the
          // same ID; positions absent from the cache keep their current name.
          ClassPosition p = ClassCash.Positions.FirstOrDefault(x => x.ID == labor.Position.ID);

          if (p != null)
          {
            labor.Position.Name = p.Name;
          }
        }
      }

      Report report = ClassPrint.LoadReport(FormMain.Conf.ReportRouteMap);
      if (report == null)
      {
        return;
      }

      //Создание класса для печати
      ClassPrintRouteMap objprint = new ClassPrintRouteMap();

      //Печать объекта
      if (!objprint.Print(report, map, ops.ToList()))
      {
        MessageBox.Show(ClassLoc.S("Принтер не доступен"),
          ClassLoc.S("Просмотр"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }

    private void toolContextApply_Click(object sender, EventArgs e)
    {
      ClassProduct product =
        (ClassProduct)grid.CurrentRow.DataBoundItem;

      FormApplicability ff = new FormApplicability(product);
      ff.ShowDialog(this);
    }


    /// <summary>
    /// CheckOnClick has already flipped Checked by the time this reloads, so RefreshTable sees the
    /// new state.
    /// </summary>
    private void toolShowHidden_Click(object sender, EventArgs e)
    {
      RefreshTable();
    }


    /// <summary>
    /// Records the current row and notifies the subscriber without closing, so the user can keep
    /// picking.
    /// </summary>
    private void toolSelectNext_Click(object sender, EventArgs e)
    {
      _SelectedProduct =
        (ClassProduct)grid.CurrentRow.DataBoundItem;

      if (EventProductSelected != null)
      {
        EventProductSelected(_SelectedProduct);
      }
    }


    /// <summary>
    /// Also wired to the split button's own click. CurrentRow gives SelectedProduct and
    /// SelectedRows fills SelectedProducts. Setting DialogResult to OK returns that result from
    /// ShowDialog.
    /// </summary>
    private void toolSelectClose_Click(object sender, EventArgs e)
    {
      _SelectedProduct = (ClassProduct)grid.CurrentRow.DataBoundItem;

      _SelectedProducts = new List<ClassProduct>();
      foreach (object row in grid.SelectedRows)
      {
        var p = (ClassProduct)(((DataGridViewRow)row).DataBoundItem);
        _SelectedProducts.Add(p);
      }

      DialogResult = DialogResult.OK;
      Close();
    }


    private void FormProducts_Shown(object sender, EventArgs e)
    {
      // Puts the cursor in the search box once the form is visible, so the user can type a phrase
      // right away.
      toolSearch.Focus();
    }


    private void toolContextOborot_Click(object sender, EventArgs e)
    {
      ClassProduct product =
       (ClassProduct)grid.CurrentRow.DataBoundItem;

      // FormOborot receives the product's Description, not its ID.
      FormOborot ff = new FormOborot(DB, FormMain.Conf, product.Description);
      ff.ShowDialog(this);
    }

    private void toolAddNew_Click(object sender, EventArgs e)
    {
      ClassProduct Product = new ClassProduct();
      Add(Product);
    }

    /// <summary>
    /// The clone with ID 0 is saved as a new record, leaving the selected product and its row
    /// untouched.
    /// </summary>
    private void toolAddOld_Click(object sender, EventArgs e)
    {
      ClassProduct Product = (ClassProduct)grid.CurrentRow.DataBoundItem;
      Product = (ClassProduct)Product.Clone();
      Product.ID = 0;
      Add(Product);
    }

    /// <summary>
    /// Shared add path. ProductAdd returns the new ID, or 0 on failure, and the photo is saved
    /// separately under that ID. The log entry and reload follow only when both steps succeed.
    /// </summary>
    private void Add(ClassProduct product)
    {
      //Новый объект каталога
      FormProduct ff = new FormProduct(product);

      if (ff.ShowDialog(this) != DialogResult.OK)
      {
        return;
      }

      if (ff.Product == null)
      {
        return;
      }

      int id = DB.ProductAdd(ff.Product);
      if (id == 0)
      {
        MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine +
          ClassLoc.S("Проверьте уникальность данных"),
          ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }

      if (!DB.ProductPhotoSave(id, ff.Product.Img.olePhoto))
      {
        MessageBox.Show(ClassLoc.S("Сбой при сохранении фото"),
          ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }

      //Регистрация действия пользователя
      DB.UserLogAdd(ClassUserLog.eAction.ProductAdd, 0, ff.Product.Name, 0);

      RefreshTable();
    }

    /// <summary>
    /// Manual reload; it also applies text typed into cbProject, which has no handler of its own.
    /// </summary>
    private void toolRefresh_Click(object sender, EventArgs e)
    {
      RefreshTable();
    }
  }
}
