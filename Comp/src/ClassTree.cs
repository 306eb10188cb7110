using System.Management;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Класс работы с деревом
    /// </summary>
    public static class ClassTree
    {
        /// <summary>
        /// Узел ветви с объектом ID (поиск по всем уровням); узлы деревьев называются
        /// буквой вида и ID объекта: "s15", "z42"
        /// </summary>
        public static TreeNode FindNode(TreeNodeCollection Nodes, int ID)
        {
            foreach (TreeNode node in Nodes)
            {
                if (node.Name.TrimStart("abcdefghijklmnopqrstuvwxyz".ToCharArray()) == ID.ToString())
                    return node;
                TreeNode found = FindNode(node.Nodes, ID);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Рекурсивная функция копирования ветви дерева.
        /// Обойти все элементы коллекции от item до его конца
        /// и копировать все Node в другую коллекцию dest
        /// </summary>
        /// <param name="node">Копируемая нода</param>
        /// <param name="dest">Куда</param>
        public static void CopyNode(TreeNode node, TreeNodeCollection dest)
        {
            // Name, text, tag, images and back color are copied; other node properties such as
            // Checked and ForeColor are not.
            TreeNode t = new TreeNode();
            t.Name = node.Name;
            t.Text = node.Text;
            // Tag is shared by reference, so the copy and the source point to the same object.
            t.Tag = node.Tag;
            t.ImageKey = node.ImageKey;
            t.SelectedImageKey = node.SelectedImageKey;
            t.BackColor = node.BackColor;
            // The node is added before its children are copied, so each child goes into a node
            // that is already in the destination tree.
            dest.Add(t);
            //Еще раз для всех детей этой ноды
            foreach(TreeNode nd in node.Nodes)
            {
                // This recursion goes as deep as the branch, and the whole subtree below the node
                // is copied.
                CopyNode(nd, t.Nodes);            
            }            
        }
    }
}
