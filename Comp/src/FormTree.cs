using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Picks a node of a copy of the caller's tree (stores, categories, products). SelectedID is
    /// the ID in the node's Name after its one-letter prefix ("z15" gives 15); the root, whose
    /// Name is the bare letter, gives 0.
    /// </summary>
    public partial class FormTree : Form
    {
        private TreeView Source;
        private int _SelectedID;

        public int SelectedID { get { return _SelectedID; } }

        public FormTree(TreeView objTree, string Caption)
        {
            InitializeComponent();

            this.Text = Caption;
            btnOK.Text = ClassLoc.Str("Select");

            Source = objTree;
        }

        private void FormTree_Load(object sender, EventArgs e)
        {
            // The nodes are copied: a TreeNode belongs to one TreeView, and the caller's tree
            // keeps its own.
            tree.ImageList = Source.ImageList;
            foreach (TreeNode Node in Source.Nodes)
            {
                ClassTree.CopyNode(Node, tree.Nodes);
            }
            tree.SelectedNode = tree.Nodes[0];
            tree.Nodes[0].Expand();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string Key = tree.SelectedNode.Name;
            _SelectedID = 0;
            if (Key.Length > 1) _SelectedID = Convert.ToInt32(Key.Substring(1));

            DialogResult = DialogResult.OK;
            Close();
        }

        private void tree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            btnOK.PerformClick();
        }
    }
}
