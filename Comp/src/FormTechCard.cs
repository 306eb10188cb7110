/*
 * Shows the product structure as a tree on the left and, in the grid on the right, the
 * technological card of the product chosen in the tree. Each row is one operation, and the status
 * bar shows the sum of the rows' Duration values. The constructor localizes the form, Load builds
 * the grid columns and the tree, and choosing a node sets Product and calls RefreshTable, which
 * reloads the one TechCard list the grid is bound to. The toolbar buttons add, edit, delete, move,
 * import and export rows through DB. The select button stores the current row in
 * SelectedCardPosition and closes the form with DialogResult.OK, so a caller that opened it as a
 * dialog can read it.
 */
namespace Comp;

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

public partial class FormTechCard : Form
{
    /// <summary>
    /// Both DB and Config are taken from the static members of FormMain in the constructor, so the
    /// form depends on FormMain having set them first.
    /// </summary>
    private readonly ClassDB DB;
    private readonly ClassConfig Config;
    private ClassProduct Product;
    /// <summary>
    /// RefreshTable passes this list to DB.TechCardLoad and then sums its items, so the grid and
    /// the status total both read from this same list object.
    /// </summary>
    private readonly ClassList<ClassTechCardPos> TechCard;
    /// <summary>
    /// Set only in toolSelect_Click; it stays null if the form is closed any other way.
    /// </summary>
    private ClassTechCardPos _SelectedCardPosition;
    private readonly ClassTabMenu TabMenu;

    public ClassTechCardPos SelectedCardPosition => _SelectedCardPosition;

    /// <summary>
    /// When objProduct is given, Load tries to select its node in the tree, which in turn loads its
    /// card; otherwise the first root node is selected.
    /// </summary>
    public FormTechCard(ClassProduct objProduct = null)
    {
        InitializeComponent();

        // The texts set in the designer are replaced here with localized strings, and
        // ClassLoc.Translate later runs over the whole form after AdjustForm.
        Text             = ClassLoc.S(201042) + "...";
        toolSaveAs.Text  = ClassLoc.S(113001) + "...";
        toolSaveAsCSV.Text = ClassLoc.S(123004) + "...";
        toolSaveAsXML.Text = ClassLoc.S(123005) + "...";

        toolAdd.Text     = ClassLoc.S("Добавить");
        toolEdit.Text    = ClassLoc.S("Изменить") + "...";
        toolDel.Text     = ClassLoc.S("Удалить");
        toolSelect.Text  = ClassLoc.S("Выбрать");
        toolContextEdit.Text = ClassLoc.S("Изменить") + "...";

        DB     = FormMain.DBase;
        Config = FormMain.Conf;

        TechCard = new ClassList<ClassTechCardPos>();
        ClassUI.AdjustForm(this);
        TabMenu = new ClassTabMenu(grid);
        ClassKeyPressed.ControlForm(Config, this);
        ClassLoc.Translate(this);

        // Product is only stored here; it is first used in Load, which runs after the constructor.
        Product = objProduct;
    }

