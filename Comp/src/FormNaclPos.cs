/*
 * Shows the positions of one warehouse document and lets the user act on them. The constructor
 * takes the document and the shared database and configuration. On load the grid columns are
 * built, then RefreshTable fills the header boxes and binds Recs to the grid. The find handlers
 * swap in another document and refresh again. The current grid row decides which buttons are
 * enabled. Delete and edit act on the database first and change the in-memory list only after that
 * succeeds. Select stores the current record in SelectedRec and closes the dialog with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Comp{
public partial class FormNaclPos : Form
{
    private ClassDB DB;
    private ClassConfig Config;
    /// <summary>
    /// Holds the positions of Doc; it is the grid's DataSource, so removing an item here removes
    /// its row.
    /// </summary>
    private ClassList<ClassRec> Recs;
    /// <summary>
    /// Document being shown; it may be null, in which case RefreshTable only binds the list.
    /// </summary>
    private ClassDoc Doc;
    /// <summary>
    /// Set only by toolSelect_Click, so it stays null unless the dialog closed with OK.
    /// </summary>
    private ClassRec _SelectedRec;
    private ClassTabMenu TabMenu;
    ///<summary>Избранная позиция</summary>
    public ClassRec SelectedRec => _SelectedRec;
    ///<summary>Конструктор</summary>
    ///<param name="objDoc">Объект Doc документа для просмотра</param>
    public FormNaclPos(ClassDoc objDoc)
    {
        // Designer controls must exist before their texts are localized below.
        InitializeComponent();
        //Локализация
        this.Text = ClassLoc.S(203009, "");
        toolPrint.Text = ClassLoc.S("Печать") + "...";
        toolSelect.Text = ClassLoc.S(205006, "");
        statusInfo.Text = ClassLoc.S(111002, "")+":";
        //Объект Doc, таблица Recs
        Doc = objDoc;
        // Database and configuration come from the main form's shared instances, not from the
        // caller.
        DB = FormMain.DBase;
        Config = FormMain.Conf;
        // An empty list, so the grid can be bound even before any document is loaded.
        Recs = new ClassList<ClassRec>();
        //Inits
        ClassUI.AdjustForm(this);
        // Binds the column-setup menu to this grid; toolCustom_Click shows it.
        TabMenu = new ClassTabMenu(grid);
        ClassKeyPressed.ControlForm(Config, this);
        ClassLoc.Translate(this);
    }
    /// <summary>Загрузка формы</summary>
    private void FormNaclPos_Load(object sender, EventArgs e)
    {
        //Недоступные кнопки
        toolPrint.Enabled = false;
        // Edit, delete and select stay disabled until grid_CurrentCellChanged finds a current row.
        toolEdit.Enabled = false;
        toolDel.Enabled = false;
        toolSelect.Enabled = false;
        //Другие элементы input
        txtDoc.BackColor = txtDoc.BackColor; txtDoc.ForeColor = Color.Blue;
        // A read-only TextBox draws its text in the system grey unless BackColor is set
        // explicitly, so reassigning its own colour lets the blue ForeColor show.
        txtDocNum.BackColor = txtDocNum.BackColor; txtDocNum.ForeColor = Color.Blue;
        txtDocDate.BackColor = txtDocDate.BackColor; txtDocDate.ForeColor = Color.Blue;
        txtProdOrder.BackColor = txtProdOrder.BackColor; txtProdOrder.ForeColor = Color.Blue;
        txtProduct.BackColor = txtProduct.BackColor; txtProduct.ForeColor = Color.Blue;
        txtCustOrder.BackColor = txtCustOrder.BackColor; txtCustOrder.ForeColor = Color.Blue;
        //Таблица
        grid.AllowUserToOrderColumns = true;
        // Columns are defined by hand and mapped to ClassRec properties through DataPropertyName,
        // so binding Recs adds no extra columns.
        grid.AutoGenerateColumns = false;
        grid.RowHeadersVisible = false;
        grid.Columns.Add("SN", ClassLoc.S("№ п/п"));
        grid.Columns.Add("Name", ClassLoc.S("Наименование"));
        grid.Columns.Add("Code", ClassLoc.S(172001, ""));
        grid.Columns.Add("Manufact", ClassLoc.S(401030, ""));
        grid.Columns.Add("Unit", ClassLoc.S(401009, ""));
        grid.Columns.Add("Qty", ClassLoc.S(120003, ""));
        grid.Columns.Add("Price", ClassLoc.S("Цена"));
        grid.Columns.Add("Summa", ClassLoc.S("Сумма"));
        grid.Columns["SN"].Width = 40;
        grid.Columns["Name"].Width = 210;
        grid.Columns["Code"].Width = 80;
        grid.Columns["Manufact"].Width = 90;
        grid.Columns["Unit"].Width = 40;
        grid.Columns["Qty"].Width = 70;
        grid.Columns["Price"].Width = 70;
        grid.Columns["Summa"].Width = 70;
        grid.Columns["SN"].DataPropertyName = "SN";
        grid.Columns["Name"].DataPropertyName = "ItemName";
        grid.Columns["Code"].DataPropertyName = "ItemCode";
        grid.Columns["Manufact"].DataPropertyName = "Manufact";
        grid.Columns["Unit"].DataPropertyName = "UnitSymbol";
        grid.Columns["Qty"].DataPropertyName = "Num";
        grid.Columns["Price"].DataPropertyName = "Price";
        // Summa binds to the string property sSumma, so no Format is applied to it, unlike Qty and
        // Price.
        grid.Columns["Summa"].DataPropertyName = "sSumma";
        grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        grid.Columns["Unit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        grid.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        grid.Columns["Price"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        grid.Columns["Summa"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        grid.Columns["Qty"].DefaultCellStyle.Format = Config.QtyFormat;
        grid.Columns["Price"].DefaultCellStyle.Format = Config.PriceFormat;
        // Lets the form paint before the possibly slow record load in RefreshTable.
        Application.DoEvents();
        //Заполнение
        RefreshTable();
    }
    /// <summary>Статус кнопок при смене текущей строки</summary>
    private void grid_CurrentCellChanged(object sender, EventArgs e)
    {
        // Everything is disabled first, so an empty grid or a missing row leaves the buttons off.
        toolEdit.Enabled = false;
        toolDel.Enabled = false;
        toolSelect.Enabled = false;
        if (grid.DataSource == null) { return; }
        if (grid.CurrentRow == null) { return; }
        //
        if (Doc.Kind == ClassDoc.enumKind.Input || Doc.Kind == ClassDoc.enumKind.Output) {
            if (DB.Users.ActiveUser.GrantCorrect) { toolEdit.Enabled = true; toolDel.Enabled = true; }
        }
        // Selecting a row is allowed for every document kind.
        toolSelect.Enabled = true;
    }
    /// <summary>Событие печати</summary>
    private void toolPrint_Click(object sender, EventArgs e)
    {
        // Done stays false when no printer class matches, which also shows the warning.
        Torlafen.Report R; bool Done = false;
        // Input and Posting share the incoming-invoice report; any other kind without a report
        // leaves R null and returns silently.
        switch (Doc.Kind) {
            case ClassDoc.enumKind.Input: case ClassDoc.enumKind.Posting: R = ClassPrint.LoadReport(Config.ReportInvIn); break;
            case ClassDoc.enumKind.Output: R = ClassPrint.LoadReport(Config.ReportInvOut); break;
            case ClassDoc.enumKind.Restock: R = ClassPrint.LoadReport(Config.ReportInvRestocking); break;
            case ClassDoc.enumKind.Moving: R = ClassPrint.LoadReport(Config.ReportInvMove); break;
            default: R = null; break;
        }
        if (R is null) { return; }
        switch (Doc.Kind) {
            case ClassDoc.enumKind.Input: case ClassDoc.enumKind.Posting:
                ClassPrintNa PrA = new ClassPrintNa();
                Done = PrA.Print(R, Doc, Recs.ToList());
                break;
            // Restock is printed with the same printer class as Output, although its report
            // template is different.
            case ClassDoc.enumKind.Output: case ClassDoc.enumKind.Restock:
                ClassPrintNaR PrR = new ClassPrintNaR(Config);
                Done = PrR.Print(R, Doc, Recs.ToList());
                break;
            case ClassDoc.enumKind.Moving:
                ClassPrintNaM PrM = new ClassPrintNaM(Config);
                Done = PrM.Print(R, Doc, Recs.ToList());
                break;
        }
        if (!Done) {
            MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Просмотр"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
    /// <summary>События сортировки заявки</summary>
    private void grid_Sorted(object sender, System.EventArgs e)
    {
        // Writes 1..N into SN in the new display order; for example, after sorting three rows by
        // Price they read 1, 2, 3 from top to bottom.
        for (int Num = 0; Num < grid.RowCount; Num++) { grid.Rows[Num].Cells["SN"].Value = (Num + 1).ToString(); }    //Перенумерование строк
    }
    /// <summary>Обновление данных в таблице</summary>
    private void RefreshTable()
    {
        // With no document the header and buttons are left as they are, and only the current list
        // is bound.
        if (Doc is not null) {
            //Заполняем заголовок
            switch (Doc.Kind) {
                case ClassDoc.enumKind.Input: case ClassDoc.enumKind.Posting: txtDoc.Text = ClassLoc.S(172002, ""); break;
                case ClassDoc.enumKind.Output: txtDoc.Text = ClassLoc.S(172003, ""); break;
                case ClassDoc.enumKind.Restock: txtDoc.Text = ClassLoc.S(172004, ""); break;
                case ClassDoc.enumKind.Moving: txtDoc.Text = ClassLoc.S("Перемещение"); break;
            }
            txtDocNum.Text = Doc.DocN;
            txtDocDate.Text = Doc.Data.ToShortDateString();
            txtProdOrder.Text = Doc.ProdOrderName;
            txtProduct.Text = Doc.ProductName;
            txtCustOrder.Text = Doc.ClientOrderInfo;
            //Доступные кнопки
            toolPrint.Enabled = true;
            // The Store column exists only for Input, Output and Moving; it is added or removed on
            // each refresh because a find can switch to a document of another kind.
            bool HasStore = Doc.Kind == ClassDoc.enumKind.Input || Doc.Kind == ClassDoc.enumKind.Output || Doc.Kind == ClassDoc.enumKind.Moving;
            if (HasStore && !grid.Columns.Contains("Store")) {
                grid.Columns.Add("Store", ClassLoc.S(172005, ""));
                grid.Columns["Store"].Width = 90;
                grid.Columns["Store"].DataPropertyName = "CompStoreFullName";
            }
            else if (!HasStore && grid.Columns.Contains("Store")) { grid.Columns.Remove("Store"); }
            ClassDoc.RecsLoad(Doc.ID, Recs);
        }
        // Reassigning the DataSource makes the grid pick up the reloaded Recs and fire
        // CurrentCellChanged, which updates the buttons.
        grid.DataSource = Recs;
        //Refresh
        grid.Refresh();
        statusCount.Text = Recs.Count.ToString();
    }
    /// <summary>Выбрать и закрыть форму</summary>
    private void toolSelect_Click(object sender, EventArgs e)
    {
        // Works only because toolSelect is enabled only when a current row exists.
        _SelectedRec = (ClassRec)grid.CurrentRow.DataBoundItem;
        DialogResult = DialogResult.OK; Close();
    }
    private void toolOrder_Click(object sender, EventArgs e)
    {
        // An Order ID of 0 means the document has no linked order, so an information message is
        // shown instead of the order form.
        if (Doc is null || Doc.Order.ID == 0) {
            MessageBox.Show(ClassLoc.S(172006, ""), ClassLoc.S(136001, ""), MessageBoxButtons.OK, MessageBoxIcon.Information); return;
        }
        FormOrderPos FP = new FormOrderPos(Doc.Order);   //Просмотр заказа
        FP.ShowDialog();
    }
    /// <summary>Настройка таблицы</summary>
    private void toolCustom_Click(object sender, EventArgs e)
    {
        TabMenu.Show();
    }
    /// <summary>Поиск приходной накладной</summary>
    private void toolFindInput_Click(object sender, EventArgs e)
    {
        // If the picker is cancelled, the current document and table are kept; otherwise the
        // chosen document replaces Doc and the table is reloaded.
        FormNaclIn F = new FormNaclIn(DB, Config, true, null);
        if (F.ShowDialog(this) != DialogResult.OK) { return; }
        Doc = F.SelectedDoc;
        RefreshTable();
    }
    /// <summary>Поиск расходной накладной</summary>
    private void toolFindOutput_Click(object sender, EventArgs e)
    {
        FormNaclOut F = new FormNaclOut(DB, Config, true, null);
        if (F.ShowDialog(this) != DialogResult.OK) { return; }
        Doc = F.SelectedDoc;
        RefreshTable();
    }
    /// <summary>Поиск накл. на возврат</summary>
    private void toolFindReturn_Click(object sender, EventArgs e)
    {
        // Return documents use the generic picker with the Restock kind.
        FormNacl F = new FormNacl(DB, Config, ClassDoc.enumKind.Restock, true, null);
        if (F.ShowDialog(this) != DialogResult.OK) { return; }
        Doc = F.SelectedDoc;
        RefreshTable();
    }
    /// <summary>Исключить позицию</summary>
    private void toolDel_Click(object sender, EventArgs e)
    {
        // No is the default button, so pressing Enter cancels the deletion.
        if (MessageBox.Show(ClassLoc.S("Выбранная позиция накладной будет исключена") + Environment.NewLine +
            ClassLoc.S(164006, "")+Environment.NewLine+
            ClassLoc.S("Требуется подтверждение"), ClassLoc.S("Исключить позицию"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
        { return; }
        ClassRec R = (ClassRec)grid.CurrentRow.DataBoundItem;
        // A false result from EventCancel means the stock has changed since the document was
        // posted, and a second confirmation is asked before deleting anyway.
        bool NotComplete = (DB.EventCancel(R)) ? false : true;
        if (NotComplete &&
            MessageBox.Show(ClassLoc.S("Наличие компонентов изменено после проведения документа") + Environment.NewLine +
            ClassLoc.S(164008, "")+Environment.NewLine+
            ClassLoc.S(164009, ""), ClassLoc.S("Требуется подтверждение"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
        { return; }
        //
        if (!DB.RecDel(R.ID)) {
            MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
        }
        Recs.Remove(R);
        grid.Invalidate();
        statusCount.Text = Recs.Count.ToString();
    }
    /// <summary>Корректировать количество</summary>
    private void toolEdit_Click(object sender, EventArgs e)
    {
        ClassRec R = (ClassRec)grid.CurrentRow.DataBoundItem;
        FormQuantity F = new FormQuantity(ClassLoc.S("Корректировка количества"), R.Num, 0, 1);
        if (F.ShowDialog(this) != DialogResult.OK) { return; }
        // Entering the unchanged quantity makes no database call at all.
        if (R.Num == F.Num) { return; }     //Не корректировать одно и то же количество
        //Коррекция прихода
        if (!DB.EventCorrectQty(R, F.Num)) {
            MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Корректировка"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
        R.Num = F.Num;
        DB.RecEditQty(R.ID, R.Num);
        grid.Invalidate();
        statusCount.Text = Recs.Count.ToString();
    }
    /// <summary>Выделение строк цветом статуса</summary>
    private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
        // Only the first column's formatting event is used, so each row's colour is set once per
        // repaint rather than once per cell.
        if (e.ColumnIndex != 0) { return; }
        DataGridViewRow RowGrid = grid.Rows[e.RowIndex];
        ClassRec Rec = (ClassRec)RowGrid.DataBoundItem;
        // Status 0 means no status, and a status without a colour keeps the default row colour.
        if (Rec.Status != 0) {
            ClassStatus S = FormMain.DBase.Statuses.FirstOrDefault(x => x.ID == Rec.Status);
            if (S is not null) {
                // The stored colour is an ARGB integer.
                if (S.Color != null) { RowGrid.DefaultCellStyle.BackColor = Color.FromArgb((int)S.Color); }
            }
        }
    }
    /// <summary>Открытие контекстного меню текущей строки</summary>
    private void contextMenuTable_Opening(object sender, CancelEventArgs e)
    {
        toolContextStock.Enabled = false;
        // Because && short-circuits, CurrentRow is read only when toolEdit is enabled, which
        // implies a current row exists; a record whose component ID is 0 has no stock to show.
        if (toolEdit.Enabled && ((ClassRec)grid.CurrentRow.DataBoundItem).Comp.ID != 0) {
            toolContextStock.Enabled = true;
        }
    }
    private void toolContextStock_Click(object sender, EventArgs e)
    {
        ClassComponent Item = ((ClassRec)grid.CurrentRow.DataBoundItem).Comp;
        BindingList<ClassComponentEx> W = new BindingList<ClassComponentEx>();
        // The filter selects stock of this one component, and the rows found are shown in
        // FormWhere.
        ClassFilter F = new ClassFilter(); F.IsComp = true; F.CompID = Item.ID;
        DB.StocksLoadByFilter(F, W, false);
        FormWhere FW = new FormWhere(W);
        FW.ShowDialog(this);
    }
}
}
