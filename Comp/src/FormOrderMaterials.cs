/*
 * Shows the materials list for one kit or production order: the kit's spec items merged with
 * release records for that order, grouped into assemblies, parts and components, with quantities
 * per BOM, released and still to release. The order comes from the constructor or from either
 * picker on the reference control. Each pick or refresh runs RefreshTable, where LoadData fills
 * _Items and DrawData turns _Items into list rows. Each row's Tag holds its ClassItem, which the
 * context-menu handlers read back to open detail, stock or alternative forms. The toolbar exports
 * the list view and searches it.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Resources;

namespace Comp {
    public class FormOrderMaterials : Form {
        private ToolTip tipInfo;
        private ClassViewSorter lvwColumnSorter;
        /// <summary>
        /// Never null: the constructor puts an empty ClassKit here when no order is passed. The
        /// form treats ID 0 as "no order chosen" and skips loading.
        /// </summary>
        private ClassKit _Order;
        /// <summary>
        /// Filled by LoadData and read by DrawData; stays null until the first load.
        /// </summary>
        private ClassList<ClassItem> _Items;

        private IContainer components;
        private ToolStrip toolStrip1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusInfo;
        private ToolStripStatusLabel statusData;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolSave;
        private ListView view;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripTextBox toolSearch;
        private ContextMenuStrip contextMenuTable;
        private Label lblComp;
        private PictureBox picInfo;
        private TalleLia.ControlRefT refOrder;
        private Panel panel1;
        private ToolStripMenuItem toolContextDetails;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem toolContextLocation;
        private ImageList imageList1;
        private ToolStripButton toolRefresh;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem toolContextAlt;

        public FormOrderMaterials(ClassKit newOrder = null) {
            InitializeComponent();

            // Replaces the designer text with the localized string plus "...".
            toolSave.Text = ClassLoc.S(113001, "") + "...";

            _Order = new ClassKit();

            if (newOrder != null) {
                _Order = newOrder;
            }

            tipInfo = new ToolTip();
            tipInfo.ToolTipTitle = ClassLoc.S(129005,"");
            tipInfo.ToolTipIcon = ToolTipIcon.Info;

            tipInfo.UseFading = true;
            tipInfo.UseAnimation = true;
            tipInfo.IsBalloon = false;

            lvwColumnSorter = new ClassViewSorter();
            view.ListViewItemSorter = lvwColumnSorter;

            // итоговая корректировка дизайна
            ClassUI.AdjustForm(this);
            // These run after InitializeComponent so that every control they adjust and translate
            // already exists.
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }

        private void FormOrderMaterials_Load(object sender, EventArgs e) {
            refOrder.EnabledDel = false;

            if (_Order.ID != 0) {
                refOrder.ObjText = _Order.Name;
            }

            // для списка
            view.View = View.Details;
            view.ShowGroups = true;
            view.AllowColumnReorder = true;
            view.FullRowSelect = true;
            view.GridLines = true;
            view.LabelEdit = false;
            view.MultiSelect = false;
            view.Scrollable = true;
            Application.DoEvents();

            // столбцы
            view.Columns.Clear();
            // The "Empty" column shows the row's own Text, so sub-items are indexed from 1: Name
            // 1, Des 2, QtyBOM 3, QtyReleased 4, QtyRequired 5. Search uses 1 and 2 and DrawData
            // colours 5, so changing the order of these Add calls breaks them. DrawData's switch
            // matches on the column keys. Reordering by the user changes only display order.
            view.Columns.Add("Empty", "", 30, HorizontalAlignment.Right, -1);
            view.Columns.Add("Name", ClassLoc.S("Наименование"), 200);
            view.Columns.Add("Des", ClassLoc.S("Обозначение/Ном. номер"), 150);
            view.Columns.Add("QtyBOM", ClassLoc.S("Комплектация"), 90, HorizontalAlignment.Right, -1);
            view.Columns.Add("QtyReleased", ClassLoc.S("Отпущено"), 70, HorizontalAlignment.Right, -1);
            view.Columns.Add("QtyRequired", ClassLoc.S("Отпустить"), 70, HorizontalAlignment.Right, -1);

            // группы
            view.Groups.Clear();
            // The keys "1", "2" and "3" are looked up by DrawData when assigning groups.
            view.Groups.Add("1", ClassLoc.S("Сборочные единицы"));
            view.Groups.Add("2", ClassLoc.S("Детали"));
            view.Groups.Add("3", ClassLoc.S("Компоненты"));

            // обновление
            if (_Order.ID != 0) {
                // The table is filled on load only when an order was passed in.
                RefreshTable();
            }
        }

        private void toolSave_Click(object sender, EventArgs e) {
            // Export
            if (ClassExport.Save(view, "Export")) {
                MessageBox.Show(ClassLoc.S("Экспорт данных завершен"), ClassLoc.S("Экспорт в файл"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// The order matters: DrawData renders whatever LoadData last put in _Items.
        /// </summary>
        private void RefreshTable() {
            LoadData();
            DrawData();
        }

        /// <summary>
        /// Reference click: choose a kit in FormKits; on OK the order is replaced and the table
        /// reloaded. On cancel everything stays as it was.
        /// </summary>
        private void objRefProduct_EventRefClick() {
            FormKits f = new FormKits(FormMain.DBase, FormMain.Conf);
            if (f.ShowDialog(this) == DialogResult.OK) {
                _Order = f.SelectedKit;
                refOrder.ObjText = _Order.Name;
                RefreshTable();
            }
        }

        /// <summary>
        /// Tree click: same flow as the reference click, but the order is picked from
        /// FormProdOrders.
        /// </summary>
        private void objRefProduct_EventTreeClick() {
            FormProdOrders f = new FormProdOrders(FormMain.DBase, FormMain.Conf);
            if (f.ShowDialog(this) == DialogResult.OK) {
                _Order = f.SelectedKit;
                refOrder.ObjText = _Order.Name;
                RefreshTable();
            }
        }

        private void view_ColumnClick(object sender, ColumnClickEventArgs e) {
        }

        private void toolSearch_KeyUp(object sender, KeyEventArgs e) {
            // Search runs only on Enter, not on every keystroke.
            if (e.KeyCode != Keys.Return) return;

            // проход по списку
            string Query = toolSearch.Text.ToLower();
            for (int i = 0; i < view.Items.Count; i++) {
                ListViewItem t = view.Items[i];
                if (t.SubItems[1].Text.ToLower().Contains(Query) || t.SubItems[2].Text.ToLower().Contains(Query)) {
                    view.Items[i].Focused = true;
                    view.Items[i].Selected = true;
                    return;
                }
            }
        }

        private void contextMenuTable_Opening(object sender, CancelEventArgs e) {
            // разблокировка контекстного меню
            toolContextDetails.Enabled = false;
            toolContextLocation.Enabled = false;
            toolContextAlt.Enabled = false;

            if (view.SelectedIndices.Count == 0) return;
            ClassItem Item = (ClassItem)view.SelectedItems[0].Tag;
            toolContextDetails.Enabled = true;
            toolContextLocation.Enabled = true;

            // если компонент и не требуется по комплектации
            if (Item is ClassComponent && Item.QtyRequired == 0) {
                toolContextAlt.Enabled = true;
            }
        }

        /// <summary>
        /// This reads SelectedItems[0] without a check, relying on Opening enabling the item only
        /// when a row is selected.
        /// </summary>
        private void toolContextDetails_Click(object sender, EventArgs e) {
            // контекстное меню - детали
            ClassItem Item = (ClassItem)view.SelectedItems[0].Tag;
            if (Item is ClassProduct) {
                // product
                ClassProduct P = new ClassProduct();
                int id = ((ClassProduct)Item).ID;
                FormMain.DBase.ProductLoadByID(id, P, false);
                FormProduct f = new FormProduct(P);
                f.ShowDialog(this);
            }
            if (Item is ClassComponent) {
                // comp
                ClassComponent C = new ClassComponent { ID = ((ClassComponent)Item).ID };
                FormMain.DBase.ComponentLoad(C);
                FormComponent f = new FormComponent(C, true);
                f.ShowDialog(this);
            }
        }

        private void toolContextLocation_Click(object sender, EventArgs e) {
            ClassItem SelItem = (ClassItem)view.SelectedItems[0].Tag;
            if (SelItem is ClassProduct) {
                // product
                FormStockGoods f = new FormStockGoods(((ClassProduct)SelItem).Name);
                f.ShowDialog(this);
            }
            if (SelItem is ClassComponent) {
                // comp
                int id = ((ClassComponent)SelItem).ID;
                // For components, stock is filtered by component ID, and the matching records are
                // shown in FormWhere.
                ClassFilter F = new ClassFilter();
                F.IsComp = true;
                F.CompID = id;
                BindingList<ClassComponentEx> Comps = new BindingList<ClassComponentEx>();
                FormMain.DBase.StocksLoadByFilter(F, Comps, false);
                FormWhere f = new FormWhere(Comps);
                f.ShowDialog(this);
            }
        }

        private void LoadData() {
            // The product cache is refreshed first because the product fallback below searches
            // ClassCash.Products.
            ClassCash.RefreshProducts();

            _Items = _Order.GetSpecAll();

            // Spec items are sorted by Kind and then name. Items appended later from records go to
            // the end, outside this order.
            var t = from x in _Items orderby x.Kind, x.ItemName select x;
            _Items = new ClassList<ClassItem>(t.ToList());

            // отпущено (по документу)
            List<ClassRec> lRecs = new List<ClassRec>();
            FormMain.DBase.RecsLoadOnOrder(_Order.ID, 2, lRecs);
            foreach (ClassRec rec in lRecs) {
                ClassItem Item = null;
                // A record counts as a component when Comp.ID is non-zero, otherwise as a product
                // when Item.ID is non-zero. A record with both IDs zero is ignored. Matching
                // checks the type as well as the ID, so a component and a product sharing an ID
                // stay separate.
                if (rec.Comp.ID != 0) {
                    // для компонентов
                    Item = _Items.FirstOrDefault(x => x.ID == rec.Comp.ID && x is ClassComponent);
                    // Records add to the spec item's QtyReleased. For example, records of 4 and 3
                    // for a spec component raise it by 7.
                    if (Item != null) {
                        // уже в списке на отпуск (обновим)
                        Item.QtyReleased += rec.Num;
                    }
                    else {
                        // нет в списке на отпуск (добавим)
                        rec.Comp.QtyReleased = rec.Num;
                        _Items.Add(rec.Comp);
                    }
                }
                else if (rec.Item.ID != 0) {
                    // для изделий
                    Item = _Items.FirstOrDefault(x => x.ID == rec.Item.ID && x is ClassProduct);
                    if (Item != null) {
                        // уже в списке на отпуск (обновим)
                        Item.QtyReleased += rec.Num;
                    }
                    else {
                        // нет в списке на отпуск (добавим)
                        ClassProduct P = ClassCash.Products.FirstOrDefault(x => x.ID == rec.Item.ID);
                        if (P != null) {
                            P.QtyReleased = rec.Num;
                            _Items.Add(P);
                        }
                    }
                }
            }
        }

        private void DrawData() {
            // очистим список продуктов
            view.Items.Clear();

            // выведем в списко
            foreach (ClassItem Item in _Items) {
                ListViewItem row_list = new ListViewItem();
                // The empty Text fills the "Empty" column. The loop then adds one sub-item per
                // column, in Columns order.
                row_list.Text = "";

                for (int i = 0; i < view.Columns.Count; i++) {
                    switch (view.Columns[i].Name) {
                        case "Empty":
                            break;

                        case "Name":
                            row_list.SubItems.Add(Item.ItemName);
                            break;

                        case "Des":
                            row_list.SubItems.Add(Item.NomNumberDes);
                            break;

                        case "QtyBOM":
                            row_list.SubItems.Add(Item.QtyRequired.ToString());
                            break;

                        case "QtyReleased":
                            decimal QtyReleased = Item.QtyReleased;
                            string strQtyReleased = QtyReleased.ToString();
                            if (Item is ClassProduct) {
                                // Products are shown as whole numbers; the cast truncates, so 2.5
                                // becomes "2". Components keep their decimals.
                                strQtyReleased = ((int)QtyReleased).ToString();
                            }
                            row_list.SubItems.Add(strQtyReleased);
                            break;

                        case "QtyRequired":
                            // The amount still to release is BOM minus released, floored at 0. For
                            // example, BOM 10 with 12 released shows 0, not -2.
                            decimal QtyRequired = Item.QtyRequired - Item.QtyReleased;
                            if (QtyRequired < 0) {
                                QtyRequired = 0;
                            }
                            string strQtyRequired = QtyRequired.ToString();
                            if (Item is ClassProduct) {
                                strQtyRequired = ((int)QtyRequired).ToString();
                            }
                            row_list.SubItems.Add(strQtyRequired);
                            break;

                        default:
                            row_list.SubItems.Add("");
                            break;
                    }
                }

                // группы и иконки
                if (Item is ClassProduct && ((ClassProduct)Item).Kind == ClassProduct.eKind.Product) {
                    row_list.Group = view.Groups["1"];
                    row_list.ImageKey = "product";
                }

                if (Item is ClassProduct && ((ClassProduct)Item).Kind == ClassProduct.eKind.Part) {
                    row_list.Group = view.Groups["2"];
                    row_list.ImageKey = "detail";
                }

                if (Item is ClassComponent) {
                    row_list.Group = view.Groups["3"];
                    row_list.ImageKey = "comp";
                }

                // сохраним объект в элемент
                row_list.Tag = Item;

                // Without this, the row style overrides the sub-item BackColor set below.
                row_list.UseItemStyleForSubItems = false;
                // Yellow means something is still to release; green means fully released or
                // over-released.
                if (Item.QtyRequired - Item.QtyReleased > 0) {
                    row_list.SubItems[5].BackColor = Color.FromArgb(255, 255, 128);
                }
                else {
                    row_list.SubItems[5].BackColor = Color.FromArgb(128, 255, 128);
                }

                // строка в листвью
                view.Items.Add(row_list);
            }

            // The status bar shows the number of rows drawn.
            statusData.Text = view.Items.Count.ToString();
        }

        private void toolRefresh_Click(object sender, EventArgs e) {
            // Refresh does nothing until an order is chosen.
            if (_Order.ID != 0) {
                RefreshTable();
            }
        }

        /// <summary>
        /// Opening only enables this for a component row, so AltComp receives that component.
        /// FormAltAdd then picks the owner, and its result is not read here.
        /// </summary>
        private void toolContextAlt_Click(object sender, EventArgs e) {
            // регистрация аналога
            ClassItem Item = (ClassItem)view.SelectedItems[0].Tag;

            ClassAlt Alt = new ClassAlt();
            Alt.AltComp = Item as ClassComponent;

            // выбор "хозяина" аналога
            FormAltAdd f = new FormAltAdd(Alt);
            f.ShowDialog(this);
        }

        /// <summary>
        /// The components container owns the context menu and image list created with it in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The constructor later overwrites toolSave's text, and the
        /// refOrder picker events are wired to the two order-selection handlers.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormOrderMaterials));
            toolStrip1 = new ToolStrip();
            toolSave = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            toolSearch = new ToolStripTextBox();
            toolStripSeparator2 = new ToolStripSeparator();
            toolRefresh = new ToolStripButton();
            statusStrip1 = new StatusStrip();
            statusInfo = new ToolStripStatusLabel();
            statusData = new ToolStripStatusLabel();
            view = new ListView();
            contextMenuTable = new ContextMenuStrip(components);
            toolContextDetails = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripSeparator();
            toolContextLocation = new ToolStripMenuItem();
            imageList1 = new ImageList(components);
            lblComp = new Label();
            picInfo = new PictureBox();
            panel1 = new Panel();
            refOrder = new TalleLia.ControlRefT();
            toolContextAlt = new ToolStripMenuItem();
            toolStripMenuItem2 = new ToolStripSeparator();
            toolStrip1.SuspendLayout();
            statusStrip1.SuspendLayout();
            contextMenuTable.SuspendLayout();
            ((ISupportInitialize)picInfo).BeginInit();
            panel1.SuspendLayout();
            SuspendLayout();
            // toolStrip1
            toolStrip1.ImageScalingSize = new Size(32, 32);
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolSave, toolStripSeparator1, toolSearch, toolStripSeparator2, toolRefresh });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(644, 39);
            toolStrip1.TabIndex = 4;
            toolStrip1.Text = "toolStrip1";
            // toolSave
            toolSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolSave.Image = Comp.Properties.Resources.Document_Disk;
            toolSave.ImageTransparentColor = Color.Magenta;
            toolSave.Name = "toolSave";
            toolSave.Size = new Size(36, 36);
            toolSave.Text = "Экспорт в файл...";
            toolSave.Click += toolSave_Click;
            // toolStripSeparator1
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 39);
            // toolSearch
            toolSearch.AutoSize = false;
            toolSearch.Name = "toolSearch";
            toolSearch.Size = new Size(110, 39);
            toolSearch.ToolTipText = "Введите фразу для поиска";
            toolSearch.KeyUp += toolSearch_KeyUp;
            // toolStripSeparator2
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 39);
            // toolRefresh
            toolRefresh.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolRefresh.Image = (Image)resources.GetObject("toolRefresh.Image");
            toolRefresh.ImageTransparentColor = Color.Magenta;
            toolRefresh.Name = "toolRefresh";
            toolRefresh.Size = new Size(36, 36);
            toolRefresh.Text = "Обновить";
            toolRefresh.Click += toolRefresh_Click;
            // statusStrip1
            statusStrip1.ImageScalingSize = new Size(28, 28);
            statusStrip1.Items.AddRange(new ToolStripItem[] { statusInfo, statusData });
            statusStrip1.Location = new Point(0, 289);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(644, 22);
            statusStrip1.TabIndex = 10;
            statusStrip1.Text = "statusStrip1";
            // statusInfo
            statusInfo.Name = "statusInfo";
            statusInfo.Size = new Size(59, 17);
            statusInfo.Text = "Позиций:";
            // statusData
            statusData.Name = "statusData";
            statusData.Size = new Size(13, 17);
            statusData.Text = "0";
            statusData.TextAlign = ContentAlignment.MiddleLeft;
            // view
            view.ContextMenuStrip = contextMenuTable;
            view.Dock = DockStyle.Fill;
            view.HideSelection = false;
            view.Location = new Point(0, 67);
            view.MultiSelect = false;
            view.Name = "view";
            view.ShowItemToolTips = true;
            view.Size = new Size(644, 222);
            view.SmallImageList = imageList1;
            view.TabIndex = 14;
            view.UseCompatibleStateImageBehavior = false;
            view.ColumnClick += view_ColumnClick;
            // contextMenuTable
            contextMenuTable.Items.AddRange(new ToolStripItem[] { toolContextDetails, toolStripMenuItem1, toolContextLocation, toolStripMenuItem2, toolContextAlt });
            contextMenuTable.Name = "contextMenuTable";
            contextMenuTable.Size = new Size(254, 104);
            contextMenuTable.Opening += contextMenuTable_Opening;
            // toolContextDetails
            toolContextDetails.Image = (Image)resources.GetObject("toolContextDetails.Image");
            toolContextDetails.Name = "toolContextDetails";
            toolContextDetails.Size = new Size(253, 22);
            toolContextDetails.Text = "Карточка изделия/компонента...";
            toolContextDetails.Click += toolContextDetails_Click;
            // toolStripMenuItem1
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new Size(250, 6);
            // toolContextLocation
            toolContextLocation.Image = (Image)resources.GetObject("toolContextLocation.Image");
            toolContextLocation.Name = "toolContextLocation";
            toolContextLocation.Size = new Size(253, 22);
            toolContextLocation.Text = "Наличие на складе...";
            toolContextLocation.Click += toolContextLocation_Click;
            // imageList1
            imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "detail");
            imageList1.Images.SetKeyName(1, "product");
            imageList1.Images.SetKeyName(2, "order");
            imageList1.Images.SetKeyName(3, "root");
            imageList1.Images.SetKeyName(4, "batch");
            imageList1.Images.SetKeyName(5, "comp");
            // lblComp
            lblComp.AutoSize = true;
            lblComp.Location = new Point(27, 7);
            lblComp.Name = "lblComp";
            lblComp.Size = new Size(142, 13);
            lblComp.TabIndex = 8;
            lblComp.Text = "Производственный заказ:";
            // picInfo
            picInfo.Image = (Image)resources.GetObject("picInfo.Image");
            picInfo.Location = new Point(5, 5);
            picInfo.Name = "picInfo";
            picInfo.Size = new Size(16, 16);
            picInfo.SizeMode = PictureBoxSizeMode.AutoSize;
            picInfo.TabIndex = 37;
            picInfo.TabStop = false;
            // panel1
            panel1.BorderStyle = BorderStyle.Fixed3D;
            panel1.Controls.Add(refOrder);
            panel1.Controls.Add(picInfo);
            panel1.Controls.Add(lblComp);
            panel1.Dock = DockStyle.Top;
            panel1.ForeColor = SystemColors.ControlText;
            panel1.Location = new Point(0, 39);
            panel1.Name = "panel1";
            panel1.Size = new Size(644, 28);
            panel1.TabIndex = 12;
            // refOrder
            refOrder.EmptyText = "...";
            refOrder.Location = new Point(174, 2);
            refOrder.MaximumSize = new Size(350, 22);
            refOrder.MinimumSize = new Size(120, 22);
            refOrder.Name = "refOrder";
            refOrder.Obj = null;
            refOrder.ObjText = "...";
            refOrder.Size = new Size(340, 22);
            refOrder.TabIndex = 41;
            refOrder.EventRefClick += new TalleLia.ControlRefT.DelegateRefClick(objRefProduct_EventRefClick);
            refOrder.EventTreeClick += new TalleLia.ControlRefT.DelegateTreeClick(objRefProduct_EventTreeClick);
            // toolContextAlt
            toolContextAlt.Image = (Image)resources.GetObject("toolContextAlt.Image");
            toolContextAlt.Name = "toolContextAlt";
            toolContextAlt.Size = new Size(253, 22);
            toolContextAlt.Text = "Зарегистрировать как аналог...";
            toolContextAlt.Click += toolContextAlt_Click;
            // toolStripMenuItem2
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new Size(250, 6);
            // FormOrderMaterials
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(644, 311);
            Controls.Add(view);
            Controls.Add(panel1);
            Controls.Add(statusStrip1);
            Controls.Add(toolStrip1);
            ForeColor = SystemColors.ControlText;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormOrderMaterials";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Карта отпуска материалов на заказ";
            Load += FormOrderMaterials_Load;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            contextMenuTable.ResumeLayout(false);
            ((ISupportInitialize)picInfo).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
