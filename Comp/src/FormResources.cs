/*
 * Builds a tree of departments with their people, equipment and workplaces, and lets the user pick
 * a department. RefreshTree loads departments into a ClassDepts and takes its root node. It then
 * hangs child nodes under department nodes found by ID: people, equipment, workplaces with their
 * measures and tools, and tools with no workplace. Each child node is named with a letter prefix
 * plus the record ID, so "p12" is person 12 and "w3" is workplace 3. Selecting a node with a Tag
 * enables the select button, which stores the Tag as SelectedDept and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    public class FormResources : Form
    {
        ClassDB _DB;
        private ClassDept _SelectedDept;

        private IContainer components = null;
        private ImageList imageList1;
        private ToolStrip toolStrip1;
        private ToolStripButton toolSelect;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem contextPlus;
        private ToolStripMenuItem contextMinus;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusInfo;
        private ToolStripStatusLabel statusCount;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolRefresh;
        private TreeView tree;

        public ClassDept SelectedDept
        {
            get { return _SelectedDept; }
            set { _SelectedDept = value; }
        }

        /// <summary>
        /// Rebuilt from scratch on every refresh. Its Node is the tree root, and FindNode locates
        /// department nodes by ID.
        /// </summary>
        ClassDepts Depts;
        public FormResources()
        {
            InitializeComponent();
            _DB = FormMain.DBase;
            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }
        private void FormResources_Load(object sender, EventArgs e)
        {
            Application.DoEvents();
            RefreshTree();
        }
        /// <summary>
        /// Clears the nodes on close.
        /// </summary>
        private void FormResources_FormClosed(object sender, FormClosedEventArgs e)
        {
            tree.Nodes.Clear();
        }
        private void contextPlus_Click(object sender, EventArgs e)
        {
            tree.ExpandAll();
        }
        /// <summary>
        /// Collapses everything and then reopens the root, so the first level stays visible. This
        /// needs the root that RefreshTree adds, because Nodes[0] is indexed directly.
        /// </summary>
        private void contextMinus_Click(object sender, EventArgs e)
        {
            tree.CollapseAll();
            tree.Nodes[0].Expand();
        }
        /// <summary>
        /// A node whose Name is exactly one character, or which has no Tag, disables selection.
        /// Nodes added in RefreshTree carry no Tag, so only nodes coming from Depts can enable it.
        /// </summary>
        private void tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (tree.SelectedNode.Name.Length == 1 || tree.SelectedNode.Tag == null)
            {
                toolSelect.Enabled = false;
                return;
            }
            toolSelect.Enabled = true;
        }
        private void toolSelect_Click(object sender, EventArgs e)
        {
            // The Tag is cast to ClassDept, so only department-tagged nodes may reach here.
            ClassDept dept = (ClassDept)tree.SelectedNode.Tag;
            _SelectedDept = dept;
            DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
            return;
        }
        private void toolRefresh_Click(object sender, EventArgs e)
        {
            RefreshTree();
        }
        private void RefreshTree()
        {
            Depts = new ClassDepts();
            _DB.DeptsLoad(Depts);
            ClassCash.RefreshDepts();
            //=== Загрузка сотрудников 
            ClassList<ClassMeasure> measures = new ClassList<ClassMeasure>();
            FormMain.DBase.MeasuresLoad(measures);
            ClassList<ClassToolPlace> tools = new ClassList<ClassToolPlace>();
            FormMain.DBase.ToolsPlaceLoad(tools);
            ClassList<ClassPerson> persons = new ClassList<ClassPerson>();
            FormMain.DBase.PersonsLoad(persons);
            // Department ID 0 means no department, and such people are skipped. People whose
            // department is missing from the refreshed cache, or has no node, are skipped too.
            // Otherwise p.Dept is replaced with the cached object.
            foreach (ClassPerson p in persons)
            {
                if (p.Dept.ID != 0)
                {
                    ClassDept dept = ClassCash.Depts.Find(p.Dept.ID);
                    if (dept != null)
                    {
                        p.Dept = dept;
                        TreeNode tn = Depts.FindNode(p.Dept.ID);
                        if (tn != null) tn.Nodes.Add("p" + p.ID.ToString(), p.FIO, "user", "user");
                    }
                }
            }
            //=== Загрузка оборудования
            ClassList<ClassEquipment> equipments = new ClassList<ClassEquipment>();
            FormMain.DBase.EquipmentsLoad(equipments);
            foreach (ClassEquipment e in equipments)
            {
                if (e.Dept.ID != 0)
                {
                    TreeNode tn = Depts.FindNode(e.Dept.ID);
                    if (tn != null) tn.Nodes.Add("e" + e.ID.ToString(), e.TypeName, "equip", "equip");
                }
            }
            //=== Загрузка рабочих мест
            ClassList<ClassWorkplace> workplaces = new ClassList<ClassWorkplace>();
            FormMain.DBase.WorkplacesLoad(workplaces);
            foreach (ClassWorkplace wp in workplaces)
            {
                if (wp.Dept.ID != 0)
                {
                    //== Добавление рабочего места
                    TreeNode node = Depts.FindNode(wp.Dept.ID);
                    if (node != null)
                    {
                        TreeNode n1 = new TreeNode();
                        n1.Name = "w" + wp.ID.ToString();
                        n1.Text = wp.Name;
                        n1.ImageKey = "desk";
                        n1.SelectedImageKey = "desk";
                        node.Nodes.Add(n1);
                        //== Добавление средств измерений
                        foreach (ClassMeasure m in measures.Where(x => x.Place.ID == wp.ID))
                        {
                            n1.Nodes.Add("m" + m.ID.ToString(), m.MeasureName, "meas", "meas");
                        }
                        //== Добавление инструментов
                        foreach (ClassToolPlace t in tools.Where(x => x.Workplace.ID == wp.ID))
                        {
                            n1.Nodes.Add("t" + t.ID.ToString(), t.ToolName, "tool", "tool");
                        }
                    }
                }
            }
            //=== Добавление инструментов без рабочих мест
            foreach (ClassToolPlace t in tools)
            {
                if (t.Dept.ID != 0 && t.Workplace.ID == 0)
                {
                    TreeNode node = Depts.FindNode(t.Dept.ID);
                    if (node != null)
                    {
                        node.Nodes.Add("t" + t.ID.ToString(), t.ToolName, "tool", "tool");
                    }
                }
            }
            //=== Подгружаем в дерево
            tree.Nodes.Clear();
            tree.Nodes.Add(Depts.Node);
            tree.SelectedNode = tree.Nodes[0];
            tree.Nodes[0].Expand();
            statusCount.Text = Depts.Count.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout that wires the menu, toolbar, tree, Load and FormClosed handlers. It
        /// also names the image keys that RefreshTree uses for node icons.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormResources));
            contextMenu = new ContextMenuStrip(components);
            contextPlus = new ToolStripMenuItem();
            contextMinus = new ToolStripMenuItem();
            imageList1 = new ImageList(components);
            toolStrip1 = new ToolStrip();
            toolRefresh = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            toolSelect = new ToolStripButton();
            statusStrip1 = new StatusStrip();
            statusInfo = new ToolStripStatusLabel();
            statusCount = new ToolStripStatusLabel();
            tree = new TreeView();
            contextMenu.SuspendLayout();
            toolStrip1.SuspendLayout();
            statusStrip1.SuspendLayout();
            SuspendLayout();
            //
            // contextMenu
            //
            contextMenu.Items.AddRange(new ToolStripItem[] { contextPlus, contextMinus });
            contextMenu.Name = "contextMenu";
            contextMenu.ShowImageMargin = false;
            contextMenu.Size = new Size(132, 48);
            //
            // contextPlus
            //
            contextPlus.Name = "contextPlus";
            contextPlus.Size = new Size(131, 22);
            contextPlus.Text = "Развернуть все";
            contextPlus.Click += new EventHandler(contextPlus_Click);
            //
            // contextMinus
            //
            contextMinus.Name = "contextMinus";
            contextMinus.Size = new Size(131, 22);
            contextMinus.Text = "Свернуть все";
            contextMinus.Click += new EventHandler(contextMinus_Click);
            //
            // imageList1
            //
            imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "root");
            imageList1.Images.SetKeyName(1, "dept");
            imageList1.Images.SetKeyName(2, "user");
            imageList1.Images.SetKeyName(3, "equip");
            imageList1.Images.SetKeyName(4, "desk");
            imageList1.Images.SetKeyName(5, "tool");
            imageList1.Images.SetKeyName(6, "meas");
            //
            // toolStrip1
            //
            toolStrip1.ImageScalingSize = new Size(32, 32);
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolRefresh, toolStripSeparator1, toolSelect });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(355, 39);
            toolStrip1.TabIndex = 1;
            toolStrip1.Text = "toolStrip1";
            //
            // toolRefresh
            //
            toolRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolRefresh.Image = (Image)resources.GetObject("toolRefresh.Image");
            toolRefresh.ImageTransparentColor = Color.Magenta;
            toolRefresh.Name = "toolRefresh";
            toolRefresh.Size = new Size(36, 36);
            toolRefresh.Text = "Обновить";
            toolRefresh.Click += new EventHandler(toolRefresh_Click);
            //
            // toolStripSeparator1
            //
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 39);
            //
            // toolSelect
            //
            toolSelect.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolSelect.Image = Properties.Resources.Document_2_Check;
            toolSelect.ImageTransparentColor = Color.Magenta;
            toolSelect.Name = "toolSelect";
            toolSelect.Size = new Size(36, 36);
            toolSelect.Text = "Выбрать секцию";
            toolSelect.Click += new EventHandler(toolSelect_Click);
            //
            // statusStrip1
            //
            statusStrip1.Items.AddRange(new ToolStripItem[] { statusInfo, statusCount });
            statusStrip1.Location = new Point(0, 419);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(355, 22);
            statusStrip1.TabIndex = 9;
            statusStrip1.Text = "statusStrip1";
            //
            // statusInfo
            //
            statusInfo.Name = "statusInfo";
            statusInfo.Size = new Size(132, 17);
            statusInfo.Text = "Число подразделений:";
            //
            // statusCount
            //
            statusCount.Name = "statusCount";
            statusCount.Size = new Size(13, 17);
            statusCount.Text = "0";
            //
            // tree
            //
            tree.ContextMenuStrip = contextMenu;
            tree.Dock = DockStyle.Fill;
            tree.HideSelection = false;
            tree.ImageIndex = 0;
            tree.ImageList = imageList1;
            tree.ItemHeight = 18;
            tree.Location = new Point(0, 39);
            tree.Name = "tree";
            tree.SelectedImageIndex = 0;
            tree.Size = new Size(355, 380);
            tree.TabIndex = 10;
            tree.AfterSelect += new TreeViewEventHandler(tree_AfterSelect);
            //
            // FormResources
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(355, 441);
            Controls.Add(tree);
            Controls.Add(statusStrip1);
            Controls.Add(toolStrip1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(360, 440);
            Name = "FormResources";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Производственные ресурсы";
            FormClosed += new FormClosedEventHandler(FormResources_FormClosed);
            Load += new EventHandler(FormResources_Load);
            contextMenu.ResumeLayout(false);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
