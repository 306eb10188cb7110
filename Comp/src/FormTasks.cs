/*
 * Shows a filterable list of tasks in a grid and lets the user add, edit, delete, restyle, print,
 * export and import them. All data flows through the single Tasks list. RefreshTable fills it from
 * DB.TasksLoad using the chosen person, the state combo and the search text, then rebinds the
 * grid. The edit, delete and state-change handlers act on the object bound to grid.CurrentRow and
 * write it back through DB. Loading starts when Load sets the state combo to its first item, which
 * raises SelectedIndexChanged and calls RefreshTable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Torlafen;

namespace Comp
{
    public class FormTasks : Form
    {
        /// <summary>
        /// Column customization menu built around grid in the constructor and opened by the
        /// toolCustom button.
        /// </summary>
        private ClassTabMenu TabMenu;
        private ClassDB DB;
        /// <summary>
        /// The grid's data source, filled in place by DB.TasksLoad. Printing, export and the total
        /// counter all read this same list, so they follow whatever filter was last applied.
        /// </summary>
        private ClassList<ClassTask> Tasks;
        /// <summary>
        /// Person whose tasks are listed. It is passed by ID to TasksLoad and becomes the default
        /// Author of new tasks when its ID is non-zero.
        /// </summary>
        private ClassPerson _Person;
        private Font FontBold, FontRegular;     // строки таблицы, создаются один раз

        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolAdd;
        private ToolStripButton toolEdit;
        private ToolStripButton toolDel;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusInfo;
        private ToolStripStatusLabel statusTotal;
        private ContextMenuStrip contextMenuTable;
        private ToolStripMenuItem toolContextAdd;
        private ToolStripMenuItem toolContextEdit;
        private ToolStripMenuItem toolContextDel;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem toolContextNone;
        private ToolStripMenuItem toolContextStart;
        private ToolStripMenuItem toolContextComplete;
        private ToolStripButton toolView;
        private ToolStripButton toolPrint;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolExport;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolImport;
        private Panel panel1;
        private Label lblPerson;
        private PictureBox picInfo;
        private DataGridView grid;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton toolCustom;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolRefresh;
        private ToolStripTextBox toolSearch;
        private ToolStripSeparator toolStripSeparator5;
        private TalleLia.ControlRef refPerson;
        private ComboBox cbState;
        private Label lblStatus;

        /// <summary>
        /// Localizes the toolbar and context menu captions, keeps the database handle and creates
        /// the empty task list. The grid is not filled here; that happens once Load selects a
        /// state.
        /// </summary>
        public FormTasks(ClassDB objDB)
        {
            InitializeComponent();

            toolImport.Text = ClassLoc.S(337003, "participantImport") + "...";
            toolExport.Text = ClassLoc.S(113001, "exporttofile") + "...";

            toolAdd.Text = ClassLoc.S(205001, "addNew") + "...";
            toolEdit.Text = ClassLoc.S(205002, "edit") + "...";
            toolDel.Text = ClassLoc.S(205003, "delete");

            toolContextAdd.Text = ClassLoc.S(205001, "addNew") + "...";
            toolContextEdit.Text = ClassLoc.S(205002, "edit") + "...";
            toolContextDel.Text = ClassLoc.S(205003, "delete");

            toolContextNone.Text = ClassLoc.S(337004, "delay");
            toolContextStart.Text = ClassLoc.S(337005, "tasks:start");
            toolContextComplete.Text = ClassLoc.S(337006, "completion");


            DB = objDB;
            Tasks = new ClassList<ClassTask>();


            ClassUI.AdjustForm(this);
            TabMenu = new ClassTabMenu(grid);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);

        }

        /// <summary>
        /// Application.DoEvents lets pending window messages run before the grid is configured.
        /// Edit and Delete start disabled until grid_CurrentCellChanged finds a current row.
        /// </summary>
        private void FormTasks_Load(object sender, EventArgs e)
        {
            Application.DoEvents();
            toolEdit.Enabled = false;
            toolDel.Enabled = false;

            // выбрать текущего пользователя, нужно была бы подгрузить участника для него
            // если ДБ на сервере тогда пользователь дб соответствует файлам
            _Person = DB.Users.ActiveUser.Person;
            // An ID of 0 skips the person lookup, so refPerson keeps its designer text "...".
            if (_Person.ID != 0)
            {
                // обновить, а то его может и не быть в списке
                ClassCash.RefreshPersons();
                // Takes the cached person when one matches by ID, since the cache was just
                // refreshed. If none matches, the active user's own Person object is kept.
                ClassPerson p = ClassCash.Persons.FirstOrDefault(x => x.ID == _Person.ID);
                if (p != null)
                {
                    _Person = p;
                }
                refPerson.ObjText = _Person.FIO;
            }

            // состояния
            cbState.Items.Add(ClassLoc.S("Все"));
            cbState.Items.Add(ClassLoc.S("Ожидание"));
            cbState.Items.Add(ClassLoc.S("Выполняется"));
            cbState.Items.Add(ClassLoc.S("Завершено"));

            // таблица задач
            grid.AllowUserToOrderColumns = true;
            // With AutoGenerateColumns off, only the twelve columns added below appear, each bound
            // through DataPropertyName to a ClassTask property.
            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = false;
            grid.Columns.Add("SN", "№ п/п");
            grid.Columns.Add("Data", ClassLoc.S(336001, "standartstart"));
            grid.Columns.Add("DataEnd", ClassLoc.S(336002, "standart:end"));
            grid.Columns.Add("Name", ClassLoc.S(337001, "tasks:nameofthetask"));
            grid.Columns.Add("Duration", ClassLoc.S(337007, "durationdays"));
            grid.Columns.Add("Topic", ClassLoc.S(337002, "topic"));
            grid.Columns.Add("Priority", ClassLoc.S("Приоритет"));
            grid.Columns.Add("Person", ClassLoc.S(337009, "tasks:Executor"));
            grid.Columns.Add("Kind", ClassLoc.S("Тип задания"));
            grid.Columns.Add("Author", ClassLoc.S("Автор задачи"));
            grid.Columns.Add("Note", ClassLoc.S(345004, "notes"));
            grid.Columns.Add("State", ClassLoc.S(401039, "equip:State"));

            grid.Columns["SN"].Width = 40;
            grid.Columns["Data"].Width = 80;
            grid.Columns["DataEnd"].Width = 80;
            grid.Columns["Name"].Width = 250;
            grid.Columns["Duration"].Width = 40;
            grid.Columns["Topic"].Width = 120;
            grid.Columns["Priority"].Width = 40;
            grid.Columns["Person"].Width = 80;
            grid.Columns["Kind"].Width = 80;
            grid.Columns["Author"].Width = 80;
            grid.Columns["Note"].Width = 80;
            grid.Columns["State"].Width = 90;

            grid.Columns["SN"].DataPropertyName = "SN";
            grid.Columns["Data"].DataPropertyName = "Data";
            grid.Columns["DataEnd"].DataPropertyName = "DataEnd";
            grid.Columns["Name"].DataPropertyName = "Name";
            grid.Columns["Duration"].DataPropertyName = "Duration";
            grid.Columns["Topic"].DataPropertyName = "Topic";
            grid.Columns["Priority"].DataPropertyName = "Priority";
            // Person, Kind, Author and State columns bind to display-name properties, not to the
            // underlying objects or codes.
            grid.Columns["Person"].DataPropertyName = "PersonFIO";
            grid.Columns["Kind"].DataPropertyName = "KindName";
            grid.Columns["Author"].DataPropertyName = "AuthorFIO";
            grid.Columns["Note"].DataPropertyName = "Note";
            grid.Columns["State"].DataPropertyName = "StateName";

            grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Duration"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Priority"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["State"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Moving the combo from no selection to index 0 raises SelectedIndexChanged, which
            // runs RefreshTable. That is why the count read on the next line already reflects the
            // loaded tasks.
            cbState.SelectedIndex = 0;
            statusTotal.Text = Tasks.Count.ToString();
        }
        /// <summary>
        /// Clears every row-dependent command first, then re-enables only what applies. Edit and
        /// Delete need both a current row and the user's GrantEditCatalogs right. The context menu
        /// as a whole needs only a row. Add is never disabled here.
        /// </summary>
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            toolContextEdit.Enabled = false;
            toolContextDel.Enabled = false;
            contextMenuTable.Enabled = false;


            // A null DataSource means RefreshTable has not run yet, so there are no bound
            // ClassTask rows to act on.
            if (grid.DataSource == null) { return; }
            if (grid.CurrentRow == null) { return; }

            if (DB.Users.ActiveUser.GrantEditCatalogs)
            {
                toolEdit.Enabled = true;
                toolDel.Enabled = true;
                toolContextEdit.Enabled = true;
                toolContextDel.Enabled = true;
            }
            contextMenuTable.Enabled = true;
        }

        // добавить
        private void toolAdd_Click(object sender, EventArgs e)
        {
            // создание объекта
            ClassTask Task = new ClassTask();
            // Skipping a zero ID leaves Author at whatever a new ClassTask holds.
            if (_Person.ID != 0) Task.Author = _Person;

            FormTask f = new FormTask(Task);
            if (f.ShowDialog(this) != DialogResult.OK) return;
            // TaskAdd returning 0 counts as failure; the message asks the user to check the data
            // is unique. On failure nothing is logged and the grid is left as it was.
            if (DB.TaskAdd(f.Task) == 0)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            FormMain.DBase.UserLogAdd(ClassUserLog.eAction.TaskAdd, 0, f.Task.Name);

            // обновить таблицу
            grid.Refresh();
            statusTotal.Text = Tasks.Count.ToString();
        }
        // изменить
        private void toolEdit_Click(object sender, EventArgs e)
        {
            // объект
            ClassTask Task = (ClassTask)grid.CurrentRow.DataBoundItem;
            // объект до изменения
            ClassTask delta = (ClassTask)Task.Clone();

            FormTask f = new FormTask(Task);
            if (f.ShowDialog(this) != DialogResult.OK) return;
            // On failure the edited object may still carry the dialog's values, because the grid's
            // bound item was handed to FormTask.
            if (!DB.TaskEdit(f.Task))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"), ClassLoc.S(205002, "edit"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string ds = ClassEqObjects.GetDifferences(delta, f.Task, f.Task.Name);
            FormMain.DBase.UserLogAdd(ClassUserLog.eAction.TaskEdit, 0, ds);

            // Invalidate repaints the rows so grid_CellFormatting recolors them if State changed.
            grid.Invalidate();
        }
        // удалить
        private void toolDel_Click(object sender, EventArgs e)
        {
            // The default button is No (Button2), so pressing Enter cancels. Only an explicit No
            // returns; the dialog offers no other result.
            if (MessageBox.Show(ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine + ClassLoc.S("Требуется подтверждение"), ClassLoc.S("Удалить"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;

            // объект
            ClassTask Task = (ClassTask)grid.CurrentRow.DataBoundItem;

            if (!DB.TaskDel(Task))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            FormMain.DBase.UserLogAdd(ClassUserLog.eAction.TaskDel, 0, Task.Name);

            // обновить таблицу
            grid.Refresh();
            statusTotal.Text = Tasks.Count.ToString();
        }
        /// <summary>
        /// Enables only the transitions out of the current row's state, keeping the item for the
        /// state the task is already in disabled. For example, a task in state 1 offers Delay (to
        /// 0) and Complete (to 2) but not Start. Any State outside 0–2 leaves all three items
        /// disabled.
        /// </summary>
        private void contextMenuTable_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            toolContextNone.Enabled = false;
            toolContextStart.Enabled = false;
            toolContextComplete.Enabled = false;

            switch (((ClassTask)grid.CurrentRow.DataBoundItem).State)
            {
                case 0:
                    toolContextStart.Enabled = true;  // начать
                    toolContextComplete.Enabled = true;  // завершить
                    break;

                case 1:
                    toolContextNone.Enabled = true;    // отложить
                    toolContextComplete.Enabled = true;  // завершить
                    break;

                case 2:
                    toolContextNone.Enabled = true;    // в ожидании
                    toolContextStart.Enabled = true;  // начать
                    break;
            }
        }
        /// <summary>
        /// Sets state 0 on the bound task and saves it. The result of TaskEdit is not checked, and
        /// the repaint shows the new color either way.
        /// </summary>
        private void toolContextNone_Click(object sender, EventArgs e)
        {
            ClassTask c = (ClassTask)grid.CurrentRow.DataBoundItem;
            c.State = 0;
            DB.TaskEdit(c);
            grid.Invalidate();
        }
        /// <summary>
        /// Same pattern as toolContextNone_Click, with state 1.
        /// </summary>
        private void toolContextStart_Click(object sender, EventArgs e)
        {
            ClassTask c = (ClassTask)grid.CurrentRow.DataBoundItem;
            c.State = 1;
            DB.TaskEdit(c);
            grid.Invalidate();
        }
        /// <summary>
        /// Same pattern as toolContextNone_Click, with state 2.
        /// </summary>
        private void toolContextComplete_Click(object sender, EventArgs e)
        {
            ClassTask c = (ClassTask)grid.CurrentRow.DataBoundItem;
            c.State = 2;
            DB.TaskEdit(c);
            grid.Invalidate();
        }
        /// <summary>
        /// Renumbers the SN column in the new display order after a column-header sort. For
        /// example, after sorting three rows the top one shows "1" and the bottom one "3", whatever
        /// their earlier numbers.
        /// </summary>
        private void grid_Sorted(object sender, EventArgs e)
        {
            for (int i = 0; i < grid.RowCount; i++)
            {
                grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
            }
        }
        /// <summary>
        /// Runs for every cell painted, and sets the row-wide style from the bound task's State: 0
        /// red, 1 yellow, 2 green, anything else white.
        /// </summary>
        private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // данные
            if (e.RowIndex < 0) return;
            DataGridViewRow row = grid.Rows[e.RowIndex];

            switch (((ClassTask)row.DataBoundItem).State)
            {
                case 0:
                    row.DefaultCellStyle.BackColor = Color.FromArgb(255, 128, 128);
                    break;
                case 1:
                    row.DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 128);
                    break;
                case 2:
                    row.DefaultCellStyle.BackColor = Color.FromArgb(128, 255, 128);
                    break;
                default:
                    row.DefaultCellStyle.BackColor = Color.White;
                    break;
            }

            // Using the state color as the selection color keeps a selected row's state visible.
            // Selection is marked by dark blue text and, below, a bold font instead.
            row.DefaultCellStyle.SelectionBackColor = row.DefaultCellStyle.BackColor;
            row.DefaultCellStyle.SelectionForeColor = Color.DarkBlue;
            // Both fonts are created lazily from the grid's default font the first time they are
            // needed, then reused on every later formatting call.
            if (row.Selected)
                row.DefaultCellStyle.Font = FontBold ?? (FontBold = new Font(grid.DefaultCellStyle.Font, FontStyle.Bold));
            else
                row.DefaultCellStyle.Font = FontRegular ?? (FontRegular = new Font(grid.DefaultCellStyle.Font, FontStyle.Regular));

        }

        // просмотр
        private void toolView_Click(object sender, EventArgs e)
        {
            Print(true);
        }
        // печать
        private void toolPrint_Click(object sender, EventArgs e)
        {
            Print(false);
        }
        /// <summary>
        /// Returns false without printing when the configured task-list report cannot be loaded.
        /// Otherwise it sends the whole Tasks list, in list order rather than the grid's sorted
        /// order, to ClassPrintTL. The two button handlers ignore the result.
        /// </summary>
        private bool Print(bool OnlyPreview)
        {
            // загрузить отчет
            Torlafen.Report Rep = ClassPrint.LoadReport(FormMain.Conf.ReportTaskList);
            if (Rep == null) return false;

            ClassPrintTL ss = new ClassPrintTL(FormMain.Conf);
            bool b = ss.Print(OnlyPreview, Rep, Tasks.ToList<ClassTask>());
            return b;
        }
        // импорт
        private void toolImport_Click(object sender, EventArgs e)
        {

            // Opens the shared import dialog for the "Tasks" target. The grid is repainted and the
            // counter reset from the current Tasks list whatever the dialog returned.
            FormImport f = new FormImport(FormMain.DBase, FormMain.Conf, "Tasks", null);
            f.ShowDialog(this);
            grid.Refresh();
            statusTotal.Text = Tasks.Count.ToString();
        }
        // экспорт данных
        private void toolExport_Click(object sender, EventArgs e)
        {
            // Export is licensed. Without the license the purchase form is shown and nothing is
            // written.
            if (!ClassLic.CanExport)
            {
                FormBuy f = new FormBuy(ClassLoc.S(113002, "premiumfunction"));
                f.ShowDialog(this);
                return;
            }

            // The grid is passed alongside the data to ClassExport.Save. A confirmation appears
            // only when Save returns true.
            if (ClassExport.Save(Tasks.ToList<object>(), grid, "Export"))
            {
                MessageBox.Show(ClassLoc.S("Экспорт данных завершен"), ClassLoc.S("Экспорт в файл"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        // форма столбцов
        private void toolCustom_Click(object sender, EventArgs e)
        {
            TabMenu.Show();
        }
        private void toolRefresh_Click(object sender, EventArgs e)
        {
            RefreshTable();
        }
        // обновить таблицу данных
        private void RefreshTable()
        {
            DB.TasksLoad(_Person.ID, cbState.SelectedIndex - 1, toolSearch.Text, Tasks);
            grid.DataSource = Tasks;
            grid.Refresh();
        }

        private void toolSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Enter reloads, so typing in the search box does not query the database on every
            // key.
            if (e.KeyCode == Keys.Return)
            {
                RefreshTable();
            }
        }

        private void refPerson_EventRefClick()
        {
            FormPersons frm = new FormPersons();
            // Cancelling the person picker leaves the current filter unchanged.
            if (frm.ShowDialog(this) != DialogResult.OK) return;
            _Person = frm.SelectedPerson;
            refPerson.ObjText = _Person.FIO;
            RefreshTable();
        }

        /// <summary>
        /// Replaces the filter person with a new, empty ClassPerson and reloads using that object's
        /// ID.
        /// </summary>
        private void refPerson_EventDelClick()
        {
            _Person = new ClassPerson();
            RefreshTable();
        }
        private void cbState_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshTable();
        }

        /// <summary>
        /// Disposes the designer's component container, which owns the context menu, along with the
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires every event handler used above. The
        /// context-menu Add, Edit and Delete items reuse the toolbar click handlers. The grid is
        /// added to Controls first so its Fill docking takes the space left after the toolbar,
        /// status strip and filter panel are docked.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormTasks));
            toolStrip1 = new ToolStrip();
            toolImport = new ToolStripButton();
            toolExport = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            toolView = new ToolStripButton();
            toolPrint = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            toolAdd = new ToolStripButton();
            toolEdit = new ToolStripButton();
            toolDel = new ToolStripButton();
            toolStripSeparator3 = new ToolStripSeparator();
            toolSearch = new ToolStripTextBox();
            toolStripSeparator4 = new ToolStripSeparator();
            toolCustom = new ToolStripButton();
            toolStripSeparator5 = new ToolStripSeparator();
            toolRefresh = new ToolStripButton();
            statusStrip1 = new StatusStrip();
            statusInfo = new ToolStripStatusLabel();
            statusTotal = new ToolStripStatusLabel();
            contextMenuTable = new ContextMenuStrip(components);
            toolContextAdd = new ToolStripMenuItem();
            toolContextEdit = new ToolStripMenuItem();
            toolContextDel = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripSeparator();
            toolContextNone = new ToolStripMenuItem();
            toolContextStart = new ToolStripMenuItem();
            toolContextComplete = new ToolStripMenuItem();
            panel1 = new Panel();
            refPerson = new TalleLia.ControlRef();
            lblPerson = new Label();
            picInfo = new PictureBox();
            grid = new DataGridView();
            cbState = new ComboBox();
            lblStatus = new Label();
            toolStrip1.SuspendLayout();
            statusStrip1.SuspendLayout();
            contextMenuTable.SuspendLayout();
            panel1.SuspendLayout();
            ((ISupportInitialize)picInfo).BeginInit();
            ((ISupportInitialize)grid).BeginInit();
            SuspendLayout();
            // 
            // toolStrip1
            // 
            toolStrip1.ImageScalingSize = new Size(32, 32);
            toolStrip1.Items.AddRange(new ToolStripItem[] {
                toolImport, toolExport, toolStripSeparator1, toolView, toolPrint, toolStripSeparator2,
                toolAdd, toolEdit, toolDel, toolStripSeparator3, toolSearch, toolStripSeparator4,
                toolCustom, toolStripSeparator5, toolRefresh });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(764, 39);
            toolStrip1.TabIndex = 4;
            toolStrip1.Text = "toolStrip1";
            // 
            // toolImport
            // 
            toolImport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolImport.Image = (Image)resources.GetObject("toolImport.Image");
            toolImport.ImageTransparentColor = Color.Magenta;
            toolImport.Name = "toolImport";
            toolImport.Size = new Size(36, 36);
            toolImport.Text = "Импорт из файла...";
            toolImport.Click += new EventHandler(toolImport_Click);
            // 
            // toolExport
            // 
            toolExport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolExport.Image = (Image)resources.GetObject("toolExport.Image");
            toolExport.ImageTransparentColor = Color.Magenta;
            toolExport.Name = "toolExport";
            toolExport.Size = new Size(36, 36);
            toolExport.Text = "Экспорт в файл...";
            toolExport.Click += new EventHandler(toolExport_Click);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 39);
            // 
            // toolView
            // 
            toolView.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolView.Image = Comp.Properties.Resources.Document_2_Search;
            toolView.ImageTransparentColor = Color.Magenta;
            toolView.Name = "toolView";
            toolView.Size = new Size(36, 36);
            toolView.Text = "Просмотр документа";
            toolView.Click += new EventHandler(toolView_Click);
            // 
            // toolPrint
            // 
            toolPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolPrint.Image = Comp.Properties.Resources.Document_Print;
            toolPrint.ImageTransparentColor = Color.Magenta;
            toolPrint.Name = "toolPrint";
            toolPrint.Size = new Size(36, 36);
            toolPrint.Text = "Печать...";
            toolPrint.Click += new EventHandler(toolPrint_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 39);
            // 
            // toolAdd
            // 
            toolAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolAdd.Image = (Image)resources.GetObject("toolAdd.Image");
            toolAdd.ImageTransparentColor = Color.Magenta;
            toolAdd.Name = "toolAdd";
            toolAdd.Size = new Size(36, 36);
            toolAdd.Text = "Добавить...";
            toolAdd.Click += new EventHandler(toolAdd_Click);
            // 
            // toolEdit
            // 
            toolEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolEdit.Image = (Image)resources.GetObject("toolEdit.Image");
            toolEdit.ImageTransparentColor = Color.Magenta;
            toolEdit.Name = "toolEdit";
            toolEdit.Size = new Size(36, 36);
            toolEdit.Text = "Изменить...";
            toolEdit.Click += new EventHandler(toolEdit_Click);
            // 
            // toolDel
            // 
            toolDel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolDel.Image = (Image)resources.GetObject("toolDel.Image");
            toolDel.ImageTransparentColor = Color.Magenta;
            toolDel.Name = "toolDel";
            toolDel.Size = new Size(36, 36);
            toolDel.Text = "Удалить";
            toolDel.Click += new EventHandler(toolDel_Click);
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new Size(6, 39);
            // 
            // toolSearch
            // 
            toolSearch.AutoSize = false;
            toolSearch.Name = "toolSearch";
            toolSearch.Size = new Size(110, 23);
            toolSearch.ToolTipText = "Введите выражение для поиска";
            toolSearch.KeyUp += new KeyEventHandler(toolSearch_KeyUp);
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new Size(6, 39);
            // 
            // toolCustom
            // 
            toolCustom.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolCustom.Image = Comp.Properties.Resources.Document_Columns;
            toolCustom.ImageTransparentColor = Color.Magenta;
            toolCustom.Name = "toolCustom";
            toolCustom.Size = new Size(36, 36);
            toolCustom.Text = "Настройка таблицы...";
            toolCustom.Click += new EventHandler(toolCustom_Click);
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new Size(6, 39);
            // 
            // toolRefresh
            // 
            toolRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolRefresh.Image = (Image)resources.GetObject("toolRefresh.Image");
            toolRefresh.ImageTransparentColor = Color.Magenta;
            toolRefresh.Name = "toolRefresh";
            toolRefresh.Size = new Size(36, 36);
            toolRefresh.Text = "Обновить";
            toolRefresh.Click += new EventHandler(toolRefresh_Click);
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] { statusInfo, statusTotal });
            statusStrip1.Location = new Point(0, 222);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(764, 22);
            statusStrip1.TabIndex = 10;
            statusStrip1.Text = "statusStrip1";
            // 
            // statusInfo
            // 
            statusInfo.Name = "statusInfo";
            statusInfo.Size = new Size(41, 17);
            statusInfo.Text = "Всего:";
            // 
            // statusTotal
            // 
            statusTotal.Name = "statusTotal";
            statusTotal.Size = new Size(13, 17);
            statusTotal.Text = "0";
            // 
            // contextMenuTable
            // 
            contextMenuTable.Items.AddRange(new ToolStripItem[] {
                toolContextAdd, toolContextEdit, toolContextDel, toolStripMenuItem1,
                toolContextNone, toolContextStart, toolContextComplete });
            contextMenuTable.Name = "contextMenuTable";
            contextMenuTable.Size = new Size(138, 142);
            contextMenuTable.Opening += new CancelEventHandler(contextMenuTable_Opening);
            // 
            // toolContextAdd
            // 
            toolContextAdd.Image = (Image)resources.GetObject("toolContextAdd.Image");
            toolContextAdd.Name = "toolContextAdd";
            toolContextAdd.Size = new Size(137, 22);
            toolContextAdd.Text = "Добавить...";
            toolContextAdd.Click += new EventHandler(toolAdd_Click);
            // 
            // toolContextEdit
            // 
            toolContextEdit.Image = (Image)resources.GetObject("toolContextEdit.Image");
            toolContextEdit.Name = "toolContextEdit";
            toolContextEdit.Size = new Size(137, 22);
            toolContextEdit.Text = "Изменить...";
            toolContextEdit.Click += new EventHandler(toolEdit_Click);
            // 
            // toolContextDel
            // 
            toolContextDel.Image = (Image)resources.GetObject("toolContextDel.Image");
            toolContextDel.Name = "toolContextDel";
            toolContextDel.Size = new Size(137, 22);
            toolContextDel.Text = "Удалить";
            toolContextDel.Click += new EventHandler(toolDel_Click);
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(134, 6);
            // 
            // toolContextNone
            // 
            toolContextNone.Image = (Image)resources.GetObject("toolContextNone.Image");
            toolContextNone.Name = "toolContextNone";
            toolContextNone.Size = new Size(137, 22);
            toolContextNone.Text = "Отложить";
            toolContextNone.Click += new EventHandler(toolContextNone_Click);
            // 
            // toolContextStart
            // 
            toolContextStart.Image = (Image)resources.GetObject("toolContextStart.Image");
            toolContextStart.Name = "toolContextStart";
            toolContextStart.Size = new Size(137, 22);
            toolContextStart.Text = "Начать";
            toolContextStart.Click += new EventHandler(toolContextStart_Click);
            // 
            // toolContextComplete
            // 
            toolContextComplete.Image = (Image)resources.GetObject("toolContextComplete.Image");
            toolContextComplete.Name = "toolContextComplete";
            toolContextComplete.Size = new Size(137, 22);
            toolContextComplete.Text = "Завершить";
            toolContextComplete.Click += new EventHandler(toolContextComplete_Click);
            // 
            // panel1
            // 
            panel1.BorderStyle = BorderStyle.Fixed3D;
            panel1.Controls.Add(cbState);
            panel1.Controls.Add(lblStatus);
            panel1.Controls.Add(refPerson);
            panel1.Controls.Add(lblPerson);
            panel1.Controls.Add(picInfo);
            panel1.Dock = DockStyle.Top;
            panel1.ForeColor = SystemColors.ControlText;
            panel1.Location = new Point(0, 39);
            panel1.Name = "panel1";
            panel1.Size = new Size(764, 52);
            panel1.TabIndex = 13;
            // 
            // refPerson
            // 
            refPerson.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            refPerson.EmptyText = "...";
            refPerson.ForeColor = SystemColors.ControlText;
            refPerson.Location = new Point(91, 3);
            refPerson.MaximumSize = new Size(330, 22);
            refPerson.MinimumSize = new Size(100, 22);
            refPerson.Name = "refPerson";
            refPerson.Obj = null;
            refPerson.ObjText = "...";
            refPerson.Size = new Size(330, 22);
            refPerson.TabIndex = 43;
            refPerson.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(refPerson_EventRefClick);
            refPerson.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(refPerson_EventDelClick);
            // 
            // lblPerson
            // 
            lblPerson.AutoSize = true;
            lblPerson.Location = new Point(27, 7);
            lblPerson.Name = "lblPerson";
            lblPerson.Size = new Size(63, 13);
            lblPerson.TabIndex = 39;
            lblPerson.Text = "Сотрудник:";
            // 
            // picInfo
            // 
            picInfo.Image = (Image)resources.GetObject("picInfo.Image");
            picInfo.Location = new Point(5, 5);
            picInfo.Name = "picInfo";
            picInfo.Size = new Size(16, 16);
            picInfo.SizeMode = PictureBoxSizeMode.AutoSize;
            picInfo.TabIndex = 37;
            picInfo.TabStop = false;
            // 
            // grid
            // 
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.BorderStyle = BorderStyle.Fixed3D;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid.ContextMenuStrip = contextMenuTable;
            grid.Dock = DockStyle.Fill;
            grid.Location = new Point(0, 91);
            grid.MultiSelect = false;
            grid.Name = "grid";
            grid.ReadOnly = true;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.Size = new Size(764, 131);
            grid.TabIndex = 14;
            grid.CellFormatting += new DataGridViewCellFormattingEventHandler(grid_CellFormatting);
            grid.CurrentCellChanged += new EventHandler(grid_CurrentCellChanged);
            grid.Sorted += new EventHandler(grid_Sorted);
            // 
            // cbState
            // 
            cbState.DropDownStyle = ComboBoxStyle.DropDownList;
            cbState.FormattingEnabled = true;
            cbState.Location = new Point(91, 26);
            cbState.Name = "cbState";
            cbState.Size = new Size(139, 21);
            cbState.TabIndex = 45;
            cbState.SelectedIndexChanged += new EventHandler(cbState_SelectedIndexChanged);
            // 
            // lblStatus
            // 
            lblStatus.AutoSize = true;
            lblStatus.Location = new Point(26, 30);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(64, 13);
            lblStatus.TabIndex = 44;
            lblStatus.Text = "Состояние:";
            // 
            // FormTasks
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(764, 244);
            Controls.Add(grid);
            Controls.Add(panel1);
            Controls.Add(statusStrip1);
            Controls.Add(toolStrip1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(400, 200);
            Name = "FormTasks";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Перечень задач";
            Load += new EventHandler(FormTasks_Load);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            contextMenuTable.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)picInfo).EndInit();
            ((ISupportInitialize)grid).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
