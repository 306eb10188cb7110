/*
 * Holds the component-category tree under one root TreeNode and flattens it into a list. GetList
 * walks every descendant of the root depth-first, parents before children. It collects each node
 * whose Tag is a ClassGroup, and on the way sets that group's ParentName from the parent node's
 * group. Count is only stored here, starting at zero.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Comp
{
    public class ClassGroups
    {
        private TreeNode _Node;
        public TreeNode Node
        {
            get { return _Node; }
            set { _Node = value; }
        }

        private Int32 _Count;
        public Int32 Count
        {
            get { return _Count; }
            set { _Count = value; }
        }

        public ClassGroups()
        {
            this._Node = new TreeNode();
            // The root carries no Tag, so Scan never returns it as a group, and its direct
            // children get no ParentName from it.
            this._Node.Name = "z";
            this._Node.Text = ClassLoc.Str("CategoriesOfComponents");
            this._Node.ImageKey = "z";
            this._Node.SelectedImageKey = "z";
            this._Count = 0;
        }

        public List<ClassGroup> GetList()
        {
            List<ClassGroup> listGroups = new List<ClassGroup>();
            this.Scan(listGroups, this._Node.Nodes);
            return listGroups;
        }

        /// <summary>
        /// A node without a Tag is not added, but its children are still scanned. The groups are
        /// changed in place, since ParentName is written onto the objects held in the tree.
        /// </summary>
        private void Scan(List<ClassGroup> listGroups, TreeNodeCollection Nodes)
        {
            ClassGroup objGroup;

            foreach (TreeNode objNode in Nodes)
            {
                if (objNode.Tag != null)
                {
                    objGroup = (ClassGroup)objNode.Tag;

                    if (objNode.Parent.Tag != null)
                    {
                        objGroup.ParentName = ((ClassGroup)objNode.Parent.Tag).Name;
                    }

                    listGroups.Add((ClassGroup)objNode.Tag);
                }
                this.Scan(listGroups, objNode.Nodes);
            }
        }
    }
}