    private void FormTechCard_Load(object sender, EventArgs e)
    {
        // Lets pending window messages be processed before the tree and grid are built.
        Application.DoEvents();

        // Add is also recomputed in tree_AfterSelect, which again checks this same grant.
        if (!DB.Users.ActiveUser.GrantTechDocEdit)
        {
            toolAdd.Enabled = false;
        }

        //--------------------------

        TechCard.Add(new ClassTechCardPos());

        // At this point TechCard holds only the blank position added just above, so the grid shows
        // one empty row until RefreshTable reloads or clears the list.
        grid.DataSource = TechCard;

        grid.AllowUserToOrderColumns = true;

        // With automatic columns off, only the columns added below appear, each one bound through
        // its DataPropertyName.
        grid.AutoGenerateColumns = false;
        grid.MultiSelect         = false;

        grid.RowHeadersVisible = true;
        grid.RowHeadersWidth   = 24;
        // Columns.Add(name, header) creates text columns; only Path is a link column, and its
        // clicks are handled in Grid_CellContentClick.
        grid.Columns.Clear();
        grid.Columns.Add("Position",        ClassLoc.S("№ п/п"));
        grid.Columns.Add("Num",             ClassLoc.S("Номер операции"));
        grid.Columns.Add("OperationCode",   ClassLoc.S("Код операции"));
        grid.Columns.Add("OperationName",   ClassLoc.S("Технологическая операция"));
        grid.Columns.Add("EquipmentCode",   ClassLoc.S("Код оборудования"));
        grid.Columns.Add("EquipmentName",   ClassLoc.S("Технологическое оборудование"));
        grid.Columns.Add("DocDes",          ClassLoc.S("Обозначение ТД"));
        grid.Columns.Add("Duration",        ClassLoc.S("Длительность, ч"));
        grid.Columns.Add("Content",         ClassLoc.S("Содержание работ"));
        grid.Columns.Add(new DataGridViewLinkColumn
        {
            Name              = "Path",
            HeaderText        = "Инструкция",
            SortMode          = DataGridViewColumnSortMode.Automatic
        });
        grid.Columns["Position"].Width      = 40;
        grid.Columns["Num"].Width           = 70;
        grid.Columns["OperationCode"].Width = 70;
        grid.Columns["OperationName"].Width = 110;
        grid.Columns["EquipmentCode"].Width = 80;
        grid.Columns["EquipmentName"].Width = 110;
        grid.Columns["DocDes"].Width        = 110;
        grid.Columns["Duration"].Width      = 80;
        grid.Columns["Content"].Width       = 120;
        grid.Columns["Path"].Width          = 100;

        grid.Columns["Position"].DataPropertyName       = "Position";
        grid.Columns["Num"].DataPropertyName            = "Num";
        grid.Columns["OperationCode"].DataPropertyName  = "OperationCode";
        grid.Columns["OperationName"].DataPropertyName  = "OperationName";
        // The two equipment columns bind to RefEquipmentCode and RefEquipmentName. The column
        // names Position, Content and Path are also used as strings in the handlers below, so
        // renaming a column here needs the same change there.
        grid.Columns["EquipmentCode"].DataPropertyName  = "RefEquipmentCode";
        grid.Columns["EquipmentName"].DataPropertyName  = "RefEquipmentName";
        grid.Columns["DocDes"].DataPropertyName         = "DocDes";
        grid.Columns["Duration"].DataPropertyName       = "Duration";
        grid.Columns["Content"].DataPropertyName        = "Content";
        grid.Columns["Path"].DataPropertyName           = "Path";

        grid.Columns["Position"].DefaultCellStyle.Alignment         = DataGridViewContentAlignment.MiddleCenter;
        grid.Columns["Num"].DefaultCellStyle.Alignment              = DataGridViewContentAlignment.MiddleCenter;
        grid.Columns["OperationCode"].DefaultCellStyle.Alignment    = DataGridViewContentAlignment.MiddleCenter;
        grid.Columns["EquipmentCode"].DefaultCellStyle.Alignment    = DataGridViewContentAlignment.MiddleCenter;
        grid.Columns["Duration"].DefaultCellStyle.Alignment         = DataGridViewContentAlignment.MiddleRight;
        // Durations show with three decimals, the same format RefreshTable uses for the total.
        grid.Columns["Duration"].DefaultCellStyle.Format            = "0.000";

        //--------------------------

        var objStructure = new ClassStructures();

        DB.ProductStructLoad(objStructure.Node, 0, true);

        tree.Nodes.Clear();
        tree.Nodes.Add(objStructure.Node);
        tree.Nodes[0].Expand();
        tree.Sort();

        // This second top-level node is added only when the call returns one, after the first root
        // has already been sorted.
        var objNodeOther = objStructure.GetNodeOtherProducts(false);

        if (objNodeOther != null)
            tree.Nodes.Add(objNodeOther);

        // Setting SelectedNode raises AfterSelect, which loads the table. If the product is not
        // found in the tree, no node gets selected and the grid keeps the blank row.
        if (Product != null)
        {
            var objNode = ClassTree.FindNode(tree.Nodes, Product.ID);
            if (objNode != null)
                tree.SelectedNode = objNode;
        }
        else
            tree.SelectedNode = tree.Nodes[0];
    }

