/*
 * Shows the product structure as a tree, with a property grid for the selected entry, and lets the
 * user add, copy, delete, import, export and search entries. RefreshData rebuilds the whole tree
 * from DB.ProductStructLoad and selects the root. That selection fires tree_AfterSelect, which
 * turns the toolbar buttons on or off and binds the entry to the grid. Add and copy first pass
 * CheckRules against the selected node. When the form is shown as a dialog, toolSelect stores the
 * chosen product in SelectedProduct and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    public class FormProductStruct : Form
    {
        private IContainer components;
        private ClassDB DB;
        private ClassConfig Config;

        /// <summary>
        /// Set by the constructor to preselect a node on load, and replaced by toolSelect with the
        /// product the user picks.
        /// </summary>
        private ClassProduct _SelectedProduct;
        public ClassProduct SelectedProduct
        {
            get
            {
                return _SelectedProduct;
            }
        }

        /// <summary>
        /// True only when the form is shown modally, so toolSelect can be enabled for a caller
        /// waiting on ShowDialog.
        /// </summary>
        private bool FlagCanSelect;
        /// <summary>
        /// Set by expand-all, cleared by collapse-all, and set to true again by every RefreshData.
        /// </summary>
        private bool FlagExpand;

        private ImageList imageList1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolAdd;
        private ToolStripButton toolDel;
        private ToolStripButton toolSelect;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem contextPlus;
        private ToolStripMenuItem contextMinus;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusInfo;
        private ToolStripStatusLabel statusCount;
        private ToolStripSeparator toolStripSeparator1;
        private PropertyGrid proGrid;
        private TreeView tree;
        private SplitContainer splitContainer1;
        private ToolStripButton toolRefresh;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolCopy;
        private ToolStripComboBox toolKind;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem contextDetails;
        private ToolStripMenuItem contextBOM;
        private ToolStripButton toolExport;
        private ToolStripButton toolImport;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripTextBox toolSearch;
        private ToolStripSeparator toolStripSeparator5;

        /// <summary>
        /// objProduct is optional; when given, Load tries to select its node once the tree is
        /// filled.
        /// </summary>
        public FormProductStruct(ClassDB objDB, ClassConfig objConfig, ClassProduct objProduct = null)
        {
            InitializeComponent();

            // Texts are set after InitializeComponent because the controls must exist before they
            // can be assigned.
            Text = ClassLoc.S(201021);
            toolCopy.Text = ClassLoc.S(196001) + "...";
            toolDel.Text = ClassLoc.S("Удалить");
            toolSelect.Text = ClassLoc.S("Выбрать");

            DB = objDB;
            Config = objConfig;

            if (objProduct != null)
            {
                _SelectedProduct = objProduct;
            }

            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(Config, this);
            ClassLoc.Translate(this);
        }

        private void FormProductStruct_Load(object sender, EventArgs e)
        {
            ClassLog.WriteEx(Name + " Loading");

            // Modal is true only under ShowDialog, so a plain Show never offers selection.
            if (Modal)
            {
                FlagCanSelect = true;
            }

            // Without catalog edit rights, adding and editing in the grid are turned off here;
            // tree_AfterSelect also checks the same grant on each selection.
            if (!DB.Users.ActiveUser.GrantEditCatalogs)
            {
                toolAdd.Enabled = false;
                proGrid.Enabled = false;
            }

            toolKind.Items.Add(ClassLoc.S("Все изделия"));
            toolKind.Items.Add(ClassLoc.S("Кроме деталей"));
            toolKind.SelectedIndex = 0;

            statusCount.Text = tree.SelectedNode.Nodes.Count.ToString();

            if (_SelectedProduct != null)
            {
                // The node is looked up by product ID; if the product is not in the tree, the root
                // stays selected.
                TreeNode nod = ClassTree.FindNode(tree.Nodes, _SelectedProduct.ID);
                if (nod != null)
                {
                    tree.SelectedNode = nod;
                }
            }

            ClassLog.WriteEx(Name + " Loaded");
        }

        private void contextPlus_Click(object sender, EventArgs e)
        {
            tree.ExpandAll();
            FlagExpand = true;
        }

        private void contextMinus_Click(object sender, EventArgs e)
        {
            tree.CollapseAll();
            // Node 0 is the root, so after collapsing, its direct children stay visible.
            tree.Nodes[0].Expand();
            FlagExpand = false;
        }

        private void tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Every action is disabled first and then turned back on only where the selected node
            // allows it.
            toolAdd.Enabled = false;
            toolCopy.Enabled = false;
            toolDel.Enabled = false;
            toolSelect.Enabled = false;

            contextDetails.Enabled = false;
            contextBOM.Enabled = false;

            TreeNode nod = tree.SelectedNode;
            // A one-character name marks the root; structure nodes get names such as "z" plus the
            // entry ID. At the root only adding is possible.
            if (nod.Name.Length == 1)
            {
                if (DB.Users.ActiveUser.GrantEditCatalogs)
                {
                    toolAdd.Enabled = true;
                }
            }
            else
            {
                ClassStructure obj = (ClassStructure)nod.Tag;

                // Parts cannot contain other items, so adding and copying a structure are offered
                // only for other kinds.
                if (obj.Product.Kind != ClassProduct.eKind.Part && DB.Users.ActiveUser.GrantEditCatalogs)
                {
                    toolAdd.Enabled = true;
                    toolCopy.Enabled = true;
                }

                if (DB.Users.ActiveUser.GrantEditCatalogs)
                {
                    toolDel.Enabled = true;
                }

                if (FlagCanSelect)
                {
                    toolSelect.Enabled = true;
                }

                contextDetails.Enabled = true;

                if (obj.Product.Kind != ClassProduct.eKind.Part)
                {
                    contextBOM.Enabled = true;
                }

                // The product's Detail holds an ID; it is replaced with the full cached product so
                // the grid shows the whole record. If the ID is 0 or not in the cache, it is left
                // as it is.
                if (obj.Product.Detail.ID != 0)
                {
                    ClassProduct det = ClassCash.Products.FirstOrDefault(x => x.ID == obj.Product.Detail.ID);
                    if (det != null)
                    {
                        obj.Product.Detail = det;
                    }
                }
            }

            proGrid.SelectedObject = nod.Tag;
            statusCount.Text = tree.SelectedNode.Nodes.Count.ToString();
        }

        private void toolAdd_Click(object sender, EventArgs e)
        {
            // The user picks the product to insert; cancelling or closing without a selection ends
            // here with nothing changed.
            FormProducts frmP = new FormProducts(DB, false, 0);
            DialogResult res = frmP.ShowDialog(this);
            if (res != DialogResult.OK)
            {
                return;
            }
            if (frmP.SelectedProduct == null)
            {
                return;
            }

            ClassStructure obj = new ClassStructure();

            // Selected parent ID
            if (tree.SelectedNode.Level == 0)
            {
                obj.ParentID = 0;
            }
            else
            {
                obj.ParentID = ((ClassStructure)tree.SelectedNode.Tag).Product.ID;
            }

            // Selected structure
            obj.Product = frmP.SelectedProduct;
            obj.Qty = 1;

            // The rules are checked against the selected node, which is about to become the new
            // entry's parent.
            if (!CheckRules(obj))
            {
                return;
            }
            
            int ID = DB.ProductStructAdd(obj);

            // A returned ID of 0 means the row was not stored, so no node is added.
            if (ID == 0)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            obj.ID = ID;

            FormMain.DBase.UserLogAdd(ClassUserLog.eAction.StructAdd, Note: obj.Name);

            TreeNode nod = new TreeNode();
            // The "z" prefix makes the name longer than one character, so tree_AfterSelect treats
            // the node as an entry and not as the root.
            nod.Name = "z" + ID.ToString();
            nod.Text = obj.FullName;
            nod.Tag = obj;

            if (obj.Product.Kind == ClassProduct.eKind.Part)
            {
                nod.ImageKey = "z";
                nod.SelectedImageKey = "z";
            }
            else
            {
                nod.ImageKey = "zzz";
                nod.SelectedImageKey = "zzz";
            }

            // The node is added under the old selection and then selected, which fires
            // tree_AfterSelect for the new entry.
            tree.SelectedNode.Nodes.Add(nod);
            tree.SelectedNode = nod;

            statusCount.Text = tree.SelectedNode.Nodes.Count.ToString();
        }

        /// <summary>
        /// Replaces every child of the selected product with the direct children of another chosen
        /// product. For example, if A holds B and C and the chosen product D holds E, then A ends
        /// up holding only E.
        /// </summary>
        private void toolCopy_Click(object sender, EventArgs e)
        {
            DialogResult res = MessageBox.Show(ClassLoc.S(196002), ClassLoc.S(205004), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res != DialogResult.Yes)
            {
                return;
            }

            FormProducts frmP = new FormProducts(DB, false, 0);
            res = frmP.ShowDialog(this);
            if (res != DialogResult.OK)
            {
                return;
            }
            if (frmP.SelectedProduct == null)
            {
                return;
            }

            ClassStructure obj = new ClassStructure();

            // Selected children parent ID
            obj.ParentID = ((ClassStructure)tree.SelectedNode.Tag).Product.ID;

            // Selected structure
            obj.Product = frmP.SelectedProduct;

            if (!CheckRules(obj))
            {
                return;
            }

            int pnt = obj.ParentID;

            // The selected product's existing children are deleted before copying, so this step
            // cannot be undone once the user confirms.
            DB.ProductStructDelByParent(pnt);

            TreeNode nod = new TreeNode();

            // The false argument loads only the first level of the chosen product into a throwaway
            // node.
            DB.ProductStructLoad(nod, obj.Product.ID, false);

            for (int i = 0; i < nod.Nodes.Count; i++)
            {
                // Each loaded entry is re-parented to the selected product and stored again, and
                // the tree is then rebuilt from the database.
                obj = (ClassStructure)nod.Nodes[i].Tag;
                obj.ParentID = pnt;
                DB.ProductStructAdd(obj);
            }

            RefreshData();
        }

        private void toolDel_Click(object sender, EventArgs e)
        {
            TreeNode nod = tree.SelectedNode;
            ClassStructure obj = (ClassStructure)nod.Tag;

            // Button2 is the default button, so pressing Enter answers No.
            if (MessageBox.Show(
                ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine + ClassLoc.S("Требуется подтверждение"),
                ClassLoc.S("Удалить"),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }

            // Counts how many structure entries use this product, which decides between moving and
            // deleting.
            int ecnt = DB.ProductStructFindEntryCount(obj.Product.ID);

            // A product used once that has children is kept rather than deleted, so its subtree is
            // not orphaned. For example, if X appears only under P and holds Y, X becomes a root
            // product with quantity 1 and still holds Y.
            if (nod.Nodes.Count != 0 && ecnt == 1)
            {
                if (obj.ParentID != 0)
                {
                    obj.ParentID = 0;
                    obj.Qty = 1;
                    if (!DB.ProductStructEdit(obj))
                    {
                        MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    RefreshData();
                }
                else
                {
                    // Loop found nodes
                    foreach (TreeNode fnd in nod.Nodes)
                    {
                        ClassStructure res = (ClassStructure)fnd.Tag;

                        // Root
                        if (DB.ProductStructFindEntryCount(res.Product.ID) == 1)
                        {
                            // Move to root
                            res.ParentID = 0;
                            res.Qty = 1;
                            if (!DB.ProductStructEdit(res))
                            {
                                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                        }
                        else
                        {
                            // Delete item
                            if (!DB.ProductStructDelByID(res.ID))
                            {
                                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                        }
                    }
                    DeleteNode(obj.ID, ecnt);
                }
            }
            else
            {
                // Delete item
                DeleteNode(obj.ID, ecnt);
            }

            FormMain.DBase.UserLogAdd(ClassUserLog.eAction.StructDel, Note: obj.Name);
        }

        private void toolRefresh_Click(object sender, EventArgs e)
        {
            RefreshData();
            if (FlagExpand)
            {
                tree.ExpandAll();
            }
            else
            {
                tree.CollapseAll();
            }
        }

        private void toolSelect_Click(object sender, EventArgs e)
        {
            ClassStructure obj = (ClassStructure)tree.SelectedNode.Tag;
            _SelectedProduct = obj.Product;

            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The grid edits the node's Tag object directly, so the whole entry is written back and
        /// the node text is redrawn from its FullName.
        /// </summary>
        private void proGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            ClassStructure obj = (ClassStructure)tree.SelectedNode.Tag;
            if (!DB.ProductStructEdit(obj))
            {
                MessageBox.Show(ClassLoc.S("Сбой при сохранении"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            tree.SelectedNode.Text = obj.FullName;
        }

        /// <summary>
        /// Rebuilds the tree from the database; index 0 loads all products, and any other index
        /// passes the extra flag for the second filter option.
        /// </summary>
        private void RefreshData()
        {
            ClassStructures ts = new ClassStructures();
            if (toolKind.SelectedIndex == 0)
            {
                DB.ProductStructLoad(ts.Node, 0, true);
            }
            else
            {
                DB.ProductStructLoad(ts.Node, 0, true, null, null, true);
            }

            // The product cache is reloaded here because tree_AfterSelect and the export look
            // products up in it.
            ClassCash.RefreshProducts();

            tree.Nodes.Clear();
            tree.Nodes.Add(ts.Node);
            tree.Nodes[0].Expand();
            tree.Sort();

            // Selecting the root fires tree_AfterSelect, which resets the buttons and the grid.
            tree.SelectedNode = tree.Nodes[0];
            FlagExpand = true;
        }

        /// <summary>
        /// Returns false and shows a message if the product is already a direct child of the
        /// selected node, is its own parent, or is reported by ProductStructFind for any ancestor
        /// entry.
        /// </summary>
        private bool CheckRules(ClassStructure obj)
        {
            // Check for already exist
            TreeNode nod = tree.SelectedNode;
            foreach (TreeNode itm in nod.Nodes)
            {
                ClassStructure tmp = (ClassStructure)itm.Tag;
                if (tmp.Product.ID == obj.Product.ID)
                {
                    MessageBox.Show(ClassLoc.S(196003), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }

            // Self contains check
            if (obj.Product.ID == obj.ParentID)
            {
                MessageBox.Show(ClassLoc.S(196003), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            // Check for parend search
            nod = tree.SelectedNode;
            // Walks from the selected node up to, but not including, the root at level 0, so a
            // top-level add skips this check.
            while (nod.Level > 0)
            {
                ClassStructure obj2 = (ClassStructure)nod.Tag;
                int pnt = obj2.Product.ID;
                if (DB.ProductStructFind(pnt, obj.Product.ID))
                {
                    MessageBox.Show(ClassLoc.S(196004), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                nod = nod.Parent;
            }

            return true;
        }

        private void toolKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshData();
        }

        /// <summary>
        /// Deletes one entry by ID. If the product was used only once, its node is removed locally;
        /// otherwise other nodes may show the same product, so the whole tree is reloaded.
        /// </summary>
        private void DeleteNode(int ID, int EntryCount)
        {
            if (!DB.ProductStructDelByID(ID))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Remove node
            if (EntryCount == 1)
            {
                tree.SelectedNode.Remove();
                statusCount.Text = tree.SelectedNode.Nodes.Count.ToString();
            }
            else
            {
                RefreshData();
            }
        }

        private void contextDetails_Click(object sender, EventArgs e)
        {
            ClassStructure obj = (ClassStructure)tree.SelectedNode.Tag;

            // Load data
            DB.ProductLoadByID(obj.Product.ID, obj.Product);

            FormProduct frm = new FormProduct(obj.Product);
            DialogResult res = frm.ShowDialog(this);
            if (res != DialogResult.OK)
            {
                return;
            }

            // Save data
            if (!DB.ProductEdit(frm.Product))
            {
                MessageBox.Show(ClassLoc.S("Сбой при сохранении") + Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"), ClassLoc.S(205002), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
        }

        private void contextBOM_Click(object sender, EventArgs e)
        {
            ClassStructure obj = (ClassStructure)tree.SelectedNode.Tag;

            FormBOM frmB = new FormBOM(obj.Product);

            frmB.ShowDialog(this);
        }

        /// <summary>
        /// Exports the selected subtree, or the whole structure when the root is selected, to a
        /// file, with columns taken from property names.
        /// </summary>
        private void toolExport_Click(object sender, EventArgs e)
        {
            List<ClassStructure> olist = new List<ClassStructure>();

            ClassCash.RefreshProducts();

            TreeNode nod = tree.SelectedNode;
            int pnt = 0;
            if (nod.Name.Length > 1)
            {
                pnt = ((ClassStructure)nod.Tag).Product.ID;
            }

            // Export
            FormMain.DBase.ProductStructLoad(new TreeNode(), pnt, true, olist);

            // Fill parents names
            foreach (ClassStructure obj in olist)
            {
                // Parent names come from the cache refreshed above; entries with ParentID 0 find
                // no match and keep their ParentName.
                ClassProduct prt = ClassCash.Products.FirstOrDefault(x => x.ID == obj.ParentID);
                if (prt != null)
                {
                    obj.ParentName = prt.Name;
                }
            }

            //Columns
            List<string> cols = new List<string>();
            cols.Add("ParentID");
            cols.Add("ParentName");
            cols.Add("Name");
            cols.Add("Description");
            cols.Add("Qty");

            // Export to Excel
            if (ClassExport.Save(olist.ToList<object>(), cols))
            {
                MessageBox.Show(ClassLoc.S("Экспорт данных завершен"), ClassLoc.S("Экспорт в файл"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void toolImport_Click(object sender, EventArgs e)
        {
            TreeNode nod = tree.SelectedNode;
            ClassProduct obj = null;

            // At the root, null is passed, so FormImport receives no target product.
            if (nod.Name.Length > 1)
            {
                obj = ((ClassStructure)nod.Tag).Product;
            }

            FormImport frm = new FormImport(DB, Config, "ESI", obj);

            frm.ShowDialog(this);

            // The import may have changed the structure, so the tree is rebuilt after the dialog
            // closes, whatever the dialog result.
            RefreshData();
            if (FlagExpand)
            {
                tree.ExpandAll();
            }
        }

        /// <summary>
        /// Searches only when Enter is pressed with non-blank text, matching case-insensitively on
        /// Name or Description.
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

            // The structure is loaded again with the current filter and flattened, instead of
            // walking the visible tree.
            ClassStructures ts = new ClassStructures();
            if (toolKind.SelectedIndex == 0)
            {
                DB.ProductStructLoad(ts.Node, 0, true);
            }
            else
            {
                DB.ProductStructLoad(ts.Node, 0, true, null, null, true);
            }

            List<ClassStructure> olist = ts.GetList();

            string fnd = toolSearch.Text.ToLower();
            // Only the first match is used, so pressing Enter again selects the same node.
            ClassStructure obj = olist.FirstOrDefault(x => x.Name.ToLower().Contains(fnd) || x.Description.ToLower().Contains(fnd));
            if (obj == null) return;

            // The match is mapped back to a visible node by product ID; if no node is found, the
            // selection stays as it is.
            TreeNode nod = ClassTree.FindNode(tree.Nodes, obj.Product.ID);
            if (nod != null)
            {
                tree.SelectedNode = nod;
            }
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the components created by the designer, including the context menu and the
        /// image list.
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
        /// Builds and lays out the controls and connects their events; its texts are replaced at
        /// runtime by the constructor and ClassLoc.Translate.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormProductStruct));
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextPlus = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMinus = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.contextBOM = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolImport = new System.Windows.Forms.ToolStripButton();
            this.toolExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolAdd = new System.Windows.Forms.ToolStripButton();
            this.toolCopy = new System.Windows.Forms.ToolStripButton();
            this.toolDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSearch = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolKind = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSelect = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.proGrid = new System.Windows.Forms.PropertyGrid();
            this.tree = new System.Windows.Forms.TreeView();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.contextMenu.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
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
            this.contextMenu.Size = new System.Drawing.Size(200, 98);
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
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "b");
            this.imageList1.Images.SetKeyName(1, "m");
            this.imageList1.Images.SetKeyName(2, "z");
            this.imageList1.Images.SetKeyName(3, "zzz");
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolImport,
            this.toolExport,
            this.toolStripSeparator1,
            this.toolAdd,
            this.toolCopy,
            this.toolDel,
            this.toolStripSeparator2,
            this.toolSearch,
            this.toolStripSeparator3,
            this.toolKind,
            this.toolStripSeparator4,
            this.toolRefresh,
            this.toolStripSeparator5,
            this.toolSelect});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(534, 39);
            this.toolStrip1.TabIndex = 5;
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
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            // 
            // toolAdd
            // 
            this.toolAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolAdd.Image = global::Comp.Properties.Resources.Document_2_Add;
            this.toolAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolAdd.Name = "toolAdd";
            this.toolAdd.Size = new System.Drawing.Size(36, 36);
            this.toolAdd.Text = "Добавить новое изделие";
            this.toolAdd.Click += new System.EventHandler(this.toolAdd_Click);
            // 
            // toolCopy
            // 
            this.toolCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolCopy.Image = ((System.Drawing.Image)(resources.GetObject("toolCopy.Image")));
            this.toolCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolCopy.Name = "toolCopy";
            this.toolCopy.Size = new System.Drawing.Size(36, 36);
            this.toolCopy.Text = "Копировать структуру...";
            this.toolCopy.ToolTipText = "Копировать структуру...";
            this.toolCopy.Click += new System.EventHandler(this.toolCopy_Click);
            // 
            // toolDel
            // 
            this.toolDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolDel.Image = ((System.Drawing.Image)(resources.GetObject("toolDel.Image")));
            this.toolDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolDel.Name = "toolDel";
            this.toolDel.Size = new System.Drawing.Size(36, 36);
            this.toolDel.Text = "Удалить изделие";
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
            this.toolSearch.ToolTipText = "Введите фразу для поиска";
            this.toolSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.toolSearch_KeyUp);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // toolKind
            // 
            this.toolKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolKind.Name = "toolKind";
            this.toolKind.Size = new System.Drawing.Size(110, 39);
            this.toolKind.ToolTipText = "Вид изделия по наличию составных частей";
            this.toolKind.SelectedIndexChanged += new System.EventHandler(this.toolKind_SelectedIndexChanged);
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
            this.toolSelect.Text = "Выбрать изделие";
            this.toolSelect.Click += new System.EventHandler(this.toolSelect_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusInfo,
            this.statusCount});
            this.statusStrip1.Location = new System.Drawing.Point(0, 419);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(534, 22);
            this.statusStrip1.TabIndex = 10;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusInfo
            // 
            this.statusInfo.Name = "statusInfo";
            this.statusInfo.Size = new System.Drawing.Size(93, 17);
            this.statusInfo.Text = "Число изделий:";
            // 
            // statusCount
            // 
            this.statusCount.Name = "statusCount";
            this.statusCount.Size = new System.Drawing.Size(13, 17);
            this.statusCount.Text = "0";
            // 
            // proGrid
            // 
            this.proGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.proGrid.LineColor = System.Drawing.SystemColors.ControlDark;
            this.proGrid.Location = new System.Drawing.Point(0, 0);
            this.proGrid.Name = "proGrid";
            this.proGrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.proGrid.Size = new System.Drawing.Size(530, 161);
            this.proGrid.TabIndex = 0;
            this.proGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.proGrid_PropertyValueChanged);
            // 
            // tree
            // 
            this.tree.ContextMenuStrip = this.contextMenu;
            this.tree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tree.HideSelection = false;
            this.tree.ImageIndex = 0;
            this.tree.ImageList = this.imageList1;
            this.tree.ItemHeight = 18;
            this.tree.Location = new System.Drawing.Point(0, 0);
            this.tree.Name = "tree";
            this.tree.SelectedImageIndex = 0;
            this.tree.Size = new System.Drawing.Size(530, 209);
            this.tree.TabIndex = 1;
            this.tree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tree_AfterSelect);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 39);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tree);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.proGrid);
            this.splitContainer1.Size = new System.Drawing.Size(534, 380);
            this.splitContainer1.SplitterDistance = 213;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 11;
            // 
            // FormProductStruct
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(534, 441);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormProductStruct";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Структура изделий";
            this.Load += new System.EventHandler(this.FormProductStruct_Load);
            this.contextMenu.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
