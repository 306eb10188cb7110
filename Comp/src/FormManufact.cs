/*
 * Shows the database's manufacturers in a grid bound to DB.Manufacturers and edits the current one
 * in a property grid, where each change is written straight to the database. The form can also
 * return a chosen manufacturer to its caller. Choosing a supplier through the filter menu sets
 * ProviderID. Row painting then asks the manufacturer–provider links whether each row is supplied
 * and colours linked rows green, and the link menu items add or remove that link for the current
 * row. Additions and edits set FlagNeedSort, so ManufacturersLoad runs again when the form closes.
 */
using System;
using System.Linq;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Comp
{
public partial class FormManufact : Form
{
    /// <summary>
    /// Database passed in by the caller; every grid row, edit, link and export goes through it.
    /// </summary>
    private ClassDB DB;
    /// <summary>
    /// Assigned only by toolSelect_Click just before the form closes with OK, so callers should
    /// read SelectedManufacturer only after an OK result.
    /// </summary>
    private ClassManufacturer _SelectedManufacturer;
    /// <summary>
    /// Set by adding and by property edits and never cleared; FormManufact_FormClosing reads it to
    /// decide whether to reload the list.
    /// </summary>
    private bool FlagNeedSort;
    private ClassTabMenu TabMenu;
    /// <summary>
    /// Set by toolFilterSelect_Click and reset by toolFilterClear_Click; read by grid_RowPrePaint
    /// and toolFilter_DropDownOpening.
    /// </summary>
    private int ProviderID; // ID текущего поставщика для сетки, или 0 - если нет настройки

    public ClassManufacturer SelectedManufacturer { get { return _SelectedManufacturer; } }

    public FormManufact(ClassDB objDB)
    {                      
        InitializeComponent();

        this.Text = ClassLoc.Str("Manufacturers");
        toolImport.Text = ClassLoc.St("Импорт данных|Import") + "...";
        toolSave.Text = ClassLoc.St("Экспорт в файл|Export to File") + "...";
        toolAdd.Text = ClassLoc.Str("Add");
        toolDel.Text = ClassLoc.Str("Delete");
        toolRefresh.Text = ClassLoc.St("Обновить|Refresh");
        toolFilter.Text = ClassLoc.St("Линии поставок|Suppliers");
        toolFilterSelect.Text = ClassLoc.St("Выбор поставщика|Select distributor") + "...";
        toolFilterClear.Text = ClassLoc.St("Сброс фильтра|Clear filter");
        toolLinkOn.Text = ClassLoc.St("Включить возможность поставки|Turn on possibility of supply");
        toolLinkOff.Text = ClassLoc.St("Отключить возможность поставки|Turn off possibility of supply");
        toolCustom.Text = ClassLoc.Str("TableCustomization") + "...";
        toolSelect.Text = ClassLoc.Str("Select");
        statusInfo.Text = ClassLoc.Str("InTotal") + ":";   

        DB = objDB;

        ClassUI.AdjustForm(this); // чтобы форма по вертикали влезла в рабочую область экрана

        // The table-settings menu works on this grid and is opened by toolCustom_Click.
        TabMenu = new ClassTabMenu(grid);

        ClassKeyPressed.ControlForm(FormMain.Conf, this);
    }
    
    private void FormManufact_Load(object sender, EventArgs e)
    {
        // Processes pending window messages before the grid is rebuilt.
        Application.DoEvents();

        // Delete stays off until grid_CurrentCellChanged finds a current row.
        toolDel.Enabled = false;

        grid.AllowUserToOrderColumns = true;
        // With auto-generation off, only the four columns declared below appear, each tied to a
        // property of the same name through DataPropertyName.
        grid.AutoGenerateColumns = false;
        grid.RowHeadersVisible = false;
        grid.Columns.Clear();

        grid.Columns.Add("Name", ClassLoc.Str("Name"));
        grid.Columns.Add("FullName", ClassLoc.Str("FullName"));
        // Site is a link column, so clicking its text raises CellContentClick, which opens the
        // address.
        DataGridViewLinkColumn linkCol = new DataGridViewLinkColumn();
        linkCol.Name = "Site"; linkCol.HeaderText = "URL"; grid.Columns.Add(linkCol);
        grid.Columns.Add("Note", ClassLoc.Str("Note"));

        grid.Columns["Name"].Width = 100;
        grid.Columns["FullName"].Width = 180;
        grid.Columns["Site"].Width = 140;
        grid.Columns["Note"].Width = 120;

        grid.Columns["Name"].DataPropertyName = "Name";
        grid.Columns["FullName"].DataPropertyName = "FullName";
        grid.Columns["Site"].DataPropertyName = "Site";
        grid.Columns["Note"].DataPropertyName = "Note";
        // Bound after the columns: Mono binds a column added to a shown, bound grid to nothing.
        grid.DataSource = DB.Manufacturers;

        statusCount.Text = DB.Manufacturers.Count.ToString();
    }

    private void FormManufact_FormClosing(object sender, FormClosingEventArgs e)
    {
        // The list is reloaded only when this form added or edited a record.
        if (FlagNeedSort)
        {
            DB.ManufacturersLoad();
        }
    }

    private void grid_CurrentCellChanged(object sender, EventArgs e)
    {
        // Everything is reset first and re-enabled only when a bound current row exists, so an
        // empty list leaves Save, Delete, Select and the property grid inactive.
        toolSave.Enabled = false;
        toolDel.Enabled = false;
        toolSelect.Enabled = false;
        prop.SelectedObject = null;

        if (grid.DataSource == null) return;
        if (grid.CurrentRow == null) return;

        toolSave.Enabled = true;
        toolDel.Enabled = true;
        toolSelect.Enabled = true;
        // The property grid edits the same object the row is bound to, so
        // prop_PropertyValueChanged only has to save that object.
        prop.SelectedObject = (ClassManufacturer)grid.CurrentRow.DataBoundItem;
    }

    private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
    {
        // Если колонка - сcылка, то при клике открыть в браузере:
        if (e.RowIndex >= 0 && grid.Columns[e.ColumnIndex].Name == "Site")
        {
            string url = (string)grid.Rows[e.RowIndex].Cells["Site"].Value;
            if (!url.StartsWith("http://", StringComparison.OrdinalIgnoreCase) && !url.StartsWith("https://", StringComparison.OrdinalIgnoreCase)) url = "http://" + url; // чтобы был полный адрес
            Process.Start(url);
        }
    }
    
    private void toolAdd_Click(object sender, EventArgs e)
    {
        ClassManufacturer manuf = new ClassManufacturer();
        // An ID of 0 counts as failure; the message asks the user to check uniqueness.
        int ID = DB.ManufacturerAdd(manuf);
        if (ID == 0)
        {
            MessageBox.Show(ClassLoc.Str("OperationFailed") + Environment.NewLine + ClassLoc.Str("CheckUnique"), ClassLoc.Str("Add"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return;
        }

        // The new record is taken to be the last grid row; making it current raises
        // CurrentCellChanged, which loads it into the property grid for filling in.
        grid.CurrentCell = grid.Rows[grid.RowCount-1].Cells[0]; // выбрать последнюю строчку (только что добавленную)

        statusCount.Text = DB.Manufacturers.Count.ToString();
        FlagNeedSort = true;
    }

    private void toolDel_Click(object sender, EventArgs e)
    {
        DialogResult res = MessageBox.Show(ClassLoc.Str("DeletedPermanently") + Environment.NewLine + ClassLoc.Str("ConfirmationRequired"), ClassLoc.Str("Delete"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        // No is the default button, so pressing Enter does not delete.
        if (res == DialogResult.No) return;

        ClassManufacturer manuf = (ClassManufacturer)grid.CurrentRow.DataBoundItem;
        // Supply links of the manufacturer are removed first. If that fails, only a message is
        // shown, and the manufacturer is still deleted next.
        bool ok = DB.ManProDelByMan(manuf.ID);
        if (!ok)
        {
            MessageBox.Show(ClassLoc.Str("OperationFailed"), ClassLoc.Str("Delete"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        ok = DB.ManufacturerDel(manuf);
        if (!ok)
        {
            MessageBox.Show(ClassLoc.Str("OperationFailed"), ClassLoc.Str("Delete"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        statusCount.Text = DB.Manufacturers.Count.ToString();
    }

    private void toolRefresh_Click(object sender, EventArgs e)
    {
        // Reloads from the database, then repaints the grid and rereads the count.
        DB.ManufacturersLoad();
        grid.Refresh();
        statusCount.Text = DB.Manufacturers.Count.ToString();
    }

    private void toolCustom_Click(object sender, EventArgs e)
    {
        TabMenu.Show();
    }

    private void toolSelect_Click(object sender, EventArgs e)
    {
        _SelectedManufacturer = (ClassManufacturer)grid.CurrentRow.DataBoundItem; // передать в главную форму ссылку на строчку таблицы
        this.DialogResult = DialogResult.OK;
        this.Close();
    }

    // Изменилось значение ячейки в PropertyGrid:
    private void prop_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
    {
        // By now the PropertyGrid has already changed the bound object; ManufacturerEdit writes it
        // to the database.
        ClassManufacturer manuf = (ClassManufacturer)grid.CurrentRow.DataBoundItem;
        bool ok = DB.ManufacturerEdit(manuf);
        if (!ok)
        {
            MessageBox.Show(ClassLoc.Str("FailedSave") + Environment.NewLine + ClassLoc.Str("CheckUnique"), ClassLoc.Str("Save"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        // Repainting reruns grid_RowPrePaint for the visible rows.
        grid.Invalidate(); // для обновления подсветки строчек с включённым состоянием
        FlagNeedSort = true;
    }

    // Отрисовка строчки (меняется фон, если включена подсветка):
    // для отображения подсветки нужно: 1 - заполнено поле ProviderID,
    // 2 - в базе связей должна быть запись о связи текущего производителя с выбранным в фильтре провайдером,
    // 3 - во включённом состоянии задать цвета строчек: цвет фона и цвет выделения
    private void grid_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
    {
        // Runs before each row is painted. Both branches set the style explicitly, so a row whose
        // link was just removed goes back to default colours on its next paint.
        ClassManufacturer manuf = (ClassManufacturer)grid.Rows[e.RowIndex].DataBoundItem;
        bool ok = DB.ManProLinks.IsSupply(manuf.ID, ProviderID);
        if (ok)
        {
            grid.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(192, 255, 192); // зелёный
            grid.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = Color.DarkGreen; // зелёный более насыщенный - при выделении строчки
            return;
        }

        grid.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Empty; // в выключенном состоянии строчка - прогрузилась цветом по умолчанию
        // Selection colour is restored from the row template rather than left dark green.
        grid.Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = grid.RowTemplate.DefaultCellStyle.SelectionBackColor;
    }

    private void toolFilter_DropDownOpening(object sender, EventArgs e)
    {
        // With no supplier chosen, neither clearing the filter nor linking makes sense.
        if (ProviderID == 0)
        {
            toolFilterClear.Enabled = false;
            toolLinkOn.Enabled = false;
            toolLinkOff.Enabled = false;
            return;
        }

        toolFilterClear.Enabled = true;

        if (grid.CurrentRow == null)
        {
            toolLinkOn.Enabled = false;
            toolLinkOff.Enabled = false;
            return;
        }

        // Активно одно из двух:
        ClassManufacturer manuf = (ClassManufacturer)grid.CurrentRow.DataBoundItem; // текущий производитель
        // A linked row can only be unlinked and an unlinked row only linked, so the current link
        // state picks which item is enabled.
        bool ok = DB.ManProLinks.IsSupply(manuf.ID, ProviderID);
        if (ok)
        {
            toolLinkOn.Enabled = false;
            toolLinkOff.Enabled = true;
        }
        else
        {
            toolLinkOn.Enabled = true;
            toolLinkOff.Enabled = false;
        }
    }

    // Фильтр - выбор поставщика:
    private void toolFilterSelect_Click(object sender, EventArgs e)
    {
        // The chosen provider is read only when the dialog returns OK; otherwise the filter stays
        // unchanged.
        FormProvider form = new FormProvider(DB);
        DialogResult res = form.ShowDialog(this);
        if (res != DialogResult.OK) return;

        toolLabelFilter.Text = form.SelectedProvider.Name; // текущий поставщик для фильтра
        ProviderID = form.SelectedProvider.ID; // фильтрация для грида - через переменную функции рисования
        // Repainting applies the new ProviderID through grid_RowPrePaint.
        grid.Invalidate(); // перерисовать таблицу
    }

    // Фильтр - сброс:
    private void toolFilterClear_Click(object sender, EventArgs e)
    {
        toolLabelFilter.Text = "...";
        ProviderID = 0; // последствия: в ф-ции отрисовки подсветки дальше не идём, таблица отрисуется с цветами по умолчанию
        grid.Invalidate(); // обновление таблицы
    }

    // Добавляет подсветку на строчки:
    private void toolLinkOn_Click(object sender, EventArgs e)
    {
        ClassManufacturer manuf = (ClassManufacturer)grid.CurrentRow.DataBoundItem;
        // The link pairs the current manufacturer with the filter supplier; DropDownOpening
        // enables this item only for a row without that link.
        ClassManPro link = new ClassManPro();
        link.ManID = manuf.ID;
        link.ProID = ProviderID;
        DB.ManProAdd(link);
        // Only the current row is repainted, and RowPrePaint rereads its link state.
        grid.InvalidateRow(grid.CurrentRow.Index); // обновление видимости текущей строчки
    }

    // Убирает подсветку на строчках:
    private void toolLinkOff_Click(object sender, EventArgs e)
    {
        ClassManufacturer manuf = (ClassManufacturer)grid.CurrentRow.DataBoundItem;
        DB.ManProDel(manuf.ID, ProviderID);
        grid.InvalidateRow(grid.CurrentRow.Index); // обновление видимости текущей строчки
    }
    
    // Загрузить производителей из файла:
    private void toolImport_Click(object sender, EventArgs e)
    {
        // The import dialog is told to work on the manufacturers table. Whatever the dialog
        // returns, the grid is refreshed and the count reread afterwards.
        FormImport form = new FormImport(DB, FormMain.Conf, "Manufacturers");
        form.ShowDialog(this);
        grid.Refresh();
        statusCount.Text = DB.Manufacturers.Count.ToString();
    }

    // Экспортировать справочник в файл:
    private void toolSave_Click(object sender, EventArgs e)
    {
        // The bound list is exported together with the grid. The completion message appears only
        // when Save returns true.
        bool done = ClassExport.Save(DB.Manufacturers.ToList<object>(), grid);
        if (done)
        {
            MessageBox.Show(ClassLoc.Str("ExportIsCompleted"), ClassLoc.Str("ExportToFile"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
}