    private void FormTechCard_FormClosed(object sender, FormClosedEventArgs e)
    {
        tree.Nodes.Clear();
    }

    private void contextPlus_Click(object sender, EventArgs e)
    {
        tree.ExpandAll();
    }

    private void contextMinus_Click(object sender, EventArgs e)
    {
        tree.CollapseAll();
        // After everything is collapsed, the first root is opened again so its direct children
        // stay visible.
        tree.Nodes[0].Expand();
    }

    /// <summary>
    /// A node's Tag holds a ClassStructure; a node with no Tag sets Product to null, and
    /// RefreshTable then empties the table.
    /// </summary>
    private void tree_AfterSelect(object sender, TreeViewEventArgs e)
    {
        var objTreeNode = tree.SelectedNode;

        if (objTreeNode.Tag == null)
            Product = null;
        else
            Product = ((ClassStructure)objTreeNode.Tag).Product;

        // All actions start disabled; grid_CurrentCellChanged turns them back on once the grid has
        // a current row.
        toolSaveAs.Enabled   = false; 
        toolAdd.Enabled      = false;
        toolEdit.Enabled     = false;
        toolDel.Enabled      = false;
        toolUp.Enabled       = false;
        toolDown.Enabled     = false; 
        toolSelect.Enabled   = false;
        toolContextEdit.Enabled = false;

        // Add comes back only for nodes whose Name is longer than one character, and only for
        // users with the edit grant.
        if (objTreeNode.Name.Length > 1 && DB.Users.ActiveUser.GrantTechDocEdit)
        {
            toolAdd.Enabled      = true;
        }

        RefreshTable();
    }

    private void grid_CurrentCellChanged(object sender, EventArgs e)
    {
        // With no data source or no current row, for example after the list was cleared, the
        // buttons stay disabled.
        if (grid.DataSource == null)            return;
        if (grid.CurrentRow == null)            return;

        // Export and select are open to every user; edit, delete, move and the context edit need
        // the edit grant.
        toolSaveAs.Enabled = true;

        if (DB.Users.ActiveUser.GrantTechDocEdit)
        {
            toolEdit.Enabled      = true;
            toolDel.Enabled       = true;
            toolUp.Enabled        = true;
            toolDown.Enabled      = true;
            toolContextEdit.Enabled = true;
        }

        toolSelect.Enabled   = true;
    }

    /// <summary>
    /// With no product the list is cleared and the total shows 0.000. Otherwise the card is
    /// reloaded and the durations are summed, so rows of 0.5 and 1.25 show "1.750".
    /// </summary>
    private void RefreshTable()
    {
        var workDuration = (float)0;

        if (Product == null)
        {
            TechCard.Clear();
            statusCount.Text = workDuration.ToString("0.000");
            return;
        }

        DB.TechCardLoad(Product.ID, TechCard);

        foreach (var objItem in TechCard)
            workDuration += objItem.Duration;

        grid.DataSource = TechCard;
        grid.Refresh();
        statusCount.Text = workDuration.ToString("0.000");
    }

