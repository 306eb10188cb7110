using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
  public partial class FormComponents : Form
  {
    private ClassDB DB;
    private ClassConfig Config;
    //
    // Области
    //
    private ClassList<ClassComponent> _Components;
    private int GroupID;
    private ClassComponent _SelectedComponent;
    //
    // Флаг возможности выбора компонента в дочерней форме
    //
    private bool FlagCanSelect;
    //
    // Закладки для таблиц
    //
    private ClassTabMenu TabMenu;
    //
    // Раздел спецификации, компоненты которого показываются (0 - все; 1 - прочие изделия,
    // 2 - стандартные изделия, 3 - материалы), и текст поиска при открытии
    //
    private int FilterMode;
    private string FilterText;
    private static readonly ClassComponent.eBOMSection[] FilterSections =
    {
      ClassComponent.eBOMSection.Standard,
      ClassComponent.eBOMSection.Other,
      ClassComponent.eBOMSection.Standard,
      ClassComponent.eBOMSection.Material
    };

    /// <summary>
    /// This is null until toolSelect is used. The caller reads it after ShowDialog returns
    /// DialogResult.OK.
    /// </summary>
    public ClassComponent SelectedComponent
    {
      get { return _SelectedComponent; }
    }
    //
    // Выбранные компоненты (формы поздней версии берут список)
    //
    public List<ClassComponent> SelectedComponents { get { return _SelectedComponents; } }
    private List<ClassComponent> _SelectedComponents = new List<ClassComponent>();
    //
    // Двойной щелчок по компоненту в таблице передает его подписчику, форма остается открытой
    //
    public delegate void DelegateComponentSelected(ClassComponent objComponent);
    public event DelegateComponentSelected EventComponentSelected;

    //
    // Конструктор дочерней формы
    //
    public FormComponents(ClassDB objDB, ClassConfig objConfig)
    {
      InitializeComponent();

      Text = ClassLoc.Str("ComponentsCatalog");

      toolImport.Text = ClassLoc.St("Импорт данных|Import") + "...";
      toolSave.Text = ClassLoc.St("Экспорт в файл|Export to File") + "...";
      toolView.Text = ClassLoc.Str("Preview");
      toolPrint.Text = ClassLoc.Str("Print") + "...";
      toolAdd.Text = ClassLoc.Str("AddComponent");
      toolAddNew.Text = ClassLoc.Str("AddNewComponent") + "...";
      toolAddOld.Text = ClassLoc.Str("AddNewComponentBasedSelected") + "...";
      toolEdit.Text = ClassLoc.Str("Edit") + "...";
      toolMove.Text = ClassLoc.Str("Move") + "...";
      toolDel.Text = ClassLoc.Str("Delete");
      toolName.ToolTipText = ClassLoc.Str("EnterNameComponentSearch");
      toolFind.Text = ClassLoc.Str("Find");
      toolFolder.Text = ClassLoc.Str("OpenCategory");
      toolCustom.Text = ClassLoc.Str("TableCustomization") + "...";
      toolSelect.Text = ClassLoc.Str("Select");

      statusInfo.Text = ClassLoc.Str("InTotal") + ":";
      statusInfo2.Text = ClassLoc.Str("InTotalCategory") + ":";
      contextPlus.Text = ClassLoc.Str("ExpandAll");
      contextMinus.Text = ClassLoc.Str("CollapseAll");

      toolTip1.ToolTipTitle = ClassLoc.St("Подсказка|Prompt");

      DB = objDB;
      Config = objConfig;
      _Components = new ClassList<ClassComponent>();
      GroupID = 0;
      ClassUI.AdjustForm(this);
      // TabMenu is bound to the grid before the columns are added in Load.
      TabMenu = new ClassTabMenu(grid);
      ClassKeyPressed.ControlForm(Config, this);
    }

    /// <summary>
    /// Выбор компонента только из раздела спецификации FilterMode, с поиском FilterText при
    /// открытии (так открывают справочник формы поздней версии).
    /// </summary>
    public FormComponents(ClassDB objDB, ClassConfig objConfig, int FilterMode, string FilterText = "")
      : this(objDB, objConfig)
    {
      this.FilterMode = FilterMode;
      this.FilterText = FilterText;
    }

    //
    // Форма загружается
    //
    private void FormComponents_Load(object sender, EventArgs e)
    {
      // Selection mode is on whenever the owner is any form other than FormMain. The form must
      // therefore be shown with an owner.
      if (Owner.Name != "FormMain")
        FlagCanSelect = true;

      toolFolder.Enabled = false;
      // Mono sizes a tool-strip text box by its text, so an empty one would be one pixel wide.
      toolName.TextBox.MinimumSize = new Size(toolName.Width, 0);

      grid.AllowUserToOrderColumns = true;
      //
      // Отключаем режим автогенерации столбцов (в том числе, программно)
      //
      grid.AutoGenerateColumns = false;
      //
      // Скрываем ненужный строковый заголовок
      //
      grid.RowHeadersVisible = false;
      //
      // Высота строки
      //
      grid.RowTemplate.Height = ClassConfig.glRowH;

      //
      // Добавляем столбцы
      //
      grid.Columns.Add("Name", ClassLoc.Str("Name"));
      grid.Columns.Add("Code", ClassLoc.Str("IDNumber"));
      grid.Columns.Add("Body", ClassLoc.Str("Package"));
      grid.Columns.Add("Manufact", ClassLoc.Str("Manufacturer"));
      grid.Columns.Add("PartNumber", ClassLoc.Str("ManufacturerPartNumber"));
      var nc1 = new DataGridViewImageColumn();
      nc1.Name = "Image";
      nc1.HeaderText = ClassLoc.St("Фото|Image");
      // A null NullValue shows rows without a photo as an empty cell instead of the grid's default
      // missing-image icon.
      nc1.CellTemplate.Style.NullValue = null;
      grid.Columns.Add(nc1);
      grid.Columns.Add("OrderCode", ClassLoc.Str("OrderCode"));
      grid.Columns.Add("Multiple", ClassLoc.St("Кратность заказа|Multiple"));
      grid.Columns.Add("Store", ClassLoc.Str("Storage"));
      grid.Columns.Add("MinQty", ClassLoc.St("Min запас|Min stock"));
      grid.Columns.Add("Description", ClassLoc.Str("Description"));
      grid.Columns.Add("Group", ClassLoc.Str("Category"));
      //
      // Задаем ширину столбцов
      //
      grid.Columns["Name"].Width = 160;
      grid.Columns["Code"].Width = 120;
      grid.Columns["Body"].Width = 100;
      grid.Columns["Manufact"].Width = 120;
      grid.Columns["PartNumber"].Width = 90;
      grid.Columns["Image"].Width = ClassConfig.glRowW;
      grid.Columns["OrderCode"].Width = 80;
      grid.Columns["Multiple"].Width = 50;
      grid.Columns["Store"].Width = 90;
      grid.Columns["MinQty"].Width = 50;
      grid.Columns["Description"].Width = 180;
      grid.Columns["Group"].Width = 120;
      //
      // Назначаем столбцам свойства данных объекта
      //
      grid.Columns["Name"].DataPropertyName = "Name";
      grid.Columns["Code"].DataPropertyName = "Code";
      grid.Columns["Body"].DataPropertyName = "BodyName";
      grid.Columns["Manufact"].DataPropertyName = "ManufactName";
      grid.Columns["PartNumber"].DataPropertyName = "PartNumber";
      grid.Columns["Image"].DataPropertyName = "miniPhoto";
      grid.Columns["OrderCode"].DataPropertyName = "OrderCode";
      grid.Columns["Multiple"].DataPropertyName = "Multiple";
      grid.Columns["Store"].DataPropertyName = "StoreName";
      grid.Columns["MinQty"].DataPropertyName = "MinQty";
      grid.Columns["Description"].DataPropertyName = "Description";
      grid.Columns["Group"].DataPropertyName = "GroupName";
      //
      // Задаем специальные свойства столбцам
      //
      grid.Columns["Multiple"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      grid.Columns["MinQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      //
      // Добавляем корневой узел дерева
      //
      tree.Nodes.Add(DB.Groups.Node);
      // Selecting the root raises AfterSelect, which loads the table. The columns above must
      // already exist by then.
      tree.SelectedNode = tree.Nodes[0];
      tree.Nodes[0].Expand();

      // The total counts the whole catalog, while statusCount2 counts only what the table shows.
      statusCount.Text = DB.ComponentsCount().ToString();

      toolTip1.SetToolTip(cbGroupSub, ClassLoc.St("Отображать компоненты подкатегорий|Show subcategories components"));

      if (!string.IsNullOrEmpty(FilterText))
      {
        toolName.Text = FilterText;
        toolFind_Click(this, EventArgs.Empty);
      }
    }

    //
    // Закрытие формы
    //
    private void FormComponents_FormClosed(object sender, FormClosedEventArgs e)
    {
      //
      // Очищаем дерево
      //
      tree.Nodes.Clear();
    }

    //
    // Разворачиваем узлы дерева
    //
    private void contextPlus_Click(object sender, EventArgs e)
    {
      tree.ExpandAll();
    }

    //
    // Свернуть дерево
    //
    private void contextMinus_Click(object sender, EventArgs e)
    {
      tree.CollapseAll();
      // The root is re-expanded after CollapseAll so the first level of categories stays visible.
      tree.Nodes[0].Expand();
    }

    //
    // После выбора узла
    //
    private void tree_AfterSelect(object sender, TreeViewEventArgs e)
    {
      var node = tree.SelectedNode;
      // An untagged node stands for GroupID 0. Find uses the same rule when matching ID 0.
      if (node.Tag == null)
        GroupID = 0;
      else
        GroupID = ((ClassGroup)node.Tag).ID;
      toolSave.Enabled = false;
      // Nodes whose Name is a single character take no new components, so Add stays off until
      // another node is selected.
      if (node.Name.Length == 1)
        toolAdd.Enabled = false;
      else
        toolAdd.Enabled = true;
      // Row actions stay disabled until grid_CurrentCellChanged sees a current row in the reloaded
      // grid. An empty category leaves them off.
      toolAddOld.Enabled = false;
      toolEdit.Enabled = false;
      toolMove.Enabled = false;
      toolDel.Enabled = false;
      toolSelect.Enabled = false;
      RefreshTable();
    }

    //
    // После выбора записи в таблице
    //
    private void grid_CurrentCellChanged(object sender, EventArgs e)
    {
      // Rebinding the grid raises this event while DataSource or CurrentRow may still be null.
      // Buttons are enabled only once a real row is current.
      if (grid.DataSource == null)
        return;
      if (grid.CurrentRow == null)
        return;
      toolSave.Enabled = true;
      toolAddOld.Enabled = true;
      toolEdit.Enabled = true;
      toolMove.Enabled = true;
      toolDel.Enabled = true;
      if (FlagCanSelect)
        toolSelect.Enabled = true;
    }

    //
    // Распечатка компонентов
    //
    private void Print(bool Preview)
    {
      var lstComponents = new BindingList<ClassComponent>();
      var FilterObj = new ClassFilter();
      FilterObj.IsGroup = true;
      FilterObj.GroupID = GroupID;
      // Printing always adds components of subcategories, whatever cbGroupSub shows. The list is
      // printed in load order: own category first, then subcategories.
      DB.ComponentsLoad(FilterObj, lstComponents);
      DB.ComponentsLoadByParent(GroupID, lstComponents);
      ClassPrintCo objPrint = new ClassPrintCo(Config);
      if (Preview)
      {
        if (!objPrint.Preview(lstComponents))
          MessageBox.Show(ClassLoc.Str("PrinterNotAvailable"), ClassLoc.Str("Preview"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
      else
      {
        if (!objPrint.Print(lstComponents))
          MessageBox.Show(ClassLoc.Str("PrinterNotAvailable"), ClassLoc.Str("Print"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }
    //
    // Просмотр
    //
    private void toolView_Click(object sender, EventArgs e)
    {
      Print(true);
    }
    //
    // Печать
    //
    private void toolPrint_Click(object sender, EventArgs e)
    {
      Print(false);
    }

    //
    // Создание нового компонента
    //
    private void toolAddNew_Click(object sender, EventArgs e)
    {
      //
      // Создаем новый объект
      //
      ClassComponent NewComponent = new ClassComponent();
      //
      // Категория выбранного узла дерева
      //
      NewComponent.Group = (ClassGroup)tree.SelectedNode.Tag;
      //
      // Запускаем форму для управления компонентом
      //
      Add(NewComponent);
    }

    //
    // Создание нового объекта на основе существующего
    //
    private void toolAddOld_Click(object sender, EventArgs e)
    {
      //
      // Получаем объект текущей строки таблицы
      //
      ClassComponent objComp = (ClassComponent)grid.CurrentRow.DataBoundItem;
      //
      // Создаем новый компонент со старыми данными
      //
      ClassComponent NewComponent = new ClassComponent(objComp);
      //
      // Код нового компонента устанавливаем по умолчанию
      //
      NewComponent.ID = 0;
      //
      // Запускаем форму для управления компонентом
      //
      Add(NewComponent);
    }

    //
    // Добавляем компонент
    //
    private void Add(ClassComponent obj)
    {
      FormComponent FormAdd = new FormComponent(DB, Config, obj);
      DialogResult ClickButton = FormAdd.ShowDialog(this);
      // The table and counters are reloaded only when the component form confirms with OK. Cancel
      // leaves everything as it was.
      if (ClickButton != DialogResult.OK)
        return;
      //
      // Обновляем и перерисовываем таблицу
      //
      var FilterObj = new ClassFilter();
      FilterObj.IsGroup = true;
      FilterObj.GroupID = GroupID;
      _Components.Clear();
      DB.ComponentsLoad(FilterObj, _Components);
      // The grid is rebound to the refilled list so it picks up the new row.
      grid.DataSource = _Components;
      grid.Refresh();
      //
      // Общее число компонентов
      //
      statusCount.Text = DB.ComponentsCount().ToString();
      //
      // Число компонентов в выбранной категории
      //
      statusCount2.Text = _Components.Count.ToString();
    }

    //
    // Редактирование компонента
    //
    private void toolEdit_Click(object sender, EventArgs e)
    {
      //
      // Получаем объект текущей строки таблицы
      //
      ClassComponent objComp = (ClassComponent)grid.CurrentRow.DataBoundItem;
      //
      // Запускаем форму для управления компонентом
      //
      FormComponent FormEdit = new FormComponent(DB, Config, objComp);
      DialogResult ClickButton = FormEdit.ShowDialog(this);
      // The edited object is the bound item itself, so a repaint is enough to show its new values.
      if (ClickButton != DialogResult.OK)
        return;
      //
      // Перерисовка таблицы
      //
      grid.Invalidate();
    }

    //
    // Перемещение компонента
    //
    private void toolMove_Click(object sender, EventArgs e)
    {
      //
      // Открываем форму для выбора категории
      //
      FormTree FormSelect = new FormTree(tree, ClassLoc.Str("SelectNewCategory"));
      DialogResult ClickButton = FormSelect.ShowDialog(this);
      if (ClickButton != DialogResult.OK)
        return;
      //
      // Выбранный ID категории
      //
      if (FormSelect.SelectedID == 0)
        return;
      //
      // Получаем объект текущей строки таблицы
      //
      ClassComponent objComp = (ClassComponent)grid.CurrentRow.DataBoundItem;
      //
      // Назначаем новое ID
      //
      objComp.Group.ID = FormSelect.SelectedID;
      //
      // Пробуем изменить объект в базе данных
      //
      // On failure the table is left as it is, and only the message is shown.
      if (!DB.ComponentEdit(objComp))
      {
        MessageBox.Show(ClassLoc.Str("FailedSave"), ClassLoc.Str("Save"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      //
      // Обновляем и перерисовываем таблицу
      //
      var FilterObj = new ClassFilter();
      FilterObj.IsGroup = true;
      FilterObj.GroupID = GroupID;
      _Components.Clear();
      DB.ComponentsLoad(FilterObj, _Components);
      grid.DataSource = _Components;
      grid.Refresh();
      //
      // Число компонентов в выбранной категории
      //
      statusCount2.Text = _Components.Count.ToString();
    }

    //
    // Удаление компонентов
    //
    private void toolDel_Click(object sender, EventArgs e)
    {
      //
      // Получаем объект текущей строки таблицы
      //
      ClassComponent objComp = (ClassComponent)grid.CurrentRow.DataBoundItem;
      //
      // Выясняем, если ли этот компонент в запасах
      //
      var lstStocks = new BindingList<ClassComponentEx>();
      var FilterObj = new ClassFilter();
      FilterObj.IsComp = true;
      FilterObj.CompID = objComp.ID;
      DB.StocksLoadByFilter(FilterObj, lstStocks);
      // Stock entries and kit membership block deletion outright. Document records only ask for
      // confirmation, because they are deleted together with the component.
      if (lstStocks.Count > 0)
      {
        MessageBox.Show(ClassLoc.Str("ImpossibleAvailable"),
          ClassLoc.Str("Delete"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }
      //
      // Выясняем, не входит ли этот компонент в комплекты
      //
      var ListCompForComplect = new System.Collections.Generic.List<ClassRecPrim>();
      DB.ComplectLoadByComponent(objComp.ID, ListCompForComplect);
      if (ListCompForComplect.Count > 0)
      {
        MessageBox.Show(ClassLoc.Str("ImpossibleApply"),
          ClassLoc.Str("Delete"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }
      //
      // Выясняем, если ли записи в документах
      //
      var lstRecordsCompsTemp = new System.Collections.Generic.List<ClassRec>();
      var FilterRecObj = new ClassFilterRec();
      FilterRecObj.CompID = objComp.ID;
      DB.RecsLoadByComponent(FilterRecObj, lstRecordsCompsTemp);
      if (lstRecordsCompsTemp.Count > 0)
      {
        // Button2 makes No the default answer, so pressing Enter alone never deletes. The same
        // holds for the prompt below.
        DialogResult result = MessageBox.Show(ClassLoc.Str("DocumentsContainRecords") + Environment.NewLine + ClassLoc.Str("InformationInaccessible") + Environment.NewLine + ClassLoc.Str("ConfirmationRequired"), ClassLoc.Str("Delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        if (result == DialogResult.No)
          return;
      }
      else
      {
        DialogResult result = MessageBox.Show(ClassLoc.Str("DeletedPermanently") + Environment.NewLine + ClassLoc.Str("ConfirmationRequired"), ClassLoc.Str("Delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        if (result == DialogResult.No)
          return;
      }
      //
      // Пробуем удалить из базы
      //
      bool flag;
      var FilterRec = new ClassFilterRec();
      FilterRec.CompID = objComp.ID;
      // Document records of the component are removed first, then the component itself. A failure
      // at either step returns before the row leaves the grid.
      flag = DB.RecsDel(FilterRec);
      if (!flag)
      {
        MessageBox.Show(ClassLoc.Str("OperationFailed"), ClassLoc.Str("Delete"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      flag = DB.ComponentDel(objComp.ID);
      if (!flag)
      {
        MessageBox.Show(ClassLoc.Str("OperationFailed"), ClassLoc.Str("Delete"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      //
      // Если удачно, удаляем строку
      //
      // Through the bound list: Mono takes the grid row away but leaves the item in the list.
      _Components.Remove(objComp);
      //
      // Общее число компонентов
      //
      statusCount.Text = DB.ComponentsCount().ToString();
      //
      // Число компонентов в выбранной категории
      //
      statusCount2.Text = _Components.Count.ToString();
    }

    //
    // Находим компонентов
    //
    private void toolFind_Click(object sender, EventArgs e)
    {
      //
      // Проверка заполнения
      //
      if (toolName.Text.Trim() == "")
      {
        MessageBox.Show(ClassLoc.Str("EnterName"),
          ClassLoc.Str("Find"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }
      //
      // Ищем компоненты
      //
      var FilterObj = new ClassFilter();
      FilterObj.IsName = true;
      FilterObj.CompName = toolName.Text;
      var collect = new ClassList<ClassComponent>();
      if (!DB.ComponentsLoad(FilterObj, collect))
      {
        MessageBox.Show(ClassLoc.Str("OperationFailed"), ClassLoc.Str("Find"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }
      if (collect.Count == 0)
      {
        MessageBox.Show(ClassLoc.Str("ComponentsNotFound"), ClassLoc.Str("Find"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }
      //
      // Перерисовываем грид 
      //
      _Components = collect;
      //
      // Прорисовка таблицы
      //
      grid.DataSource = _Components;
      grid.Refresh();
      //
      // Показываем кнопку
      //
      toolFolder.Enabled = true;
    }

    //
    // Поиск выбранной категории для выбранного компонента
    //
    private void toolFolder_Click(object sender, EventArgs e)
    {
      ClassComponent objComp = (ClassComponent)grid.CurrentRow.DataBoundItem;
      // Find returns null when the component's category is not in the tree, and then nothing
      // changes. Otherwise, selecting the node raises AfterSelect, which reloads that category and
      // replaces the search results.
      TreeNode fnode = Find(tree.Nodes, objComp.Group.ID);
      if (fnode == null) return;
      //
      // Переходим к нужной категории
      //
      tree.SelectedNode = fnode;
      //
      // Скрываем кнопку
      //
      toolFolder.Enabled = false;
    }

    //
    // Управление закладками
    //
    private void toolCustom_Click(object sender, EventArgs e)
    {
      TabMenu.Show();
    }

    //
    // Выбираем нужный компонент
    //
    private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      if (e.RowIndex < 0 || EventComponentSelected == null) return;
      EventComponentSelected((ClassComponent)grid.Rows[e.RowIndex].DataBoundItem);
    }

    private void toolSelect_Click(object sender, EventArgs e)
    {
      //
      // Получаем объект текущей строки таблицы
      //
      _SelectedComponent = (ClassComponent)grid.CurrentRow.DataBoundItem;
      _SelectedComponents.Add(_SelectedComponent);
      //
      // Закрываем форму с передачей нужного результата
      //
      DialogResult = DialogResult.OK;
      // Setting DialogResult already ends a modal dialog. Close also ends the form when it is
      // shown without ShowDialog.
      Close();
    }

    /// <summary>
    /// Поиск заданной категории
    /// </summary>
    /// <param name="Nodes"></param>
    /// <param name="ID"></param>
    /// <returns></returns>
    private TreeNode Find(TreeNodeCollection Nodes, int ID)
    {
      // The walk is depth-first, with each node checked before its children, and the first match
      // wins. An untagged node matches ID 0, and null means no node carries the ID.
      foreach (TreeNode node in Nodes)
      {
        if (node.Tag != null)
        {
          if (((ClassGroup)node.Tag).ID == ID)
            return node;
        }
        else
        {
          if (ID == 0)
            return node;
        }

        var ret = Find(node.Nodes, ID);
        if (ret != null)
          return ret;
      }

      return null;
    }

    /// <summary>
    /// Обновляем данные в таблице
    /// </summary>
    private void RefreshTable()
    {
      var FilterObj = new ClassFilter();
      FilterObj.IsGroup = true;
      FilterObj.GroupID = GroupID;
      // _Components is cleared and refilled in place. The grid keeps using the same object until
      // it is rebound.
      _Components.Clear();
      DB.ComponentsLoad(FilterObj, _Components);
      //
      // Показываем компоненты вложенных категорий
      //
      if (cbGroupSub.Checked)
      {
        DB.ComponentsLoadByParent(GroupID, _Components);
        //
        // Сортируем по наименованиям
        //
        var lst = _Components.OrderBy(x => x.Name).ToList();
        // Sorting yields a new list, so _Components is a different object afterwards and is
        // rebound below. Without subcategories the database order is kept.
        _Components = new ClassList<ClassComponent>(lst);
      }
      if (FilterMode != 0)
        _Components = new ClassList<ClassComponent>(_Components.Where(x => x.BOMSection == FilterSections[FilterMode]).ToList());
      //
      // Прорисовка таблицы
      //
      grid.DataSource = _Components;
      grid.Refresh();
      //
      // Число компонентов в выбранной категории
      //
      statusCount2.Text = _Components.Count.ToString();
    }

    /// <summary>
    /// Переключение режима просмотра компонентов группы/с подгруппами
    /// </summary>
    private void cbGroupSub_CheckedChanged(object sender, EventArgs e)
    {
      RefreshTable();
    }

    /// <summary>
    /// Импорт данных
    /// </summary>
    private void toolImport_Click(object sender, EventArgs e)
    {
      // Import can add components to any category, so both the table and the total are refreshed
      // after the dialog closes.
      FormImport objFormImport = new FormImport(DB, FormMain.Conf, "Components");
      objFormImport.ShowDialog(this);
      //
      // Обновляем таблицу
      //
      RefreshTable();
      //
      // Общее число компонентов
      //
      statusCount.Text = DB.ComponentsCount().ToString();
    }

    /// <summary>
    /// Экспорт в файл
    /// </summary>
    private void toolSave_Click(object sender, EventArgs e)
    {
      // After a search this is the search result list, not the selected category. toolSave stays
      // disabled until a row is current.
      var cs = ClassExport.Save(_Components.ToList<object>(), grid);
      if (cs)
        MessageBox.Show(ClassLoc.Str("ExportIsCompleted"), ClassLoc.Str("ExportToFile"), MessageBoxButtons.OK, MessageBoxIcon.Information);
    }
  }
}
