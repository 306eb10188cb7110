/*
 * Shows and maintains the operations of one technological process or one route map in a grid: the
 * constructor takes whichever of the two it is given and decides whether the form is read-only,
 * and the Load handler builds the columns and calls RefreshTable. RefreshTable is the single
 * reload path: it fetches operations from FormMain.DBase into Ops, refreshes the ClassCash caches,
 * copies current names onto the loaded items by ID, applies the search filter and binds the result
 * to the grid. Toolbar and cell handlers edit, add, delete, export, import or print the operation
 * under the current row, then reload through RefreshTable or just repaint. The form also works as
 * a picker: toolSelect stores the current operation in SelectedOperation and closes with OK, which
 * toolAddOld relies on when it opens a second instance of this form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Torlafen;
using TalleLia;


namespace Comp
{
    public partial class FormTPOps : Form
    {
        /// <summary>
        /// Column customisation helper bound to the grid; toolCustom only shows it.
        /// </summary>
        ClassTabMenu TabMenu;
        ClassTechProc _TP;
        ClassRouteMap _Map;
        /// <summary>
        /// Bound directly as the grid's DataSource, so every DataBoundItem cast in this form yields
        /// one of these items. After a search, RefreshTable replaces it with a list holding only
        /// the matching operations.
        /// </summary>
        ClassList<ClassTechProcOp> Ops;
        /// <summary>
        /// When true, Load disables import and add, CurrentCellChanged keeps edit and delete off,
        /// and CellContentClick ignores the Materials and QtyWorkers links; view, select, export
        /// and the Path link stay available.
        /// </summary>
        bool FlagReadOnly;

        /// <summary>
        /// Set only by toolSelect_Click, just before the form closes with DialogResult.OK; it stays
        /// null if the form is closed any other way.
        /// </summary>
        ClassTechProcOp _SelectedOperation;
        public ClassTechProcOp SelectedOperation { get { return _SelectedOperation; } }

        /// <summary>
        /// obj may be a ClassTechProc or a ClassRouteMap; any other value leaves both to be created
        /// empty below.
        /// </summary>
        public FormTPOps(object obj)
        {
            InitializeComponent();

            // A route map also switches the window and filter captions to their route-map wording;
            // a technological process keeps the designer texts.
            if (obj is ClassTechProc) { _TP = obj as ClassTechProc; }
            else if (obj is ClassRouteMap)
            {
                this.Text = "Операции МК";
                lblFilter.Text = "МК:";
                _Map = obj as ClassRouteMap;

            }
            // Both references are made non-null, so later code can read _TP.ID, _Map.ID and
            // _Map.State without null checks.
            if (_TP == null) { _TP = new ClassTechProc(); }
            if (_Map == null) { _Map = new ClassRouteMap(); }
            // With neither a saved process nor a saved map, there is no owner for new operations,
            // so adding and importing are blocked.
            if (_TP.ID == 0 && _Map.ID == 0) { FlagReadOnly = true; }
            // This check also runs when a ClassTechProc was passed, against the empty map created
            // above.
            if (_Map.State == ClassRouteMap.eState.Signed || _Map.State == ClassRouteMap.eState.Approved || _Map.State == ClassRouteMap.eState.Archive) { FlagReadOnly = true; }

            // Starts empty; the first load happens in FormTPOps_Load through RefreshTable.
            Ops = new ClassList<ClassTechProcOp>();
            TabMenu = new ClassTabMenu(grid); // Настройка таблицы

            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);

            ClassLoc.Translate(this);
        }

        /// <summary>
        /// The order matters: buttons are disabled before the grid is bound, because binding in
        /// RefreshTable raises CurrentCellChanged, which re-enables them only when a current row
        /// exists.
        /// </summary>
        private void FormTPOps_Load(object sender, EventArgs e)
        {
            ClassLog.WriteEx(this.Name + " Loading");

            // Получить краткое обозначение штучного времени
            string UnitTO = ClassCash.sUnitTO;

            // Запретить импорт и добавление данных
            if (FlagReadOnly) 
            { 
                // Export, view and select stay enabled, so a read-only form can still be browsed
                // and used as a picker.
                toolImport.Enabled = false;   
                toolAdd.Enabled = false;
            }

            // Запретить кнопки работы с выбранной строкой
            toolView.Enabled = false;
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            toolSelect.Enabled = false;

            // Справочник техпроцесса
            refTP.EmptyText = "...";

            // The header shows the process name if one is saved, otherwise the route map info,
            // otherwise the "..." placeholder.
            if (_TP.ID != 0)
            {
                refTP.ObjText = _TP.FullName;
            }
            else if (_Map.ID != 0)
            {
                refTP.ObjText = _Map.FullInfo;
            }
            else 
            {
                refTP.ObjText = refTP.EmptyText;
            }

            // Both reference buttons are turned off, so the header only displays the owner and
            // cannot change it.
            refTP.EnabledBtn = false;
            refTP.EnabledDel = false;

            // Настроить таблицу
            grid.AllowUserToOrderColumns = true;
            // Columns are created by hand below and matched to item properties through
            // DataPropertyName, so none are generated from the item type.
            grid.AutoGenerateColumns = false;
            grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            // This overrides the designer's MultiSelect = false; toolDel_Click loops over
            // grid.SelectedRows and so can delete several rows at once.
            grid.MultiSelect = true;
            grid.ReadOnly = true;
            grid.RowHeadersVisible = false;

            // Создать столбцы
            grid.Columns.Add("SN", ClassLoc.S("№ п/п"));
            grid.Columns.Add("Num", ClassLoc.S("Номер операции"));
            grid.Columns.Add("OpCode", ClassLoc.S("Код операции"));
            grid.Columns.Add("OpName", ClassLoc.S("Наименование операции"));
            grid.Columns.Add("EqName", ClassLoc.S("Технологическое оборудование"));
            grid.Columns.Add("EqCode", ClassLoc.S("Код оборудования"));
            grid.Columns.Add("Tools", ClassLoc.S("Инструменты"));
            grid.Columns.Add("Fixtures", ClassLoc.S("Приспособления"));
            grid.Columns.Add("Measures", ClassLoc.S("Средства измерения"));
            // Materials, QtyWorkers and Path are link columns, so clicks on their content reach
            // grid_CellContentClick; SortMode is set on them explicitly so they sort like the text
            // columns.
            grid.Columns.Add(new DataGridViewLinkColumn() { Name = "Materials", HeaderText = ClassLoc.S("Вспомогательные материалы"), SortMode = DataGridViewColumnSortMode.Automatic });
            grid.Columns.Add("Content", ClassLoc.S("Содержание работ"));
            // The unit text comes from ClassCash.sUnitTO: if it is "U", this header reads "Тшт,
            // U". All seven time columns use the same suffix.
            grid.Columns.Add("Tst", ClassLoc.S("Тшт") + ", " + UnitTO);
            grid.Columns.Add("Top", ClassLoc.S("Топ") + ", " + UnitTO);
            grid.Columns.Add("Tosn", ClassLoc.S("Тосн") + ", " + UnitTO);
            grid.Columns.Add("Tvsp", ClassLoc.S("Твсп") + ", " + UnitTO);
            grid.Columns.Add("Toto", ClassLoc.S("Тобсл") + ", " + UnitTO);
            grid.Columns.Add("Tpz", ClassLoc.S("Тпз") + ", " + UnitTO);
            grid.Columns.Add("Tcycle", ClassLoc.S("Тцикл") + ", " + UnitTO);
            grid.Columns.Add(new DataGridViewLinkColumn() { Name = "QtyWorkers", HeaderText = ClassLoc.S("Кол-во работников"), SortMode = DataGridViewColumnSortMode.Automatic });
            grid.Columns.Add("Dept", ClassLoc.S("Цех/участок"));
            grid.Columns.Add("Work", ClassLoc.S("Вид работ"));
            grid.Columns.Add(new DataGridViewLinkColumn() { Name = "Path", HeaderText = "Приложение", SortMode = DataGridViewColumnSortMode.Automatic });
            grid.Columns.Add("Partner", ClassLoc.S("Поставщик"));
            // Установить ширину столбцов
            grid.Columns["SN"].Width = 40;
            grid.Columns["Num"].Width = 60;
            grid.Columns["OpCode"].Width = 70;
            grid.Columns["OpName"].Width = 120;
            grid.Columns["EqName"].Width = 120;
            grid.Columns["EqCode"].Width = 90;
            grid.Columns["Tools"].Width = 120;
            grid.Columns["Fixtures"].Width = 120;
            grid.Columns["Measures"].Width = 120;
            grid.Columns["Materials"].Width = 120;
            grid.Columns["Content"].Width = 140;
            grid.Columns["Tst"].Width = 50;
            grid.Columns["Top"].Width = 50;
            grid.Columns["Tosn"].Width = 50;
            grid.Columns["Tvsp"].Width = 50;
            grid.Columns["Toto"].Width = 50;
            grid.Columns["Tpz"].Width = 50;
            grid.Columns["Tcycle"].Width = 50;
            grid.Columns["QtyWorkers"].Width = 80;
            grid.Columns["Dept"].Width = 110;
            grid.Columns["Work"].Width = 110;
            grid.Columns["Path"].Width = 100;
            grid.Columns["Partner"].Width = 80;
            // Привязка к свойствам ClassTechProcOp
            grid.Columns["SN"].DataPropertyName = "SN";
            grid.Columns["Num"].DataPropertyName = "Num";
            grid.Columns["OpCode"].DataPropertyName = "OperationCode";
            grid.Columns["OpName"].DataPropertyName = "OperationName";
            grid.Columns["EqName"].DataPropertyName = "EquipmentNames";
            grid.Columns["EqCode"].DataPropertyName = "EquipmentCodes";
            grid.Columns["Tools"].DataPropertyName = "ToolsNames";
            grid.Columns["Fixtures"].DataPropertyName = "FixturesNames";
            grid.Columns["Measures"].DataPropertyName = "MeasuresNames";
            grid.Columns["Materials"].DataPropertyName = "MaterialsSummary";
            grid.Columns["Content"].DataPropertyName = "Content";
            grid.Columns["Tst"].DataPropertyName = "Tst";
            grid.Columns["Top"].DataPropertyName = "Top";
            grid.Columns["Tosn"].DataPropertyName = "Tosn";
            grid.Columns["Tvsp"].DataPropertyName = "Tvsp";
            // The column named Toto is bound to the Tdop property and exported by toolSave_Click
            // under the name Toto.
            grid.Columns["Toto"].DataPropertyName = "Tdop";
            grid.Columns["Tpz"].DataPropertyName = "Tpz";
            grid.Columns["Tcycle"].DataPropertyName = "Tcycle";
            grid.Columns["QtyWorkers"].DataPropertyName = "LaborSummary";
            grid.Columns["Dept"].DataPropertyName = "DeptName";
            grid.Columns["Work"].DataPropertyName = "WorkName";
            grid.Columns["Path"].DataPropertyName = "Path";
            grid.Columns["Partner"].DataPropertyName = "PartnerName";
            // Выравнивание содержимого
            grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Num"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["OpCode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["EqCode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Materials"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Tst"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Top"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Tosn"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Tvsp"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Tpz"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Toto"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Tcycle"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["QtyWorkers"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // Указать перенос по словам
            grid.Columns["EqName"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            grid.Columns["EqCode"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            grid.Columns["Tools"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            grid.Columns["Fixtures"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            grid.Columns["Measures"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            // Формат чисел
            grid.Columns["Tst"].DefaultCellStyle.Format = "0.###";
            // The "0.###" format, used by every time column, keeps up to three decimals and drops
            // trailing zeros: 1.23456 shows as 1.235, 2.5 as 2.5 and 2 as 2.
            grid.Columns["Top"].DefaultCellStyle.Format = "0.###";
            grid.Columns["Tosn"].DefaultCellStyle.Format = "0.###";
            grid.Columns["Tvsp"].DefaultCellStyle.Format = "0.###";
            grid.Columns["Tpz"].DefaultCellStyle.Format = "0.###";
            grid.Columns["Toto"].DefaultCellStyle.Format = "0.###";
            grid.Columns["Tcycle"].DefaultCellStyle.Format = "0.###";
            // Заголовки с подсказками
            grid.Columns["Tst"].ToolTipText = "Штучное время" + Environment.NewLine + "Тшт = Топ + Тото";
            grid.Columns["Top"].ToolTipText = "Оперативное время" + Environment.NewLine + "Топ = Тосн + Твсп";
            grid.Columns["Tosn"].ToolTipText = "Время основной работы";
            grid.Columns["Tvsp"].ToolTipText = "Время вспомогательных операций";
            grid.Columns["Tpz"].ToolTipText = "Подготовительно-заключительное время";
            grid.Columns["Toto"].ToolTipText = "Время организационно-технического обслуживания";
            grid.Columns["Tcycle"].ToolTipText = "Время производственного цикла";
            // Загрузить таблицу
            RefreshTable();

            ClassLog.WriteEx(this.Name + " Loaded");
        }

        /// <summary>
        /// Every row action is first disabled, then re-enabled according to whether a row is
        /// current and what the user may do; this runs on each cell move and each rebind.
        /// </summary>
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            toolView.Enabled = false;
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            toolSelect.Enabled = false;
            // Before the first RefreshTable, or on an empty list, the buttons stay off, which
            // prevents the CurrentRow casts in the click handlers from receiving null.
            if (grid.DataSource == null) return;
            if (grid.CurrentRow == null) return;

            toolView.Enabled = true;

            // Editing and deleting need both the active user's GrantTechDocEdit right and a
            // writable form; viewing and selecting need neither.
            if (FormMain.DBase.Users.ActiveUser.GrantTechDocEdit && !FlagReadOnly)
            {
                toolEdit.Enabled = true;
                toolDel.Enabled = true;
            }

            toolSelect.Enabled = true;
        }

        /// <summary>
        /// FormTPOp edits the bound item in place (false is passed as the second argument, the
        /// value grid_DoubleClick uses for an editable form), and the changes are written back with
        /// OpTPEdit only after OK.
        /// </summary>
        private void toolEdit_Click(object sender, EventArgs e)
        {
            ClassTechProcOp Item = (ClassTechProcOp)grid.CurrentRow.DataBoundItem;
            FormTPOp f = new FormTPOp(Item, false, null);
            if (f.ShowDialog(this) != System.Windows.Forms.DialogResult.OK) return;
            // On failure the table is reloaded so the in-memory edits are replaced by what the
            // database holds.
            if (!FormMain.DBase.OpTPEdit(Item))
            { 
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                RefreshTable();
                return;
            }

            // Обновить таблицу
            RefreshTable();
        }

        /// <summary>
        /// The No button is the default, so pressing Enter on the prompt cancels the deletion.
        /// </summary>
        private void toolDel_Click(object sender, EventArgs e)
        {
            // Запросить подтверждение
            if (MessageBox.Show(ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine + ClassLoc.S("Требуется подтверждение"), ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No) return;
            // Выполнить удаление
            foreach (DataGridViewRow SelectedRow in grid.SelectedRows)
            {
                // Each row is deleted by its item's ID; the grid itself is not changed until the
                // RefreshTable call below.
                ClassTechProcOp Item = (ClassTechProcOp)SelectedRow.DataBoundItem;
                if (!FormMain.DBase.OpTPDel(Item.ID))
                {
                    MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // The loop stops at the first failure; rows already deleted stay deleted, and
                    // the reload afterwards shows which ones remain.
                    break;
                }
            }

            // Обновить таблицу
            RefreshTable();
        }

        /// <summary>
        /// Loads operations by both _TP.ID and _Map.ID into Ops, refreshes every cache the name
        /// fix-up needs, overwrites the display names of each nested item with the cached ones
        /// matched by ID, applies the search text and rebinds the grid. Items without a cache match
        /// keep the names they were loaded with.
        /// </summary>
        void RefreshTable()
        {
            // Запросить операции
            FormMain.DBase.OpsTPLoad(_TP.ID, Ops, _Map.ID);

            // Обновить кэш компонентов
            ClassCash.RefreshComponents();

            // Обновить кэш ОпераЦИЙ
            ClassCash.RefreshOperations();

            // Обновить кэш профессий
            ClassCash.RefreshPositions();

            // Обновить кэш ТО
            ClassCash.RefreshRefEquipments();

            // Обновить кэш инструментов
            ClassCash.RefreshTools();

            // Обновить кэ средств измерения
            ClassCash.RefreshRefMeasures();

            // Обновить кэш ВИДОВ работ
            ClassCash.RefreshWorks();

            // Перезаполнить наименования элементов
            foreach (ClassTechProcOp op in Ops)
            {
                // Наименования ТО
                foreach (ClassRefEquipment i in op.Equipments) 
                {
                    // Code and name are taken from the equipment cache together, so the EqName and
                    // EqCode columns stay consistent.
                    ClassRefEquipment equipment = ClassCash.RefEquipments.FirstOrDefault(x => x.ID == i.ID);
                    if (equipment != null)
                    {
                        i.Code = equipment.Code;
                        i.Name = equipment.Name;
                    }
                }
                // Наименования инструментов и приспособлений
                foreach (ClassTool i in op.Tools) 
                {
                    ClassTool tool = ClassCash.Tools.FirstOrDefault(x => x.ID == i.ID);
                    if (tool != null) i.Name = tool.Name;
                }
                foreach (ClassTool i in op.Fixtures) 
                {
                    ClassTool tool = ClassCash.Tools.FirstOrDefault(x => x.ID == i.ID);
                    if (tool != null) i.Name = tool.Name;
                }
                // Наименования средств измерения
                foreach (ClassRefMeasure i in op.Measures) 
                {
                    ClassRefMeasure measure = ClassCash.Measures.FirstOrDefault(x => x.ID == i.ID);
                    if (measure != null) i.Name = measure.Name;
                }
                // Наименования материалов
                foreach (ClassComponentEx i in op.Materials) 
                {
                    // Materials are matched in the component cache, and both their name and unit
                    // are updated from it.
                    ClassComponent component = ClassCash.Components.FirstOrDefault(x => x.ID == i.ID);
                    if (component != null)
                    {
                        i.Name = component.Name;
                        i.Unit = component.Unit;
                    }
                }
                // Наименование ВИДА работ
                ClassWork work = ClassCash.Works.FirstOrDefault(x => x.ID == op.Work.ID);
                // Unlike the collections above, op.Work is a single object and is read directly,
                // without a null check.
                if (work != null) op.Work.Name = work.Name;
                // Наименования профессий
                foreach (ClassTechProcOp.ClassLabor i in op.Labors)
                {
                    ClassPosition position = ClassCash.Positions.FirstOrDefault(x => x.ID == i.Position.ID);
                    if (position != null) i.Position.Name = position.Name;
                }
            }


            // Фильтр
            if (toolSearch.Text != "")
            {
                // Matching is a case-insensitive substring search over operation code, name and
                // content only: the text "Weld" becomes "weld" and matches an operation named
                // "Welding" or a content line containing "WELD".
                string Filter = toolSearch.Text.ToLower();
                IEnumerable<ClassTechProcOp> res = Ops.Where(x => x.OperationCode.ToLower().Contains(Filter) || x.OperationName.ToLower().Contains(Filter) || x.Content.ToLower().Contains(Filter));
                // Ops itself is replaced, so the grid, the status count, export and the serial
                // number given to new operations in Add all see only the matching operations until
                // the search box is cleared.
                Ops = new ClassList<ClassTechProcOp>(res.ToList());
            }

            // Показать список
            grid.DataSource = Ops;
            // The status total below counts the rows shown, not all loaded operations.
            grid.Refresh();

            // Показать количество
            statusSumma.Text = Ops.Count.ToString();
        }

        /// <summary>
        /// The SN column shows each row's position in the sorted view: after sorting five rows the
        /// top one shows 1 and the bottom one 5, whatever values they had before.
        /// </summary>
        private void grid_Sorted(object sender, EventArgs e)
        {
            // Пересчитать № п/п
            for (int i = 0; i < grid.RowCount; i++)
            {
                grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
            }
        }

        private void toolCustom_Click(object sender, EventArgs e)
        {
            TabMenu.Show();
        }

        /// <summary>
        /// Only the three link columns react, and Path responds even on a read-only form.
        /// </summary>
        private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means the header was clicked, and there is no bound item to
            // cast.
            if (e.RowIndex < 0) return;
            // The item comes from CurrentRow, while the Path branch below reads the clicked row
            // through e.RowIndex.
            if (grid.Columns[e.ColumnIndex].Name == "Materials" && !FlagReadOnly) // Вспомогательные материалы
            {
                ClassTechProcOp obj = (ClassTechProcOp)grid.CurrentRow.DataBoundItem;
                // Создать форму
                FormMaterials f = new FormMaterials(obj.Materials);
                // The item's materials are replaced and saved only on OK; if the save fails, the
                // table is reloaded from the database.
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    obj.Materials = f.Materials;
                    // Сохранить изменения
                    if (!FormMain.DBase.OpTPEdit(obj))
                    {
                        MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        RefreshTable();
                    }
                }
            }

            if (grid.Columns[e.ColumnIndex].Name == "QtyWorkers" && !FlagReadOnly) // Количество работников
            {
                ClassTechProcOp Obj = (ClassTechProcOp)grid.CurrentRow.DataBoundItem;
                FormLabors f = new FormLabors(Obj);
                // The dialog result is not checked: the item passed to FormLabors is saved and the
                // grid repainted after any close.
                f.ShowDialog();
                // Сохранить изменения
                if (!FormMain.DBase.OpTPEdit(Obj))
                {
                    MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    RefreshTable();
                }
                grid.Invalidate();
            }

            // Opens the file attached to the operation with the default handler the system has for
            // it.
            if (grid.Columns[e.ColumnIndex].Name == "Path") // Открыть приложение
            {
                string Path = ((ClassTechProcOp)grid.Rows[e.RowIndex].DataBoundItem).Path;
                // An empty path and a missing file get separate messages, and in both cases no
                // process is started.
                if (Path == "") { MessageBox.Show(ClassLoc.S("Файл приложения не указан"), ClassLoc.S("Приложение")); return; }
                if (!System.IO.File.Exists(Path)) { MessageBox.Show(ClassLoc.S("Файл приложения не найден"), ClassLoc.S("Приложение")); return; }
                // Any exception from starting the process is caught and discarded, so the user
                // sees no message in that case.
                try { System.Diagnostics.Process.Start(Path); }
                catch { }
            }
        }

        /// <summary>
        /// A Trial license only shows FormBuy and exports nothing.
        /// </summary>
        private void toolSave_Click(object sender, EventArgs e)
        {
            // Проверить лицензию
            if (ClassLic.Lic == ClassLic.eLic.Trial)
            {
                FormBuy f = new FormBuy(ClassLoc.S(113002, ""));
                f.ShowDialog(this);
                return;
            }

            // Перечень экспортируемых свойства и их заголовки
            List<string> n = new List<string>();
            // The same list is passed to ClassExport.Save twice, so each exported column is headed
            // by its property name. The export uses detail properties (MaterialsDetails,
            // LaborDetails) in place of the grid's summaries and omits Tst, Top and some grid
            // columns.
            n.Add("SN");
            n.Add("Num");
            n.Add("OperationCode");
            n.Add("OperationName");
            n.Add("EquipmentCodes");
            n.Add("EquipmentNames");
            n.Add("ToolsNames");
            n.Add("MaterialsDetails");
            n.Add("Content");
            n.Add("Tosn");
            n.Add("Tvsp");
            n.Add("Tpz");
            n.Add("Toto");
            n.Add("Tcycle");
            n.Add("LaborDetails");
            n.Add("DeptName");
            n.Add("WorkName");

            // Экспорт данных
            if (ClassExport.Save(Ops.ToList<object>(), n, "Export", n)) { MessageBox.Show(ClassLoc.S("Экспорт данных завершен"), ClassLoc.S("Экспорт в файл"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
        }

        /// <summary>
        /// The import targets _TP only, and the table is reloaded whatever the import dialog
        /// returns.
        /// </summary>
        private void toolImport_Click(object sender, EventArgs e)
        {
            // Форма настройки импорта
            FormImport f = new FormImport(FormMain.DBase, FormMain.Conf, "TP", _TP);
            f.ShowDialog(this);
            // Обновить таблицу
            RefreshTable();
        }

        /// <summary>
        /// The dialog opens read-only exactly when toolEdit is disabled, so double-clicking follows
        /// the same permission and read-only rules as the Edit button.
        /// </summary>
        private void grid_DoubleClick(object sender, EventArgs e)
        {
            if (grid.CurrentRow == null) return;
            ClassTechProcOp Item = (ClassTechProcOp)grid.CurrentRow.DataBoundItem;
            FormTPOp f = new FormTPOp(Item, !toolEdit.Enabled, null);
            if (f.ShowDialog(this) != System.Windows.Forms.DialogResult.OK) return;
            // On success only a repaint is needed, because FormTPOp changed the bound item in
            // place; a failure reloads from the database instead.
            if (!FormMain.DBase.OpTPEdit(Item))
            { 
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                RefreshTable();
                return;
            }

            // Обновить таблицу
            grid.Invalidate();
        }

        /// <summary>
        /// A blank operation goes through Add, which attaches it to the current owner and opens the
        /// editor.
        /// </summary>
        private void toolAddNew_Click(object sender, EventArgs e)
        {
            ClassTechProcOp tpop = new ClassTechProcOp();
            Add(tpop);
        }

        /// <summary>
        /// Opens a second instance of this form as a picker, built around a newly created route
        /// map, and copies the operation chosen there.
        /// </summary>
        private void toolAddOld_Click(object sender, EventArgs e)
        {
            FormTPOps f = new FormTPOps(new ClassRouteMap());
            if (f.ShowDialog(this) != System.Windows.Forms.DialogResult.OK) return;
            if (f.SelectedOperation == null) return;
            ClassTechProcOp tpop = f.SelectedOperation;
            // The chosen operation's ID is reset to 0 so it is passed to OpTPAdd without the
            // source record's ID; TP, Map and SN are reassigned in Add.
            tpop.ID = 0;
            Add(tpop);
        }

        /// <summary>
        /// Stamps the operation with this form's process and map, opens the editor, and inserts it
        /// only on OK; OpTPAdd returning 0 is treated as failure, and the table is then not
        /// reloaded.
        /// </summary>
        void Add(ClassTechProcOp obj)
        {
            obj.TP = _TP;
            obj.Map = _Map;
            // Numbered after the rows in Ops: with 4 operations listed the new one gets SN 5.
            obj.SN = Ops.Count + 1;

            // Ops is passed as the third argument here, while the edit paths pass null.
            FormTPOp f = new FormTPOp(obj, false, Ops);
            if (f.ShowDialog(this) != System.Windows.Forms.DialogResult.OK) return;
            if (FormMain.DBase.OpTPAdd(obj) == 0)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Обновить таблицу
            RefreshTable();
        }

        /// <summary>
        /// This is how a calling form receives an operation: setting DialogResult to OK before
        /// Close is what toolAddOld_Click checks.
        /// </summary>
        private void toolSelect_Click(object sender, EventArgs e)
        {
            _SelectedOperation = (ClassTechProcOp)grid.CurrentRow.DataBoundItem;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Prints an operation card from the report template named in
        /// FormMain.Conf.ReportOperationCard, after bringing the labor position names up to date
        /// from the cache.
        /// </summary>
        private void toolView_Click(object sender, EventArgs e)
        {
            ClassTechProcOp op = (ClassTechProcOp)grid.CurrentRow.DataBoundItem;

            // Наименования профессий
            ClassCash.RefreshPositions();
            // The operation is linked to this form's map before printing; _Map is never null here,
            // though it may be an empty map.
            op.Map = _Map;
            foreach (ClassTechProcOp.ClassLabor i in op.Labors)
            {
                ClassPosition position = ClassCash.Positions.FirstOrDefault(x => x.ID == i.Position.ID);
                if (position != null) i.Position.Name = position.Name;
            }

            // Загрузить шаблон
            Torlafen.Report report = ClassPrint.LoadReport(FormMain.Conf.ReportOperationCard);
            // A template that fails to load ends the action without a message from this method.
            if (report == null) return;
            ClassPrintOperationCard print = new ClassPrintOperationCard();
            // Print returning false is reported to the user as an unavailable printer.
            if (!print.Print(report, op))
            {
                MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Просмотр"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Searching happens only on Enter; an empty box shows all operations again on the next
        /// reload.
        /// </summary>
        private void toolSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;

            // Обновить таблицу
            RefreshTable();
        }

        /// <summary>
        /// Cooperation operations (Coop) are painted with a light yellow background of RGB 255,
        /// 255, 128 before each row is drawn.
        /// </summary>
        private void grid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            DataGridViewRow row = grid.Rows[e.RowIndex];
            ClassTechProcOp op = (ClassTechProcOp)row.DataBoundItem;
            if (op.Coop) { row.DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 128); }
        }
    }
}
