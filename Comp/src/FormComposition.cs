/*
 * Shows and edits the list of positions that make up one item's composition for a chosen ESI
 * version, in a ListView grouped by section. RefreshTable loads the positions from the database
 * into Positions and swaps in cached documents, products and components. It then turns each
 * position into a ClassSpec row in Specs, and RefreshView draws those rows, totals their cost and
 * calls RefreshCommands. Every add path builds a ClassSpec together with a ClassSpecPos and hands
 * both to SavePos, which writes the database first and only on success appends to Specs. Delete
 * and edit also change the database before the screen, while clear, copy and import reload
 * everything through LoadData. Buttons depend on the row count, the selection, the ESI being in
 * Draft state and the active user's right to edit design documents.
 */
using Torlafen;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Состав изделия к ЭСИ
    /// </summary>
    public partial class FormComposition : Form
    {
        #region *** Data field ***
        private ClassDB DB;                     // База данных
        private ClassConfig Config;             // Конфигурация
        private ClassTabMenuL TabMenuL;         // Настройка таблицы
        private List<ClassSpec> Specs;          // Набор данных
        /// <summary>
        /// FormComposition_Load only loads positions when ID is not 0. The constructor replaces a
        /// null argument with an empty ClassEsiInfo, so ID, State and Product can be read without
        /// null checks.
        /// </summary>
        private ClassEsiInfo EsiInfo;           // Данные выбранной ЭСИ
        /// <summary>
        /// Refilled by DB.SpecPosLoad in RefreshTable. Specs is rebuilt from it, and each ClassSpec
        /// keeps a reference back to its row through SpecPos.
        /// </summary>
        private ClassList<ClassSpecPos> Positions;
        /// <summary>
        /// Reset to zero and summed again on every RefreshView, then shown in statusCount.
        /// </summary>
        private Decimal Amount;                 // Итоговая сумма
        #endregion

        #region *** Init form ***
        /// <summary>
        /// InitializeComponent has to run first so that the controls exist for AdjustForm,
        /// ClassTabMenuL, the key handling and Translate to work on.
        /// </summary>
        public FormComposition(ClassDB objDB, ClassConfig objConfig, ClassEsiInfo objEsiInfo = null)
        {
            // Вызываем конструктор формы
            InitializeComponent();

            // Входные параметры
            DB = objDB;
            Config = objConfig;
            EsiInfo = objEsiInfo;
            if (EsiInfo == null) EsiInfo = new ClassEsiInfo();

            Specs = new List<ClassSpec>();
            Positions = new ClassList<ClassSpecPos>();

            // Адаптация формы
            ClassUI.AdjustForm(this);

            // Настройка параметра таблицы (ModView после AdjustForm)
            TabMenuL = new ClassTabMenuL(view);

            // Клавиши она-жми на форме
            ClassKeyPressed.ControlForm(Config, this);

            // Локализируем форму
            ClassLoc.Translate(this);
        }

        /// <summary>
        /// RefreshCommands runs here while the table is still empty, so export, edit, copy, delete
        /// and clear start disabled.
        /// </summary>
        private void FormComposition_Load(object sender, EventArgs e)
        {
            // Включаем / отключаем инструменты
            RefreshCommands();

            // настройка таблицы
            refESI.EnabledDel = false;
            view.View = View.Details;
            view.AllowColumnReorder = true;
            view.FullRowSelect = true;
            view.GridLines = true; //сетка как у всех таблиц
            view.LabelEdit = false;
            view.MultiSelect = false;
            view.Scrollable = true;
            view.ShowGroups = true;
            // RefreshView finds a row's group with SectionCode.ToString(), so these keys have to
            // equal the numeric values of the ClassSpec section constants. A code with no matching
            // key leaves the row with no group.
            view.Groups.Add("1", ClassLoc.S("Документация"));
            view.Groups.Add("2", ClassLoc.S("Комплексы"));
            view.Groups.Add("3", ClassLoc.S("Сборочные единицы"));
            view.Groups.Add("4", ClassLoc.S("Детали"));
            view.Groups.Add("5", ClassLoc.S("Стандартные изделия"));
            view.Groups.Add("6", ClassLoc.S("Прочие изделия"));
            view.Groups.Add("7", ClassLoc.S("Материалы"));


            // Добавление столбцов в таблицу
            view.Columns.Add("", 30);
            // The Name keys Pos, Des, Name, Unit and Qty are what RefreshView's switch matches.
            // The unnamed first column is filled by the item's own Text and image, not by a
            // subitem.
            view.Columns.Add("Pos", ClassLoc.S("Поз."), 40, HorizontalAlignment.Center, "");
            view.Columns.Add("Des", ClassLoc.S("Обозначение"), 140);
            view.Columns.Add("Name", ClassLoc.S("Наименование"), 240);
            view.Columns.Add("Unit", ClassLoc.S("Ед.изм."), 60, HorizontalAlignment.Center, "");
            view.Columns.Add("Qty", ClassLoc.S("Кол."), 60, HorizontalAlignment.Right, "");

            // Pending window messages, such as painting the newly shown form, are handled before
            // the database load starts.
            Application.DoEvents();

            // Заполняем формы
            if (EsiInfo.ID != 0) LoadData();
        }

        // Обновляем содержимое таблицы
        private void RefreshTable()
        {
            // Обновим кэшированные данные
            ClassCash.RefreshTechDocs();
            // Caches are refreshed before the merge below, so positions pick up the latest cached
            // documents, products and components.
            ClassCash.RefreshProducts();
            ClassCash.RefreshComponents();

            // Загружаем позиции состава изделия
            DB.SpecPosLoad(EsiInfo.ID, Positions);

            // Преобразуем в отображаемы список
            Specs.Clear();
            // For each of the three references with a non-zero ID, the cached object with the same
            // ID replaces the loaded one. If the cache has no match, the loaded object stays.
            foreach (ClassSpecPos o in Positions)
            {
                // Дополним компоненты кэшом
                if (o.TechDoc.ID != 0)
                {
                    ClassTechDoc techdoc = ClassCash.TechDocs.FirstOrDefault(x => x.ID == o.TechDoc.ID);
                    if (techdoc != null) o.TechDoc = techdoc;
                }
                if (o.Product.ID != 0)
                {
                    ClassProduct product = ClassCash.Products.FirstOrDefault(x => x.ID == o.Product.ID);
                    if (product != null) o.Product = product;
                }
                if (o.Comp.ID != 0)
                {
                    ClassComponent comp = ClassCash.Components.FirstOrDefault(x => x.ID == o.Comp.ID);
                    if (comp != null) o.Comp = comp;
                }

                ClassSpec e = new ClassSpec();
                e.SectionCode = o.Section;
                e.SectionName = o.SectionName;
                e.Des = o.Code;
                e.Name = o.Name;
                e.sUnit = o.sUnit;
                // Only a positive quantity is copied, so a zero or negative one leaves ClassSpec's
                // own default in Qty.
                if (o.Qty > 0) e.Qty = o.Qty;
                // Delete, edit and the cost total in RefreshView all reach the database row
                // through this link.
                e.SpecPos = o; // Дополнительно
                Specs.Add(e);
            }

            // Заполняем таблицу, подсчитываем
            RefreshView();
        }
        #endregion

        #region *** Настройка таблицы ***
        private void toolCustom_Click(object sender, EventArgs e)
        {
            // The column settings come from ClassTabMenuL, which was given this ListView in the
            // constructor.
            TabMenuL.Show();
        }
        #endregion

        #region *** Команды ***
        // Установка доступности кнопок
        private void RefreshCommands()
        {
            // Отключаем все
            toolExport.Enabled = false;
            // Everything is disabled first, so each early return below leaves only the buttons
            // enabled so far. Add is not handled here; LoadData sets it.
            toolEdit.Enabled = false;
            toolCopy.Enabled = false;
            toolDel.Enabled = false;
            toolClear.Enabled = false;
            toolContextEdit.Enabled = false;

            // Список пуст
            if (view.Items.Count == 0) return;

            // Copy needs a non-empty table, the Draft state and the edit right. It is the only
            // action besides export that works without a selection.
            toolExport.Enabled = true;
            if (DB.Users.ActiveUser.GrantEditDesignDoc &&
                EsiInfo.State == ClassEsiInfo.eState.Draft) toolCopy.Enabled = true;

            // Что-то выбрано в списке
            if (view.SelectedItems.Count == 0) return;

            // Rows whose section code is not above secDocument, such as document rows, can be
            // selected but never enable edit or delete. Clear is also enabled only while such a
            // row is selected.
            if (((ClassSpec)view.SelectedItems[0].Tag).SectionCode > ClassSpec.secDocument &&
                EsiInfo.State == ClassEsiInfo.eState.Draft &&
                DB.Users.ActiveUser.GrantEditDesignDoc)
            {
                toolEdit.Enabled = true;
                toolDel.Enabled = true;
                toolClear.Enabled = true;
                toolContextEdit.Enabled = true;
            }
        }
        #endregion

        private void view_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Включаем / отключаем инструменты
            RefreshCommands();
        }
        
        // Обновление в таблице содержимого
        private void RefreshView()
        {
            // Сортировка
            Specs = Specs.OrderBy(x => x.SectionCode).ToList();
            
            // Заполние элементов
            int num = 0;
            // The view is rebuilt from scratch each time, so Specs is the only source of what is
            // shown.
            view.Items.Clear();
            Amount = 0;// Обнулим общую сумму
            foreach (ClassSpec o in Specs)
            {
                // Numbers run across all non-document sections in sorted order, and document rows
                // keep whatever Pos they already had. For example, two documents, three assemblies
                // and one detail give the assemblies 1, 2 and 3 and the detail 4.
                if (o.SectionCode > ClassSpec.secDocument) o.Pos = (++num).ToString();

                ListViewItem t = new ListViewItem();
                t.Text = "";

                // The loop walks columns by index, not display order. After the user reorders
                // columns, each subitem still lands in its own named column.
                for (int i = 0; i < view.Columns.Count; i++)
                {
                    switch (view.Columns[i].Name)
                    {
                        case "Pos":
                            t.SubItems.Add(o.Pos); break;
                        case "Des":
                            t.SubItems.Add(o.Des); break;
                        case "Name":
                            t.SubItems.Add(o.Name); break;
                        case "Unit":
                            t.SubItems.Add(o.sUnit); break;
                        case "Qty":
                            t.SubItems.Add(o.sQty); break;
                        default:
                            break;
                    }
                }

                // Group lookup by key; see the group keys set in FormComposition_Load.
                t.Group = view.Groups[o.SectionCode.ToString()];

                t.Tag = o;
                // The image keys are names given to imageList1 entries in InitializeComponent, and
                // any rename there has to match here. A section code not listed leaves the row
                // without an image.
                switch (o.SectionCode)
                {
                    case ClassSpec.secDocument:
                        t.ImageKey = "doc";
                        break;
                    case ClassSpec.secComplex:
                        t.ImageKey = "complex";
                        break;
                    case ClassSpec.secAssembly:
                        t.ImageKey = "asm";
                        break;
                    case ClassSpec.secDetail:
                        t.ImageKey = "detail";
                        break;
                    case ClassSpec.secStandard:
                        t.ImageKey = "green";
                        break;
                    case ClassSpec.secOther:
                        t.ImageKey = "blue";
                        break;
                    case ClassSpec.secMaterial:
                        t.ImageKey = "material";
                        break;
                }
                view.Items.Add(t);

                // Суммирование
                float Price = 0;
                // A product price takes precedence over a component purchase price. A row with
                // neither ID, such as a document, adds 0.
                if (o.SpecPos.Product.ID != 0)
                {
                    Price = o.SpecPos.Product.Price;
                }
                else if (o.SpecPos.Comp.ID != 0)
                {
                    ClassCurrency currency;
                    Price = o.SpecPos.Comp.GetPurchasePrice(out currency);
                }
                // The price is widened from float to Decimal before multiplying. A quantity of 3
                // at a price of 12.5 adds 37.50 to Amount.
                Amount += o.SpecPos.Qty * (Decimal)Price;
            }
            view.Refresh();
            // Two fixed decimals, so a total of 37.5 shows as 37.50.
            statusCount.Text = Amount.ToString("0.00");
            // Включаем / отключаем инструменты
            RefreshCommands();
        }

        #region *** Добавить ***
        private void toolAddDoc_Click(object sender, EventArgs e)
        {

            // Documents are picked for the ESI's own product. Document rows get no quantity or
            // unit, which SavePos does not require.
            FormTechDocs f = new FormTechDocs(EsiInfo.Product);
            if (f.ShowDialog(this) != DialogResult.OK) return;

            ClassTechDoc o = f.SelectedTechDoc;

            ClassSpec obj = new ClassSpec();
            obj.SectionCode = ClassSpec.secDocument;
            obj.SectionName = ClassLoc.S("Документация");
            obj.Des = o.Des;
            obj.Name = o.Name;

            ClassSpecPos p = new ClassSpecPos();
            p.SpecID = EsiInfo.ID;
            p.TechDoc = o;

            SavePos(obj, p);
        }

        private void toolAddComplex_Click(object sender, EventArgs e)
        {
            // Complex, assembly and detail handlers differ only in the numeric argument to
            // FormProducts and the section they set; AddProduct does the rest.
            FormProducts f = new FormProducts(DB, false, 3);
            if (f.ShowDialog(this) != DialogResult.OK) return;

            ClassSpec obj = new ClassSpec();
            obj.SectionCode = ClassSpec.secComplex;
            obj.SectionName = ClassLoc.S("Комплексы");
            AddProduct(obj, f.SelectedProduct);
        }

        private void toolAddAsm_Click(object sender, EventArgs e)
        {
            FormProducts f = new FormProducts(DB, false, 1);
            if (f.ShowDialog(this) != DialogResult.OK) return;

            ClassSpec obj = new ClassSpec();
            obj.SectionCode = ClassSpec.secAssembly;
            obj.SectionName = ClassLoc.S("Сборочные единицы");
            AddProduct(obj, f.SelectedProduct);
        }

        private void toolAddDetail_Click(object sender, EventArgs e)
        {
            FormProducts f = new FormProducts(DB, false, 2);
            if (f.ShowDialog(this) != DialogResult.OK) return;

            ClassSpec obj = new ClassSpec();
            obj.SectionCode = ClassSpec.secDetail;
            obj.SectionName = ClassLoc.S("Детали");
            AddProduct(obj, f.SelectedProduct);
        }

        private void toolAddStandard_Click(object sender, EventArgs e)
        {
            // Standard, other and material handlers follow the same pattern through FormComponents
            // and AddComponent.
            FormComponents f = new FormComponents(DB, Config, 2);
            if (f.ShowDialog(this) != DialogResult.OK) return;

            ClassSpec obj = new ClassSpec();
            obj.SectionCode = ClassSpec.secStandard;
            obj.SectionName = ClassLoc.S("Стандартные изделия");
            AddComponent(obj, f.SelectedComponent);
        }
        private void toolAddOther_Click(object sender, EventArgs e)
        {
            FormComponents f = new FormComponents(DB, Config, 1);
            if (f.ShowDialog(this) != DialogResult.OK) return;

            ClassSpec obj = new ClassSpec();
            obj.SectionCode = ClassSpec.secOther;
            obj.SectionName = ClassLoc.S("Прочие изделия");
            AddComponent(obj, f.SelectedComponent);
        }

        private void toolAddMaterial_Click(object sender, EventArgs e)
        {
            FormComponents f = new FormComponents(DB, Config, 3);
            if (f.ShowDialog(this) != DialogResult.OK) return;

            ClassSpec obj = new ClassSpec();
            obj.SectionCode = ClassSpec.secMaterial;
            obj.SectionName = ClassLoc.S("Материалы");
            AddComponent(obj, f.SelectedComponent);
        }
        #endregion

        #region *** Удалить ***
        private void toolDel_Click(object sender, EventArgs e)
        {
            // Only the first selected row is used; MultiSelect is off, so there is at most one.
            ClassSpec obj = (ClassSpec)view.SelectedItems[0].Tag;

            // Button2 makes No the default, so pressing Enter cancels the delete.
            if (MessageBox.Show(ClassLoc.S("Данные будут удалены без возможности восстановления") +
                  Environment.NewLine + ClassLoc.S("Требуется подтверждение"),
                  ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                  MessageBoxDefaultButton.Button2) == DialogResult.No) return;

            // The database row is removed first. On failure Specs and the view stay unchanged.
            if (!DB.SpecPosDel(obj.SpecPos.ID))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"),
                    ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            
            // The row is removed locally and the view redrawn without reloading, which renumbers
            // the remaining positions.
            Specs.Remove(obj);
            RefreshView();
        }
        #endregion

        #region *** Запись новой или измененной позиции ***
        private void AddProduct(ClassSpec obj, ClassProduct product, int Qty = 1)
        {
            // An ESI cannot contain its own product; the check compares product IDs only.
            if (EsiInfo.Product.ID == product.ID)
            {
                MessageBox.Show(ClassLoc.S(196003, "Нельзя добавить самого себя"),
                    ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The product's Name becomes the designation and its Description the display name,
            // unlike components, which use Code and Name.
            obj.Des = product.Name; // Разработанное обозначение
            obj.Name = product.Description;

            obj.Qty = Qty;
            // Products always get the localized piece unit, while components use their own unit.
            obj.sUnit = ClassLoc.S("шт");

            ClassSpecPos p = new ClassSpecPos() {
                SpecID = EsiInfo.ID,
                Product = product,
                Qty = Qty
            };

            SavePos(obj, p);
        }

        /// <summary>
        /// Quantity is Decimal here, so materials can carry fractional amounts, while AddProduct
        /// takes whole numbers only.
        /// </summary>
        private void AddComponent(ClassSpec obj, ClassComponent comp, Decimal Qty = 1)
        {
            obj.Des = comp.Code;
            obj.Name = comp.Name;

            obj.Qty = Qty;
            obj.sUnit = comp.sUnit;

            ClassSpecPos p = new ClassSpecPos() {
                SpecID = EsiInfo.ID,
                Comp = comp,
                Qty = Qty
            };

            SavePos(obj, p);
        }

        private void toolEdit_Click(object sender, EventArgs e)
        {
            ClassSpec obj = (ClassSpec)view.SelectedItems[0].Tag;

            // The dialog opens with the current quantity, and f.Qty is used only after OK.
            FormQuantity f = new FormQuantity(ClassLoc.S("Введите количество"), obj.SpecPos.Qty, 0, 1);
            if (f.ShowDialog(this) != DialogResult.OK) return;

            // The new quantity is set on the shared SpecPos before saving. Only after a successful
            // save is it copied to the displayed Qty and the view redrawn.
            obj.SpecPos.Qty = f.Qty;
            if (!DB.SpecPosEdit(obj.SpecPos))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"),
                    ClassLoc.S("Изменить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            obj.Qty = obj.SpecPos.Qty;
            RefreshView();
        }
        #endregion

        #region *** Загрузка ЭСИ ***
        private void LoadData()
        {
            // Builds the reference text from the product's name and description, adding the
            // version when Modification is above 0, for example "Name Description версия 2".
            refESI.ObjText = EsiInfo.Product.Name + " " + EsiInfo.Product.Description;
            if (EsiInfo.Modification > 0) refESI.ObjText += " " + ClassLoc.S("версия ") + EsiInfo.Modification;

            // RefreshTable reloads the positions for the current EsiInfo, so this also serves as a
            // full refresh after clear, copy or import.
            RefreshTable();

            // Включаем / отключаем инструменты
            RefreshCommands();
            // Add is decided here instead of in RefreshCommands, because it depends only on the
            // loaded ESI's state and the user's right, not on rows or selection.
            toolAdd.Enabled = false;
            if (EsiInfo.State == ClassEsiInfo.eState.Draft &&
                DB.Users.ActiveUser.GrantEditDesignDoc) toolAdd.Enabled = true;
        }

        private void refESI_EventRefClick()
        {
            // The chosen version replaces EsiInfo and everything is reloaded; cancelling keeps the
            // current ESI.
            FormVerESIs f = new FormVerESIs(null);
            if (f.ShowDialog(this) != DialogResult.OK) return;

            EsiInfo = f.SelectedESI;

            LoadData();
        }
        #endregion
        #region  *** Поиск в состав изделия ***
        private void toolSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Enter starts a search, so typing does not move the selection on every key.
            if (e.KeyCode != Keys.Return) return;

            // The match is case-insensitive because both the filter and the fields are lowercased.
            // Empty text matches every row, so the first row gets selected.
            string IDFilter = toolSearch.Text.ToLower();

            // The scan runs from the top and stops at the first row whose designation or name
            // contains the text. Pressing Enter again finds the same row, not the next one.
            for (int i = 0; i < view.Items.Count; i++)
            {
                ClassSpec buf = (ClassSpec)view.Items[i].Tag;
                if (buf.Des.ToLower().Contains(IDFilter) || buf.Name.ToLower().Contains(IDFilter))
                {
                    // Выделить элемент
                    view.Items[i].Focused = true;
                    view.Items[i].Selected = true;
                    return;
                }
            }
        }
        #endregion

        #region *** Печать спецификации ***
        private void toolPrint_Click(object sender, EventArgs e)
        {
            // If LoadReport returns no report from the configured path, printing stops with no
            // message.
            Report rep = ClassPrint.LoadReport(Config.ReportSpec);
            if (rep == null) return;

            ClassPrintSpec pr = new ClassPrintSpec(Config);
            // Specs is passed in the section order set by the last RefreshView.
            if (!pr.Print(rep, EsiInfo.Product, Specs))
            {
                MessageBox.Show(ClassLoc.S("Принтер не доступен"),
                    ClassLoc.S("Печать"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        // Экспорт списка спецификации
        private void toolExport_Click(object sender, EventArgs e)
        {
            // Колонки для экспорта
            List<string> names = new List<string>();
            // These are ClassSpec member names rather than view columns; SectionName has no
            // column, and the unit is not exported.
            names.Add("Pos");
            names.Add("Des");
            names.Add("Name");
            names.Add("Qty");
            names.Add("SectionName");

            if (ClassExport.Save(Specs.ToList<object>(), names))
            {
                MessageBox.Show(ClassLoc.S("Экспорт данных завершен"),
                    ClassLoc.S("Экспорт в файл"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region *** Импорт ***
        private void toolImport_Click(object sender, EventArgs e)
        {
            // The dialog result is ignored, and the data is always reloaded afterwards, whether or
            // not anything was imported.
            FormImport f = new FormImport(DB, Config, "ESI", EsiInfo);
            f.ShowDialog(this);

            LoadData();
        }
        #endregion

        private void SavePos(ClassSpec obj, ClassSpecPos p)
        {
            // An ID of 0 means the insert failed. The message points to uniqueness, and neither
            // Specs nor the view changes.
            Int32 ID = DB.SpecPosAdd(p);
            if (ID == 0)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении") +
                    Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"),
                    ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The new ID is stored on the position so later delete and edit calls can address the
            // row. It is then linked and shown without reloading from the database.
            p.ID = ID;
            obj.SpecPos = p;

            Specs.Add(obj);
            RefreshView();
        }

        // Добавить позииции из структуры ЭСИ
        private void toolAddESI_Click(object sender, EventArgs e)
        {
            FormProductStruct f = new FormProductStruct(DB, Config, null);
            if (f.ShowDialog(this) != DialogResult.OK) return;

            // Each sub-product is added through AddProduct, so each has its own self-check,
            // insert, possible failure message and redraw. One failure does not stop the rest.
            foreach (ClassProduct obj in f.SelectedProduct.GetSubProducts())
            {
                ClassSpec o = new ClassSpec();
                // A kind other than these three leaves SectionCode and SectionName at ClassSpec's
                // defaults.
                switch (obj.Kind)
                {
                    case ClassProduct.eKind.Complex:
                        o.SectionCode = ClassSpec.secComplex;
                        o.SectionName = ClassLoc.S("Комплексы");
                        break;
                    case ClassProduct.eKind.Assembly:
                        o.SectionCode = ClassSpec.secAssembly;
                        o.SectionName = ClassLoc.S("Сборочные единицы");
                        break;
                    case ClassProduct.eKind.Part:
                        o.SectionCode = ClassSpec.secDetail;
                        o.SectionName = ClassLoc.S("Детали");
                        break;
                }
                // The cast to int drops any fraction of QtyRequired, so a required 2.7 is stored
                // as 2.
                AddProduct(o, obj, (int)obj.QtyRequired);
            }
        }

        private void toolAddBOM_Click(object sender, EventArgs e)
        {
            FormBOMs f = new FormBOMs(null);
            if (f.ShowDialog(this) != DialogResult.OK) return;
            
            // Выбранный ПЭ
            ClassBomInfo bomInfo = f.SelectedBOM;

            // Перечень элементов ПЭ в BindingList<ClassBOM> - список спецификации
            BindingList<ClassBOM> bom = new BindingList<ClassBOM>();
            // The BindingList is filled with the BOM's element rows.
            DB.ComplectLoadByBOM(bomInfo.ID, false, bom);

            // Раскладываем список по разделам и добавляем в состав изделия
            foreach (ClassBOM o in bom)
            {
                ClassSpec obj = new ClassSpec();
                // The wrapper carries the BOM quantity from o.Num as QtyRequired and supplies
                // BOMSection to choose the section.
                ClassComponentEx c = new ClassComponentEx(o.Comp);
                c.QtyRequired = o.Num;
                switch(c.BOMSection)
                {
                    case ClassComponent.eBOMSection.Standard:
                        obj.SectionCode = ClassSpec.secStandard;
                        obj.SectionName = ClassLoc.S("Стандартные изделия");
                        break;
                    case ClassComponent.eBOMSection.Other:
                        obj.SectionCode = ClassSpec.secOther;
                        obj.SectionName = ClassLoc.S("Прочие изделия");
                        break;
                    case ClassComponent.eBOMSection.Material:                        
                        obj.SectionCode = ClassSpec.secMaterial;
                        obj.SectionName = ClassLoc.S("Материалы");
                        break;
                }
                // As with ESI import, each element is a separate insert through SavePos, and a
                // failed one shows its message while the loop goes on.
                AddComponent(obj, c, c.QtyRequired);
            }
        }

        #region *** Очистить спецификацию от всех позиций ***
        private void toolClear_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(ClassLoc.S("Удалить все из состава изделия?"),
                ClassLoc.S("Очистить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.No) return;

            // All positions of this ESI are deleted at once. On success LoadData reloads, leaving
            // an empty table.
            if (!DB.SpecPosDelBySpec(EsiInfo.ID))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"),
                    ClassLoc.S("Очистить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            LoadData();
        }
        #endregion

        #region *** операции над состав ЭСИ ***
        private void toolCopy_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(ClassLoc.S("Состав изделия будет сформирован по образцу") +
                Environment.NewLine + ClassLoc.S("Выбрать состав изделия являющийся образцом?"), ClassLoc.S("Копировать"), 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;

            // Выбрать образец
            FormVerESIs f = new FormVerESIs(null);
            if (f.ShowDialog(this) != DialogResult.OK) return;

            // Загружаем образец
            ClassList<ClassSpecPos> pp = new ClassList<ClassSpecPos>();
            // The sample is loaded before anything is deleted, so a failed load leaves the target
            // composition untouched.
            bool res = DB.SpecPosLoad(f.SelectedESI.ID, pp);
            if (!res)
            {
                MessageBox.Show(ClassLoc.S("Сбой при загрузке данных"), ClassLoc.S("Копировать"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Предварительно удалим все позиции
            res = DB.SpecPosDelBySpec(EsiInfo.ID);
            if (!res)
            {
                MessageBox.Show(ClassLoc.S("Сбой при удалении"), ClassLoc.S("Копировать"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Запись в целевую спецификацию
            foreach (ClassSpecPos o in pp)
            {
                // The loaded position objects are reused with only SpecID changed. The returned
                // new IDs are not stored, because LoadData reloads everything afterwards.
                o.SpecID = EsiInfo.ID;
                res = DB.SpecPosAdd(o) != 0;
                if (!res)
                {
                    MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Копировать"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // This return skips LoadData, so the table keeps showing the rows from before
                    // the copy while the database holds only the positions written so far.
                    return;
                }
            }

            LoadData();
        }
        #endregion
    }
}
