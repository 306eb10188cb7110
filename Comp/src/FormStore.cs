/*
 * Shows the store's section hierarchy in a tree, with a property grid below that edits the
 * selected section. Toolbar actions add one section or a numbered batch, move, delete or pick a
 * section. Each change is written through ClassDB first (StoreAdd, StoreEdit, StoreDel), and the
 * tree is changed only when that call succeeds. FlagNeedSort records edits so that closing the
 * form reloads the stores. When the owner is not FormMain, Select returns the chosen section
 * through SelectedStore. Setting SelectedStore before showing the form preselects that section.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Comp {
    public class FormStore : Form {
        private ClassDB _DB;
        private ClassStore _SelectedStore;
        /// <summary>
        /// Set in Load when the owner's Name is not "FormMain". Only when it is set does
        /// tree_AfterSelect enable the Select button.
        /// </summary>
        private Boolean FlagCanSelect;
        /// <summary>
        /// Set after an add, a move or a property edit. FormClosed reads it to decide whether
        /// _DB.StoresLoad() must run.
        /// </summary>
        private Boolean FlagNeedSort;
        private IContainer components;
        private ImageList imageList1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolDel;
        private ToolStripButton toolMove;
        private ToolStripButton toolSelect;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem contextPlus;
        private ToolStripMenuItem contextMinus;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusInfo;
        private ToolStripStatusLabel statusCount;
        private SplitContainer splitContainer1;
        private TreeView tree;
        private PropertyGrid proGrid;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripDropDownButton toolAdd;
        private ToolStripMenuItem toolAddSection;
        private ToolStripMenuItem toolAddGroup;
        /// <summary>
        /// Read once in Load to preselect a node. Written by toolSelect_Click just before the form
        /// closes with DialogResult.OK.
        /// </summary>
        public ClassStore SelectedStore {
            get { return _SelectedStore; }
            set { _SelectedStore = value; }
        }
        /// <summary>
        /// The localized captions replace the Russian designer texts set in InitializeComponent, so
        /// they must be assigned after it runs.
        /// </summary>
        public FormStore(ClassDB DB) {
            InitializeComponent();
            // Локализация
            Text = ClassLoc.Str("StoreSections");
            toolAdd.Text = ClassLoc.Str("Add") + "...";
            toolAddSection.Text = ClassLoc.Str("AddNewSection");
            toolAddGroup.Text = ClassLoc.Str("AddNewSections") + "...";
            toolMove.Text = ClassLoc.Str("Move") + "...";
            toolDel.Text = ClassLoc.Str("Delete");
            toolSelect.Text = ClassLoc.Str("Select");
            statusInfo.Text = ClassLoc.Str("NumberOfSections") + ":";
            contextPlus.Text = ClassLoc.Str("ExpandAll");
            contextMinus.Text = ClassLoc.Str("CollapseAll");
            // Конец локализации
            _DB = DB;
            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
        }
        /// <summary>
        /// this.Owner is dereferenced without a check, so the form has to be shown with an owner,
        /// for example ShowDialog(owner).
        /// </summary>
        private void FormStore_Load(object sender, EventArgs e) {
            Application.DoEvents();
            if (this.Owner.Name != "FormMain") FlagCanSelect = true;
            // Добавляем дерево
            tree.Nodes.Add(_DB.Stores.Node);
            // Выделяем корневой элемент
            tree.SelectedNode = tree.Nodes[0];
            // The root node comes from _DB.Stores.Node and is shared, not built here, so it is
            // expanded to show the first level.
            tree.Nodes[0].Expand();
            // Find searches the whole tree by ID. If no node matches, it returns null and the tree
            // ends up with no selection.
            if (_SelectedStore != null) {
                TreeNode Node = Find(tree.Nodes, _SelectedStore.ID);
                tree.SelectedNode = Node;
            }
            // The label shows _DB.Stores.Count, the same counter the add and delete handlers keep
            // current.
            statusCount.Text = _DB.Stores.Count.ToString();
        }
        /// <summary>
        /// Clearing detaches the shared root node from this TreeView. A TreeNode can belong to only
        /// one tree, so the node must be released before it can be added to a tree again.
        /// </summary>
        private void FormStore_FormClosed(object sender, FormClosedEventArgs e) {
            tree.Nodes.Clear();
            if (FlagNeedSort) {
                _DB.StoresLoad();
            }
        }
        private void contextPlus_Click(object sender, EventArgs e) {
            // Развернуть все
            tree.ExpandAll();
        }
        private void contextMinus_Click(object sender, EventArgs e) {
            // Свернуть все
            tree.CollapseAll();
            // CollapseAll also folds the root, so the root is reopened to keep the top-level
            // sections visible.
            tree.Nodes[0].Expand();
        }
        /// <summary>
        /// A node whose Name is one character long gets Move, Delete and Select disabled. For other
        /// nodes, Select is enabled only when FlagCanSelect is set.
        /// </summary>
        private void tree_AfterSelect(object sender, TreeViewEventArgs e) {
            TreeNode Node = tree.SelectedNode;
            if (Node.Name.Length == 1) {
                toolMove.Enabled = false;
                toolDel.Enabled = false;
                toolSelect.Enabled = false;
            }
            else {
                toolMove.Enabled = true;
                toolDel.Enabled = true;
                if (FlagCanSelect) toolSelect.Enabled = true;
            }
            // The grid edits the node's Tag object in place, and proGrid_PropertyValueChanged then
            // saves that same object.
            proGrid.SelectedObject = Node.Tag;
        }
        /// <summary>
        /// The name is set only when it is non-empty, otherwise the section keeps ClassStore's
        /// default. StoreAdd returns 0 on failure and the new ID on success. The node is inserted
        /// under tree.SelectedNode, so callers must compute Parent from that same node.
        /// </summary>
        private Boolean AddSection(Int32 Parent, String Name, Boolean Select) {
            ClassStore Store = new ClassStore();
            Store.Parent = Parent;
            if (Name != "") {
                Store.Name = Name;
            }
            // Сохраняем в базу
            Int32 ID = _DB.StoreAdd(Store);
            if (ID == 0) {
                return (false);
            }
            // Сохраняем ID из базы
            Store.ID = ID;
            // Добавляем в список
            TreeNode Node = _DB.Stores.Add(tree.SelectedNode, Store);
            // Batch adds pass false so the selection stays on the parent. If it moved, each
            // following section would be nested under the one before it.
            if (Select) {
                // Выделяем новый элемент
                tree.SelectedNode = Node;
            }
            return (true);
        }
        private void toolAddSection_Click(object sender, EventArgs e) {
            // The limit is reached at equality. For example, with MaxStores 50 and Count 50 the
            // add is refused.
            if (_DB.Stores.Count >= ClassLic.MaxStores) {
                FormBuy FormBuy = new FormBuy(ClassLoc.Str("LimitStorages"));
                FormBuy.ShowDialog(this);
                return;
            }
            // A root-level selection (Level 0) gives Parent 0. Otherwise Parent is the ID of the
            // selected section.
            Int32 Parent = 0;
            if (tree.SelectedNode.Level > 0) {
                Parent = ((ClassStore)tree.SelectedNode.Tag).ID;
            }
            Boolean Result = AddSection(Parent, "", true);
            if (Result == false) {
                MessageBox.Show(ClassLoc.Str("OperationFailed"), ClassLoc.Str("Add"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            FlagNeedSort = true;
            statusCount.Text = _DB.Stores.Count.ToString();
        }
        private void toolAddGroup_Click(object sender, EventArgs e) {
            FormStoreAdd FormStoreAdd = new FormStoreAdd();
            DialogResult FormResult = FormStoreAdd.ShowDialog(this);
            if (FormResult != DialogResult.OK) return;
            // The batch is refused when the new total would pass MaxStores, as a single add is.
            if (_DB.Stores.Count + FormStoreAdd.SectionCount > ClassLic.MaxStores) {
                FormBuy FormBuy = new FormBuy(ClassLoc.Str("LimitStorages"));
                FormBuy.ShowDialog(this);
                return;
            }
            Int32 Parent = 0;
            if (tree.SelectedNode.Level > 0) {
                Parent = ((ClassStore)tree.SelectedNode.Tag).ID;
            }
            // Names are the prefix plus the number formatted with Format. For example, prefix "A",
            // first 1 and Format "00" give "A01", "A02". If one add fails the loop stops, and the
            // sections already created stay.
            for (Int32 Count = 0; Count < FormStoreAdd.SectionCount; Count++) {
                String Name = FormStoreAdd.SectionPrefix + (FormStoreAdd.SectionFirst + Count).ToString(FormStoreAdd.Format);
                Boolean Result = AddSection(Parent, Name, false);
                if (Result == false) {
                    MessageBox.Show(ClassLoc.Str("OperationFailed"), ClassLoc.Str("Add"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
            FlagNeedSort = true;
            statusCount.Text = _DB.Stores.Count.ToString();
        }
        private void toolMove_Click(object sender, EventArgs e) {
            TreeNode Source = tree.SelectedNode;
            // FormTree receives this form's own tree to choose the destination from. SelectedID 0
            // stands for the root.
            FormTree FormTree = new FormTree(tree, ClassLoc.Str("SelectParentStorage"));
            DialogResult Result = FormTree.ShowDialog(this);
            if (Result != DialogResult.OK) return;
            Int32 Parent = FormTree.SelectedID;
            // Нельзя перенести в корневой элемент
            if (Parent == 0) {
                return;
            }
            // Меняем ID Parent на выбранную секцию
            ClassStore Store = (ClassStore)Source.Tag;
            // The Parent is changed on the object before StoreEdit, because StoreEdit saves the
            // whole object.
            Store.Parent = Parent;
            Boolean Result2 = _DB.StoreEdit(Store);
            if (Result2 == false) {
                MessageBox.Show(ClassLoc.Str("FailedSave"), ClassLoc.Str("Move"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // After a successful save, the Source node object itself is detached and re-added
                // under the destination. Its child nodes move with it.
                return;
            }
            // Удаляем данные из списка
            tree.SelectedNode.Remove();
            // Выбираем секцию для вставки
            TreeNode Destination = Find(tree.Nodes, Parent);
            // Вставляем новую секцию
            Destination.Nodes.Add(Source);
            // Mono selects nothing when the selected node goes; the moved section stays selected.
            tree.SelectedNode = Source;
            // Нужно перед выходом отсортировать список
            FlagNeedSort = true;
        }
        /// <summary>
        /// Deletion is refused while the section has child nodes or while any stock row is filed
        /// under its ID.
        /// </summary>
        private void toolDel_Click(object sender, EventArgs e) {
            TreeNode Node = tree.SelectedNode;
            ClassStore Store = (ClassStore)Node.Tag;
            // Проверяем есть ли дочерние элементы
            if (Node.Nodes.Count > 0) {
                MessageBox.Show(ClassLoc.Str("ImpossibleEmptyStorage"), ClassLoc.Str("Delete"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Проверяем есть ли компоненты в секции
            BindingList<ClassComponentEx> Stocks = new BindingList<ClassComponentEx>();
            ClassFilter Filter = new ClassFilter();
            Filter.IsStore = true;
            Filter.StoreID = Store.ID;
            // The filter restricts the load to stocks whose store is this section. Only the
            // resulting count is used.
            _DB.StocksLoadByFilter(Filter, Stocks);
            if (Stocks.Count > 0) {
                MessageBox.Show(ClassLoc.Str("ImpossibleStorageComponents"), ClassLoc.Str("Delete"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Button2 makes "No" the default, so pressing Enter does not delete.
            DialogResult Result = MessageBox.Show(ClassLoc.Str("DeletedPermanently") + Environment.NewLine + ClassLoc.Str("ConfirmationRequired"), ClassLoc.Str("Delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (Result == DialogResult.No) {
                return;
            }
            Boolean Result2 = _DB.StoreDel(Store.ID);
            if (Result2 == false) {
                MessageBox.Show(ClassLoc.Str("OperationFailed"), ClassLoc.Str("Delete"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Удаляем из списка (the parent is selected first: Mono selects nothing when the selected node goes)
            tree.SelectedNode = Node.Parent;
            Node.Remove();
            // Удаляем в памяти
            _DB.Stores.Count--;
            // Count was lowered in memory just above instead of reloading, so the label stays in
            // step without a database read.
            statusCount.Text = _DB.Stores.Count.ToString();
        }
        /// <summary>
        /// Blocked or full sections cannot be chosen. On success the caller reads SelectedStore
        /// after ShowDialog returns OK.
        /// </summary>
        private void toolSelect_Click(object sender, EventArgs e) {
            ClassStore Store = (ClassStore)tree.SelectedNode.Tag;
            // Проверяем возможность размещения в секции
            if (Store.Block) {
                MessageBox.Show(ClassLoc.Str("PlacementIsBlocked") + Environment.NewLine + ClassLoc.Str("ImpossiblePlaceComponentsSection"), ClassLoc.Str("Select"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Проверяем свободное место в секции
            if (Store.Full) {
                MessageBox.Show(ClassLoc.Str("VolumeIsFull") + Environment.NewLine + ClassLoc.Str("ImpossiblePlaceComponentsSection"), ClassLoc.Str("Select"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            _SelectedStore = Store;
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// Searches depth-first, checking each node before its children, and returns the first
        /// match or null. A node with a null Tag matches only ID 0, which is how the root is found.
        /// </summary>
        private TreeNode Find(TreeNodeCollection Nodes, Int32 ID) {
            foreach (TreeNode Node in Nodes) {
                if (Node.Tag != null) {
                    if (((ClassStore)Node.Tag).ID == ID) {
                        return Node;
                    }
                }
                else {
                    if (ID == 0) {
                        return Node;
                    }
                }
                TreeNode Store = Find(Node.Nodes, ID);
                if (Store != null) {
                    return Store;
                }
            }
            return null;
        }
        /// <summary>
        /// By the time this fires, the grid has already changed the Store object. Here it is saved,
        /// then _DB.Stores.Edit refreshes the node and the tree is repainted.
        /// </summary>
        private void proGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e) {
            ClassStore Store = (ClassStore)tree.SelectedNode.Tag;
            Boolean Result = _DB.StoreEdit(Store);
            if (Result == false) {
                MessageBox.Show(ClassLoc.Str("FailedSave"), ClassLoc.Str("Save"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Обновляем список
            _DB.Stores.Edit(tree.SelectedNode, Store);

            // Локальный список
            tree.Invalidate();
            // Глобальный список
            FlagNeedSort = true;
        }
        /// <summary>
        /// Disposing the components container also disposes the context menu and image list, which
        /// were created with it.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Besides layout, this wires every event handler of the form. The Russian Text values here
        /// are replaced by the constructor's localization.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormStore));
            this.splitContainer1 = new SplitContainer();
            this.tree = new TreeView();
            this.contextMenu = new ContextMenuStrip(this.components);
            this.contextPlus = new ToolStripMenuItem();
            this.contextMinus = new ToolStripMenuItem();
            this.imageList1 = new ImageList(this.components);
            this.proGrid = new PropertyGrid();
            this.toolStrip1 = new ToolStrip();
            this.toolAdd = new ToolStripDropDownButton();
            this.toolAddSection = new ToolStripMenuItem();
            this.toolAddGroup = new ToolStripMenuItem();
            this.toolMove = new ToolStripButton();
            this.toolDel = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolSelect = new ToolStripButton();
            this.statusStrip1 = new StatusStrip();
            this.statusInfo = new ToolStripStatusLabel();
            this.statusCount = new ToolStripStatusLabel();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenu.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 39);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.tree);
            this.splitContainer1.Panel2.Controls.Add(this.proGrid);
            this.splitContainer1.Size = new Size(355, 380);
            this.splitContainer1.SplitterDistance = 206;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 10;
            // 
            // tree
            // 
            this.tree.ContextMenuStrip = this.contextMenu;
            this.tree.Dock = DockStyle.Fill;
            this.tree.HideSelection = false;
            this.tree.ImageIndex = 0;
            this.tree.ImageList = this.imageList1;
            this.tree.ItemHeight = 18;
            this.tree.Location = new Point(0, 0);
            this.tree.Name = "tree";
            this.tree.SelectedImageIndex = 0;
            this.tree.Size = new Size(355, 206);
            this.tree.TabIndex = 1;
            this.tree.AfterSelect += new TreeViewEventHandler(this.tree_AfterSelect);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new ToolStripItem[] {
            this.contextPlus,
            this.contextMinus});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.ShowImageMargin = false;
            this.contextMenu.Size = new Size(132, 48);
            // 
            // contextPlus
            // 
            this.contextPlus.Name = "contextPlus";
            this.contextPlus.Size = new Size(131, 22);
            this.contextPlus.Text = "Развернуть все";
            this.contextPlus.Click += new EventHandler(this.contextPlus_Click);
            // 
            // contextMinus
            // 
            this.contextMinus.Name = "contextMinus";
            this.contextMinus.Size = new Size(131, 22);
            this.contextMinus.Text = "Свернуть все";
            this.contextMinus.Click += new EventHandler(this.contextMinus_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "b");
            this.imageList1.Images.SetKeyName(1, "m");
            this.imageList1.Images.SetKeyName(2, "p");
            this.imageList1.Images.SetKeyName(3, "s");
            // 
            // proGrid
            // 
            this.proGrid.Dock = DockStyle.Fill;
            this.proGrid.Location = new Point(0, 0);
            this.proGrid.Name = "proGrid";
            this.proGrid.PropertySort = PropertySort.Categorized;
            this.proGrid.Size = new Size(355, 172);
            this.proGrid.TabIndex = 0;
            this.proGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(this.proGrid_PropertyValueChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new Size(32, 32);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolAdd,
            this.toolMove,
            this.toolDel,
            this.toolStripSeparator1,
            this.toolSelect});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(355, 39);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolAdd
            // 
            this.toolAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolAdd.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolAddSection,
            this.toolAddGroup});
            this.toolAdd.Image = global::Comp.Properties.Resources.Document_2_Add;
            this.toolAdd.ImageTransparentColor = Color.Magenta;
            this.toolAdd.Name = "toolAdd";
            this.toolAdd.Size = new Size(45, 36);
            this.toolAdd.Text = "Добавить";
            // 
            // toolAddSection
            // 
            this.toolAddSection.Name = "toolAddSection";
            this.toolAddSection.Size = new Size(218, 22);
            this.toolAddSection.Text = "Добавить новую секцию";
            this.toolAddSection.Click += new EventHandler(this.toolAddSection_Click);
            // 
            // toolAddGroup
            // 
            this.toolAddGroup.Name = "toolAddGroup";
            this.toolAddGroup.Size = new Size(218, 22);
            this.toolAddGroup.Text = "Добавить группу секций...";
            this.toolAddGroup.Click += new EventHandler(this.toolAddGroup_Click);
            // 
            // toolMove
            // 
            this.toolMove.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolMove.Image = ((Image)(resources.GetObject("toolMove.Image")));
            this.toolMove.ImageTransparentColor = Color.Magenta;
            this.toolMove.Name = "toolMove";
            this.toolMove.Size = new Size(36, 36);
            this.toolMove.Text = "Переместить секцию...";
            this.toolMove.Click += new EventHandler(this.toolMove_Click);
            // 
            // toolDel
            // 
            this.toolDel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolDel.Image = ((Image)(resources.GetObject("toolDel.Image")));
            this.toolDel.ImageTransparentColor = Color.Magenta;
            this.toolDel.Name = "toolDel";
            this.toolDel.Size = new Size(36, 36);
            this.toolDel.Text = "Удалить секцию";
            this.toolDel.Click += new EventHandler(this.toolDel_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 39);
            // 
            // toolSelect
            // 
            this.toolSelect.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolSelect.Image = global::Comp.Properties.Resources.Document_2_Check;
            this.toolSelect.ImageTransparentColor = Color.Magenta;
            this.toolSelect.Name = "toolSelect";
            this.toolSelect.Size = new Size(36, 36);
            this.toolSelect.Text = "Выбрать секцию";
            this.toolSelect.Click += new EventHandler(this.toolSelect_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
            this.statusInfo,
            this.statusCount});
            this.statusStrip1.Location = new Point(0, 419);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(355, 22);
            this.statusStrip1.TabIndex = 9;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusInfo
            // 
            this.statusInfo.Name = "statusInfo";
            this.statusInfo.Size = new Size(127, 17);
            this.statusInfo.Text = "Число секций склада:";
            // 
            // statusCount
            // 
            this.statusCount.Name = "statusCount";
            this.statusCount.Size = new Size(13, 17);
            this.statusCount.Text = "0";
            // 
            // FormStore
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(355, 441);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(360, 440);
            this.Name = "FormStore";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Структура склада";
            this.FormClosed += new FormClosedEventHandler(this.FormStore_FormClosed);
            this.Load += new EventHandler(this.FormStore_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.contextMenu.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
