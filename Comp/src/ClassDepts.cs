/*
 * Keeps the department hierarchy as a WinForms TreeNode tree under one root node that stands for
 * the whole enterprise and holds a ClassDept with ID 0. Departments become child nodes whose Tag
 * is the ClassDept and whose Name is "s" plus the ID. Edit sets each node's text, tag and icon,
 * and Count tracks the departments added through Add until Clear resets it. GetList walks the tree
 * back into a flat list and, along the way, rewrites each department's Parent to match where its
 * node now sits.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Comp
{
    public class ClassDepts
    {
        /// <summary>
        /// Root node made by CreateParent; Clear empties its children but keeps the root itself.
        /// </summary>
        private TreeNode _Node;
        private int _Count;

        public TreeNode Node
        {
            get { return _Node; }
            set { _Node = value; }
        }

        public int Count
        {
            get { return _Count; }
            set { _Count = value; }
        }

        public ClassDepts()
        {
            CreateParent();
        }

        /// <summary>
        /// Builds a fresh root and copies each top-level subtree of src under it through
        /// ClassTree.CopyNode, so the new tree has its own root.
        /// </summary>
        public ClassDepts(ClassDepts src)
        {
            CreateParent();

            foreach (TreeNode tn in src.Node.Nodes)
            {
                ClassTree.CopyNode(tn, _Node.Nodes);
            }
        }

        private void CreateParent()
        {
            ClassDept obj = new ClassDept();
            obj.ID = 0;
            obj.Name = ClassLoc.S("Предприятие");

            _Node = new TreeNode();
            _Node.Name = "s";
            // Edit runs while the root has no parent, so its Level is 0 and it gets the root
            // image.
            Edit(_Node, obj);
            _Count = 0;
        }

        public void Clear()
        {
            _Node.Nodes.Clear();
            _Count = 0;
        }

        /// <summary>
        /// Passes the root's children to the search, so the root itself is not part of it. Returns
        /// null when FindNode finds nothing; otherwise returns the ClassDept stored in the node's
        /// Tag.
        /// </summary>
        public ClassDept Find(int ID)
        {
            TreeNode tn = ClassTree.FindNode(_Node.Nodes, ID);
            if (tn == null)
            {
                return null;
            }
            return (ClassDept)tn.Tag;
        }

        public TreeNode FindNode(int ID)
        {
            return ClassTree.FindNode(_Node.Nodes, ID);
        }

        /// <summary>
        /// A Parent of 0 puts the department directly under the root. Otherwise the parent's node
        /// must already be in the tree, so parents have to be added before their children. When the
        /// parent is not found, the department is dropped without notice and Count stays unchanged.
        /// </summary>
        public void Add(ClassDept obj)
        {
            TreeNode node = new TreeNode();
            node.Name = "s" + obj.ID.ToString();

            if (obj.Parent == 0)
            {
                _Node.Nodes.Add(node);
            }
            else
            {
                TreeNode parent = ClassTree.FindNode(_Node.Nodes, obj.Parent);
                if (parent == null)
                {
                    return;
                }

                parent.Nodes.Add(node);
            }

            // Edit comes after the node is attached, because the icon choice depends on the node's
            // Level, which is only correct once the node has a parent.
            Edit(node, obj);
            _Count += 1;
        }

        /// <summary>
        /// Adds under the given node without looking it up and returns the new node.
        /// </summary>
        public TreeNode Add(TreeNode parentNode, ClassDept obj)
        {
            TreeNode node = new TreeNode();
            node.Name = "s" + obj.ID.ToString();

            parentNode.Nodes.Add(node);

            Edit(node, obj);
            _Count += 1;

            return node;
        }

        /// <summary>
        /// The node at Level 0 gets the root image and every deeper node gets the dept image.
        /// BackColor is reset to Empty, which drops any color set on the node before.
        /// </summary>
        public void Edit(TreeNode node, ClassDept obj)
        {
            node.Text = obj.Name;
            node.Tag = obj;

            if (node.Level == 0)
            {
                node.ImageKey = "root";
                node.SelectedImageKey = "root";
            }
            else
            {
                node.ImageKey = "dept";
                node.SelectedImageKey = "dept";
            }

            node.BackColor = Color.Empty;
        }

        /// <summary>
        /// Lists every tagged node below the root, depth first with each parent before its
        /// children, so the list can be fed back to Add(ClassDept) in order. The root's own
        /// department is not included.
        /// </summary>
        public List<ClassDept> GetList()
        {
            List<ClassDept> lst = new List<ClassDept>();
            Scan(lst, _Node.Nodes);
            return lst;
        }

        /// <summary>
        /// Same walk limited to the subtree under node; node itself is left out.
        /// </summary>
        public List<ClassDept> GetChildList(TreeNode node)
        {
            List<ClassDept> lst = new List<ClassDept>();
            Scan(lst, node.Nodes);
            return lst;
        }

        /// <summary>
        /// Recurses into every node; untagged ones are not listed, but their children are still
        /// scanned. Each listed department's Parent is overwritten with the ID of the department in
        /// its parent node, so top-level departments get 0 from the root's department and Parent
        /// follows the tree shape even if nodes were moved.
        /// </summary>
        private void Scan(List<ClassDept> lst, TreeNodeCollection Nodes)
        {
            foreach (TreeNode child in Nodes)
            {
                if(child.Tag != null)
                {
                    ClassDept item = (ClassDept)child.Tag;

                    if (child.Parent.Tag != null)
                    {
                        item.Parent = ((ClassDept)child.Parent.Tag).ID;
                    }

                    lst.Add(item);
                }

                Scan(lst, child.Nodes);
            }
        }
    }
}
