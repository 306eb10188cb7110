using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Comp
{
/// <summary>
/// Tree of stores under one root node, with Count of the nodes added through Add.
/// </summary>
public class ClassStores
{
    private System.Windows.Forms.TreeNode _Node;
    private int _Count;
    public System.Windows.Forms.TreeNode Node { get { return _Node; } set { _Node = value; } }
    public int Count { get { return _Count; } set { _Count = value; } }

    public ClassStores()
    {
        CreateParent(); // родительский узел
    }

    // Копирующий конструктор:
    public ClassStores(ClassStores src)
    {
        CreateParent(); // родительский узел

        foreach (TreeNode node in src.Node.Nodes)
        {
            ClassTree.CopyNode(node, _Node.Nodes);
        }
    }

    // Секция склада по ID (null - нет такой):
    public ClassStore Find(int ID)
    {
        TreeNode[] nodes = _Node.Nodes.Find("s" + ID.ToString(), true);
        if (nodes.Length == 0)
            return null;
        return (ClassStore)nodes[0].Tag;
    }

    // Все секции складов списком (родитель перед подсекциями):
    public List<ClassStore> GetList()
    {
        List<ClassStore> list = new List<ClassStore>();
        Scan(_Node.Nodes, list);
        return list;
    }

    private static void Scan(TreeNodeCollection Nodes, List<ClassStore> list)
    {
        foreach (TreeNode node in Nodes)
        {
            list.Add((ClassStore)node.Tag);
            Scan(node.Nodes, list);
        }
    }

    // ID всех подсекций секции StoreID (без нее самой) в справочнике складов базы:
    public static List<int> GetSubSections(int StoreID)
    {
        List<int> list = new List<int>();
        TreeNode[] nodes = FormMain.DBase.Stores.Node.Nodes.Find("s" + StoreID.ToString(), true);
        if (nodes.Length > 0)
        {
            List<ClassStore> stores = new List<ClassStore>();
            Scan(nodes[0].Nodes, stores);
            foreach (ClassStore store in stores)
                list.Add(store.ID);
        }
        return list;
    }

    // Узел для наполнения справочника сторов:
    private void CreateParent()
    {
        ClassStore obj = new ClassStore(); // создать класс = родительский узел
        obj.ID = 0;
        obj.Name = ClassLoc.Str("Store");

        _Node = new System.Windows.Forms.TreeNode();
        _Node.Name = "s";
        Edit(_Node, obj);

        // The root is not counted. Copied nodes bypass Add, so a copy also starts at 0.
        _Count = 0;
    }

    // Создать узел по классу и привязать к родительскому:
    public TreeNode Add(TreeNode parentNode, ClassStore obj)
    {
        System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode();
        // The key is "s" plus the ID, so ID 15 gives "s15"; the root is plain "s".
        node.Name = "s" + obj.ID.ToString();

        Edit(node, obj);

        parentNode.Nodes.Add(node);
        _Count++;

        return node;
    }

    // Обновить узел по объекту:
    public void Edit(TreeNode node, ClassStore obj)
    {
        node.Text = obj.Name; // название сторы
        if (ClassConfig.glStoreEx && (obj.Description != "")) node.Text += " - [" + obj.Description + "]"; // 23.10.21 - опец. краткое описание, если включена соотв. настройка
        node.Tag = obj; // класс стора
        node.ImageKey = "s";
        node.SelectedImageKey = "s";

        // Cleared first so a store that is no longer full or blocked loses its old colour.
        node.BackColor = System.Drawing.Color.Empty;

        // 09.06.22 - подсветка строчек:
        // 1) базовые сторы переполнены - розовым цветом
        // 2) сформирован производственный заказ - серый
        if (obj.Full) node.BackColor = Color.LightPink;
        // Checked after Full, so a store that is both full and blocked shows grey.
        if (obj.Block) node.BackColor = Color.LightGray; // серый
    }
}
}
