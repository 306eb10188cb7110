using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Дерево изделий под корневым узлом без Tag; Count - число загруженных изделий.
    /// </summary>
    public class ClassProducts
    {
        public TreeNode Node { get; set; }
        public int Count { get; set; }

        public ClassProducts()
        {
            Node = new TreeNode();
            Node.Name = "z";
            Node.Text = ClassLoc.Str("Products");
            Node.ImageKey = "z";
            Node.SelectedImageKey = "z";
            Count = 0;
        }
    }
}
