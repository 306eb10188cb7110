/*
 * Shows a dialog with the part structure of a chosen ESI version as a tree and lets the user pick
 * one product from it. Picking a version calls RefreshTree, which clears the flat position list
 * and the tree, adds a root node for the product and calls LoadData for the version ID. LoadData
 * loads the positions, swaps their linked objects for cached copies and passes them to
 * AddChildren. AddChildren builds the nodes and, when all levels are chosen, calls LoadData again
 * for each product's active spec. _Positions gathers every loaded position for search and export,
 * and toolSelect_Click stores the chosen product in SelectedProduct before closing with OK.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using TalleLia;
using TalleLia.Classes.Excel;

namespace Comp
{
    public class FormStructure : Form
    {
        /// <summary>
        /// Database access used to load spec positions and to load and save products.
        /// </summary>
        ClassDB DB;
        ClassConfig Config;

        /// <summary>
        /// Remembers whether the user last chose expand-all or collapse-all, so toolRefresh_Click
        /// can restore that state after rebuilding the tree.
        /// </summary>
        private bool FlagExpand = false;
        /// <summary>
        /// Null until toolSelect_Click finds a product with a non-zero ID; callers read it after
        /// the dialog returns OK.
        /// </summary>
        public ClassProduct SelectedProduct { get { return _SelectedProduct; } }

        /// <summary>
        /// Null until a version is picked in refESI_EventRefClick; the combo handlers check it
        /// because RefreshTree reads it.
        /// </summary>
        ClassEsiInfo EsiInfo;
        /// <summary>
        /// Flat list of every position loaded at every level, in load order rather than tree order;
        /// search and export read it, and RefreshTree clears it.
        /// </summary>
        ClassList<ClassSpecPos> _Positions;
        ClassProduct _SelectedProduct;
        

        public FormStructure(ClassDB objDB, ClassConfig objConfig)
        {
            // Controls must exist before the helper calls below receive the form.
            InitializeComponent();
            DB = objDB;
            Config = objConfig;
            _Positions = new ClassList<ClassSpecPos>();

            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(Config, this);
            ClassLoc.Translate(this);
        }

        /// <summary>
        /// Each SelectedIndex = 0 below fires its SelectedIndexChanged handler, which returns early
        /// because EsiInfo is still null, so no tree is built during load.
        /// </summary>
        private void FormStructure_Load(object sender, EventArgs e)
        {
            ClassLog.WriteEx(this.Name + " Loading");

            cbLevel.Items.Add(ClassLoc.S("Прямое вхождение"));
            cbLevel.Items.Add(ClassLoc.S("Все уровни вхождения"));
            cbLevel.SelectedIndex = 0;

            toolKind.Items.Add(ClassLoc.S("Без группировки"));
            toolKind.Items.Add(ClassLoc.S("С группировкой"));
            toolKind.SelectedIndex = 0;

            toolSort.Items.Add(ClassLoc.S("По секциям"));
            toolSort.Items.Add(ClassLoc.S("По алфавиту"));
            toolSort.SelectedIndex = 0;

            // Refresh and select stay disabled until a version is chosen and a node is selected.
            toolRefresh.Enabled = false;
            toolSelect.Enabled = false;
            refESI.EnabledDel = false;
            ClassLog.WriteEx(this.Name + " Loaded");
        }

        private void contextPlus_Click(object sender, EventArgs e)
        {
            tree.ExpandAll();
            FlagExpand = true;
        }

        /// <summary>
        /// Collapses everything and then reopens only the root, so the first level stays visible.
        /// </summary>
        private void contextMinus_Click(object sender, EventArgs e)
        {
            tree.CollapseAll();
            if (tree.Nodes.Count > 0)
            {
                tree.Nodes[0].Expand();
            }
            FlagExpand = false;
        }

        /// <summary>
        /// Select is enabled only while a node is selected; the status bar shows that node's direct
        /// child count, and section folders count too.
        /// </summary>
        private void tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            toolSelect.Enabled = false;
            if (tree.SelectedNode == null)
            {
                return;
            }
            toolSelect.Enabled = true;
            statusCount.Text = tree.SelectedNode.Nodes.Count.ToString();
        }

        /// <summary>
        /// Grouping, sort and depth are applied while the tree is built, so a refresh rebuilds it
        /// and then reapplies the remembered expand state.
        /// </summary>
        private void toolRefresh_Click(object sender, EventArgs e)
        {
            RefreshTree();
            if (FlagExpand)
            {
                tree.ExpandAll();
            }
            else
            {
                tree.CollapseAll();
                tree.Nodes[0].Expand();
            }
        }

        /// <summary>
        /// The root node's Tag is the ESI product itself, while position nodes carry a ClassSpecPos
        /// whose product is used. A zero product ID leaves _SelectedProduct unchanged, and the
        /// dialog still closes with OK.
        /// </summary>
        private void toolSelect_Click(object sender, EventArgs e)
        {
            if (tree.SelectedNode.Tag is ClassProduct)
            {
                ClassProduct p = tree.SelectedNode.Tag as ClassProduct;
                if (p != null)
                {
                    if (p.ID != 0)
                    {
                        _SelectedProduct = p;
                    }
                }
            }


            if (tree.SelectedNode.Tag is ClassSpecPos)
            {
                ClassSpecPos p = tree.SelectedNode.Tag as ClassSpecPos;
                if (p != null)
                {
                    if (p.Product != null)
                    {
                        if (p.Product.ID != 0)
                        {
                            _SelectedProduct = p.Product;
                        }
                    }
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Loads the positions of one spec, adds them to _Positions before sorting, replaces their
        /// tech doc, product and component with the cached instance of the same ID when the cache
        /// has one, and adds them under parentNode. AddChildren may call back into this method, so
        /// the tree is filled depth-first.
        /// </summary>
        private void LoadData(TreeNode parentNode, int SpecID)
        {
            ClassList<ClassSpecPos> Positions = new ClassList<ClassSpecPos>();
            DB.SpecPosLoad(SpecID, Positions);

            // Список для загрузки в коллекцию отображаемых позиций
            foreach (ClassSpecPos p in Positions)
            {
                _Positions.Add(p);
            }


            // Актуализация данных об элементе
            foreach (ClassSpecPos p in Positions)
            {
                // A zero ID is skipped, and a cache miss keeps the object as loaded.
                if (p.TechDoc.ID != 0)
                {
                    ClassTechDoc tech = ClassCash.TechDocs.FirstOrDefault(x => x.ID == p.TechDoc.ID);
                    if (tech != null)
                    {
                        p.TechDoc = tech;
                    }
                }

                if (p.Product.ID != 0)
                {
                    ClassProduct product = ClassCash.Products.FirstOrDefault(x => x.ID == p.Product.ID);
                    if (product != null)
                    {
                        p.Product = product;
                    }
                }

                if (p.Comp.ID != 0)
                {
                    ClassComponent cmp = ClassCash.Components.FirstOrDefault(x => x.ID == p.Comp.ID);
                    if (cmp != null)
                    {
                        p.Comp = cmp;
                    }
                }
            }

            // Сортируем по секциям
            if (toolSort.SelectedIndex == 0)
            {
                // OrderBy is stable, so positions in the same section keep their load order.
                Positions = new ClassList<ClassSpecPos>(Positions.OrderBy(x => x.Section).ToList());
            }

            AddChildren(parentNode, Positions);
        }

        /// <summary>
        /// Caches are refreshed before LoadData so its ID lookups see current data. Alphabetical
        /// mode (index 1) is applied afterwards with TreeView.Sort over the finished tree instead
        /// of per level.
        /// </summary>
        private void RefreshTree()
        {
            _Positions.Clear();
            tree.Nodes.Clear();

            ClassCash.RefreshTechDocs();
            ClassCash.RefreshProducts();
            ClassCash.RefreshComponents();

            TreeNode mainNode = new TreeNode();
            // The root node name uses a "z" prefix, set apart from the "p" position nodes and "f"
            // section folders.
            mainNode.Name = "z" + EsiInfo.Product.ID.ToString();
            mainNode.Text = EsiInfo.Product.DisplayName;
            mainNode.Tag = EsiInfo.Product;
            mainNode.ImageKey = "main";
            mainNode.SelectedImageKey = "main";
            tree.Nodes.Add(mainNode);

            LoadData(tree.Nodes[0], EsiInfo.ID);
            tree.Nodes[0].Expand();

            if (toolSort.SelectedIndex == 1)
            {
                tree.Sort();
            }

            // Selecting the root fires tree_AfterSelect, which enables Select and shows the root's
            // child count.
            tree.SelectedNode = tree.Nodes[0];
        }


        /// <summary>
        /// Cancelling the version dialog keeps the previous version and tree. For example,
        /// Modification 2 adds the localized version word and "2" to the label, and 0 adds nothing.
        /// </summary>
        private void refESI_EventRefClick()
        {
            FormVerESIs F = new FormVerESIs(null);

            if (F.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            EsiInfo = F.SelectedESI;
            refESI.ObjText = EsiInfo.Product.Name + " " + EsiInfo.Product.Description;

            if (EsiInfo.Modification > 0)
            {
                refESI.ObjText += " " + ClassLoc.S("версия ") + EsiInfo.Modification.ToString();
            }
            toolRefresh.Enabled = true;
            RefreshTree();
        }

        /// <summary>
        /// Rebuilds only after a version exists; the same guard is in the sort and level handlers.
        /// </summary>
        private void toolKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EsiInfo == null)
            {
                return;
            }
            RefreshTree();
        }

        /// <summary>
        /// Builds the node text from code and name plus the quantity when it is positive, using the
        /// position unit or a localized default unit. For example, Qty 3 gives "[3 ...]" and Qty
        /// 1.5 gives "[1.5 ...]".
        /// </summary>
        private TreeNode CreateNode(ClassSpecPos item)
        {
            TreeNode node = new TreeNode
            {
                Name = "p" + item.ID.ToString(),
                Text = item.Code + " " + item.Name
            };

            if (item.Qty > 0)
            {
                node.Text += " [" + item.Qty.ToString("0.#") + " " + (item.sUnit != "" ? item.sUnit : ClassLoc.S("шт")) + "]";

            }

            node.Tag = item;

            // Sections 1 to 7 map to keys in imageList1; any other value leaves ImageKey unset.
            switch (item.Section)
            {
                case 1:
                    node.ImageKey = "doc";
                    break;
                case 2:
                    node.ImageKey = "complex";
                    break;
                case 3:
                    node.ImageKey = "asm";
                    break;
                case 4:
                    node.ImageKey = "detail";
                    break;
                case 5:
                    node.ImageKey = "green";
                    break;
                case 6:
                    node.ImageKey = "blue";
                    break;
                case 7:
                    node.ImageKey = "material";
                    break;
                default:
                    break;
            }
            node.SelectedImageKey = node.ImageKey;
            return node;
        }

        /// <summary>
        /// Flat mode adds nodes directly under parentNode. Grouped mode creates one folder per
        /// section value on first use, so Section must fall in 0 to 7 to index the array. The array
        /// is local, so each level of the recursion gets its own folders.
        /// </summary>
        private void AddChildren(TreeNode parentNode, ClassList<ClassSpecPos> Positions)
        {
            TreeNode[] sections = new TreeNode[8];

            // Список для загрузки в коллекцию отображаемых позиций
            foreach (ClassSpecPos item in Positions)
            {
                TreeNode node = CreateNode(item);

                // Без группировки
                if (toolKind.SelectedIndex == 0)
                {
                    parentNode.Nodes.Add(node);
                }
                else // Группировка
                {
                    // Создание секции
                    if (sections[item.Section] == null)
                    {
                        TreeNode f = new TreeNode
                        {
                            Name = "f" + item.Section.ToString()
                        };


                        switch (item.Section)
                        {
                            case 1:
                                f.Text = ClassLoc.S("Документация");
                                break;
                            case 2:
                                f.Text = ClassLoc.S("Комплексы");
                                break;
                            case 3:
                                f.Text = ClassLoc.S("Сборочные единицы");
                                break;
                            case 4:
                                f.Text = ClassLoc.S("Детали");
                                break;
                            case 5:
                                f.Text = ClassLoc.S("Стандартные изделия");
                                break;
                            case 6:
                                f.Text = ClassLoc.S("Прочие изделия");
                                break;
                            case 7:
                                f.Text = ClassLoc.S("Материалы");
                                break;
                        }

                        // Tag keeps the bare folder title so Text can be rebuilt with the running
                        // count, for example a folder with three parts reads "title [3]".
                        f.Tag = f.Text;

                        if (item.Section == 1)
                        {
                            f.ImageKey = "folder_page";
                        }
                        else
                        {
                            f.ImageKey = "folder_brick";
                        }

                        f.SelectedImageKey = f.ImageKey;
                        parentNode.Nodes.Add(f);
                        sections[item.Section] = f;
                    }

                    sections[item.Section].Nodes.Add(node);
                    sections[item.Section].Text =
                        sections[item.Section].Tag.ToString() + " [" + sections[item.Section].Nodes.Count.ToString() + "]";
                }

                // With any level other than direct entry, a product's active spec is loaded under
                // its node; a zero spec ID means there is nothing to load.
                if (cbLevel.SelectedIndex != 0)
                {
                    if (item.Product.ID != 0)
                    {

                        // Загружаем составные части для изделий
                        int SpecID = item.Product.GetActiveSostavID();

                        if (SpecID != 0)
                        {
                            LoadData(node, SpecID);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Acts only on Enter with non-blank text. It takes the first position in _Positions whose
        /// code or name contains the text, ignoring case, and asks ClassTree.FindNode for the tree
        /// node matching that position's ID. Only the first match is ever found, so repeating the
        /// search selects the same node.
        /// </summary>
        private void toolSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
            {
                return;
            }

            if (toolSearch.Text.Trim() == "")
            {
                return;
            }

            string s = toolSearch.Text.ToLower();

            // Находим позицию в списке и выделяем ее
            ClassSpecPos p = _Positions.FirstOrDefault(x => x.Code.ToLower().Contains(s) || x.Name.ToLower().Contains(s));
            if (p == null)
            {
                return;
            }

            var n = ClassTree.FindNode(tree.Nodes, p.ID);
            if (n == null)
            {
                return;
            }


            tree.SelectedNode = n;
        }

        private void toolSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EsiInfo == null)
            {
                return;
            }
            RefreshTree();
        }

        private void toolExport_Click(object sender, EventArgs e)
        {
            // Property names of ClassSpecPos exported as columns.
            System.Collections.Generic.List<string> Fields = new System.Collections.Generic.List<string>(new string[]
            {
                "Code", // Обозн.
                "Name", // Наименование
                "Qty",  // Кол.
                "SectionName" // Рзд.
            });

            // Exports every position gathered at every loaded level, and the message appears only
            // when Save returns true.
            var res = TalleLia.Classes.Excel.ClassExport.Save(_Positions.ToList<object>(), Fields, "Export", null);

            if(res)
            {
                MessageBox.Show(ClassLoc.S("Экспорт данных завершен"),
                    ClassLoc.S("Экспорт в файл"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }

        private void cbLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (EsiInfo == null)
            {
                return;
            }
            RefreshTree();
        }

        /// <summary>
        /// Both items start disabled and are enabled only for a position node whose product has a
        /// non-zero ID; the root, with a ClassProduct Tag, and section folders, with a string Tag,
        /// leave them disabled.
        /// </summary>
        private void contextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            contextDetails.Enabled = false;
            contextBOM.Enabled = false;

            if (tree.SelectedNode == null)
            {
                return;
            }

            ClassSpecPos item = tree.SelectedNode.Tag as ClassSpecPos;

            if (item == null)
            {
                return;
            }

            if (item.Product.ID == 0)
            {
                return;
            }

            contextDetails.Enabled = true;
            contextBOM.Enabled = true;
        }

        /// <summary>
        /// Reloads the product from the database into the same object before opening the editor and
        /// saves only on OK; a failed save shows a warning, and the tree is not rebuilt either way.
        /// </summary>
        private void contextDetails_Click(object sender, EventArgs e)
        {
            ClassSpecPos item = tree.SelectedNode.Tag as ClassSpecPos;

            DB.ProductLoadByID(item.Product.ID, item.Product, false);
            FormProduct FE = new FormProduct(item.Product);

            if (FE.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            if (!DB.ProductEdit(FE.Product))
            {
                MessageBox.Show(ClassLoc.S("Сбой при сохранении") +
                Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"),
                    ClassLoc.S(205002, ""),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return; // Сбой при сохранении данных
            }
        }

        /// <summary>
        /// Opens the element list for the position's product as a modal window.
        /// </summary>
        private void contextBOM_Click(object sender, EventArgs e)
        {
            ClassSpecPos item = tree.SelectedNode.Tag as ClassSpecPos;

            FormBOM F = new FormBOM(item.Product,"",null);

            F.ShowDialog(this);
        }

        #region "Avtogenerirated code"
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup that wires every event handler used above. The imageList1 key names must
        /// match the ImageKey strings set in CreateNode, AddChildren and RefreshTree.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStructure));
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextPlus = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMinus = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolKind = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSort = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSearch = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSelect = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.tree = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblFilter = new System.Windows.Forms.Label();
            this.picInfo = new System.Windows.Forms.PictureBox();
            this.toolExport = new System.Windows.Forms.ToolStripButton();
            this.refESI = new TalleLia.ControlRef();
            this.cbLevel = new System.Windows.Forms.ComboBox();
            this.lblKind = new System.Windows.Forms.Label();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.contextBOM = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextPlus,
            this.contextMinus,
            this.toolStripMenuItem1,
            this.contextDetails,
            this.contextBOM});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.Size = new System.Drawing.Size(200, 120);
            this.contextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenu_Opening);
            // 
            // contextPlus
            // 
            this.contextPlus.Image = ((System.Drawing.Image)(resources.GetObject("contextPlus.Image")));
            this.contextPlus.Name = "contextPlus";
            this.contextPlus.Size = new System.Drawing.Size(199, 22);
            this.contextPlus.Text = "Развернуть все";
            this.contextPlus.Click += new System.EventHandler(this.contextPlus_Click);
            // 
            // contextMinus
            // 
            this.contextMinus.Image = ((System.Drawing.Image)(resources.GetObject("contextMinus.Image")));
            this.contextMinus.Name = "contextMinus";
            this.contextMinus.Size = new System.Drawing.Size(199, 22);
            this.contextMinus.Text = "Свернуть все";
            this.contextMinus.Click += new System.EventHandler(this.contextMinus_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "detail");
            this.imageList1.Images.SetKeyName(1, "blue");
            this.imageList1.Images.SetKeyName(2, "main");
            this.imageList1.Images.SetKeyName(3, "green");
            this.imageList1.Images.SetKeyName(4, "complex");
            this.imageList1.Images.SetKeyName(5, "asm");
            this.imageList1.Images.SetKeyName(6, "doc");
            this.imageList1.Images.SetKeyName(7, "material");
            this.imageList1.Images.SetKeyName(8, "folder_page");
            this.imageList1.Images.SetKeyName(9, "folder_brick");
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolExport,
            this.toolStripSeparator1,
            this.toolKind,
            this.toolStripSeparator2,
            this.toolSort,
            this.toolStripSeparator3,
            this.toolSearch,
            this.toolStripSeparator4,
            this.toolRefresh,
            this.toolStripSeparator5,
            this.toolSelect});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(504, 39);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolKind
            // 
            this.toolKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolKind.Name = "toolKind";
            this.toolKind.Size = new System.Drawing.Size(120, 39);
            this.toolKind.ToolTipText = "Вариант группирования";
            this.toolKind.SelectedIndexChanged += new System.EventHandler(this.toolKind_SelectedIndexChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            // 
            // toolSort
            // 
            this.toolSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolSort.Name = "toolSort";
            this.toolSort.Size = new System.Drawing.Size(100, 39);
            this.toolSort.ToolTipText = "Сортировка";
            this.toolSort.SelectedIndexChanged += new System.EventHandler(this.toolSort_SelectedIndexChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // toolSearch
            // 
            this.toolSearch.AutoSize = false;
            this.toolSearch.Name = "toolSearch";
            this.toolSearch.Size = new System.Drawing.Size(110, 39);
            this.toolSearch.ToolTipText = "Введите фразу для поиска";
            this.toolSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.toolSearch_KeyUp);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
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
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 39);
            // 
            // toolSelect
            // 
            this.toolSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSelect.Image = global::Comp.Properties.Resources.Document_2_Check;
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
            this.statusCount});
            this.statusStrip1.Location = new System.Drawing.Point(0, 339);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(504, 22);
            this.statusStrip1.TabIndex = 10;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusInfo
            // 
            this.statusInfo.Name = "statusInfo";
            this.statusInfo.Size = new System.Drawing.Size(110, 17);
            this.statusInfo.Text = "Составных частей:";
            // 
            // statusCount
            // 
            this.statusCount.Name = "statusCount";
            this.statusCount.Size = new System.Drawing.Size(13, 17);
            this.statusCount.Text = "0";
            // 
            // tree
            // 
            this.tree.ContextMenuStrip = this.contextMenu;
            this.tree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tree.HideSelection = false;
            this.tree.ImageIndex = 0;
            this.tree.ImageList = this.imageList1;
            this.tree.ItemHeight = 18;
            this.tree.Location = new System.Drawing.Point(0, 92);
            this.tree.Name = "tree";
            this.tree.SelectedImageIndex = 0;
            this.tree.Size = new System.Drawing.Size(504, 247);
            this.tree.TabIndex = 11;
            this.tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_AfterSelect);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.cbLevel);
            this.panel1.Controls.Add(this.lblKind);
            this.panel1.Controls.Add(this.refESI);
            this.panel1.Controls.Add(this.lblFilter);
            this.panel1.Controls.Add(this.picInfo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(504, 53);
            this.panel1.TabIndex = 14;
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Location = new System.Drawing.Point(27, 7);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(72, 13);
            this.lblFilter.TabIndex = 41;
            this.lblFilter.Text = "Версия ЭСИ:";
            // 
            // picInfo
            // 
            this.picInfo.Image = ((System.Drawing.Image)(resources.GetObject("picInfo.Image")));
            this.picInfo.Location = new System.Drawing.Point(5, 5);
            this.picInfo.Name = "picInfo";
            this.picInfo.Size = new System.Drawing.Size(16, 16);
            this.picInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picInfo.TabIndex = 37;
            this.picInfo.TabStop = false;
            // 
            // toolExport
            // 
            this.toolExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolExport.Image = global::Comp.Properties.Resources.Document_Disk;
            this.toolExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolExport.Name = "toolExport";
            this.toolExport.Size = new System.Drawing.Size(36, 36);
            this.toolExport.Text = "Экспорт в файл...";
            this.toolExport.Click += new System.EventHandler(this.toolExport_Click);
            // 
            // refESI
            // 
            this.refESI.EmptyText = "...";
            this.refESI.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refESI.Location = new System.Drawing.Point(140, 3);
            this.refESI.MaximumSize = new System.Drawing.Size(330, 22);
            this.refESI.MinimumSize = new System.Drawing.Size(100, 22);
            this.refESI.Name = "refESI";
            this.refESI.Obj = null;
            this.refESI.ObjText = "...";
            this.refESI.Size = new System.Drawing.Size(330, 22);
            this.refESI.TabIndex = 42;
            this.refESI.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refESI_EventRefClick);
            // 
            // cbLevel
            // 
            this.cbLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLevel.FormattingEnabled = true;
            this.cbLevel.Location = new System.Drawing.Point(140, 27);
            this.cbLevel.Name = "cbLevel";
            this.cbLevel.Size = new System.Drawing.Size(158, 21);
            this.cbLevel.TabIndex = 50;
            this.cbLevel.SelectedIndexChanged += new System.EventHandler(this.cbLevel_SelectedIndexChanged);
            // 
            // lblKind
            // 
            this.lblKind.AutoSize = true;
            this.lblKind.Location = new System.Drawing.Point(27, 30);
            this.lblKind.Name = "lblKind";
            this.lblKind.Size = new System.Drawing.Size(106, 13);
            this.lblKind.TabIndex = 49;
            this.lblKind.Text = "Уровни вхождения:";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(196, 6);
            // 
            // contextDetails
            // 
            this.contextDetails.Image = ((System.Drawing.Image)(resources.GetObject("contextDetails.Image")));
            this.contextDetails.Name = "contextDetails";
            this.contextDetails.Size = new System.Drawing.Size(199, 22);
            this.contextDetails.Text = "Карточка изделия...";
            this.contextDetails.Click += new System.EventHandler(this.contextDetails_Click);
            // 
            // contextBOM
            // 
            this.contextBOM.Image = ((System.Drawing.Image)(resources.GetObject("contextBOM.Image")));
            this.contextBOM.Name = "contextBOM";
            this.contextBOM.Size = new System.Drawing.Size(199, 22);
            this.contextBOM.Text = "Перечень элементов...";
            this.contextBOM.Click += new System.EventHandler(this.contextBOM_Click);
            // 
            // FormStructure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(504, 361);
            this.Controls.Add(this.tree);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStructure";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Структура изделия";
            this.Load += new System.EventHandler(this.FormStructure_Load);
            this.contextMenu.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Designer-owned component container, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolSelect;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripMenuItem contextPlus;
        private System.Windows.Forms.ToolStripMenuItem contextMinus;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusInfo;
        private System.Windows.Forms.ToolStripStatusLabel statusCount;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolRefresh;
        private System.Windows.Forms.TreeView tree;
        private System.Windows.Forms.Panel panel1;
        private TalleLia.ControlRef refESI;
        private System.Windows.Forms.Label lblFilter;
        private System.Windows.Forms.PictureBox picInfo;
        private System.Windows.Forms.ToolStripComboBox toolKind;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripTextBox toolSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripComboBox toolSort;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolExport;
        private System.Windows.Forms.ComboBox cbLevel;
        private System.Windows.Forms.Label lblKind;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem contextDetails;
        private System.Windows.Forms.ToolStripMenuItem contextBOM;
        #endregion
    }
}
