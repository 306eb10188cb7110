/*
 * Shows the product hierarchy from DB.Products as a tree with a property grid below it, or,
 * through the second constructor, a single product card in the grid alone. In the catalog, adding,
 * moving, deleting, editing in the grid and photo changes go to the database at once. The tree
 * node and DB.Products.Count are then updated by hand, and a full reload of DB.Products waits
 * until closing and runs only if FlagNeedSort was set. Opened by an owner other than the form
 * named FormMain, the catalog lets a product be picked and returned through SelectedProduct. In
 * card mode nothing is stored; the caller saves Product after OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Products, the tree of DB.Products (a product may be part of another): add within the
    /// licence's MaxProducts, edit in the property grid, move to another parent, delete, photo;
    /// opened by another form, it also returns the picked product through SelectedProduct.
    /// </summary>
    public partial class FormProduct : Form
    {
        private ClassDB DB;
        private ClassConfig Config;
        /// <summary>
        /// Set only by toolSelect in catalog mode; it stays null when the dialog is cancelled or
        /// used as a card.
        /// </summary>
        private ClassProduct _SelectedProduct;
        /// <summary>
        /// True when the owner is not FormMain; it enables toolSelect for product nodes.
        /// </summary>
        private bool FlagCanSelect;
        /// <summary>
        /// Set by add, move and grid edits; on close it triggers DB.ProductsLoad.
        /// </summary>
        private bool FlagNeedSort;

        public ClassProduct SelectedProduct { get { return _SelectedProduct; } }

        /// <summary>
        /// The product of the card (the later version's catalog); null in the catalog tree
        /// </summary>
        public ClassProduct Product { get; private set; }

        public FormProduct(ClassDB objDB, ClassConfig objConfig)
        {
            InitializeComponent();

            this.Text = ClassLoc.Str("Products");
            toolAdd.Text = ClassLoc.Str("AddNewProduct");
            toolMove.Text = ClassLoc.Str("Move") + "...";
            toolDel.Text = ClassLoc.Str("Delete");
            toolPhoto.Text = ClassLoc.Str("Image") + "...";
            toolSelect.Text = ClassLoc.Str("Select");
            statusInfo.Text = ClassLoc.Str("NumberOfProducts") + ":";

            DB = objDB;
            Config = objConfig;

            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(Config, this);
        }

        /// <summary>
        /// Card of one product: its properties and photo; Save returns OK and the caller stores
        /// Product.
        /// </summary>
        public FormProduct(ClassProduct objProduct)
        {
            // DB and Config stay null in card mode, so each handler that uses DB first checks
            // whether Product is set.
            InitializeComponent();

            this.Text = ClassLoc.Str("Product");
            toolPhoto.Text = ClassLoc.Str("Image") + "...";
            toolSelect.Text = ClassLoc.Str("Save");
            toolAdd.Visible = false;
            toolMove.Visible = false;
            toolDel.Visible = false;
            statusStrip1.Visible = false;
            splitContainer1.Panel1Collapsed = true;

            Product = objProduct;
        }

        private void FormProduct_Load(object sender, EventArgs e)
        {
            if (Product != null)
            {
                prop.SelectedObject = Product;
                return;
            }

            Application.DoEvents();
            // The Name check needs Owner to be set, as it is when the caller uses ShowDialog with
            // an owner.
            if (this.Owner.Name != "FormMain") FlagCanSelect = true;

            // The root node is the one held by DB.Products, so nodes added or removed here also
            // change that shared tree.
            tree.Nodes.Add(DB.Products.Node);
            tree.SelectedNode = tree.Nodes[0];
            tree.Nodes[0].Expand();
            statusCount.Text = DB.Products.Count.ToString();
        }

        private void FormProduct_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The root is the shared DB.Products.Node, which the next dialog adds again.
            tree.Nodes.Clear();
            // A single reload on close replaces re-sorting after every change.
            if (FlagNeedSort) DB.ProductsLoad();
        }

        private void tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The root has no Tag: it can take new products only.
            bool IsProduct = tree.SelectedNode.Tag != null;
            toolMove.Enabled = IsProduct;
            toolDel.Enabled = IsProduct;
            toolPhoto.Enabled = IsProduct;
            // Select needs a product node and a selecting owner; the root and FormMain both leave
            // it disabled.
            toolSelect.Enabled = IsProduct && FlagCanSelect;
            prop.SelectedObject = tree.SelectedNode.Tag;
        }

        /// <summary>
        /// The Free licence keeps at most ClassLic.MaxProducts products.
        /// </summary>
        private bool CanAdd()
        {
            // Adding is allowed while the count is below the limit; reaching it opens FormBuy
            // instead.
            return DB.Products.Count < ClassLic.MaxProducts;
        }

        private void toolAdd_Click(object sender, EventArgs e)
        {
            if (!CanAdd())
            {
                FormBuy F = new FormBuy(ClassLoc.Str("LimitProducts") + " " + ClassLic.MaxProducts);
                F.ShowDialog(this);
                return;
            }

            ClassProduct Product = new ClassProduct();
            // With the root selected, the product keeps its default Parent and is added at top
            // level.
            if (tree.SelectedNode.Tag != null) Product.Parent = ((ClassProduct)tree.SelectedNode.Tag).ID;

            // ProductAdd returns the new ID; 0 means the insert failed, which the message ties to
            // a uniqueness check.
            Product.ID = DB.ProductAdd(Product);
            if (Product.ID == 0)
            {
                MessageBox.Show(ClassLoc.Str("OperationFailed") + Environment.NewLine + ClassLoc.Str("CheckUnique"), ClassLoc.Str("Add"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The node is made as ProductLoad makes it.
            TreeNode Node = new TreeNode();
            // An ID of 17 gives the key "z17".
            Node.Name = "z" + Product.ID;
            Node.Text = Product.Name;
            Node.Tag = Product;
            Node.ImageKey = "z";
            Node.SelectedImageKey = "z";
            tree.SelectedNode.Nodes.Add(Node);
            // The count is kept by hand because the tree is not reloaded here.
            DB.Products.Count++;
            tree.SelectedNode = Node;

            statusCount.Text = DB.Products.Count.ToString();
            FlagNeedSort = true;
        }

        private void toolMove_Click(object sender, EventArgs e)
        {
            TreeNode Source = tree.SelectedNode;
            FormTree F = new FormTree(tree, ClassLoc.Str("SelectParentProduct"));
            if (F.ShowDialog(this) != DialogResult.OK) return;

            // FormTree returns an ID; Find turns it back into a node, with 0 meaning the root and
            // null meaning no match.
            TreeNode Destination = Find(tree.Nodes, F.SelectedID);
            if (!CanMove(Source, Destination))
            {
                MessageBox.Show(ClassLoc.Str("OperationImpossible"), ClassLoc.Str("Move"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            ClassProduct Product = (ClassProduct)Source.Tag;
            int OldParent = Product.Parent;
            // Parent is changed before the save and restored if it fails, so the in-memory product
            // keeps matching the database.
            Product.Parent = F.SelectedID;
            if (!DB.ProductEdit(Product))
            {
                Product.Parent = OldParent;
                MessageBox.Show(ClassLoc.Str("FailedSave"), ClassLoc.Str("Move"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The node moves only after the database accepted the new parent.
            Source.Remove();
            Destination.Nodes.Add(Source);
            tree.SelectedNode = Source;
            FlagNeedSort = true;
        }

        /// <summary>
        /// A product can go under any node but itself and its own branch, and not where it is
        /// already.
        /// </summary>
        private bool CanMove(TreeNode Source, TreeNode Destination)
        {
            // A null Destination, or the current parent, makes the move pointless.
            if (Destination == null || Destination == Source.Parent) return false;
            // Walks up from Destination: moving A under its grandchild C passes C, B, A, meets
            // Source and refuses.
            for (TreeNode Node = Destination; Node != null; Node = Node.Parent)
            {
                if (Node == Source) return false;
            }
            return true;
        }

        private void toolDel_Click(object sender, EventArgs e)
        {
            TreeNode Node = tree.SelectedNode;
            ClassProduct Product = (ClassProduct)Node.Tag;

            // Only leaf products can be deleted; children must be moved or deleted first.
            if (Node.Nodes.Count > 0)
            {
                MessageBox.Show(ClassLoc.Str("OperationImpossible"), ClassLoc.Str("Delete"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // A product that is part of a kit stays.
            BindingList<ClassComplex> Complex = new BindingList<ClassComplex>();
            // One list is reused for every kit's contents, and each kit is loaded from the
            // database in turn.
            foreach (ClassKit Kit in DB.Kits)
            {
                DB.ComplexLoad(Kit.ID, Complex);
                foreach (ClassComplex Item in Complex)
                {
                    if (Item.ProductID == Product.ID)
                    {
                        MessageBox.Show(ClassLoc.Str("ImpossibleRemoveProduct"), ClassLoc.Str("Delete"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                }
            }

            // No is the default button, so Enter does not delete.
            DialogResult res = MessageBox.Show(ClassLoc.Str("DeletedPermanently") + Environment.NewLine + ClassLoc.Str("ConfirmationRequired"), ClassLoc.Str("Delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (res == DialogResult.No) return;

            // ProductDel also drops the product's bill of materials.
            if (!DB.ProductDel(Product.ID))
            {
                MessageBox.Show(ClassLoc.Str("OperationFailed"), ClassLoc.Str("Delete"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The parent is selected first: Mono selects nothing when the selected node goes.
            tree.SelectedNode = Node.Parent;
            Node.Remove();
            DB.Products.Count--;
            statusCount.Text = DB.Products.Count.ToString();
        }

        private void toolPhoto_Click(object sender, EventArgs e)
        {
            // In card mode the card's product is used; in the catalog, the selected node's
            // product.
            ClassProduct Product = this.Product ?? (ClassProduct)tree.SelectedNode.Tag;
            FormPhoto F = new FormPhoto(Product.Name, Product.Img.Photo, true);
            if (F.ShowDialog(this) != DialogResult.OK) return;

            // A removed photo is stored as NULL.
            Product.Img.Photo = F.Photo;
            // In card mode only the object changes; the caller stores it. In the catalog the photo
            // bytes, or null when removed, are written at once.
            if (this.Product != null) return;
            byte[] Img = null;
            if (Product.Img.Photo != null) Img = Product.Img.olePhoto;
            if (!DB.ProductPhotoSave(Product.ID, Img))
            {
                MessageBox.Show(ClassLoc.Str("FailedSaveImage"), ClassLoc.Str("Save"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void toolSelect_Click(object sender, EventArgs e)
        {
            // In card mode OK just signals Save; the caller reads Product.
            if (Product == null) _SelectedProduct = (ClassProduct)tree.SelectedNode.Tag;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void prop_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Card edits stay in the object for the caller; catalog edits are saved after each
            // change.
            if (this.Product != null) return;
            ClassProduct Product = (ClassProduct)tree.SelectedNode.Tag;
            if (!DB.ProductEdit(Product))
            {
                MessageBox.Show(ClassLoc.Str("FailedSave") + Environment.NewLine + ClassLoc.Str("CheckUnique"), ClassLoc.Str("Save"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The node text follows a renamed product only after a successful save.
            tree.SelectedNode.Text = Product.Name;
            FlagNeedSort = true;
        }

        /// <summary>
        /// Depth-first search by ID; the root, which has no Tag, matches 0.
        /// </summary>
        private TreeNode Find(TreeNodeCollection Nodes, int ID)
        {
            foreach (TreeNode Node in Nodes)
            {
                // Pre-order: the first node with the ID wins, parents before their children.
                if (Node.Tag == null ? ID == 0 : ((ClassProduct)Node.Tag).ID == ID) return Node;
                TreeNode Found = Find(Node.Nodes, ID);
                if (Found != null) return Found;
            }
            return null;
        }
    }
}
