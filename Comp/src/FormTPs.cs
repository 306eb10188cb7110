/*
 * Shows technological processes in a grid, lets the user filter, edit, add, copy, delete, export
 * and import them, and can act as a picker that returns the chosen process. RefreshTable is the
 * single data path: it loads every process from the database into _TPs, narrows that list in
 * memory by archive status, product, applicability, the typical flag and the search text, numbers
 * the rows and binds the result to the grid. The filter combos, the search box (on Enter), the
 * product reference control and most toolbar actions end by calling RefreshTable. FlagReady keeps
 * the combo handlers from refreshing until Load has built the columns and set the initial indexes.
 * Button availability follows the current row and the active user's GrantEditCatalogs right.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Comp
{
  /// <summary>
  /// Окно технологических процессов
  /// </summary>
  public class FormTPs : Form
  {
    // Свойства
    //---------------------------------------------------------------------------
    /// <summary> Выбранный техпроцесс </summary>
    public ClassTechProc SelectedTP {  get { return _SelectedTP; } }

    // Переменные
    //---------------------------------------------------------------------------
    private ClassDB DB;
    /// <summary>
    /// Rebuilt on every refresh: filled from the database, then each active filter swaps in a new
    /// ClassList, so the grid and the export always see the last, fully filtered instance.
    /// </summary>
    private ClassList<ClassTechProc> _TPs;
    /// <summary>
    /// Column customisation menu attached to the grid and opened by the settings button.
    /// </summary>
    private ClassTabMenu TabMenu;
    /// <summary>
    /// Set only when the user confirms a choice with the select button; stays null if the window is
    /// closed any other way.
    /// </summary>
    private ClassTechProc _SelectedTP;
    /// <summary>
    /// Product filter: an ID of 0 means no filtering by product. It may be the caller's own object,
    /// and both product pickers overwrite its ID in place.
    /// </summary>
    private ClassProduct _Product;
    /// <summary>
    /// Stays false until Load has finished configuring the grid and combos, so the
    /// SelectedIndexChanged handlers fired by filling them do not trigger premature refreshes.
    /// </summary>
    private bool FlagReady;

    // Элементы управления
    //---------------------------------------------------------------------------
    private IContainer components;
    private ToolStrip toolStrip1;
    private ToolStripButton toolEdit;
    private ToolStripButton toolDel;
    private StatusStrip statusStrip1;
    private ToolStripStatusLabel statusInfo;
    private ToolStripStatusLabel statusTotal;
    private DataGridView grid;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripButton toolSelect;
    private ToolStripButton toolCustom;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripSeparator toolStripSeparator3;
    /// <summary>
    /// Text filter on designation and name; it is re-read on every refresh, but typing only
    /// triggers a refresh on Enter.
    /// </summary>
    private ToolStripTextBox toolSearch;
    private ContextMenuStrip contextMenuTable;
    private ToolStripMenuItem toolContextEdit;
    private Panel panel1;
    private Label lblDoc;
    private PictureBox picInfo;
    private ToolStripSeparator toolStripMenuItem1;
    private ToolStripMenuItem toolContextTechDocs;
    /// <summary>
    /// Item index is compared with the numeric value of ClassTechProc.State; index 0 disables the
    /// filter.
    /// </summary>
    private ComboBox cbState;
    private Label lblKind;
    /// <summary>
    /// Index 0 shows all processes, index 1 only those marked Typical.
    /// </summary>
    private ComboBox cbTypical;
    private Label label1;
    /// <summary>
    /// Drop-down with two creation modes; disabled on load for users without catalog edit rights.
    /// </summary>
    private ToolStripDropDownButton toolAdd;
    private ToolStripMenuItem toolAddNew;
    private ToolStripMenuItem toolAddOld;
    /// <summary>
    /// Product reference control whose three events select a product from the list, select one from
    /// the product structure, or clear the product filter.
    /// </summary>
    private TalleLia.ControlRefT refProduct;
    private ToolStripButton toolPosition;
    private ToolStripSeparator toolStripSeparator4;
    private ToolStripButton toolRefresh;
    private ToolStripSeparator toolStripSeparator5;
    private ToolStripButton toolSave;
    private ToolStripSeparator toolStripSeparator6;
    private ToolStripButton toolImport;
    /// <summary>
    /// Index 0 keeps active processes, 1 archived ones, 2 applies no archive filter.
    /// </summary>
    private ComboBox cbArchive;
    private Label label2;

    //---------------------------------------------------------------------------
    public FormTPs(ClassProduct newProduct = null)
    {
      // Konstruktor
      //---------------------------------------------------------------------------
      InitializeComponent();
      ClassUI.AdjustForm(this);
      TabMenu = new ClassTabMenu(grid);
      ClassKeyPressed.ControlForm(FormMain.Conf, this);

      // Runs after InitializeComponent so every control already exists when its texts are
      // translated.
      ClassLoc.Translate(this); // Многоязычность

      // Создание таблицы данных
      //---------------------------------------------------------------------------
      DB = FormMain.DBase;
      // Start with an empty list so _TPs is never null before the first refresh.
      _TPs = new ClassList<ClassTechProc>();

      // Фильтры
      //---------------------------------------------------------------------------
      if (newProduct!=null)
        _Product = newProduct;
      else
        _Product = new ClassProduct();
    }
    //---------------------------------------------------------------------------
    private void FormTPs_Load(object sender, EventArgs e)
    {
      ClassLog.WriteEx(Name + " Loading");
      // Lets pending window messages be processed before the heavier grid setup and the first
      // database load.
      Application.DoEvents();
      
      // Only a real product (nonzero ID) is shown; otherwise the control keeps its designer
      // placeholder text.
      if (_Product.ID!=0)
      {
        refProduct.ObjText = _Product.DisplayName;
      }
            
      // Item order must match the State numbering, because RefreshTable keeps rows whose
      // (int)State equals the selected index.
      cbState.Items.AddRange(ClassTechProc.StateNamesAll);

      // Типовые или нет
      cbTypical.Items.Add(ClassLoc.S("Все"));
      // Only index 1 activates the typical filter in RefreshTable.
      cbTypical.Items.Add(ClassLoc.S("Типовые"));

      // Действующие или архивные
      cbArchive.Items.Add(ClassLoc.S("Действующие"));
      // Index 0 removes archived rows and index 1 removes active ones.
      cbArchive.Items.Add(ClassLoc.S("Архивные"));
      // Index 2 matches neither archive branch in RefreshTable, so both kinds stay.
      cbArchive.Items.Add(ClassLoc.S("Все"));

      // Если нет права менять данные
      if (!DB.Users.ActiveUser.GrantEditCatalogs)
      {
        // Запрещаем изменение
        toolAdd.Enabled = false;
      }
      
      // Кнопки в выкл.
      toolEdit.Enabled = false;
      // Row actions stay off until grid_CurrentCellChanged sees a bound current row.
      toolDel.Enabled = false;
      toolPosition.Enabled = false;
      toolSelect.Enabled = false;
      toolContextEdit.Enabled = false;
      toolContextTechDocs.Enabled = false;

      // Настройка таблицы
      grid.AllowUserToOrderColumns = true;
      // Only the columns defined below are shown; each is tied to a property through
      // DataPropertyName.
      grid.AutoGenerateColumns = false;
      grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
      grid.RowHeadersVisible = false;
      // Row height taken from the shared configuration value.
      grid.RowTemplate.Height = ClassConfig.glRowH;
      
      // Создание колонок
      grid.Columns.Clear();
      // Column names given here are the keys used for widths, bindings and the SN renumbering in
      // grid_Sorted.
      grid.Columns.Add("SN", ClassLoc.S(152002, ""));
      grid.Columns.Add("Des", ClassLoc.S("Обозначение ТП"));
      grid.Columns.Add("Name", ClassLoc.S("Наименование ТП"));
      grid.Columns.Add("StateName", ClassLoc.S("Применяемость"));
      grid.Columns.Add("Act", ClassLoc.S("Акт внедрения"));
      grid.Columns.Add("ActDate", ClassLoc.S("Дата внедрения"));
      grid.Columns.Add("Mod", ClassLoc.S("№ изм."));
      grid.Columns.Add("Notice", ClassLoc.S("Извещение"));
      grid.Columns.Add("NoticeDate", ClassLoc.S("Дата изменения"));

      // Check box columns display the boolean Typical and Archive properties and can be sorted by
      // clicking the header.
      grid.Columns.Add(new DataGridViewCheckBoxColumn()
      {
        Name = "Typical",
        HeaderText = ClassLoc.S("Типовой ТП"),
        SortMode = DataGridViewColumnSortMode.Automatic
      });

      grid.Columns.Add(new DataGridViewCheckBoxColumn()
      {
        Name = "Archive",
        HeaderText = ClassLoc.S("Архивный ТП"),
        SortMode = DataGridViewColumnSortMode.Automatic
      });

      grid.Columns.Add("Product", ClassLoc.S("Изделие/Изделия"));

      // Ширина колонок
      grid.Columns["SN"].Width = 30;
      // Widths are in pixels; the user may still resize and reorder columns.
      grid.Columns["Des"].Width = 120;
      grid.Columns["Name"].Width = 150;
      grid.Columns["StateName"].Width = 100;
      grid.Columns["Act"].Width = 80;
      grid.Columns["ActDate"].Width = 80;
      grid.Columns["Mod"].Width = 50;
      grid.Columns["Notice"].Width = 80;
      grid.Columns["NoticeDate"].Width = 80;
      grid.Columns["Typical"].Width = 60;
      grid.Columns["Archive"].Width = 60;
      grid.Columns["Product"].Width = 120;

      // Данные колонок
      grid.Columns["SN"].DataPropertyName = "SN";
      grid.Columns["Des"].DataPropertyName = "Des";
      grid.Columns["Name"].DataPropertyName = "Name";
      grid.Columns["StateName"].DataPropertyName = "StateName";
      grid.Columns["Act"].DataPropertyName = "Act";
      grid.Columns["ActDate"].DataPropertyName = "ActDate";
      // The change-number column is bound to the sMod property, not Mod.
      grid.Columns["Mod"].DataPropertyName = "sMod";
      grid.Columns["Notice"].DataPropertyName = "Notice";
      grid.Columns["NoticeDate"].DataPropertyName = "NoticeDate";
      grid.Columns["Typical"].DataPropertyName = "Typical";
      grid.Columns["Archive"].DataPropertyName = "Archive";
      // Can hold several product names, so wrapping is enabled below.
      grid.Columns["Product"].DataPropertyName = "ProductNames";

      // Установка шрифтов и выравнивания
      grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      grid.Columns["ActDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      grid.Columns["Mod"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      grid.Columns["NoticeDate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      // Wrapping together with AllCellsExceptHeaders row sizing lets multi-line product lists grow
      // the row height.
      grid.Columns["Product"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
    
      ClassLog.WriteEx(Name + " Loaded");

      // Выбор пунктов
      cbState.SelectedIndex = 0;
      // These assignments raise SelectedIndexChanged, but FlagReady is still false, so nothing
      // reloads yet.
      cbTypical.SelectedIndex = 0;
      cbArchive.SelectedIndex = 0;

      // Обновление таблицы
      FlagReady = true;
      // The one initial load, run after all three filters have their default indexes.
      RefreshTable();
      // Second log entry is written after the data has been loaded and bound.
      ClassLog.WriteEx(Name + " Loaded");
    }
    //---------------------------------------------------------------------------
    private void grid_CurrentCellChanged(object sender, EventArgs e)
    {
      // Кнопки в выкл.
      toolEdit.Enabled = false;
      // Everything is reset first; the checks below re-enable only what applies to the new current
      // row.
      toolDel.Enabled = false;
      toolPosition.Enabled = false;
      toolSelect.Enabled = false;
      toolContextEdit.Enabled = false;
      toolContextTechDocs.Enabled = false;

      // Если нет данных
      if (grid.DataSource == null) 
        return;

      // Если не выбрана текущая строка
      if (grid.CurrentRow == null) 
        return;

      // Если есть права на изменение данных
      if (DB.Users.ActiveUser.GrantEditCatalogs)
      {
        // Кнопки вкл.
        toolEdit.Enabled = true;
        // Edit, delete and the operations window require catalog edit rights; selecting and
        // viewing documents do not.
        toolDel.Enabled = true;
        toolPosition.Enabled = true;
        toolContextEdit.Enabled = true;
      }

      // Кнопки вкл.
      toolSelect.Enabled = true;
      // Select and technical documents need only a current row.
      toolContextTechDocs.Enabled = true;
    }
    //---------------------------------------------------------------------------
    private void toolEdit_Click(object sender, EventArgs e)
    {
      // Редактирование параметров
      //---------------------------------------------------------------------------
      ShowDetails();
    }
    //---------------------------------------------------------------------------
    private void toolDel_Click(object sender, EventArgs e)
    {
      // Удаление 
      //---------------------------------------------------------------------------
      if (MessageBox.Show(ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine +
        ClassLoc.S("Требуется подтверждение"),
        ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
        == DialogResult.No) return;

      // Берём данные о тп из текущей строки
      ClassTechProc item = (ClassTechProc)grid.CurrentRow.DataBoundItem;

      // Проверяем - получилось удалить в базе данных или нет
      if (!DB.TechProcDel(item.ID))
      {
        // Удаление не получилось
        MessageBox.Show(ClassLoc.S("Сбой при выполнении"),
          ClassLoc.S("Удалить"),
          MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        // On failure the grid is left as it was; only a successful deletion reloads the table. The
        // confirmation above defaults to No.
        return;
      }

      // Обновляем таблицу
      RefreshTable();
    }
    //---------------------------------------------------------------------------
    private void toolCustom_Click(object sender, EventArgs e)
    {
      // Настройка таблицы
      //---------------------------------------------------------------------------
      TabMenu.Show();
    }
    //---------------------------------------------------------------------------
    private void toolSelect_Click(object sender, EventArgs e)
    {
      // Выбор текущего пункта
      //---------------------------------------------------------------------------

      // Берём данные о техпроцессе из текущей строки
      _SelectedTP = (ClassTechProc)grid.CurrentRow.DataBoundItem;

      // An OK result tells the caller to read SelectedTP.
      DialogResult = DialogResult.OK;
      Close();
    }
    //---------------------------------------------------------------------------
    private void grid_Sorted(object sender, EventArgs e)
    {
      // Сортировка
      //---------------------------------------------------------------------------
      for (int i = 0; i < grid.RowCount; i++) grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
    }
    //---------------------------------------------------------------------------
    private void RefreshTable()
    {
      // Заполнение таблицы
      //---------------------------------------------------------------------------
      int i;
      // Products are refreshed first so the cache lookup further down finds current product data.
      // The archive filters below remove items in place while walking from the end, so RemoveAt
      // does not skip the element that shifts into the freed index.
      ClassCash.RefreshProducts();
      // Fresh database load on every refresh; all filtering after this point happens in memory.
      DB.TechProcsLoad(_TPs);

      // По архиву
      if (cbArchive.SelectedIndex == 0)
      {
        // Действующие - удаляем из списка архивные
        for (i = _TPs.Count - 1; i >= 0; i--)
        {
          // Если данных в архиве - удаляем их
          if (_TPs[i].Archive) _TPs.RemoveAt(i);
        }
      }
      else if (cbArchive.SelectedIndex == 1)
      {
        // Только архивные - удаляем из списка действующие
        for (i = _TPs.Count - 1; i >= 0; i--)
        {
          // Если данных не в архиве - удаляем их
          if (!_TPs[i].Archive) _TPs.RemoveAt(i);
        }
      }

      // Заполняем данные по изделиям
      foreach (ClassTechProc tp in _TPs)
      {
        // Получаем изделие
        ClassProduct product = ClassCash.Products.FirstOrDefault(x => x.ID == tp.Product.ID);
        // The process's product reference is replaced by the cached instance; if the cache has no
        // match, the loaded reference is kept.
        if (product != null) tp.Product = product;
      }

      // Если нужно по изделию
      if (_Product.ID != 0)
      {
        // A process matches if its main product or any entry of its Products list has the filter
        // ID; for example, with filter 5, a process with Product 3 and Products {5, 7} is kept.
        IEnumerable<ClassTechProc> query;

        // Отбираем по изделию
        query = _TPs.Where(x => x.Product.ID == _Product.ID || x.Products.Exists(y => y.ID == _Product.ID));
        // Each filter wraps its result in a new list, and later filters work on that narrowed
        // list.
        _TPs = new ClassList<ClassTechProc>(query.ToList());
      }

      // Если выбран не пункт "Все"
      if (cbState.SelectedIndex > 0)
      {
        IEnumerable<ClassTechProc> query;

        // Отбираем по применяемости
        query = _TPs.Where(x => (int)x.State == cbState.SelectedIndex);
        // With index 2 selected, only processes whose State casts to 2 remain.
        _TPs = new ClassList<ClassTechProc>(query.ToList());
      }

      // Если выбран не пункт "Все"
      if (cbTypical.SelectedIndex > 0)
      {
        IEnumerable<ClassTechProc> query;

        // Отбираем типовые
        query = _TPs.Where(x => x.Typical == true);
        // Only the Typical flag is checked; non-typical processes are dropped when index 1 is
        // chosen.
        _TPs = new ClassList<ClassTechProc>(query.ToList());
      }

      // Если есть текст для фильтра
      if (toolSearch.Text != "")
      {
        IEnumerable<ClassTechProc> query;

        // Переводим в нижний регистр
        string st = toolSearch.Text.ToLower();

        // Ищем по обозначению и наименованию
        query = _TPs.Where(x => x.Des.ToLower().Contains(st) || x.Name.ToLower().Contains(st));
        // Case-insensitive substring match on designation or name; for example, "сб" matches
        // "Сборка". Both fields must be non-null.
        _TPs = new ClassList<ClassTechProc>(query.ToList());
      }

      // Заполняем SN
      for (i = 0; i < _TPs.Count; i++) _TPs[i].SN = i + 1;

      // SN was just numbered 1..n in filtered order; after a user sort, grid_Sorted renumbers the
      // SN cells so numbering follows the visible order.
      grid.DataSource = _TPs;
      grid.Refresh();
      // Status bar count reflects all filters together.
      statusTotal.Text = _TPs.Count.ToString();
    }
    //---------------------------------------------------------------------------
    private void toolSearch_KeyUp(object sender, KeyEventArgs e)
    {
      // Обновление таблицы
      //---------------------------------------------------------------------------
      if (e.KeyCode != Keys.Return) return;
      // Only Enter starts a search, so typing alone does not reload from the database.
      RefreshTable();
    }
    //---------------------------------------------------------------------------
    private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      // Если не выбрана текущая строка
      if (grid.CurrentRow == null) 
        return;

      // Выводим форму с деталями
      ShowDetails();
    }
    //---------------------------------------------------------------------------
    private void ShowDetails()
    {
      // Редактирование данных
      //---------------------------------------------------------------------------

      // Берём данные о техпроцессе из текущей строки
      ClassTechProc obj = (ClassTechProc)grid.CurrentRow.DataBoundItem;

      // Создаём форму
      FormTP Frm = new FormTP(obj);

      // The bound object itself goes to the dialog and is then saved with TechProcEdit; on success
      // the grid is only repainted, not reloaded.
      DialogResult dr = Frm.ShowDialog(this);

      // Если кнопка не "Записать"
      if (dr != DialogResult.OK) 
        return;

      // Сохраняем изменения
      if (!DB.TechProcEdit(obj))
      {
        // Уведомляем об ошибке изменения
        MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine +
          ClassLoc.S("Проверьте уникальность данных"),
          ClassLoc.S(205002, ""), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
      }
      else
      {
        // Обновляем изображение
        grid.Invalidate();
      }
    }
    //---------------------------------------------------------------------------
    private void toolContextTechDocs_Click(object sender, EventArgs e)
    {
      // Открытие технической документации
      //---------------------------------------------------------------------------
      FormTechDocs Frm = new FormTechDocs(((ClassTechProc)grid.CurrentRow.DataBoundItem).Product);
      // Opens the technical documents of the current row's product.
      Frm.ShowDialog(this);
    }
    //---------------------------------------------------------------------------
    private void toolContextBOM_Click(object sender, EventArgs e)
    {
      // Показ технологического состава сборочных единиц
      //---------------------------------------------------------------------------
      FormBOM _Frm = new FormBOM(((ClassTechProc)grid.CurrentRow.DataBoundItem).Product, "");
      // Opens the composition window for the current row's product, with an empty second argument.
      _Frm.ShowDialog(this);
    }
    //---------------------------------------------------------------------------
    private void cbState_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Обновление таблицы
      if (FlagReady) RefreshTable();
    }
    //---------------------------------------------------------------------------
    private void cbTypical_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Обновление таблицы
      if (FlagReady) RefreshTable();
    }
    /// <summary>
    /// All three filter combos share the same guarded refresh.
    /// </summary>
    private void cbArchive_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Обновление таблицы
      if (FlagReady) RefreshTable();
    }
    //---------------------------------------------------------------------------
    private void toolAddNew_Click(object sender, EventArgs e)
    {
      // Новая ТП
      //---------------------------------------------------------------------------
      ClassTechProc tp = new ClassTechProc();
      // Add shows the editor and inserts the record; the refresh below runs whether or not the
      // user confirmed.
      Add(tp);
      RefreshTable();
    }
    //---------------------------------------------------------------------------
    private void toolAddOld_Click(object sender, EventArgs e)
    {
      // Добавление ТП на основе выбранного
      //---------------------------------------------------------------------------

      // Если не выбрана текущая строка
      if (grid.CurrentRow == null) return;

      // Берём техпроцесс из текущей строки
      ClassTechProc tp0 = (ClassTechProc)grid.CurrentRow.DataBoundItem;

      // The new process starts as a copy of the selected one, so the editor opens prefilled.
      ClassTechProc tp = new ClassTechProc(tp0);
      // Stop if the user cancelled or the insert failed, so operations are never attached to a
      // process without a database ID.
      if (!Add(tp)) return;

      // Получаем операции выбранного ТП
      ClassList<ClassTechProcOp> opsTP = new ClassList<ClassTechProcOp>();
      // The source process's operations are loaded by its ID.
      DB.OpsTPLoad(tp0.ID, opsTP);

      // Добавляем в новый ТП
      foreach (ClassTechProcOp opTP in opsTP)
      {
        // ID 0 makes OpTPAdd insert a new operation row instead of reusing the source's ID.
        opTP.ID = 0;
        // Points the copied operation at the newly inserted process, whose ID Add has just set.
        opTP.TP.ID = tp.ID;

        // Добавляем операцию в БД
        DB.OpTPAdd(opTP);
      }

      // Reload so the copied process appears with its current data.
      RefreshTable();
    }
    //---------------------------------------------------------------------------
    private bool Add(ClassTechProc obj)
    {
      // Добавление
      //---------------------------------------------------------------------------

      // Создаём форму
      FormTP Frm = new FormTP(obj);
      DialogResult dr = Frm.ShowDialog(this);
      // A cancelled editor adds nothing and returns false.
      if (dr != DialogResult.OK) return false;

      // Добавляем в БД
      int id = DB.TechProcAdd(obj);

      // Если есть ошибки - просто выходим
      if (id == 0)
      {
        // Уведомляем об ошибке добавления в БД
        MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine +
          ClassLoc.S("Проверьте уникальность данных"),
          ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

        // TechProcAdd returns 0 on failure; obj.ID is then left unchanged and the caller stops.
        return false;
      }

      // Запоминаем идентификатор
      obj.ID = id;

      // obj.ID now holds the database ID, which toolAddOld_Click relies on.
      return true;
    }
    //---------------------------------------------------------------------------
    private void refProduct_EventRefClick()
    {
      // Выбор изделия
      //---------------------------------------------------------------------------

      // Вызываем форму изделий
      FormProducts _Frm = new FormProducts(FormMain.DBase, false, 0);
      // Picker result is used only when the dialog returns OK and a product was actually chosen.
      DialogResult dr = _Frm.ShowDialog(this);

      // Если кнопка не "Выбор"
      if (dr != DialogResult.OK) return;

      // Если изделие не выбрано
      if (_Frm.SelectedProduct == null) return;

      // Запоминаем выбранное изделие
      refProduct.ObjText = _Frm.SelectedProduct.DisplayName;
      // Only the ID is written into the filter object, and RefreshTable compares only IDs.
      _Product.ID = _Frm.SelectedProduct.ID;

      // Обновляем таблицу
      RefreshTable();
    }
    //---------------------------------------------------------------------------
    private void refProduct_EventTreeClick()
    {
      // Выбор по структуре изделия
      //---------------------------------------------------------------------------

      // Вызываем форму структуры изделия
      FormProductStruct _Frm = new FormProductStruct(FormMain.DBase, FormMain.Conf, null);
      // Same flow as the list picker, but the product is chosen from the product structure.
      DialogResult dr = _Frm.ShowDialog(this);

      // Если кнопка не "Выбор"
      if (dr != DialogResult.OK) return;

      // Если изделие не выбрано
      if (_Frm.SelectedProduct == null) return;

      // Запоминаем выбранное изделие
      refProduct.ObjText = _Frm.SelectedProduct.DisplayName;
      // Writing the ID into _Product enables the product filter on the refresh below.
      _Product.ID = _Frm.SelectedProduct.ID;

      // Обновляем таблицу
      RefreshTable();
    }
    //---------------------------------------------------------------------------
    private void refProduct_EventDelClick()
    {
      // Удаление
      //---------------------------------------------------------------------------

      // Обновляем таблицу
      _Product = new ClassProduct();
      // A new object replaces the filter rather than changing the old one, so the object given to
      // the constructor keeps its ID.
      RefreshTable();
    }
    //---------------------------------------------------------------------------
    private void toolPosition_Click(object sender, EventArgs e)
    {
      // Вызов окна операций для выбранного ТП
      //---------------------------------------------------------------------------
      FormTPOps _Frm = new FormTPOps((ClassTechProc)grid.CurrentRow.DataBoundItem);
      // Opens the operations window for the current row's process.
      _Frm.ShowDialog(this);
    }
    //---------------------------------------------------------------------------
    private void toolRefresh_Click(object sender, EventArgs e)
    {
      // Обновляем таблицу
      //---------------------------------------------------------------------------
      RefreshTable();
    }
    //---------------------------------------------------------------------------
    private void toolSave_Click(object sender, EventArgs e)
    {
      // Если нет лицензии
      if (ClassLic.Lic == ClassLic.enLic.Null)
      { 
        //---------------------------------------------------------------------------
        FormBuy _Form = new FormBuy(ClassLoc.S(113002, ""));
        // Without a licence, the purchase window is shown instead of exporting.
        _Form.ShowDialog(this);
        // Nothing is exported in this case.
        return;
      }

      // Выбранные поля
      List<string> fieldsKey = new List<string> { "SN","Des","Name","StateName","Act","ActDate","Mod","Notice","NoticeDate", "Typical", "ProductNames" };

      // Заголовки колонок
      List<string> headers = new List<string> { "SN", "Des", "Name", "StateName", "Act", "ActDate", "Mod", "Notice", "NoticeDate", "Typical", "ProductNames"};

      // Exports the current filtered _TPs list; the confirmation appears only when Save returns
      // true.
      if (ClassExport.Save(_TPs.ToList<object>(), fieldsKey, "Export", headers))
      {
        // Уведомляем
        MessageBox.Show(ClassLoc.S("Экспорт данных завершен"),
          ClassLoc.S("Экспорт в файл"),
          MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
    }
    //---------------------------------------------------------------------------
    private void toolImport_Click(object sender, EventArgs e)
    {
      // Вызываем форму импорта
      //---------------------------------------------------------------------------
      FormImport _Frm = new FormImport(FormMain.DBase, FormMain.Conf, "TPs");
      // Reloads after the import window closes, whatever its result, so imported processes show
      // up.
      _Frm.ShowDialog(this);
      // Обновляем таблицу
      RefreshTable();
    }
    //---------------------------------------------------------------------------
    protected override void Dispose(bool disposing)
    {
      // components owns container-created items such as the context menu; they are released only
      // on an explicit dispose.
      if (disposing && (components != null))
      {
        // Frees the resources held by those container-owned components.
        components.Dispose();
      }
      // Base disposal still runs on both the explicit and finalizer paths.
      base.Dispose(disposing);
    }
    //---------------------------------------------------------------------------
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTPs));
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.toolImport = new System.Windows.Forms.ToolStripButton();
      this.toolSave = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolAdd = new System.Windows.Forms.ToolStripDropDownButton();
      this.toolAddNew = new System.Windows.Forms.ToolStripMenuItem();
      this.toolAddOld = new System.Windows.Forms.ToolStripMenuItem();
      this.toolEdit = new System.Windows.Forms.ToolStripButton();
      this.toolDel = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.toolSearch = new System.Windows.Forms.ToolStripTextBox();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.toolPosition = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.toolCustom = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
      this.toolRefresh = new System.Windows.Forms.ToolStripButton();
      this.toolSelect = new System.Windows.Forms.ToolStripButton();
      this.statusStrip1 = new System.Windows.Forms.StatusStrip();
      this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
      this.statusTotal = new System.Windows.Forms.ToolStripStatusLabel();
      this.grid = new System.Windows.Forms.DataGridView();
      this.contextMenuTable = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.toolContextEdit = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolContextTechDocs = new System.Windows.Forms.ToolStripMenuItem();
      this.panel1 = new System.Windows.Forms.Panel();
      this.refProduct = new TalleLia.ControlRefT();
      this.cbTypical = new System.Windows.Forms.ComboBox();
      this.label1 = new System.Windows.Forms.Label();
      this.cbState = new System.Windows.Forms.ComboBox();
      this.lblKind = new System.Windows.Forms.Label();
      this.lblDoc = new System.Windows.Forms.Label();
      this.picInfo = new System.Windows.Forms.PictureBox();
      this.cbArchive = new System.Windows.Forms.ComboBox();
      this.label2 = new System.Windows.Forms.Label();
      this.toolStrip1.SuspendLayout();
      this.statusStrip1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
      this.contextMenuTable.SuspendLayout();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picInfo)).BeginInit();
      this.SuspendLayout();
      // 
      // toolStrip1
      // 
      this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolImport,
            this.toolSave,
            this.toolStripSeparator1,
            this.toolAdd,
            this.toolEdit,
            this.toolDel,
            this.toolStripSeparator2,
            this.toolSearch,
            this.toolStripSeparator3,
            this.toolPosition,
            this.toolStripSeparator4,
            this.toolCustom,
            this.toolStripSeparator5,
            this.toolRefresh,
            this.toolStripSeparator6,
            this.toolSelect});
      this.toolStrip1.Location = new System.Drawing.Point(0, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new System.Drawing.Size(834, 39);
      this.toolStrip1.TabIndex = 4;
      this.toolStrip1.Text = "toolStrip1";
      // 
      // toolImport
      // 
      this.toolImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolImport.Image = ((System.Drawing.Image)(resources.GetObject("toolImport.Image")));
      this.toolImport.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolImport.Name = "toolImport";
      this.toolImport.Size = new System.Drawing.Size(36, 36);
      this.toolImport.Text = "Импорт данных...";
      this.toolImport.Click += new System.EventHandler(this.toolImport_Click);
      // 
      // toolSave
      // 
      this.toolSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolSave.Image = global::Comp.Properties.Resources.Document_Disk;
      this.toolSave.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolSave.Name = "toolSave";
      this.toolSave.Size = new System.Drawing.Size(36, 36);
      this.toolSave.Text = "Экспорт в файл...";
      this.toolSave.Click += new System.EventHandler(this.toolSave_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
      // 
      // toolAdd
      // 
      this.toolAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolAddNew,
            this.toolAddOld});
      this.toolAdd.Image = global::Comp.Properties.Resources.Document_2_Add;
      this.toolAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolAdd.Name = "toolAdd";
      this.toolAdd.Size = new System.Drawing.Size(45, 36);
      this.toolAdd.Text = "Создать компонент";
      // 
      // toolAddNew
      // 
      this.toolAddNew.Name = "toolAddNew";
      this.toolAddNew.Size = new System.Drawing.Size(273, 22);
      this.toolAddNew.Text = "Создать новый ТП...";
      this.toolAddNew.Click += new System.EventHandler(this.toolAddNew_Click);
      // 
      // toolAddOld
      // 
      this.toolAddOld.Name = "toolAddOld";
      this.toolAddOld.Size = new System.Drawing.Size(273, 22);
      this.toolAddOld.Text = "Создать ТП на основе выбранного...";
      this.toolAddOld.Click += new System.EventHandler(this.toolAddOld_Click);
      // 
      // toolEdit
      // 
      this.toolEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolEdit.Image")));
      this.toolEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolEdit.Name = "toolEdit";
      this.toolEdit.Size = new System.Drawing.Size(36, 36);
      this.toolEdit.Text = "Изменить...";
      this.toolEdit.Click += new System.EventHandler(this.toolEdit_Click);
      // 
      // toolDel
      // 
      this.toolDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolDel.Image = ((System.Drawing.Image)(resources.GetObject("toolDel.Image")));
      this.toolDel.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolDel.Name = "toolDel";
      this.toolDel.Size = new System.Drawing.Size(36, 36);
      this.toolDel.Text = "Удалить";
      this.toolDel.Click += new System.EventHandler(this.toolDel_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
      // 
      // toolSearch
      // 
      this.toolSearch.AutoSize = false;
      this.toolSearch.Name = "toolSearch";
      this.toolSearch.Size = new System.Drawing.Size(110, 39);
      this.toolSearch.ToolTipText = "Введите фразу и нажмите Enter";
      this.toolSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.toolSearch_KeyUp);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
      // 
      // toolPosition
      // 
      this.toolPosition.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolPosition.Image = global::Comp.Properties.Resources.Document_Table;
      this.toolPosition.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolPosition.Name = "toolPosition";
      this.toolPosition.Size = new System.Drawing.Size(36, 36);
      this.toolPosition.Text = "Операции техпроцесса...";
      this.toolPosition.Click += new System.EventHandler(this.toolPosition_Click);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      this.toolStripSeparator5.Size = new System.Drawing.Size(6, 39);
      // 
      // toolCustom
      // 
      this.toolCustom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolCustom.Image = global::Comp.Properties.Resources.Document_Columns;
      this.toolCustom.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolCustom.Name = "toolCustom";
      this.toolCustom.Size = new System.Drawing.Size(36, 36);
      this.toolCustom.Text = "Настройка таблицы...";
      this.toolCustom.Click += new System.EventHandler(this.toolCustom_Click);
      // 
      // toolStripSeparator6
      // 
      this.toolStripSeparator6.Name = "toolStripSeparator6";
      this.toolStripSeparator6.Size = new System.Drawing.Size(6, 39);
      // 
      // toolRefresh
      // 
      this.toolRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolRefresh.Image")));
      this.toolRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolRefresh.Name = "toolRefresh";
      this.toolRefresh.Size = new System.Drawing.Size(36, 36);
      this.toolRefresh.Text = "Обновить";
      this.toolRefresh.Click += new System.EventHandler(this.toolRefresh_Click);
      // 
      // toolSelect
      // 
      this.toolSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.toolSelect.Image = ((System.Drawing.Image)(resources.GetObject("toolSelect.Image")));
      this.toolSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolSelect.Name = "toolSelect";
      this.toolSelect.Size = new System.Drawing.Size(36, 36);
      this.toolSelect.Text = "Выбрать";
      this.toolSelect.Click += new System.EventHandler(this.toolSelect_Click);
      // 
      // statusStrip1
      // 
      this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusInfo,
            this.statusTotal});
      this.statusStrip1.Location = new System.Drawing.Point(0, 279);
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.Size = new System.Drawing.Size(834, 22);
      this.statusStrip1.TabIndex = 10;
      this.statusStrip1.Text = "statusStrip1";
      // 
      // statusInfo
      // 
      this.statusInfo.Name = "statusInfo";
      this.statusInfo.Size = new System.Drawing.Size(41, 17);
      this.statusInfo.Text = "Всего:";
      // 
      // statusTotal
      // 
      this.statusTotal.Name = "statusTotal";
      this.statusTotal.Size = new System.Drawing.Size(13, 17);
      this.statusTotal.Text = "0";
      // 
      // grid
      // 
      this.grid.AllowUserToAddRows = false;
      this.grid.AllowUserToDeleteRows = false;
      this.grid.AllowUserToResizeRows = false;
      this.grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.grid.ContextMenuStrip = this.contextMenuTable;
      this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grid.Location = new System.Drawing.Point(0, 93);
      this.grid.MultiSelect = false;
      this.grid.Name = "grid";
      this.grid.ReadOnly = true;
      this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.grid.Size = new System.Drawing.Size(834, 186);
      this.grid.TabIndex = 11;
      this.grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellDoubleClick);
      this.grid.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
      this.grid.Sorted += new System.EventHandler(this.grid_Sorted);
      // 
      // contextMenuTable
      // 
      this.contextMenuTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolContextEdit,
            this.toolStripMenuItem1,
            this.toolContextTechDocs});
      this.contextMenuTable.Name = "contextMenuTable";
      this.contextMenuTable.Size = new System.Drawing.Size(218, 54);
      // 
      // toolContextEdit
      // 
      this.toolContextEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolContextEdit.Image")));
      this.toolContextEdit.Name = "toolContextEdit";
      this.toolContextEdit.Size = new System.Drawing.Size(217, 22);
      this.toolContextEdit.Text = "Изменить...";
      this.toolContextEdit.Click += new System.EventHandler(this.toolEdit_Click);
      // 
      // toolStripMenuItem1
      // 
      this.toolStripMenuItem1.Name = "toolStripMenuItem1";
      this.toolStripMenuItem1.Size = new System.Drawing.Size(214, 6);
      // 
      // toolContextTechDocs
      // 
      this.toolContextTechDocs.Image = ((System.Drawing.Image)(resources.GetObject("toolContextTechDocs.Image")));
      this.toolContextTechDocs.Name = "toolContextTechDocs";
      this.toolContextTechDocs.Size = new System.Drawing.Size(217, 22);
      this.toolContextTechDocs.Text = "Технические документы...";
      this.toolContextTechDocs.Click += new System.EventHandler(this.toolContextTechDocs_Click);
      // 
      // panel1
      // 
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel1.Controls.Add(this.cbArchive);
      this.panel1.Controls.Add(this.label2);
      this.panel1.Controls.Add(this.refProduct);
      this.panel1.Controls.Add(this.cbTypical);
      this.panel1.Controls.Add(this.label1);
      this.panel1.Controls.Add(this.cbState);
      this.panel1.Controls.Add(this.lblKind);
      this.panel1.Controls.Add(this.lblDoc);
      this.panel1.Controls.Add(this.picInfo);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
      this.panel1.Location = new System.Drawing.Point(0, 39);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(834, 54);
      this.panel1.TabIndex = 14;
      // 
      // refProduct
      // 
      this.refProduct.EmptyText = "...";
      this.refProduct.Location = new System.Drawing.Point(127, 3);
      this.refProduct.MaximumSize = new System.Drawing.Size(350, 22);
      this.refProduct.MinimumSize = new System.Drawing.Size(120, 22);
      this.refProduct.Name = "refProduct";
      this.refProduct.Obj = null;
      this.refProduct.ObjText = "...";
      this.refProduct.Size = new System.Drawing.Size(350, 22);
      this.refProduct.TabIndex = 53;
      this.refProduct.EventRefClick += new TalleLia.ControlRefT.DelegateRefClick(this.refProduct_EventRefClick);
      this.refProduct.EventTreeClick += new TalleLia.ControlRefT.DelegateTreeClick(this.refProduct_EventTreeClick);
      this.refProduct.EventDelClick += new TalleLia.ControlRefT.DelegateDelClick(this.refProduct_EventDelClick);
      // 
      // cbTypical
      // 
      this.cbTypical.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbTypical.FormattingEnabled = true;
      this.cbTypical.Location = new System.Drawing.Point(351, 27);
      this.cbTypical.Name = "cbTypical";
      this.cbTypical.Size = new System.Drawing.Size(100, 21);
      this.cbTypical.TabIndex = 52;
      this.cbTypical.SelectedIndexChanged += new System.EventHandler(this.cbTypical_SelectedIndexChanged);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(274, 31);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(71, 13);
      this.label1.TabIndex = 51;
      this.label1.Text = "Назначение:";
      // 
      // cbState
      // 
      this.cbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbState.FormattingEnabled = true;
      this.cbState.Location = new System.Drawing.Point(127, 27);
      this.cbState.Name = "cbState";
      this.cbState.Size = new System.Drawing.Size(124, 21);
      this.cbState.TabIndex = 50;
      this.cbState.SelectedIndexChanged += new System.EventHandler(this.cbState_SelectedIndexChanged);
      // 
      // lblKind
      // 
      this.lblKind.AutoSize = true;
      this.lblKind.Location = new System.Drawing.Point(27, 31);
      this.lblKind.Name = "lblKind";
      this.lblKind.Size = new System.Drawing.Size(93, 13);
      this.lblKind.TabIndex = 49;
      this.lblKind.Text = "Применяемость:";
      // 
      // lblDoc
      // 
      this.lblDoc.AutoSize = true;
      this.lblDoc.Location = new System.Drawing.Point(27, 7);
      this.lblDoc.Name = "lblDoc";
      this.lblDoc.Size = new System.Drawing.Size(54, 13);
      this.lblDoc.TabIndex = 39;
      this.lblDoc.Text = "Изделие:";
      // 
      // picInfo
      // 
      this.picInfo.Image = ((System.Drawing.Image)(resources.GetObject("picInfo.Image")));
      this.picInfo.Location = new System.Drawing.Point(6, 6);
      this.picInfo.Name = "picInfo";
      this.picInfo.Size = new System.Drawing.Size(16, 16);
      this.picInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.picInfo.TabIndex = 37;
      this.picInfo.TabStop = false;
      // 
      // cbArchive
      // 
      this.cbArchive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbArchive.FormattingEnabled = true;
      this.cbArchive.Location = new System.Drawing.Point(528, 27);
      this.cbArchive.Name = "cbArchive";
      this.cbArchive.Size = new System.Drawing.Size(100, 21);
      this.cbArchive.TabIndex = 55;
      this.cbArchive.SelectedIndexChanged += new System.EventHandler(this.cbArchive_SelectedIndexChanged);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(478, 31);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(44, 13);
      this.label2.TabIndex = 54;
      this.label2.Text = "Статус:";
      // 
      // FormTPs
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(834, 301);
      this.Controls.Add(this.grid);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.statusStrip1);
      this.Controls.Add(this.toolStrip1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormTPs";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Технологические процессы";
      this.Load += new System.EventHandler(this.FormTPs_Load);
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.statusStrip1.ResumeLayout(false);
      this.statusStrip1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
      this.contextMenuTable.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picInfo)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
