/*
 * Shows the category tree and keeps the database and the tree in step. The root shown is
 * DB.Groups.Node itself, the shared node with no Tag, and every other node's Tag is a ClassGroup.
 * Adding, moving, renaming and deleting each call DB first (GroupAdd, GroupEdit or GroupDel) and
 * change the tree and DB.Groups.Count only when that call succeeds. Adding, moving and property
 * edits set FlagNeedSort, and closing then reloads the groups through DB.GroupsLoad. When the
 * owner is not FormMain, the form can also act as a picker.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Categories of components, the tree of DB.Groups: add, rename and describe in the property
    /// grid, move to another parent, delete; opened by another form, it also returns the picked
    /// category through SelectedGroup.
    /// </summary>
    public partial class FormGroup : Form
    {
        private ClassDB DB;
        private ClassGroup _SelectedGroup;
        /// <summary>
        /// Set in Load when the owner is not FormMain; toolSelect can be enabled only while this is
        /// set.
        /// </summary>
        private bool FlagCanSelect;
        /// <summary>
        /// Set after an add, a move or a property edit so that FormClosed rebuilds DB.Groups
        /// through GroupsLoad.
        /// </summary>
        private bool FlagNeedSort;

        /// <summary>
        /// Stays null unless toolSelect_Click ran, which is also the only path here that sets
        /// DialogResult.OK.
        /// </summary>
        public ClassGroup SelectedGroup { get { return _SelectedGroup; } }

        public FormGroup(ClassDB objDB)
        {
            InitializeComponent();

            this.Text = ClassLoc.Str("CategoriesOfComponents");
            toolAdd.Text = ClassLoc.Str("AddNewCategory");
            toolMove.Text = ClassLoc.Str("Move") + "...";
            toolDel.Text = ClassLoc.Str("Delete");
            toolSelect.Text = ClassLoc.Str("Select");
            statusInfo.Text = ClassLoc.Str("InTotal") + ":";

            DB = objDB;

            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
        }

        private void FormGroup_Load(object sender, EventArgs e)
        {
            Application.DoEvents();
            if (this.Owner.Name != "FormMain") FlagCanSelect = true;

            // The shared node object is added itself, so edits made in this tree also change the
            // node held by DB.Groups.
            tree.Nodes.Add(DB.Groups.Node);
            tree.SelectedNode = tree.Nodes[0];
            tree.Nodes[0].Expand();
            // DB.Groups.Count is kept by hand: add raises it by one and delete lowers it by one.
            statusCount.Text = DB.Groups.Count.ToString();
        }

        private void FormGroup_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The root is the shared DB.Groups.Node, which the next dialog adds again.
            tree.Nodes.Clear();
            if (FlagNeedSort) DB.GroupsLoad();
        }

        private void tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // The root has no Tag: it can take new categories only.
            bool IsGroup = tree.SelectedNode.Tag != null;
            toolMove.Enabled = IsGroup;
            toolDel.Enabled = IsGroup;
            toolSelect.Enabled = IsGroup && FlagCanSelect;
            prop.SelectedObject = tree.SelectedNode.Tag;
        }

        private void toolAdd_Click(object sender, EventArgs e)
        {
            ClassGroup Group = new ClassGroup();
            // With the root selected, Parent keeps the value a new ClassGroup gives it, which
            // makes a top-level category.
            if (tree.SelectedNode.Tag != null) Group.Parent = ((ClassGroup)tree.SelectedNode.Tag).ID;

            // GroupAdd returns the new ID, and 0 means the insert failed, for example on a name
            // that is not unique.
            Group.ID = DB.GroupAdd(Group);
            if (Group.ID == 0)
            {
                MessageBox.Show(ClassLoc.Str("OperationFailed") + Environment.NewLine + ClassLoc.Str("CheckUnique"), ClassLoc.Str("Add"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The node is made as GroupLoad makes it.
            TreeNode Node = new TreeNode();
            // Node names are "z" plus the ID, so ID 12 gives "z12".
            Node.Name = "z" + Group.ID;
            Node.Text = Group.Name;
            Node.Tag = Group;
            Node.ImageKey = "z";
            Node.SelectedImageKey = "z";
            tree.SelectedNode.Nodes.Add(Node);
            DB.Groups.Count++;
            tree.SelectedNode = Node;

            statusCount.Text = DB.Groups.Count.ToString();
            FlagNeedSort = true;
        }

        private void toolMove_Click(object sender, EventArgs e)
        {
            TreeNode Source = tree.SelectedNode;
            // FormTree gets this same tree and returns the chosen category's ID, where 0 stands
            // for the root.
            FormTree F = new FormTree(tree, ClassLoc.Str("SelectNewParent"));
            if (F.ShowDialog(this) != DialogResult.OK) return;

            // Destination is null if no node carries that ID, and CanMove then refuses the move.
            TreeNode Destination = Find(tree.Nodes, F.SelectedID);
            if (!CanMove(Source, Destination))
            {
                MessageBox.Show(ClassLoc.Str("OperationImpossible"), ClassLoc.Str("Move"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            ClassGroup Group = (ClassGroup)Source.Tag;
            int OldParent = Group.Parent;
            // Parent is changed before saving and put back if GroupEdit fails, so the object still
            // matches the tree.
            Group.Parent = F.SelectedID;
            if (!DB.GroupEdit(Group))
            {
                Group.Parent = OldParent;
                MessageBox.Show(ClassLoc.Str("FailedSave"), ClassLoc.Str("Move"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Removing the node and adding it again carries its whole branch to the new parent.
            Source.Remove();
            Destination.Nodes.Add(Source);
            tree.SelectedNode = Source;
            FlagNeedSort = true;
        }

        /// <summary>
        /// A category can go under any node but itself and its own branch, and not where it is
        /// already.
        /// </summary>
        private bool CanMove(TreeNode Source, TreeNode Destination)
        {
            // Walking up from Destination refuses any target inside Source's own branch. For
            // example, with A the parent of B, moving A under B reaches A on the second step and
            // returns false.
            if (Destination == null || Destination == Source.Parent) return false;
            for (TreeNode Node = Destination; Node != null; Node = Node.Parent)
            {
                if (Node == Source) return false;
            }
            return true;
        }

        private void toolDel_Click(object sender, EventArgs e)
        {
            TreeNode Node = tree.SelectedNode;
            ClassGroup Group = (ClassGroup)Node.Tag;

            // Only an empty category goes: no subcategories and no components.
            BindingList<ClassComponent> Components = new BindingList<ClassComponent>();
            ClassFilter Filter = new ClassFilter();
            Filter.IsGroup = true;
            Filter.GroupID = Group.ID;
            // Subcategories are checked on the tree node, and components with a DB query filtered
            // to this group ID.
            DB.ComponentsLoad(Filter, Components);
            if (Node.Nodes.Count > 0 || Components.Count > 0)
            {
                MessageBox.Show(ClassLoc.Str("ImpossibleNotEmpty"), ClassLoc.Str("Delete"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Button2, which is No, is the default, so pressing Enter keeps the category.
            DialogResult res = MessageBox.Show(ClassLoc.Str("DeletedPermanently") + Environment.NewLine + ClassLoc.Str("ConfirmationRequired"), ClassLoc.Str("Delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (res == DialogResult.No) return;

            if (!DB.GroupDel(Group.ID))
            {
                MessageBox.Show(ClassLoc.Str("OperationFailed"), ClassLoc.Str("Delete"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The parent is selected first: Mono selects nothing when the selected node goes.
            tree.SelectedNode = Node.Parent;
            Node.Remove();
            DB.Groups.Count--;
            statusCount.Text = DB.Groups.Count.ToString();
        }

        private void toolSelect_Click(object sender, EventArgs e)
        {
            // toolSelect is enabled only when Tag is not null, so this cast always gets a
            // ClassGroup.
            _SelectedGroup = (ClassGroup)tree.SelectedNode.Tag;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void prop_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // The property grid has already written the new value into this Tag object, so
            // GroupEdit saves it and only then is the node label refreshed.
            ClassGroup Group = (ClassGroup)tree.SelectedNode.Tag;
            if (!DB.GroupEdit(Group))
            {
                MessageBox.Show(ClassLoc.Str("FailedSave") + Environment.NewLine + ClassLoc.Str("CheckUnique"), ClassLoc.Str("Save"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            tree.SelectedNode.Text = Group.Name;
            FlagNeedSort = true;
        }

        /// <summary>
        /// Depth-first search by ID; the root, which has no Tag, matches 0.
        /// </summary>
        private TreeNode Find(TreeNodeCollection Nodes, int ID)
        {
            // Each node is tested before its children, so the first match in depth-first order is
            // returned, and null is returned if nothing matches.
            foreach (TreeNode Node in Nodes)
            {
                if (Node.Tag == null ? ID == 0 : ((ClassGroup)Node.Tag).ID == ID) return Node;
                TreeNode Found = Find(Node.Nodes, ID);
                if (Found != null) return Found;
            }
            return null;
        }
    }
}
