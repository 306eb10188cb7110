/*
 * Lists route maps for the product picked in a tree, filters them, and lets the user view, create,
 * version, edit, delete or pick one. Load fills the combo boxes, configures the grid columns and
 * builds the product tree, then selects a node. tree_AfterSelect sets Product and calls
 * RefreshTable, which reloads all maps, narrows them through the product, state, use and search
 * filters, and binds the result to the grid. Binding fires grid_CurrentCellChanged, which enables
 * the row buttons according to the active user's grants. FlagLoad keeps the combo handlers from
 * refreshing until Load has finished, and toolSelect_Click hands the chosen map back through
 * SelectedRouteMap.
 */
using Torlafen;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    public partial class FormRouteMaps : Form
    {
        /// <summary>
        /// Taken from FormMain.DBase in the constructor; every load and save in this form goes
        /// through it.
        /// </summary>
        private ClassDB DB;
        /// <summary>
        /// Starts as the constructor argument and is overwritten on each tree selection; null means
        /// RefreshTable applies no product filter.
        /// </summary>
        private ClassProduct Product;
        /// <summary>
        /// Reassigned by every filter step in RefreshTable, so the grid's DataSource is always the
        /// newest filtered instance, not one list kept for the form's life.
        /// </summary>
        private ClassList<ClassRouteMap> _RouteMaps;

        //  Результат выбора записи
        private ClassRouteMap _SelectedRouteMap;
        /// <summary>
        /// Holds a value only after toolSelect_Click; if the form closes any other way it stays
        /// null.
        /// </summary>
        public ClassRouteMap SelectedRouteMap
        {
            get
            {
                return _SelectedRouteMap;
            }
        }

        /// <summary>
        /// Built on the grid in the constructor and shown by toolCustom_Click.
        /// </summary>
        private ClassTabMenu TabMenu;


        //===================================================
        public FormRouteMaps(ClassProduct objProduct = null)
        {
            // The designer texts are built first, so the localized captions set below overwrite
            // them.
            InitializeComponent();

            toolAdd.Text = ClassLoc.S("Добавить");
            toolEdit.Text = ClassLoc.S("Изменить") + "...";
            toolDel.Text = ClassLoc.S("Удалить");
            toolSelect.Text = ClassLoc.S("Выбрать");

            // A non-null objProduct is used in Load to preselect that product's tree node.
            DB = FormMain.DBase;
            Product = objProduct;

            _RouteMaps = new ClassList<ClassRouteMap>();

            ClassUI.AdjustForm(this);

            TabMenu = new ClassTabMenu(grid);

            ClassKeyPressed.ControlForm(FormMain.Conf, this);

            // Translate runs last, after the captions above and the form adjustments are in place.
            ClassLoc.Translate(this);
        }


        //===================================================
        //  Форма загружается
        private void FormRouteMaps_Load(object sender, EventArgs e)
        {
            // Lets pending window messages be handled before the long setup below.
            Application.DoEvents();

            // Row-dependent commands stay off until a grid row becomes current;
            // grid_CurrentCellChanged turns them back on. toolAdd is left to tree_AfterSelect.
            toolView.Enabled = false;
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            toolPosition.Enabled = false;
            toolSelect.Enabled = false;

            toolContextNewVersion.Enabled = false;
            toolContextProperty.Enabled = false;
            toolContextOperations.Enabled = false;

            //  Состояние для карт
            toolListState.Items.AddRange(ClassRouteMap.GetStateNamesAllLocal());
            // Setting SelectedIndex fires the change handler, but FlagLoad is still false, so no
            // refresh happens yet; index 0 means no state filter in RefreshTable.
            toolListState.SelectedIndex = 0;

            //  Назначение карт
            toolListUse.Items.Add(ClassLoc.S("Все карты"));
            // The order matters: RefreshTable reads index 1 as Repair false and index 2 as Repair
            // true, and index 0 as no filter.
            toolListUse.Items.Add(ClassLoc.S("Изготовление"));
            toolListUse.Items.Add(ClassLoc.S("Ремонт"));
            toolListUse.SelectedIndex = 0;


            //  Настройка таблицы маршрутных карт

            grid.AllowUserToOrderColumns = true;

            // Only the columns added below appear; any other ClassRouteMap properties are not
            // shown.
            grid.AutoGenerateColumns = false;
            grid.MultiSelect = false;
            grid.RowHeadersVisible = true;
            grid.RowHeadersWidth = 24;

            grid.Columns.Clear();
            grid.Columns.Add("Num", ClassLoc.S("Номер МК"));
            grid.Columns.Add("Version", ClassLoc.S("Версия МК"));
            grid.Columns.Add("Product", ClassLoc.S("Изделие"));
            grid.Columns.Add("DT", ClassLoc.S("Дата утверждения"));
            grid.Columns.Add("State", ClassLoc.S("Статус"));
            // The time columns carry the unit text from ClassCash.sUnitTO in their headers.
            grid.Columns.Add("Tpz", ClassLoc.S("Тпз") + ", " + ClassCash.sUnitTO);
            grid.Columns.Add("Tst", ClassLoc.S("Тшт") + ", " + ClassCash.sUnitTO);
            grid.Columns.Add("Repair", ClassLoc.S("Ремонт"));
            grid.Columns.Add("Note", ClassLoc.S("Примечание"));

            grid.Columns["Num"].Width = 70;
            grid.Columns["Version"].Width = 60;
            grid.Columns["Product"].Width = 150;
            grid.Columns["DT"].Width = 90;
            grid.Columns["State"].Width = 80;
            grid.Columns["Tpz"].Width = 50;
            grid.Columns["Tst"].Width = 50;
            grid.Columns["Repair"].Width = 70;
            grid.Columns["Note"].Width = 120;

            // Each DataPropertyName must match a property name on ClassRouteMap, otherwise that
            // column binds to nothing and shows empty cells.
            grid.Columns["Num"].DataPropertyName = "Num";
            grid.Columns["Version"].DataPropertyName = "Version";
            grid.Columns["Product"].DataPropertyName = "ProductFullName";
            grid.Columns["DT"].DataPropertyName = "DateApproved";
            grid.Columns["State"].DataPropertyName = "StateName";
            grid.Columns["Tpz"].DataPropertyName = "Tpz";
            grid.Columns["Tst"].DataPropertyName = "Tst";
            grid.Columns["Repair"].DataPropertyName = "sRepair";
            grid.Columns["Note"].DataPropertyName = "Note";

            grid.Columns["Num"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Version"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["DT"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["State"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Tpz"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Tst"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["Repair"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Times are shown with one decimal place, for example 12.34 displays as 12.3.
            grid.Columns["Tpz"].DefaultCellStyle.Format = "0.0";
            grid.Columns["Tst"].DefaultCellStyle.Format = "0.0";



            ClassStructures objStructures = new ClassStructures();
            // Fills objStructures.Node with the product structure, which becomes the first root of
            // the tree.
            DB.ProductStructLoad(objStructures.Node, 0, true, null, null, false);

            tree.Nodes.Clear();
            tree.Nodes.Add(objStructures.Node);

            // The first root is expanded and the tree sorted before the extra node is appended.
            tree.Nodes[0].Expand();
            tree.Sort();

            // A second root is added only when GetNodeOtherProducts returns a node.
            TreeNode node = objStructures.GetNodeOtherProducts();
            if (node != null) tree.Nodes.Add(node);


            ClassCash.RefreshProductStructures();

            // Set before a node is selected, so the combo boxes respond to the user from here on;
            // the selection below fires tree_AfterSelect and fills the grid.
            FlagLoad = true;

            if (Product != null)
            {
                // When no node carries the product's ID, nothing is selected, so AfterSelect does
                // not fire and the grid stays unbound.
                TreeNode objNode = ClassTree.FindNode(tree.Nodes, Product.ID);
                if (objNode != null) tree.SelectedNode = objNode;
            }
            else
            {
                // Selecting the first root fires tree_AfterSelect; if that node's Tag is null,
                // Product becomes null and maps of every product are listed.
                tree.SelectedNode = tree.Nodes[0];
            }

        }


        //===================================================
        //  Форма закрывается
        private void FormRouteMaps_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removes the nodes built in Load from the tree when the form closes.
            tree.Nodes.Clear();
        }


        //===================================================
        //  Развернуть все
        private void contextPlus_Click(object sender, EventArgs e)
        {
            tree.ExpandAll();
        }


        //===================================================
        //  Свернуть все
        private void contextMinus_Click(object sender, EventArgs e)
        {
            // After collapsing everything the first root is reopened so its direct children stay
            // visible; Load always adds that root, so Nodes[0] exists.
            tree.CollapseAll();
            tree.Nodes[0].Expand();
        }


        //===================================================
        //  Выбор элемента в дереве
        private void tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode objNode = tree.SelectedNode;

            // A node without a Tag clears the product filter; any other Tag must be a
            // ClassStructure, or the cast throws.
            if (objNode.Tag == null)
            {
                Product = null;
            }
            else
            {
                Product = ((ClassStructure)objNode.Tag).Product;
            }


            // The row buttons are switched off here because RefreshTable rebinds the grid and
            // grid_CurrentCellChanged re-enables them for the new current row.
            toolAdd.Enabled = false;
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            toolPosition.Enabled = false;
            toolSelect.Enabled = false;
            toolContextNewVersion.Enabled = false;


            if (Product != null)
            {
                // Adding needs a product to attach the new map to, so it is offered only for nodes
                // that carry one; no user grant is checked for it.
                toolAdd.Enabled = true;
            }

            RefreshTable();
        }


        //===================================================
        //  После обновления текущей записи в таблице
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            // Everything is disabled first, so each early return below leaves all row commands
            // off.
            toolView.Enabled = false;
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            toolPosition.Enabled = false;
            toolSelect.Enabled = false;

            toolContextNewVersion.Enabled = false;
            toolContextProperty.Enabled = false;
            toolContextOperations.Enabled = false;

            if (grid.DataSource == null) return;
            if (grid.CurrentRow == null) return;

            // Editing, deleting, new versions and the properties view require GrantTechDocEdit.
            if (DB.Users.ActiveUser.GrantTechDocEdit == true)
            {
                toolEdit.Enabled = true;
                toolDel.Enabled = true;

                toolContextNewVersion.Enabled = true;
                toolContextProperty.Enabled = true;
            }

            // The operations list is also open to holders of GrantMaster, not only to tech
            // document editors.
            if ((DB.Users.ActiveUser.GrantTechDocEdit == true)
                || (DB.Users.ActiveUser.GrantMaster == true))
            {
                toolPosition.Enabled = true;
                toolContextOperations.Enabled = true;
            }

            // Viewing and selecting need only a current row, whatever the user's grants.
            toolView.Enabled = true;
            toolSelect.Enabled = true;
        }


        //===================================================
        //  Обновление состава таблицы
        private void RefreshTable()
        {
            // Loads every route map into the current list; each filter below then replaces
            // _RouteMaps with a narrower new list, so the filters apply in the order product,
            // state, use, search.
            ClassRouteMap.RouteMapsLoad(_RouteMaps);

            if (Product != null)
            {
                var q = from x in _RouteMaps
                        where (x.Product.ID == Product.ID)
                        select x;
                _RouteMaps = new ClassList<ClassRouteMap>(q.ToList());
            }

            // The combo index is compared with the numeric State, so the names from
            // GetStateNamesAllLocal must follow the enum values, with index 0 as all; index 2, for
            // example, keeps maps whose State casts to 2.
            if (toolListState.SelectedIndex != 0)
            {
                var q = from x in _RouteMaps
                        where (int)x.State == toolListState.SelectedIndex
                        select x;
                _RouteMaps = new ClassList<ClassRouteMap>(q.ToList());
            }

            // Index 1 keeps maps with Repair false and index 2 keeps maps with Repair true.
            if (toolListUse.SelectedIndex != 0)
            {
                var q = from x in _RouteMaps
                        where x.Repair == (toolListUse.SelectedIndex != 1)
                        select x;
                _RouteMaps = new ClassList<ClassRouteMap>(q.ToList());
            }

            // The search is a case-insensitive substring match on product name, repair info, note
            // and number. Trim is used only to test for emptiness, so leading or trailing spaces
            // stay part of the searched text.
            if (toolSearch.Text.Trim() != "")
            {
                string str = toolSearch.Text.ToLower();
                var q = from x in _RouteMaps
                        where ((x.ProductName.ToLower().Contains(str))
                        || (x.RepairInfo.ToLower().Contains(str))
                        || (x.Note.ToLower().Contains(str))
                        || (x.Num.ToLower().Contains(str)))
                        select x;
                _RouteMaps = new ClassList<ClassRouteMap>(q.ToList());
            }

            // Signer and approver start as objects with just an ID; they are swapped for the full
            // user records from DB.Users. ID 0 means no user, and an ID not found in the list
            // leaves the original object in place.
            foreach (ClassRouteMap objCard in _RouteMaps)
            {
                if (objCard.UserSigned.ID != 0)
                {
                    ClassUser objUser = DB.Users.Items.Where(x => x.ID == objCard.UserSigned.ID).FirstOrDefault();
                    if (objUser != null)
                    {
                        objCard.UserSigned = objUser;
                    }
                }

                if (objCard.UserApproved.ID != 0)
                {
                    ClassUser objUser = DB.Users.Items.Where(x => x.ID == objCard.UserApproved.ID).FirstOrDefault();
                    if (objUser != null)
                    {
                        objCard.UserApproved = objUser;
                    }
                }
            }


            // CalcT runs on every map before binding; the operations handlers call it again after
            // their dialog closes.
            foreach (ClassRouteMap objCard in _RouteMaps)
            {
                objCard.CalcT();
            }


            // Rebinding resets the current row, which fires grid_CurrentCellChanged and updates
            // the buttons; the status bar shows the filtered count, not the total.
            grid.DataSource = _RouteMaps;
            grid.Refresh();

            statusCount.Text = _RouteMaps.Count.ToString();
        }


        //===================================================
        //  Редактирование записи
        private void toolEdit_Click(object sender, EventArgs e)
        {
            ClassRouteMap obj = (ClassRouteMap)grid.CurrentRow.DataBoundItem;

            // The dialog works on the bound object itself, so after a successful save a grid
            // Refresh is enough to show the changes.
            FormRouteMap objForm = new FormRouteMap(obj);

            if (objForm.ShowDialog(this) != DialogResult.OK)
                return;

            // On a failed save a warning is shown and the grid is not refreshed.
            if (DB.RouteMapEdit(obj) == false)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            grid.Refresh();
        }


        //===================================================
        //  Удаление записи
        private void toolDel_Click(object sender, EventArgs e)
        {
            // The default button is No, so pressing Enter does not delete.
            if (MessageBox.Show(ClassLoc.S("Требуется подтверждение") + Environment.NewLine +
              ClassLoc.S("Данные будут удалены без возможности восстановления"), ClassLoc.S("Удалить"),
               MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;

            ClassRouteMap obj = (ClassRouteMap)grid.CurrentRow.DataBoundItem;
            // Deletes by ID only, then reloads the table so the removed row disappears.
            if (DB.RouteMapDel(obj.ID) == false)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            RefreshTable();
        }


        //===================================================
        //  Настройка таблицы
        private void toolCustom_Click(object sender, EventArgs e)
        {
            TabMenu.Show();
        }


        //===================================================
        //  Выбор записи
        private void toolSelect_Click(object sender, EventArgs e)
        {
            // The caller reads this through SelectedRouteMap after ShowDialog returns OK.
            _SelectedRouteMap = (ClassRouteMap)grid.CurrentRow.DataBoundItem;

            DialogResult = DialogResult.OK;
            Close();
        }


        //===================================================
        //  Добавление записи
        private void toolAdd_Click(object sender, EventArgs e)
        {
            ClassRouteMap objCard = new ClassRouteMap();
            objCard.Product = Product;
            // The new number comes from GetNewNumber applied to _RouteMaps, which holds only the
            // rows left by the current filters.
            objCard.Num = ClassRouteMap.GetNewNumber(_RouteMaps);
            objCard.Version = "1";
            objCard.State = ClassRouteMap.eState.Created;

            FormRouteMap objForm = new FormRouteMap(objCard);

            if (objForm.ShowDialog(this) != DialogResult.OK)
                return;

            // RouteMapAdd returns the new record's ID; 0 means the insert failed.
            int ID = DB.RouteMapAdd(objCard);

            if (ID == 0)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The operations cache is refreshed only when a first or last operation is configured.
            if ((FormMain.Settings.FirstOperationID != 0) || (FormMain.Settings.LastOperationID != 0))
                ClassCash.RefreshOperations();


            //  Добавляем первую операцию, если опция включена
            if (FormMain.Settings.FirstOperationID != 0)
            {
                ClassOperation objOperationFirst = ClassCash.Operations.Where(x => x.ID == FormMain.Settings.FirstOperationID).FirstOrDefault();
                // When the configured operation is not in the cache, the method returns here and
                // the table is not reloaded.
                if (objOperationFirst == null) return;

                // The new ID is stored on the card so the operation below links to the saved map.
                objCard.ID = ID;

                ClassTechProcOp objOP = new ClassTechProcOp();
                objOP.Map = objCard;
                // The first operation is numbered 001 and the last 999.
                objOP.Num = "001";
                objOP.Operation = objOperationFirst;

                int OpID = FormMain.DBase.OpTPAdd(objOP);

                if (OpID == 0)
                {
                    MessageBox.Show(ClassLoc.S("Сбой при добавлении первой операции МК"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            //  Добавляем последнюю операцию, если опция включена
            if (FormMain.Settings.LastOperationID != 0)
            {
                ClassOperation objOperationLast = ClassCash.Operations.Where(x => x.ID == FormMain.Settings.LastOperationID).FirstOrDefault();
                if (objOperationLast == null) return;

                objCard.ID = ID;

                ClassTechProcOp objOP = new ClassTechProcOp();
                objOP.Map = objCard;
                objOP.Num = "999";
                objOP.Operation = objOperationLast;

                // ID is reused here for the operation's ID; a zero again signals failure.
                ID = FormMain.DBase.OpTPAdd(objOP);

                if (ID == 0)
                {
                    MessageBox.Show(ClassLoc.S("Сбой при добавлении последней операции МК"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // Runs only after both optional operations succeeded or were not configured.
            RefreshTable();
        }


        //===================================================
        //  Создать новую версию в таблице
        private void toolContextNewVersion_Click(object sender, EventArgs e)
        {
            ClassRouteMap objCardPrev = (ClassRouteMap)grid.CurrentRow.DataBoundItem;
            // Copies the current row's map, then clears the approval data so the copy starts as a
            // new unsigned draft.
            ClassRouteMap objCard = new ClassRouteMap(objCardPrev);

            objCard.State = ClassRouteMap.eState.Created;
            objCard.DateSigned = null;
            objCard.DateApproved = null;
            objCard.UserSigned.ID = 0;
            objCard.UserApproved.ID = 0;
            // SetNewVersion is applied to the copy before the dialog opens, so the dialog shows
            // the new version value.
            objCard.SetNewVersion();

            FormRouteMap objForm = new FormRouteMap(objCard);

            if (objForm.ShowDialog(this) != DialogResult.OK)
                return;

            int ID = DB.RouteMapAdd(objCard);

            if (ID == 0)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The operations of the previous version are loaded by its ID and each is saved again
            // with Map.ID pointing to the new map, so the new version starts with the same
            // operation list.
            ClassList<ClassTechProcOp> objOps = new ClassList<ClassTechProcOp>();
            DB.OpsTPLoad(0, objOps, objCardPrev.ID);
            foreach (ClassTechProcOp obj in objOps)
            {
                obj.Map.ID = ID;
                DB.OpTPAdd(obj);
            }

            RefreshTable();
        }


        //===================================================
        //  Перечень операций
        private void toolPosition_Click(object sender, EventArgs e)
        {
            ClassRouteMap obj = (ClassRouteMap)grid.CurrentRow.DataBoundItem;
            
            // After the dialog closes, times are recalculated on the bound map and the grid is
            // repainted without reloading from the database.
            FormTPOps objForm = new FormTPOps(obj);
            objForm.ShowDialog(this);

            obj.CalcT();
            grid.Invalidate();
        }


        //===================================================
        //  Просмотр реквизитов
        private void toolContextProperty_Click(object sender, EventArgs e)
        {
            ClassRouteMap objCard = (ClassRouteMap)grid.CurrentRow.DataBoundItem;

            // Opened with the extra flag set, and nothing is saved when this dialog closes.
            FormRouteMap objForm = new FormRouteMap(objCard, true);
            objForm.ShowDialog(this);
        }


        //===================================================
        //  Перечень операций
        private void toolContextOperations_Click(object sender, EventArgs e)
        {
            ClassRouteMap obj = (ClassRouteMap)grid.CurrentRow.DataBoundItem;

            // Same as toolPosition_Click; this is the grid context menu route to it.
            FormTPOps objForm = new FormTPOps(obj);
            objForm.ShowDialog(this);

            obj.CalcT();
            grid.Invalidate();
        }


        //===================================================
        //  Просмотр
        private void toolView_Click(object sender, EventArgs e)
        {
            ClassRouteMap objCard = (ClassRouteMap)grid.CurrentRow.DataBoundItem;
            ClassList<ClassTechProcOp> objOps = new ClassList<ClassTechProcOp>();
            // Operations are loaded fresh for the map; their labor entries then get position names
            // from the refreshed position cache by ID, and unknown IDs keep their existing name.
            DB.OpsTPLoad(0, objOps, objCard.ID);

            ClassCash.RefreshPositions();
            foreach (ClassTechProcOp objOp in objOps)
            {
                foreach (ClassTechProcOp.ClassLabor objLabor in objOp.Labors)
                {
                    ClassPosition pos = ClassCash.Positions.Where(x => x.ID == objLabor.Position.ID).FirstOrDefault();
                    if(pos != null)
                    {
                        objLabor.Position.Name = pos.Name;
                    }
                }
            }

            //  Загружаем шаблон указанный в настройках
            Torlafen.Report objReport = ClassPrint.LoadReport(FormMain.Conf.ReportRouteMap);
            if (objReport == null)
                return;

            ClassPrintRouteMap objPrint = new ClassPrintRouteMap();

            // A false result from Print shows a printer-unavailable warning.
            if (objPrint.Print(objReport, objCard, objOps.ToList()) == false)
            {
                MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Просмотр"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }


        //===================================================
        //  Назначение изменено пользователем
        private bool FlagLoad;
        /// <summary>
        /// FlagLoad is false until Load completes, so filling the combo box in Load does not
        /// trigger a reload.
        /// </summary>
        private void toolListUse_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FlagLoad == false)
                return;

            RefreshTable();
        }


        //===================================================
        //  Статус изменен пользователем
        private void toolListState_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FlagLoad == false)
                return;

            RefreshTable();
        }

        //===================================================
        private void toolSearch_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Enter applies the search; other keys just edit the text.
            if (e.KeyCode != Keys.Return)
                return;

            RefreshTable();
        }


        //===================================================
        //  Обновить
        private void toolRefresh_Click(object sender, EventArgs e)
        {
            // Reloads with the current tree selection and filters, picking up changes made
            // elsewhere.
            RefreshTable();
        }
    }
}
