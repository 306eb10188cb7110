/*
 * Runs the main window of a report template designer: a tree of sections and objects, a property
 * grid under it, a page canvas drawn at millimetre scale, and a print preview below the canvas.
 * Changes come from three places: selecting a tree node decides which commands are enabled, which
 * widget is active and what the property grid shows; dragging a widget writes its pixel geometry
 * back to the object in millimetres; editing in the grid writes millimetres back to pixels. The
 * report _Report, the tree node tags, the four section panels and each object's widget all point
 * at one another. So creating or loading a report must assign _Report first and then call
 * ClearAll, which rebuilds the tree through TreeLoad before AddObject places any widget. Page
 * geometry is kept in millimetres and multiplied by _Config.Zoom to get pixels, and
 * panelPage_Paint repositions the section panels on every repaint of the page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Torlafen
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Chosen in widget_MouseDown from the cursor that MouseMove last set: Size when the
        /// pointer is on an edge, Move otherwise. None, set on mouse-up, makes MouseMove only
        /// update the cursor and return.
        /// </summary>
        private enum enumMode { None, Move, Size }
        /// <summary>
        /// Records which edge of the widget the pointer last touched; Size mode uses it to decide
        /// whether width or height changes and whether the widget's origin moves with the pointer.
        /// </summary>
        private enum enumDirection { Left, Right, Up, Down }

        /// <summary>
        /// Wraps the print preview control ppc; its zoom percentage, shown in statusZoom, is
        /// separate from _Config.Zoom, which scales only the design page.
        /// </summary>
        ClassPreview _Preview;
        /// <summary>
        /// Builds the printable document from the report assigned to its Rep property; preview,
        /// refresh and print all read from it, so Rep must point at the current _Report, which
        /// ClearAll keeps in step.
        /// </summary>
        ClassDocument _Doc;
        /// <summary>
        /// The template being edited; tree tags, section heights, margins and object lists are all
        /// read from it, so replacing it requires ClearAll to rebind the tree and empty the panels.
        /// </summary>
        Report _Report;
        /// <summary>
        /// Static so that other forms can read shared settings through the Config property; it is
        /// loaded once in the constructor and saved again when grid, ruler or language settings
        /// change.
        /// </summary>
        static ClassConfig _Config;

        public static ClassConfig Config { get { return _Config; } }

        /// <summary>
        /// Set only by the two language handlers, so that their Close call skips the exit
        /// confirmation in FormMain_FormClosing.
        /// </summary>
        private bool FlagClose;
        /// <summary>
        /// Set by every edit (drag, add, clone, delete, property change) and cleared after a
        /// successful save or once the user agrees to discard changes; New and Open ask for
        /// confirmation while it is set.
        /// </summary>
        private bool FlagChanged;

        // Объекты для обработки мыши
        private int UID;
        /// <summary>
        /// mouseMode, mouseDirection and mousePoint are shared by the three widget mouse handlers:
        /// MouseDown sets the mode and grab point, MouseMove reads them, and MouseUp resets the
        /// mode to None.
        /// </summary>
        enumMode mouseMode;
        enumDirection mouseDirection;
        /// <summary>
        /// Held in the widget's own coordinates (e.Location), so for moves and left or top resizes
        /// it stays at the grab point, because the widget itself travels under the pointer.
        /// </summary>
        Point mousePoint;

        // Секции страницы для отображения
        ClassPanel panelTableHeader;
        /// <summary>
        /// These four panels sit inside panelPage and are placed by RedrawSections on each page
        /// paint; objects of the report header, page margins and page 1 margins have no panel and
        /// sit directly on panelPage.
        /// </summary>
        ClassPanel panelGroupHeader;
        ClassPanel panelTableData;
        ClassPanel panelReportFooter;

        /// <summary>
        /// The widget currently shown as active; treeDoc_AfterSelect switches the old one off
        /// before switching the new one on, so only one widget is highlighted at a time.
        /// </summary>
        ClassWidget ActiveWidget;

        // Линейка над страницей
        private Panel panelRuler;

        /// <summary>
        /// Loads settings, localises the captions, and creates the report objects, the section
        /// panels and the ruler; placing them on screen waits until FormMain_Load.
        /// </summary>
        public FormMain()
        {
            // Must run first, because the localisation below writes into the menu items and
            // buttons it creates.
            InitializeComponent();

            // After loading, Zoom is forced to 4 pixels per millimetre whatever was stored, so an
            // A4 portrait page is drawn 840 by 1188 pixels.
            _Config = ClassConfig.Load();
            _Config.Zoom = 4;

            // Receives the stored language; a language switch only takes effect on the next start,
            // which is why the language buttons save the setting and close the program.
            ClassLib.Init(_Config.Lang);

            // Локализация
            Text = ClassLoc.St("Конструктор отчетов|Report Designer");
            // Each ClassLoc.St argument carries a Russian and an English text joined by a bar,
            // replacing the captions set in InitializeComponent; items that open a dialog get
            // "..." appended outside the localised text.
            menuFile.Text = ClassLoc.St("Файл|File");
            menuFileNew.Text = ClassLoc.St("Создать шаблон отчета|New template");
            menuFileOpen.Text = ClassLoc.St("Открыть шаблон отчета|Open template") + "...";
            menuSave.Text = ClassLoc.St("Сохранить|Save");
            menuSaveAs.Text = ClassLoc.St("Сохранить как|Save as") + "...";
            menuPrint.Text = ClassLoc.St("Печать|Print") + "...";
            menuExit.Text = ClassLoc.St("Выход|Exit");
            menuObjects.Text = ClassLoc.St("Объекты|Objects");
            menuObjectAdd.Text = ClassLoc.St("Добавить объект|Add object") + "...";
            menuObjectClone.Text = ClassLoc.St("Дублировать объект|Clone object");
            menuObjectDel.Text = ClassLoc.St("Удалить объект|Delete object");
            menuView.Text = ClassLoc.St("Вид|View");
            menuRefresh.Text = ClassLoc.St("Обновить|Refresh");
            menuZoom.Text = ClassLoc.St("Масштаб|Zoom");
            menuZoomUp.Text = ClassLoc.St("Увеличить масштаб|Zoom in");
            menuZoomDown.Text = ClassLoc.St("Уменьшить масштаб|Zoom out");
            menuGridShow.Text = ClassLoc.St("Показать сетку|Show grid");
            menuRulerShow.Text = ClassLoc.St("Показать линейку|Show ruler");
            menuColon.Text = ClassLoc.St("Колонтитулы|Page margins");
            menuColonHideAll.Text = ClassLoc.St("Скрыть все|Hide all");
            menuColonShowAll.Text = ClassLoc.St("Показать все|Show all");
            menuColonOnly1.Text = ClassLoc.St("Только 1-ой стр.|Page 1 only");
            menuColonWithout1.Text = ClassLoc.St("Кроме 1-ой стр.|All but page 1");
            menuSet.Text = ClassLoc.St("Настройка|Options");
            menuParam.Text = ClassLoc.St("Параметры|Settings") + "...";
            menuHelp.Text = ClassLoc.St("Справка|Help");
            menuAbout.Text = ClassLoc.St("О программе|About") + "...";

            toolFileNew.Text = ClassLoc.St("Создать шаблон отчета|New template");
            toolFileOpen.Text = ClassLoc.St("Открыть шаблон отчета|Open template") + "...";
            toolSave.Text = ClassLoc.St("Сохранить|Save");
            toolPrint.Text = ClassLoc.St("Печать|Print") + "...";
            toolObjectAdd.Text = ClassLoc.St("Добавить объект|Add object") + "...";
            toolObjectClone.Text = ClassLoc.St("Дублировать объект|Clone object");
            toolObjectDel.Text = ClassLoc.St("Удалить объект|Delete object");
            toolRefresh.Text = ClassLoc.St("Обновить|Refresh");
            toolZoom.Text = ClassLoc.St("Масштаб|Zoom");
            toolZoomUp.Text = ClassLoc.St("Увеличить масштаб|Zoom in");
            toolZoomDown.Text = ClassLoc.St("Уменьшить масштаб|Zoom out");
            toolExit.Text = ClassLoc.St("Выход|Exit");

            contextClone.Text = ClassLoc.St("Дублировать объект|Clone object");
            contextDel.Text = ClassLoc.St("Удалить объект|Delete object");
            
            // Инициализация отображения документа
            _Preview = new ClassPreview(ppc);

            // Инициализация внутренних объектов отчета
            _Doc = new ClassDocument();
            // The document asks this form, row by row, whether to print the group header section;
            // see _Doc_EventGroupHeader.
            _Doc.EventGroupHeader += new ClassDocument.EventHandlerGroupHeader(_Doc_EventGroupHeader);

            // A blank report is attached to _Doc at start so that the preview in FormMain_Load has
            // something to render before any file is opened.
            _Report = new Report();
            _Doc.Rep = _Report;

            // Инициалиация секций страницы отчета
            panelTableHeader = new ClassPanel();
            // Created here but added to panelPage only in FormMain_Load, and then again in every
            // ClearAll.
            panelGroupHeader = new ClassPanel();
            panelTableData = new ClassPanel();
            panelReportFooter = new ClassPanel();

            // Инициализация линейки
            panelRuler = new Panel();
            // The ruler is built in code rather than in InitializeComponent; FormMain_Load adds it
            // to splitDoc.Panel1, and RedrawRuler keeps it aligned with the page.
            panelRuler.Paint += new PaintEventHandler(panelRuler_Paint);
        }

        /// <summary>
        /// Millimetres are drawn as Zoom pixels each, so each step i draws a centimetre tick at
        /// i*10 mm, a shorter half-centimetre tick 5 mm later, and the label i shifted 1 mm left.
        /// </summary>
        private void panelRuler_Paint(object sender, PaintEventArgs e)
        {
            // Рисование линейки
            e.Graphics.PageUnit = GraphicsUnit.Pixel;
            // The page is drawn at Zoom pixels per millimetre; libgdiplus ignores other page units for text.
            float z = _Config.Zoom;

            // Pen width 0.2 mm and the tick heights are millimetres times z, so the ruler scales
            // with the page: at z = 4 a centimetre tick runs from 10.8 to 17.2 pixels and a half
            // tick from 12.8, inside the 19-pixel-high ruler.
            Pen p = new Pen(Color.Black);
            p.Width = 0.2f * z;
            // Labels are drawn at y = -0.2 * z, which is -0.8 pixels at z = 4, so the digits sit
            // against the top edge, above the ticks.
            Font f = new Font(FontFamily.GenericSerif, 7, FontStyle.Regular);
            SolidBrush b = new SolidBrush(Color.Black);
            // Example at z = 4 and i = 3: the centimetre tick is at x = 120, the half tick at x =
            // 140 and the label "3" at x = 116.
            for (int i = 0; i < panelRuler.Width; i++)
            {
                e.Graphics.DrawLine(p, i * 10 * z, 2.7f * z, i * 10 * z, 4.3f * z);
                e.Graphics.DrawLine(p, ((i * 10) + 5) * z, 3.2f * z, ((i * 10) + 5) * z, 4.3f * z);
                e.Graphics.DrawString(i.ToString(), f, b, ((i * 10) - 1) * z, -0.2f * z);
            }

        }

        /// <summary>
        /// Prints the group header on rows whose index is a multiple of RowGroup: with RowGroup 5,
        /// rows 0, 5, 10 and so on get a header and the rest do not. A RowGroup of zero makes the %
        /// operator throw DivideByZeroException.
        /// </summary>
        private void _Doc_EventGroupHeader(int RowIndex, out bool FlagPrint)
        {
            // Определяет условия печати секции "Group Header"
            if ((RowIndex % _Config.RowGroup) == 0) FlagPrint = true; else FlagPrint = false;
        }


        /// <summary>
        /// Runs the splash screen and then lays out the canvas; the section panels and the ruler
        /// are attached here because panelPage must already be sized and centred.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            // Processes pending window messages before the modal splash dialog below takes over
            // the message loop.
            Application.DoEvents();

            // Окно приветствия
            FormInit frm = new FormInit();
            // The splash raises EventInitPhase; the handler answers phases 1 and 2 with a message
            // and a delay and closes it on phase 3, which lets ShowDialog return and the rest of
            // Load run.
            frm.EventInitPhase += new FormInit.DelegateEventInitPhase(frmInit_EventInitPhase);
            frm.ShowDialog();

            // Save stays off because no file path is known yet: menuSave_Click writes to the path
            // held in statusInfo.Text, which only Open and Save As fill in.
            menuSave.Enabled = false;
            toolSave.Enabled = false;
            // The check marks mirror the stored settings; their click handlers toggle them and
            // write them back to _Config.
            menuGridShow.Checked = _Config.GridShow;
            menuRulerShow.Checked = _Config.RulerShow;

            // Перестроить дерево объектов
            TreeLoad();

            // Выставить фоновый цвет для страницы по умолчанию
            splitDoc.Panel1.BackColor = Color.FromArgb(_Config.iColor);

            // Перерисовать панель с графическим шаблоном страницы
            PanelPageRedraw();
            // panelPage starts hidden in InitializeComponent and is shown only after
            // PanelPageRedraw has sized and centred it.
            panelPage.Visible = true;
            // The section panels are added once here; ClearAll later clears and re-adds them each
            // time a report is replaced.
            panelPage.Controls.Add(panelTableHeader);
            panelPage.Controls.Add(panelGroupHeader);
            panelPage.Controls.Add(panelTableData);
            panelPage.Controls.Add(panelReportFooter);

            // Добавить линейку на панель предпросмотра
            splitDoc.Panel1.Controls.Add(panelRuler);
            // PanelPageRedraw keeps the page at least 20 pixels from the top, so this 19-pixel
            // ruler does not cover it; BringToFront keeps the ruler above panelPage if they
            // overlap.
            panelRuler.Height = 19; // Высота линейки в пикселах
            panelRuler.BackColor = Color.LightGray; // Цвет фона линейки
            panelRuler.BorderStyle = BorderStyle.FixedSingle; // Бордюр панели
            panelRuler.BringToFront();

            // Отобразить страницу в режиме предпросмотра
            _Preview.Preview(_Doc.Document);
            // The status bar shows the preview's zoom percentage, not the design scale
            // _Config.Zoom.
            statusZoom.Text = ClassLoc.St("Масштаб|Zoom") + ": " + _Preview.Zoom.ToString() + "%";

            // Only changes the status text from "FREE", set in InitializeComponent, to "PRO".
            if (ClassLib.Pro)
            {
                statusLic.Text = "PRO";
            }
        }

        /// <summary>
        /// Drives the splash screen as it reports its start-up phases; sender is the FormInit shown
        /// in FormMain_Load.
        /// </summary>
        private void frmInit_EventInitPhase(object sender, int Phase)
        {
            switch (Phase)
            {
                // Phases 1 and 2 each show a message and start a delay of 1100 ms on the splash;
                // phase 3 closes it. Any other phase number is ignored.
                case 1:
                    (sender as FormInit).RefreshInfo(ClassLoc.St("Идет загрузка приложения|Loading application") + "...");
                    (sender as FormInit).StartDelay(1100);
                    break;
                case 2:
                    (sender as FormInit).RefreshInfo(ClassLoc.St("Идет подготовка данных|Initialization of data") + "...");
                    (sender as FormInit).StartDelay(1100);
                    break;
                case 3:
                    (sender as FormInit).Close();
                    break;
            }
        }

        /// <summary>
        /// Asks before closing, with No as the default button, so pressing Enter keeps the program
        /// open.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The language switch sets FlagClose before closing, because it has already asked its
            // own question.
            if (FlagClose) return;
            if (MessageBox.Show(this, ClassLoc.St("Завершить работу приложения?|Do you really want to close the program?"), ClassLoc.St("Выход|Exit"), 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                e.Cancel = true; return;
            }
        }

        /// <summary>
        /// Fires every 1000 ms (Interval set in InitializeComponent) and shows the date and time in
        /// the current culture's short date and long time formats.
        /// </summary>
        private void timerSec_Tick(object sender, EventArgs e)
        {
            statusDate.Text = DateTime.Now.ToShortDateString();
            statusTime.Text = DateTime.Now.ToLongTimeString();
        }

        /// <summary>
        /// Starts a drag: records the grab point, picks Move or Size from the cursor, and selects
        /// the object's tree node.
        /// </summary>
        private void widget_MouseDown(object sender, MouseEventArgs e)
        {
            // Сохранить позицию указателя мыши для работы в последующих событиях
            ClassWidget w = (sender as ClassWidget);
            mousePoint = e.Location;
            // The cursor was set by the preceding MouseMove, so a press on an edge pixel resizes
            // and a press anywhere inside moves the widget.
            if (w.Cursor == Cursors.SizeWE || w.Cursor == Cursors.SizeNS)
                mouseMode = enumMode.Size;
            else
                mouseMode = enumMode.Move;

            // Выделить соответствующий объект в дереве секций
            TreeNode tn = w.PObject.PNode;
            // Selecting the node raises treeDoc_AfterSelect, which marks this widget active and
            // loads its object into the property grid.
            treeDoc.SelectedNode = tn;
        }

        /// <summary>
        /// Ends a drag; the grid refresh shows the millimetre values that MouseMove wrote into the
        /// object while dragging.
        /// </summary>
        private void widget_MouseUp(object sender, MouseEventArgs e)
        {
            // Сброс признака состояния мыши
            mouseMode = enumMode.None;

            // Обновить состояние редактора свойств объекта
            prop.Refresh();
        }

        /// <summary>
        /// Runs on every pointer move over a widget: updates the edge cursor, then, while a button
        /// is held, moves or resizes the widget, clamps it inside its parent panel and writes the
        /// result into the object in millimetres.
        /// </summary>
        private void widget_MouseMove(object sender, MouseEventArgs e)
        {
            ClassWidget w = (sender as ClassWidget);

            // Сброс состояния курсора
            w.Cursor = Cursors.Hand;

            // Выяснить положение указателя мыши в окне объекта
            if (e.X == 0) { w.Cursor = Cursors.SizeWE; mouseDirection = enumDirection.Left; }
            // The edge tests run in the order Left, Right, Up, Down, so a later match wins: at the
            // bottom-right corner the cursor is SizeNS and the direction is Down. The right and
            // bottom zones are 2 pixels wide, the left and top zones only pixel 0. The tests also
            // run during a drag, so the direction follows the pointer.
            if (e.X >= w.Width - 2) { w.Cursor = Cursors.SizeWE; mouseDirection = enumDirection.Right; }
            if (e.Y == 0) { w.Cursor = Cursors.SizeNS; mouseDirection = enumDirection.Up; }
            if (e.Y >= w.Height - 2) { w.Cursor = Cursors.SizeNS; mouseDirection = enumDirection.Down; }

            // None returns before any geometry or model update, so merely hovering never sets
            // FlagChanged.
            switch (mouseMode)
            {
                case enumMode.None:
                    // Просто выход, нет зажатия кнопки мыши
                    return;

                // The widget moves by the pointer's offset from the grab point; because the widget
                // follows the pointer, that point stays valid. Example: grabbed at (10, 5),
                // pointer now at (14, 5): Left grows by 4.
                case enumMode.Move:
                    // Перемещение объекта по экрану
                    w.Left = w.Left + (e.X - mousePoint.X);
                    w.Top = w.Top + (e.Y - mousePoint.Y);

                    break;

                case enumMode.Size:
                    // Изменение размера объекта за направляющие
                    switch (mouseDirection)
                    {
                        // The width grows by as much as the pointer moved left, and Left shifts by
                        // the same amount, so the right edge stays put. Example: grab X 0, Width
                        // 100, Left 50, pointer at X -3: Width 103, Left 47.
                        case enumDirection.Left:
                            // Изменение ширины
                            w.Width = w.Width + (mousePoint.X - e.X);
                            // Смещение
                            w.Left = w.Left + (e.X - mousePoint.X);

                            break;

                        case enumDirection.Right:
                            // Изменение ширины
                            w.Width = w.Width + (e.X - mousePoint.X);
                            // The widget's origin does not move when the right edge is dragged, so
                            // the grab point must advance or the same delta would be added again.
                            // Example: Width 100, grab X 98, pointer at X 103: Width 105 and a new
                            // grab X of 103.
                            mousePoint = e.Location;

                            break;

                        // Mirrors the Left case on the vertical axis: the height grows upward and
                        // Top shifts, so the bottom edge stays put.
                        case enumDirection.Up:
                            // Изменение высоты
                            w.Height = w.Height + (mousePoint.Y - e.Y);
                            // Смещение
                            w.Top = w.Top + (e.Y - mousePoint.Y);

                            break;

                        case enumDirection.Down:
                            // Изменение высоты
                            w.Height = w.Height + (e.Y - mousePoint.Y);
                            // Mirrors the Right case: the grab point follows the pointer because
                            // the top edge is fixed.
                            mousePoint = e.Location;

                            break;
                    }

                    break;
            }

            // Ограничения позиции объекта
            if (w.Left < 0) w.Left = 0;
            // Left and Top are clamped at 0 before the far edges are checked against the parent
            // panel.
            if (w.Top < 0) w.Top = 0;
            // A widget whose far edge reaches the parent's width or height is pulled back to end 1
            // pixel inside it. Example: panel 800 wide, widget 100 wide at Left 750: Left becomes
            // 699. Only the position changes, so a widget wider than its panel ends with a
            // negative Left.
            if (w.Left + w.Width >= w.ParentPanel.Width) w.Left = w.ParentPanel.Width - w.Width - 1;
            if (w.Top + w.Height >= w.ParentPanel.Height) w.Top = w.ParentPanel.Height - w.Height - 1;

            // Обновление состояния
            w.Refresh();
            // The widget's Tag is read as its ClassObject, and pixels become millimetres by
            // integer division: Left 37 at Zoom 4 is stored as 9 mm. The widget keeps 37 until
            // prop_PropertyValueChanged multiplies back, giving 36.
            ClassObject o = (ClassObject)w.Tag;
            o.Left = w.Left / _Config.Zoom;
            o.Top = w.Top / _Config.Zoom;
            o.Width = w.Width / _Config.Zoom;
            o.Height = w.Height / _Config.Zoom;

            // Set on every move while a button is held, even if nothing moved.
            FlagChanged = true;
        }

        /// <summary>
        /// Discards the current template after confirmation and starts an empty one; the preview is
        /// not regenerated here but on Refresh.
        /// </summary>
        private void menuFileNew_Click(object sender, EventArgs e)
        {
            // Создать новый документ
            if (FlagChanged)
            {
                if (MessageBox.Show(this, ClassLoc.St("Изменения в шаблоне не сохранены|Changes to template not saved") + Environment.NewLine + 
                    ClassLoc.St("Продолжить без сохранения?|Continue without saving?"), ClassLoc.St("Предупреждение|Warning"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return;
                // Сброс флага
                FlagChanged = false;
            }

            // _Report is assigned before ClearAll because TreeLoad, called from ClearAll, binds
            // the tree tags to the _Report field.
            _Report = new Report();
            ClearAll(_Report);
            PanelPageRedraw();
            // "..." marks that no file path is known, matching the disabled Save commands.
            statusInfo.Text = "...";
            menuSave.Enabled = false;
            toolSave.Enabled = false;
        }

        /// <summary>
        /// Asks about unsaved changes, lets the user pick a file, loads it or falls back to a blank
        /// report, then rebuilds the tree, the widgets and the page.
        /// </summary>
        private void menuFileOpen_Click(object sender, EventArgs e)
        {
            // Открыть файл документа из указанного пользователем места
            if (FlagChanged)
            {
                if (MessageBox.Show(this, ClassLoc.St("Изменения в шаблоне не сохранены|Changes to template not saved") + Environment.NewLine +
                    ClassLoc.St("Продолжить без сохранения?|Continue without saving?"), ClassLoc.St("Предупреждение|Warning"),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    return;
                // Сброс флага
                FlagChanged = false;
            }

            // Показать диалог открытия файла
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            // The dialog filter alternates display text and pattern separated by bars, so each
            // localised text must come back as a single part; FilterIndex 1 selects the XML entry.
            openFileDialog1.Filter = ClassLoc.St("XML файлы|XML files") + " (*.xml)" + "|*.xml" + "|" + ClassLoc.St("Все файлы|All files") + " (*.*)" + "|*.*";
            openFileDialog1.FilterIndex = 1;
            openFileDialog1.Title = ClassLoc.St("Открыть шаблон отчета|Open template");

            if (openFileDialog1.ShowDialog(this) != DialogResult.OK) return;
            if (openFileDialog1.FileName == null) return;

            // Загрузить шаблон отчета из файла
            _Report = Report.Load(openFileDialog1.FileName);
            // If loading fails, a blank report takes its place so that the tree and panels still
            // have something to bind to, also while the message below repaints the page.
            if (_Report == null)
            {
                _Report = new Report();
                MessageBox.Show(this, ClassLoc.St("Файл поврежден или имеет недопустимый формат|The file is corrupt or has invalid format"),
                    ClassLoc.St("Открыть файл|Open template"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Runs after the load, so the tree is bound to the report just read, and every widget
            // of the previous template is removed.
            ClearAll(_Report);

            // Each section node under the root gets a child node and a widget per object. d1 and
            // d7 are matched by name because their tags hold margins rather than a ClassSection,
            // and the other section nodes' tags are cast to ClassSection for their object lists.
            foreach (TreeNode n1 in treeDoc.Nodes["g"].Nodes)
            {
                // Заполнение дерева объектов
                List<ClassObject> lo;
                if (n1.Name == "d1") lo = _Report.Page.Objects;
                else if (n1.Name == "d7") lo = _Report.Page1.Objects;
                else lo = ((ClassSection)n1.Tag).Objects;

                foreach (ClassObject obj in lo)
                {
                    TreeNode tn = new TreeNode();
                    // Only the "i" prefix matters to treeDoc_AfterSelect, which uses it to treat
                    // the node as an object.
                    tn.Name = "i" + UID.ToString();
                    tn.Text = obj.Name; tn.ImageKey = "tag"; tn.SelectedImageKey = "tag";
                    tn.Tag = obj;
                    n1.Nodes.Add(tn);
                    n1.Expand();
                    AddObject(obj, n1, tn);
                }
            }

            // Sizes the page for the loaded orientation and repaints it, so grid, margins and
            // sections match the new report.
            PanelPageRedraw();
            panelPage.Invalidate();

            // statusInfo.Text holds the path that menuSave_Click later writes to, so it must be
            // the full file name.
            statusInfo.Text = openFileDialog1.FileName;
            menuSave.Enabled = true;
            toolSave.Enabled = true;
        }

        /// <summary>
        /// Saves to the path shown in statusInfo.Text; the command is enabled only after Open or
        /// Save As has put a real path there.
        /// </summary>
        private void menuSave_Click(object sender, EventArgs e)
        {
            // Сохранить файл документа в файл по ранее назначенному пути
            if (_Report.SaveAs(statusInfo.Text))
            {
                MessageBox.Show(this, ClassLoc.St("Сохранение завершено|File saved"), ClassLoc.St("Сохранить|Save"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Only a successful save clears FlagChanged; after a failure the template still
                // counts as changed.
                FlagChanged = false;
            }
            else
                MessageBox.Show(this, ClassLoc.St("Сбой при сохранении файла|Failed to save file"), ClassLoc.St("Сохранить|Save"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Asks for a path, saves there, and on success makes that path the target of later Save
        /// commands.
        /// </summary>
        private void menuSaveAs_Click(object sender, EventArgs e)
        {
            // Сохранение файла документа в файл по другому пути
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();

            // With AddExtension and DefaultExt set, a name typed without an extension gets ".xml";
            // the dialog starts with Report.xml in the program's folder.
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.DefaultExt = "xml";
            saveFileDialog1.FileName = "Report.xml";
            saveFileDialog1.Filter = ClassLoc.St("XML файлы|XML files") + " (*.xml)" + "|*.xml" + "|" + ClassLoc.St("Все файлы|All files") + " (*.*)" + "|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.InitialDirectory = Application.StartupPath;
            saveFileDialog1.Title = ClassLoc.St("Сохранить отчет в файл|Save the report template to a file");

            // Only Cancel returns here; any other result goes on to the save.
            if (saveFileDialog1.ShowDialog(this) == DialogResult.Cancel) return;
            if (saveFileDialog1.FileName == null) return;

            // Сохранить шаблон отчета в файл
            if (_Report.SaveAs(saveFileDialog1.FileName))
                MessageBox.Show(this, ClassLoc.St("Сохранение завершено|File saved"), ClassLoc.St("Сохранить|Save"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                MessageBox.Show(this, ClassLoc.St("Сбой при сохранении файла|Failed to save file"), ClassLoc.St("Сохранить|Save"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Запомнить имя файла
            statusInfo.Text = saveFileDialog1.FileName;
            // These run only after a successful save, because a failure returns earlier and leaves
            // the old path and flags as they were.
            menuSave.Enabled = true;
            toolSave.Enabled = true;
            FlagChanged = false;
        }

        /// <summary>
        /// Prints the template through ClassPrint with the current row-count setting.
        /// </summary>
        private void menuPrint_Click(object sender, EventArgs e)
        {
            // Напечатать отчет
            ClassPrint print = new ClassPrint();
            // Инициализация количества записей
            _Doc.RowCount = _Config.RowCount;

            // RowCount is copied from the settings just before printing, the same way Refresh
            // does, so both use the current value.
            print.Print(_Doc);
        }

        /// <summary>
        /// Adds an object of the kind chosen in FormObjects to the selected section, creating its
        /// tree node, its widget and its entry in the model.
        /// </summary>
        private void menuObjectAdd_Click(object sender, EventArgs e)
        {
            // Добавить объект в секцию
            ClassFactory.EnumSection es;
            // The selected node's name decides the section kind; d1 and d7 both map to Page, and
            // the root or object nodes return (AfterSelect also disables Add for them).
            switch (treeDoc.SelectedNode.Name)
            {
                case "d1": es = ClassFactory.EnumSection.Page; break;
                case "d2": es = ClassFactory.EnumSection.ReportHeader; break;
                case "d3": es = ClassFactory.EnumSection.TableHeader; break;
                case "d4": es = ClassFactory.EnumSection.GroupHeader; break;
                case "d5": es = ClassFactory.EnumSection.TableData; break;
                case "d6": es = ClassFactory.EnumSection.ReportFooter; break;
                case "d7": es = ClassFactory.EnumSection.Page; break;
                default: return;
            }

            // FormObjects is given the section kind; anything but OK leaves the tree and the model
            // unchanged.
            FormObjects f = new FormObjects(es);
            if (f.ShowDialog(this) != DialogResult.OK) return;

            ClassObject obj = f.SelectedObject;

            // UID is incremented before naming, so added objects get node names "i1", "i2" and so
            // on.
            UID++;
            TreeNode tn = new TreeNode();
            tn.Name = "i" + UID.ToString(); tn.Text = obj.Name; tn.ImageKey = "tag"; tn.SelectedImageKey = "tag";
            tn.Tag = obj;
            treeDoc.SelectedNode.Nodes.Add(tn);
            treeDoc.SelectedNode.Expand();
            // AddObject puts the widget in the section's panel first; the object then joins the
            // model list, chosen the same way as in menuFileOpen_Click.
            AddObject(obj, treeDoc.SelectedNode, tn);

            if (treeDoc.SelectedNode.Name == "d1") _Report.Page.Objects.Add(obj);
            else if (treeDoc.SelectedNode.Name == "d7") _Report.Page1.Objects.Add(obj);
            else ((ClassSection)treeDoc.SelectedNode.Tag).Objects.Add(obj);
            FlagChanged = true;
        }

        /// <summary>
        /// Copies the selected object through its type's copy constructor and adds the copy to the
        /// same section.
        /// </summary>
        private void toolObjectClone_Click(object sender, EventArgs e)
        {
            // Клонирование объекта отчета
            ClassObject objN = (ClassObject)treeDoc.SelectedNode.Tag;
            ClassObject obj;

            // Dispatch is on the runtime type name as a string, so a type with no case here, or
            // one that is renamed, makes the command do nothing.
            switch (objN.GetType().Name)
            {
                case "ClassObjectDate": obj = new ClassObjectDate((ClassObjectDate)objN); break;
                case "ClassObjectField": obj = new ClassObjectField((ClassObjectField)objN); break;
                case "ClassObjectImage": obj = new ClassObjectImage((ClassObjectImage)objN); break;
                case "ClassObjectLine": obj = new ClassObjectLine((ClassObjectLine)objN); break;
                case "ClassObjectNumber": obj = new ClassObjectNumber((ClassObjectNumber)objN); break;
                case "ClassObjectText": obj = new ClassObjectText((ClassObjectText)objN); break;
                case "ClassObjectTime": obj = new ClassObjectTime((ClassObjectTime)objN); break;
                case "ClassObjectBarcode": obj = new ClassObjectBarcode((ClassObjectBarcode)objN); break;
                case "ClassObjectQRcode": obj = new ClassObjectQRcode((ClassObjectQRcode)objN); break;
                default: return;
            }

            UID++;
            TreeNode tn = new TreeNode();
            tn.Name = "i" + UID.ToString(); tn.Text = obj.Name; tn.ImageKey = "tag"; tn.SelectedImageKey = "tag";
            tn.Tag = obj;
            // The copy goes under the original's section node; the selection stays on the
            // original, so the Parent lookups below still name that section.
            treeDoc.SelectedNode.Parent.Nodes.Add(tn);
            AddObject(obj, treeDoc.SelectedNode.Parent, tn);

            if (treeDoc.SelectedNode.Parent.Name == "d1") _Report.Page.Objects.Add(obj);
            else if (treeDoc.SelectedNode.Parent.Name == "d7") _Report.Page1.Objects.Add(obj);
            else ((ClassSection)treeDoc.SelectedNode.Parent.Tag).Objects.Add(obj);
            FlagChanged = true;
        }

        /// <summary>
        /// Removes the selected object after confirmation: widget first, then its model entry, then
        /// its tree node.
        /// </summary>
        private void toolObjectDel_Click(object sender, EventArgs e)
        {
            // Удаление объекта отчета
            if (MessageBox.Show(this, ClassLoc.St("Удалить объект?|Delete object?"), ClassLoc.St("Удалить объект|Delete object"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;

            // The tree node is removed last because the lookups before it read SelectedNode and
            // its Parent to find the object and its section.
            ClassObject obj = (ClassObject)treeDoc.SelectedNode.Tag;
            ClassWidget w = obj.Widget;
            w.ParentPanel.Controls.Remove(w);
            w.ParentPanel.Invalidate();
            if (treeDoc.SelectedNode.Parent.Name == "d1") _Report.Page.Objects.Remove(obj);
            else if (treeDoc.SelectedNode.Parent.Name == "d7") _Report.Page1.Objects.Remove(obj);
            else ((ClassSection)treeDoc.SelectedNode.Parent.Tag).Objects.Remove(obj);
            treeDoc.SelectedNode.Remove();
            FlagChanged = true;
        }

        /// <summary>
        /// Changes only the preview zoom; the design page scale _Config.Zoom stays the same.
        /// </summary>
        private void menuZoomUp_Click(object sender, EventArgs e)
        {
            // Увеличить масштаб
            _Preview.ZoomPlus();
            statusZoom.Text = ClassLoc.St("Масштаб|Zoom") + ": " + _Preview.Zoom.ToString() + "%";
        }

        private void menuZoomDown_Click(object sender, EventArgs e)
        {
            // Уменьшить масштаб
            _Preview.ZoomMinus();
            statusZoom.Text = ClassLoc.St("Масштаб|Zoom") + ": " + _Preview.Zoom.ToString() + "%";
        }

        /// <summary>
        /// Toggles the grid, saves the setting at once, and invalidates the page so that
        /// panelPage_Paint draws or skips the grid.
        /// </summary>
        private void menuGridShow_Click(object sender, EventArgs e)
        {
            // Отобразить / скрыть нанесение сетки
            menuGridShow.Checked = !menuGridShow.Checked;
            _Config.GridShow = menuGridShow.Checked;
            _Config.Save();
            panelPage.Invalidate();
        }

        /// <summary>
        /// Invalidating Panel1 makes splitDoc_Panel1_Paint show or hide the ruler according to the
        /// new setting.
        /// </summary>
        private void menuRulerShow_Click(object sender, EventArgs e)
        {
            // Отобразить / скрыть линейку
            menuRulerShow.Checked = !menuRulerShow.Checked;
            _Config.RulerShow = menuRulerShow.Checked; _Config.Save();
            splitDoc.Panel1.Invalidate();
        }

        /// <summary>
        /// Copies the row count from the settings and renders the document again in the preview.
        /// </summary>
        private void menuRefresh_Click(object sender, EventArgs e)
        {
            // Перегенерировать страницы и вывести в предпросмотр
            _Doc.RowCount = _Config.RowCount;
            _Preview.Preview(_Doc.Document);
        }

        /// <summary>
        /// After OK only the canvas background colour is reapplied here from _Config.iColor.
        /// </summary>
        private void menuParam_Click(object sender, EventArgs e)
        {
            // Параметры предпросмотра
            FormParam frm = new FormParam();
            if (frm.ShowDialog(this) != DialogResult.OK) return;
            splitDoc.Panel1.BackColor = Color.FromArgb(_Config.iColor);
        }

        private void menuAbout_Click(object sender, EventArgs e)
        {
            // О программе
            FormAbout frm = new FormAbout();
            frm.ShowDialog(this);
        }

        /// <summary>
        /// Saves the language and closes at once, with FlagClose set to skip the exit question;
        /// ClassLib.Init picks the language up at the next start.
        /// </summary>
        private void toolLangEng_Click(object sender, EventArgs e)
        {
            // Английский язык
            if (MessageBox.Show("Language will be changed after restarting the program" + Environment.NewLine + "Apply the changes and close the program?",
                "English", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;

            // Сохранить конфигурацию
            _Config.Lang = "en"; _Config.Save();
            FlagClose = true;
            Close();
        }

        /// <summary>
        /// Same as toolLangEng_Click with "ru"; its message is always Russian because it is not
        /// passed through ClassLoc.
        /// </summary>
        private void toolLangRus_Click(object sender, EventArgs e)
        {
            // Русский язык
            if (MessageBox.Show("Язык интерфейса будет изменен после перезапуска программы" + Environment.NewLine + "Применить изменения и завершить программу?",
                "Русский", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;

            // Сохранить конфигурацию
            _Config.Lang = "ru"; _Config.Save();
            FlagClose = true;
            Close();
        }

        /// <summary>
        /// Goes through FormMain_FormClosing, which asks for confirmation.
        /// </summary>
        private void menuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Reacts to every tree selection, including the ones made by code in TreeLoad and
        /// widget_MouseDown.
        /// </summary>
        private void treeDoc_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Изменения состояний меню (группа, секция, объект)
            TreeNode tn = treeDoc.SelectedNode;
            // The first letter of the node name tells what was selected: "g" is the template root,
            // "d" a section, "i" an object; Add is enabled only for sections, Clone and Delete
            // only for objects.
            switch (tn.Name.Substring(0, 1))
            {
                case "g":
                    // Редактирование отчета
                    menuObjectAdd.Enabled = false;
                    menuObjectClone.Enabled = false;
                    menuObjectDel.Enabled = false;
                    toolObjectAdd.Enabled = false;
                    toolObjectClone.Enabled = false;
                    toolObjectDel.Enabled = false;
                    break;

                case "d":
                    // Выбраны заголовочные секции меню
                    menuObjectAdd.Enabled = true;
                    menuObjectClone.Enabled = false;
                    menuObjectDel.Enabled = false;
                    toolObjectAdd.Enabled = true;
                    toolObjectClone.Enabled = false;
                    toolObjectDel.Enabled = false;

                    break;

                case "i":
                    // Выбраны объекты в таблице
                    menuObjectAdd.Enabled = false;
                    menuObjectClone.Enabled = true;
                    menuObjectDel.Enabled = true;
                    toolObjectAdd.Enabled = false;
                    toolObjectClone.Enabled = true;
                    toolObjectDel.Enabled = true;

                    // Установить активность объекта
                    ClassWidget w = ((ClassObject)tn.Tag).Widget;
                    // The previously active widget is switched off and repainted before the new
                    // one is marked, so at most one widget is shown as active.
                    if (ActiveWidget != null)
                    {
                        ActiveWidget.Active = false;
                        ActiveWidget.Invalidate();
                    }
                    w.Active = true;
                    w.Invalidate();
                    ActiveWidget = w;

                    break;

            }

            // The grid edits whatever the node's Tag holds: the Page for the root, margins or a
            // section for "d" nodes, the object for "i" nodes. The page repaint then updates the
            // section highlight colours.
            prop.SelectedObject = tn.Tag;
            panelPage.Invalidate();
        }

        /// <summary>
        /// Writes grid edits back to the screen: object changes move and resize that widget, and
        /// any other change rebuilds the page.
        /// </summary>
        private void prop_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Обработка события в редакторе свойств
            if (treeDoc.SelectedNode.Name.Substring(0, 1) == "i")
            {
                // Если был изменен объект - перерисовать его на экране
                ClassObject obj = (ClassObject)treeDoc.SelectedNode.Tag;

                // Millimetres back to pixels: Left 9 mm at Zoom 4 puts the widget at 36 pixels.
                obj.Widget.Left = obj.Left * Config.Zoom;
                obj.Widget.Top = obj.Top * Config.Zoom;
                obj.Widget.Width = obj.Width * Config.Zoom;
                obj.Widget.Height = obj.Height * Config.Zoom;

                obj.Widget.Invalidate();
            }
            else
            {
                // Иначе - перерисовать страницу
                PanelPageRedraw();
                // A page, margin or section edit may change orientation, margins or heights, so
                // the page is resized, recentred and repainted.
                panelPage.Invalidate();
            }

            FlagChanged = true;
        }


        /// <summary>
        /// The grid is drawn first so that the margin frame and section outlines appear over it.
        /// </summary>
        private void panelPage_Paint(object sender, PaintEventArgs e)
        {
            if (_Config.GridShow) RedrawGrid(e.Graphics);
            RedrawColontitul(e.Graphics);
            RedrawSections(e.Graphics);
        }

        /// <summary>
        /// Rebuilds the fixed tree skeleton: the root "g" and sections "d1" to "d7", whose names
        /// the handlers rely on throughout.
        /// </summary>
        private void TreeLoad()
        {
            // Загрузить дерево объектов по шаблону
            treeDoc.Nodes.Clear();
            treeDoc.Nodes.Add("g", ClassLoc.St("Шаблон отчета|Report Template"), "folder", "folder");
            treeDoc.Nodes["g"].Nodes.Add("d1", ClassLoc.St("Колонтитулы|Page Margins"), "page", "page");
            treeDoc.Nodes["g"].Nodes.Add("d2", ClassLoc.St("Заголовок отчета|Report Header"), "page", "page");
            treeDoc.Nodes["g"].Nodes.Add("d3", ClassLoc.St("Заголовок таблицы|Table Header"), "page", "page");
            treeDoc.Nodes["g"].Nodes.Add("d4", ClassLoc.St("Заголовок группы|Group Header"), "page", "page");
            treeDoc.Nodes["g"].Nodes.Add("d5", ClassLoc.St("Строки данных|Data Rows"), "page", "page");
            treeDoc.Nodes["g"].Nodes.Add("d6", ClassLoc.St("Подвал отчета|Report Footer"), "page", "page");
            treeDoc.Nodes["g"].Nodes.Add("d7", ClassLoc.St("Колонтитулы стр.1|Page 1 Margins"), "page", "page");

            // The tags point into the current _Report, so the tree must be rebuilt whenever
            // _Report is replaced; ClearAll does this.
            treeDoc.Nodes["g"].Tag = _Report.Page;
            treeDoc.Nodes["g"].Nodes["d1"].Tag = _Report.Page.Margins;
            treeDoc.Nodes["g"].Nodes["d2"].Tag = _Report.ReportHeader;
            treeDoc.Nodes["g"].Nodes["d3"].Tag = _Report.TableHeader;
            treeDoc.Nodes["g"].Nodes["d4"].Tag = _Report.GroupHeader;
            treeDoc.Nodes["g"].Nodes["d5"].Tag = _Report.TableData;
            treeDoc.Nodes["g"].Nodes["d6"].Tag = _Report.ReportFooter;
            treeDoc.Nodes["g"].Nodes["d7"].Tag = _Report.Page1.Margins;

            treeDoc.Nodes["g"].ExpandAll();
            // Selecting the root raises treeDoc_AfterSelect, which disables the object commands
            // and shows the Page in the grid.
            treeDoc.SelectedNode = treeDoc.Nodes["g"];
        }

        /// <summary>
        /// Sizes panelPage to an A4 sheet (210 by 297 mm) at Zoom pixels per millimetre and centres
        /// it in the canvas.
        /// </summary>
        private void PanelPageRedraw()
        {
            // Перерисовать панель с графическим шаблоном страницы
            int pw = 210; // Ширина страницы (мм)
            int ph = 297; // Высота страницы (мм)
            int pz = _Config.Zoom; // Масштаб
            // Landscape swaps the two sides: at Zoom 4 it is 1188 by 840 pixels. Any other
            // orientation value leaves the size as it was.
            switch (_Report.Page.Orientation)
            {
                case ClassPage.ePage.Portrait:
                    panelPage.Width = pw * pz;
                    panelPage.Height = ph * pz;
                    break;
                case ClassPage.ePage.Landscape:
                    panelPage.Width = ph * pz;
                    panelPage.Height = pw * pz;
                    break;
            }
            // Автоматическое центрирование страницы
            int dx = (splitDoc.Panel1.Width - panelPage.Width) / 2;
            // Example: a canvas 1000 pixels wide and a page 840 wide give dx 80. A narrower canvas
            // gives dx 10, and dy is at least 20, which keeps the page below the 19-pixel ruler.
            int dy = (splitDoc.Panel1.Height - panelPage.Height) / 2;
            if (dx < 0) dx = 10; if (dy < 20) dy = 20;
            panelPage.Left = dx;
            panelPage.Top = dy;
        }

        /// <summary>
        /// Draws one dot every GridSize pixels on both axes into a bitmap, then draws it onto the
        /// page in one call.
        /// </summary>
        private void RedrawGrid(Graphics g)
        {
            int dP = _Config.GridSize; // Шаг сетки
            // A step below 1 turns the grid off, and it also stops the loops below from running
            // with a step of zero.
            if (dP < 1) return;

            // Определить насыщенность фонового цвета
            Color cP = panelPage.BackColor;
            // The weights give the perceived brightness of the page colour: white gives 255, so
            // the dots are black; a colour darker than 102 gets white dots.
            Color cG; int dS = (int)(0.3 * cP.R + 0.59 * cP.G + 0.11 * cP.B);
            if (dS < 102) cG = Color.White; else cG = Color.Black;

            // Подготовить изображение для сетки
            Bitmap b = new Bitmap(panelPage.Width, panelPage.Height);
            // Example: a step of 10 on an 840 by 1188 page gives 84 by 119 dots.
            for (int x = 0; x < panelPage.Width; x += dP)
                for (int y = 0; y < panelPage.Height; y += dP)
                    b.SetPixel(x, y, cG);

            // Отобразить сетку
            g.DrawImageUnscaled(b, 0, 0);
            b.Dispose();
        }

        /// <summary>
        /// Draws the area inside the margins as a frame: blue dashes when the page margins node is
        /// selected, red dashes for the page 1 margins, otherwise grey dots using the page margins.
        /// </summary>
        private void RedrawColontitul(Graphics g)
        {
            int Z;
            Color c;
            ClassMargins m;
            DashStyle dS;

            // Расчет габаритов колонтитулов страниц
            Z = _Config.Zoom;
            if (treeDoc.SelectedNode.Name == "d1")
            {
                c = Color.Blue;
                m = _Report.Page.Margins;
                dS = DashStyle.Dash;
            }
            else if (treeDoc.SelectedNode.Name == "d7")
            {
                c = Color.Red;
                m = _Report.Page1.Margins;
                dS = DashStyle.Dash;
            }
            else
            {
                c = Color.Gray;
                m = _Report.Page.Margins;
                dS = DashStyle.Dot;
            }

            // Example: margins of 10 mm on each side at Zoom 4 on an 840-pixel page give a frame
            // from x = 40 that is 760 pixels wide.
            Rectangle r = new Rectangle(m.Left * Z, m.Top * Z, (panelPage.Width - (m.Right + m.Left) * Z), (panelPage.Height - (m.Bottom + m.Top) * Z));
            Pen p = new Pen(c);
            p.DashStyle = dS;
            g.DrawRectangle(p, r);
        }

        /// <summary>
        /// Stacks the sections down the page from the top margin, each starting where the one above
        /// ends.
        /// </summary>
        public void RedrawSections(Graphics g)
        {
            // Графика секций страниц
            int y, h, z, w;

            // Расчет габаритов секций
            z = _Config.Zoom;
            w = panelPage.Width - (_Report.Page.Margins.Right + _Report.Page.Margins.Left) * z;
            Color c = Color.Gray;

            // The report header has no panel and is only outlined through RedrawSection. Example:
            // top margin 10, report header 20 and table header 8 put the table header at 30 mm
            // (120 pixels at Zoom 4) and the group header at 38 mm.
            y = _Report.Page.Margins.Top; h = _Report.ReportHeader.Height;
            if (treeDoc.SelectedNode.Name == "d2") c = Color.Blue; else c = Color.Gray;
            RedrawSection(g, y, h, c);

            y = y + h; h = _Report.TableHeader.Height;
            // Each panel is marked active only when its own section node is selected, and is
            // invalidated so that it repaints with the new state.
            if (treeDoc.SelectedNode.Name == "d3") panelTableHeader.Active = true; else panelTableHeader.Active = false;
            panelTableHeader.Top = y * z;
            panelTableHeader.Left = _Report.Page.Margins.Left * z;
            panelTableHeader.Height = h * z;
            panelTableHeader.Width = w;
            panelTableHeader.Invalidate();

            y = y + h; h = _Report.GroupHeader.Height;
            if (treeDoc.SelectedNode.Name == "d4") panelGroupHeader.Active = true; else panelGroupHeader.Active = false;
            panelGroupHeader.Top = y * z;
            panelGroupHeader.Left = _Report.Page.Margins.Left * z;
            panelGroupHeader.Height = h * z;
            panelGroupHeader.Width = w;
            panelGroupHeader.Invalidate();

            y = y + h; h = _Report.TableData.Height;
            if (treeDoc.SelectedNode.Name == "d5") panelTableData.Active = true; else panelTableData.Active = false;
            panelTableData.Top = y * z;
            panelTableData.Left = _Report.Page.Margins.Left * z;
            panelTableData.Height = h * z;
            panelTableData.Width = w;
            panelTableData.Invalidate();

            y = y + h; h = _Report.ReportFooter.Height;
            if (treeDoc.SelectedNode.Name == "d6") panelReportFooter.Active = true; else panelReportFooter.Active = false;
            panelReportFooter.Top = y * z;
            panelReportFooter.Left = _Report.Page.Margins.Left * z;
            panelReportFooter.Height = h * z;
            panelReportFooter.Width = w;
            panelReportFooter.Invalidate();
        }
        /// <summary>
        /// Outlines one section from its top Y and height H in millimetres, using the same left
        /// edge and width as the section panels so that all of them line up.
        /// </summary>
        public void RedrawSection(Graphics g, int Y, int H, Color c)
        {
            // Графика секции
            int y, h, z, w;
            // Расчет габаритов области вывода
            z = _Config.Zoom;
            y = Y * z;
            w = panelPage.Width - (_Report.Page.Margins.Right + _Report.Page.Margins.Left) * z;
            h = H * z;

            Rectangle r = new Rectangle(_Report.Page.Margins.Left * z, y, w, h);
            Pen p = new Pen(c);

            // Доп. графика для секций страниц
            if (c == Color.Blue) p.DashStyle = DashStyle.Dash; else p.DashStyle = DashStyle.Dot;

            // Blue is passed only for the selected section, so selection shows as dashes and every
            // other section as dots.
            g.DrawRectangle(p, r);
        }

        /// <summary>
        /// Empties the canvas and attaches a new report, leaving only the four empty section panels
        /// on the page and a fresh tree.
        /// </summary>
        private void ClearAll(Report newReport)
        {
            // Очистка предыдуего отчета
            panelTableHeader.Controls.Clear();
            panelGroupHeader.Controls.Clear();
            panelTableData.Controls.Clear();
            panelReportFooter.Controls.Clear();
            // Clearing panelPage also detaches the section panels and any page-level widgets; the
            // section panels' own clears drop their widgets, then the empty panels are added back.
            panelPage.Controls.Clear();

            // Выделить память для нового документа
            _Doc.Rep = newReport;

            panelPage.Controls.Add(panelTableHeader);
            panelPage.Controls.Add(panelGroupHeader);
            panelPage.Controls.Add(panelTableData);
            panelPage.Controls.Add(panelReportFooter);

            // Загрузить дерево объектов
            TreeLoad();
        }

        /// <summary>
        /// Builds the on-screen widget for an object, wires the drag handlers and the context menu,
        /// and links object, widget and tree node to each other.
        /// </summary>
        private void AddObject(ClassObject obj, TreeNode nodeSection, TreeNode nodeObject)
        {
            // Добавить объект в коллекцию, создать объект с размещением на панели страницы
            ClassWidget w = ClassFactory.CreateWidget(obj);
            w.ContextMenuStrip = contextMenu;
            w.MouseDown += new MouseEventHandler(widget_MouseDown);
            w.MouseUp += new MouseEventHandler(widget_MouseUp);
            w.MouseMove += new MouseEventHandler(widget_MouseMove);

            // Sections d3 to d6 have their own panels; d1, d2 and d7 objects fall to panelPage.
            // ParentPanel is what the drag clamping and deletion use.
            switch (nodeSection.Name)
            {
                case "d3": panelTableHeader.Controls.Add(w); w.ParentPanel = panelTableHeader; break;
                case "d4": panelGroupHeader.Controls.Add(w); w.ParentPanel = panelGroupHeader; break;
                case "d5": panelTableData.Controls.Add(w); w.ParentPanel = panelTableData; break;
                case "d6": panelReportFooter.Controls.Add(w); w.ParentPanel = panelReportFooter; break;
                default: panelPage.Controls.Add(w); w.ParentPanel = panelPage; break;
            }
            w.ParentPanel.Invalidate();

            // These back references let widget_MouseDown find the tree node and let deletion,
            // selection and the header menus find the widget.
            obj.PNode = nodeObject;
            obj.Widget = w;
        }

        /// <summary>
        /// Shows or hides the ruler each time the canvas repaints, following the setting.
        /// </summary>
        private void splitDoc_Panel1_Paint(object sender, PaintEventArgs e)
        {
            if (_Config.RulerShow)
                RedrawRuler(e.Graphics);
            else
                panelRuler.Visible = false;
        }

        /// <summary>
        /// Follows panelPage's current Left, which also moves when the canvas scrolls, so the ruler
        /// stays aligned with the page.
        /// </summary>
        private void RedrawRuler(Graphics g)
        {
            // Обновляет положение линейки на краю просмотра отчета
            panelRuler.Top = 0; // Расположить вверху панели предпросмотра
            panelRuler.Left = panelPage.Left; // Следовать за левой гранью панели с полосами просмотра
            panelRuler.Width = panelPage.Width; // Линейка шириной по размеру страницы на экране
            panelRuler.Visible = true;
        }

        /// <summary>
        /// The four header and footer view commands only change widget visibility on the canvas;
        /// the objects, the printout and the settings are not touched.
        /// </summary>
        private void menuColonHideAll_Click(object sender, EventArgs e)
        {
            // Скрыть все колонтитулы
            foreach (ClassObject o in _Report.Page.Objects)
            {
                o.Widget.Visible = false;
            }
            foreach (ClassObject o in _Report.Page1.Objects)
            {
                o.Widget.Visible = false;
            }
        }


        /// <summary>
        /// Shows only the page 1 header and footer objects.
        /// </summary>
        private void menuColonOnly1_Click(object sender, EventArgs e)
        {
            // Только 1-ый страничный колонтитул
            foreach (ClassObject o in _Report.Page.Objects)
            {
                o.Widget.Visible = false;
            }
            foreach (ClassObject o in _Report.Page1.Objects)
            {
                o.Widget.Visible = true;
            }
        }

        /// <summary>
        /// Shows only the header and footer objects of the other pages.
        /// </summary>
        private void menuColonWithout1_Click(object sender, EventArgs e)
        {
            // Без 1-ого страничного колонтитула
            foreach (ClassObject o in _Report.Page.Objects)
            {
                o.Widget.Visible = true;
            }
            foreach (ClassObject o in _Report.Page1.Objects)
            {
                o.Widget.Visible = false;
            }
        }

        /// <summary>
        /// Makes every header and footer object visible again.
        /// </summary>
        private void menuColonShowAll_Click(object sender, EventArgs e)
        {
            // Показать все колонтитулы
            foreach (ClassObject o in _Report.Page.Objects)
            {
                o.Widget.Visible = true;
            }
            foreach (ClassObject o in _Report.Page1.Objects)
            {
                o.Widget.Visible = true;
            }
        }
    }
}