    private void toolEdit_Click(object sender, EventArgs e)
    {
        var objCardPos = (ClassTechCardPos) grid.CurrentRow.DataBoundItem;
        var objForm = new FormTechCardPos(objCardPos);
        if (objForm.ShowDialog(this) != DialogResult.OK)
            return;

        if (!DB.TechCardEdit(objCardPos))
        {
            MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Сохранить"),
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        DB.UserLogAdd(ClassUserLog.eAction.TechCardEdit, 0, Product.Name);
        
        // The grid is only repainted, not reloaded, and the total is summed again from the list in
        // memory. Here it is shown with one decimal, so 0.5 plus 1.24 shows "1.7" until the next
        // RefreshTable shows "1.740".
        grid.Invalidate();
        
        // заново подсчитать трудоемкость
        var cardNormTime = (float)0;
        foreach (var objItem in TechCard)
            cardNormTime += objItem.Duration;

        statusCount.Text = cardNormTime.ToString("0.0");
    }

    private void toolDel_Click(object sender, EventArgs e)
    {
        // The default button is No, so pressing Enter keeps the row.
        if (MessageBox.Show(ClassLoc.S("Требуется подтверждение") + Environment.NewLine +
                                ClassLoc.S("Данные будут удалены без возможности восстановления"),
                ClassLoc.S("Удалить"),
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
            == DialogResult.No)
            return;

        var objCardPos = (ClassTechCardPos) grid.CurrentRow.DataBoundItem;

        // The row is deleted by its ID. After a successful delete the card is reloaded and
        // renumbered, so the positions run 1 to n again.
        if (!DB.TechCardDel(objCardPos.ID))
        {
            MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"),
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        DB.UserLogAdd(ClassUserLog.eAction.TechCardEdit, 0, Product.Name);

        RefreshTable();
        AutoNumberRowSN();

        var cardNormTime = (float)0;

        foreach (var objItem in TechCard)
            cardNormTime += objItem.Duration;

        statusCount.Text = cardNormTime.ToString("0.0");
    }

    private void toolSaveAsCSV_Click(object sender, EventArgs e)
    {
        // The success message appears only when Save returns true; any other result shows nothing
        // here.
        if (ClassExport.Save(TechCard.Cast<object>().ToList(), grid, "Export"))
        {
            MessageBox.Show(ClassLoc.S("Экспорт данных завершен"), ClassLoc.S("Экспорт в файл"),
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    private void toolSaveAsXML_Click(object sender, EventArgs e)
    {
        // "Export" is the suggested name, and SelectSaveFile may replace it through ref. A false
        // result ends the handler without any message.
        string filename = "Export";
        if (!ClassXML.SelectSaveFile(ref filename))
            return;

        if (ClassXML.Save(TechCard, filename))
        {
            MessageBox.Show(ClassLoc.S("Экспорт данных завершен"), ClassLoc.S("Экспорт в файл"),
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Сохранить"),
            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    }

    private void toolCustom_Click(object sender, EventArgs e)
    {
        TabMenu.Show();
    }

    private void toolSelect_Click(object sender, EventArgs e)
    {
        // The DialogResult is set before Close, so a modal caller sees OK and can read
        // SelectedCardPosition.
        _SelectedCardPosition = (ClassTechCardPos) grid.CurrentRow.DataBoundItem;
        DialogResult = DialogResult.OK;
        Close();
    }

    private void toolUp_Click(object sender, EventArgs e)
    {
        MoveRow(ArrowDirection.Up);
    }

    private void toolDown_Click(object sender, EventArgs e)
    {
        MoveRow(ArrowDirection.Down);
    }

    /// <summary>
    /// Gives rows the positions 1, 2, 3 and so on in the order the grid shows them, so positions 1,
    /// 3, 4 left by a delete become 1, 2, 3. Each row is written to DB and a failure does not stop
    /// the loop. The error message is shown once, and the table is reloaded only if every write
    /// succeeded.
    /// </summary>
    private void AutoNumberRowSN()
    {
        var isAllOk = true;
        for (var i = 0; i < grid.RowCount; i++)
        {
            var objCardPos = (ClassTechCardPos) grid.Rows[i].DataBoundItem;
            objCardPos.Position = i + 1;
            if (!DB.TechCardEditPos(objCardPos))
                isAllOk = false;
        }
        if (!isAllOk)
        {
            MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"),
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        RefreshTable();
    }

    /// <summary>
    /// Swaps the Position of the current row with the row above or below it in the grid and saves
    /// both rows. If the grid is sorted by some other column, the user may re-sort by Position, but
    /// the row is not moved in that case, so the button must be pressed again.
    /// </summary>
    private void MoveRow(ArrowDirection Direction)
    {
        var objCardPos = (ClassTechCardPos) grid.CurrentRow.DataBoundItem;

        if (Direction == ArrowDirection.Up && grid.CurrentRow.Index == 0)
        {
            MessageBox.Show(ClassLoc.S(124005), ClassLoc.S(124006),
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        if (Direction == ArrowDirection.Down && grid.CurrentRow.Index == grid.Rows.Count - 1)
        {
            MessageBox.Show(ClassLoc.S(124007), ClassLoc.S(124006),
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        // A null SortedColumn means the grid is not sorted, and the move uses the rows in list
        // order.
        if (grid.SortedColumn != null && grid.SortedColumn.Name != "Position")
        {
            if (MessageBox.Show(ClassLoc.S(338001) + Environment.NewLine +
                                ClassLoc.S(124012),
                    ClassLoc.S(124006), MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2
                ) == DialogResult.No)
                return;

            grid.Sort(grid.Columns["Position"], ListSortDirection.Ascending);
            return;
        }

        var iIndex = 0;
        if (Direction == ArrowDirection.Up)
            iIndex = grid.CurrentRow.Index - 1;
        if (Direction == ArrowDirection.Down)
            iIndex = grid.CurrentRow.Index + 1;

        // For example, the row at index 2 with Position 3 moved up takes Position 2 from the row
        // at index 1, which gets Position 3.
        var RowSN1 = objCardPos.Position;
        var objCardPosOther = (ClassTechCardPos) grid.Rows[iIndex].DataBoundItem;
        var RowSN2 = objCardPosOther.Position;
        objCardPos.Position = RowSN2;
        objCardPosOther.Position = RowSN1;

        DB.TechCardEditPos(objCardPos);
        if (!DB.TechCardEditPos(objCardPosOther))
        {
            MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"),
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        RefreshTable();

        // Sorting by Position after the reload shows the two rows in their new order.
        grid.Sort(grid.Columns["Position"], ListSortDirection.Ascending);
    }

    private void ToolAdd_Click(object sender, EventArgs e)
    {
        var objPos = new ClassTechCardPos();
        objPos.Product = Product;
        // A new position is numbered one past the current row count, so it goes at the end;
        // Product is attached so the new row belongs to the selected product.
        objPos.Position = TechCard.Count + 1;

        var editform = new FormTechCardPos(objPos);
        if (editform.ShowDialog(this) != DialogResult.OK)
            return;

        if (!DB.TechCardAdd(objPos))
        {
            MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"),
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        DB.UserLogAdd(ClassUserLog.eAction.TechCardEdit, 0, Product.Name);

        RefreshTable();
    }

    /// <summary>
    /// Opens the instruction file named in the Path cell of the clicked row. An empty path and a
    /// file that does not exist each show their own message. A null path is not equal to "" and
    /// File.Exists(null) returns false, so it gets the missing-file message.
    /// </summary>
    private void Grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
        if (e.RowIndex < 0)
            return;

        if (grid.Columns[e.ColumnIndex].Name != "Path")
            return;

        var path = ((ClassTechCardPos)grid.Rows[e.RowIndex].DataBoundItem).Path;
        
        if (path == "")
        {
            MessageBox.Show(ClassLoc.S(338002), ClassLoc.S(338004));
            return;
        }

        if (!File.Exists(path))
        {
            MessageBox.Show(ClassLoc.S(338003), ClassLoc.S(338004));
            return;
        }

        // Any exception raised while starting the process is swallowed, and the user sees nothing.
        try
        {
            Process.Start(path);
        }
        catch
        {
            // ignore
        }
    }

    private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
        if (e.RowIndex < 0)
            return;

        var itemPos = (ClassTechCardPos) grid.Rows[e.RowIndex].DataBoundItem;
        // The full work text is set as the tooltip, since it may not fit in the 120-pixel Content
        // column.
        if (grid.Columns[e.ColumnIndex].Name == "Content")
        {
            grid.Rows[e.RowIndex].Cells["Content"].ToolTipText = itemPos.Content;
        }
    }

    private void toolImport_Click(object sender, EventArgs e)
    {
        // The import dialog gets the "TechCard" mode and the current product, and the table is
        // reloaded after it closes whatever result it returns.
        var formImport = new FormImport(DB, FormMain.Conf, "TechCard", Product);
        formImport.ShowDialog(this);
        RefreshTable();
    }

    private void toolRefresh_Click(object sender, EventArgs e)
    {
        RefreshTable();
    }
}
