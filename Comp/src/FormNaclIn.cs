/*
 * Shows incoming stock documents in a grid, either receipts from suppliers or postings after a
 * stock count, narrowed by period, order, supplier and a search text. Every filter control writes
 * into one shared filter object and then calls RefreshTable, which loads the documents, swaps in
 * full person records, applies the text search and rebinds the grid. Moving the current row
 * updates the selected document and turns the toolbar and context menu commands on or off to match
 * the user's rights. Those commands print, export, edit, delete or open the positions of that
 * document, or hand it back to the caller through SelectedDoc.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Dialog form listing incoming documents; it works on the selected document and can also
    /// return it when opened in select mode.
    /// </summary>
    public class FormNaclIn : Form
    {
        /// <summary>
        /// Data access used for loading, editing, deleting and logging; only the supplier picker
        /// uses FormMain.DBase instead.
        /// </summary>
        private ClassDB DB;
        private ClassConfig Config;
        /// <summary>
        /// Documents bound to the grid. After a text search RefreshTable replaces this with a new,
        /// narrowed list, so export and delete work on the rows actually shown.
        /// </summary>
        private ClassList<ClassDoc> Docs;
        /// <summary>
        /// Document behind the grid's current row, set in grid_CurrentCellChanged. Every toolbar
        /// command reads it, so they run only while the row-dependent buttons are enabled.
        /// </summary>
        private ClassDoc Doc;
        /// <summary>
        /// When false the Select button stays disabled, so the form can be used only for browsing.
        /// </summary>
        private Boolean FlagCanSelect;
        /// <summary>
        /// Shared search criteria. The constructor sets their defaults, and each filter handler
        /// changes one criterion before calling RefreshTable.
        /// </summary>
        private Comp.ClassFilterRec Filter;
        /// <summary>
        /// Order the list is limited to. It is a fresh default order when the caller passes none,
        /// so its ID is never read from null.
        /// </summary>
        private ClassOrder _Order;

        
        /// <summary>
        /// Column settings menu for the grid, opened by the Customize button.
        /// </summary>
        private ClassTabMenu TabMenu;
        /// <summary>
        /// Document the caller reads after the form closes with DialogResult.OK through the Select
        /// button.
        /// </summary>
        public ClassDoc SelectedDoc { get { return Doc; } }

        #region ### Конструктор ###
        /// <summary>
        /// The optional order limits the list to documents of that order through Filter.OrderID.
        /// CanSelect decides whether the Select command can ever be enabled.
        /// </summary>
        public FormNaclIn(ClassDB objDB, ClassConfig objConfig, Boolean CanSelect, ClassOrder objOrder = null)
        {
            // Controls must exist before the localized captions below are assigned to them.
            InitializeComponent();

            toolSaveAs.Text = ClassLoc.S((int)ClassLoc.Loc.SAVE_IN_FILE) + "...";
            toolSaveAsCSV.Text = ClassLoc.S((int)ClassLoc.Loc.SAVE_AS_CSV) + "...";
            toolSaveAsXML.Text = ClassLoc.S((int)ClassLoc.Loc.SAVE_AS_XML) + "...";
            toolPrint.Text = ClassLoc.S("Печать") + "...";
            toolDel.Text = ClassLoc.S("Удалить");
            toolPosition.Text = ClassLoc.S((int)ClassLoc.Loc.POSITIONS) + "...";
            toolSelect.Text = ClassLoc.S("Выбрать");
            //---
            lblPeriod.Text = ClassLoc.S((int)ClassLoc.Loc.PERIOD) + ":";
            lblOrder.Text = ClassLoc.S((int)ClassLoc.Loc.ORDER) + ":";
            toolContextPos.Text = ClassLoc.S((int)ClassLoc.Loc.POSITIONS) + "...";

            DB = objDB;
            Config = objConfig;
            FlagCanSelect = CanSelect;

            // A default order is created first, so _Order.ID can be read even when objOrder is
            // null.
            _Order = new ClassOrder();
            if (objOrder != null)
            {
                _Order = objOrder;
            }

            Docs = new ClassList<ClassDoc>();

            Filter = new Comp.ClassFilterRec();
            // The first list shows supplier receipts, which matches combo index 0 chosen at the
            // end of Load.
            Filter.Event = ClassRec.enumEvent.Receipt;
            // The period starts switched off, so the dates below are only the values the period
            // dialog opens with.
            Filter.IsPeriod = false;
            // First day of the current month. On the 15th, AddDays(1 - 15) steps back 14 days to
            // the 1st, and Date drops the time.
            Filter.DTBegin = (DateTime.Now.AddDays(1 - DateTime.Now.Day)).Date;
            Filter.DTEnd = DateTime.Now.Date;
            // Without an order this is the default order's ID, and the period label in Load treats
            // an ID of 0 or less as no order.
            Filter.OrderID = _Order.ID;

            ClassUI.AdjustForm(this);
            TabMenu = new ClassTabMenu(grid);
            ClassKeyPressed.ControlForm(Config, this);
            ClassLoc.Translate(this);
        }
        #endregion

        #region ###### События формы #######
        /// <summary>
        /// Sets up the filter labels, the source choices and the grid columns. The last step
        /// selects the first source, and that raises the first RefreshTable, so the columns must be
        /// in place by then.
        /// </summary>
        private void FormNaclIn_Load(object sender, EventArgs e)
        {
            Application.DoEvents();
            // No row is current yet, so every document command starts disabled, just as
            // grid_CurrentCellChanged does.
            toolSaveAs.Enabled = false;
            toolPrint.Enabled = false;
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            toolPosition.Enabled = false;
            toolSelect.Enabled = false;
            toolContextEdit.Enabled = false;
            toolContextPos.Enabled = false;
            //---
            refFilterPeriod.EmptyText = ClassLoc.S((int)ClassLoc.Loc.NO_DATE_CAPTION);
            if (Filter.IsPeriod)
            {
                refFilterPeriod.ObjText = Filter.DTBegin.ToShortDateString() + " - " + Filter.DTEnd.ToShortDateString();
            }
            else
            {
                refFilterPeriod.ObjText = refFilterPeriod.EmptyText;
                refFilterPeriod.EnabledDel = false;
            }

            // The order label is filled only for a real order. Otherwise the label keeps the
            // designer's placeholder.
            if (_Order.ID > 0) { refFilterOrder.ObjText = _Order.Num; }
            
            // The order of these two items matters: cbSource_SelectedIndexChanged maps index 0 to
            // Receipt and any other index to Posting.
            cbSource.Items.Add(ClassLoc.S("Поступление от поставщика"));
            cbSource.Items.Add(ClassLoc.S("Оприходование по результатам инвентаризации"));
            
            grid.AllowUserToOrderColumns = true;
            // With generated columns off, the grid shows only the columns added here, bound
            // through the DataPropertyName values below.
            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = false;
            grid.Columns.Add("Data", ClassLoc.S("Дата поступления"));
            grid.Columns.Add("DocN", ClassLoc.S("Номер накладной"));
            // Order and Vendor are link columns; grid_CellContentClick opens the order or the
            // supplier when their cell content is clicked.
            grid.Columns.Add(new DataGridViewLinkColumn() { Name = "Order", HeaderText = ClassLoc.S((int)ClassLoc.Loc.ORDER), SortMode = DataGridViewColumnSortMode.Automatic });
            grid.Columns.Add(new DataGridViewLinkColumn() { Name = "Vendor", HeaderText = ClassLoc.S((int)ClassLoc.Loc.PROVIDER_CAPTION), SortMode = DataGridViewColumnSortMode.Automatic });
            grid.Columns.Add("Note", ClassLoc.S("Примечание"));
            grid.Columns.Add("PosQty", ClassLoc.S("Число позиций"));
            grid.Columns.Add("Amount", ClassLoc.S("Сумма"));
            grid.Columns.Add("Invoice", ClassLoc.S("Номер счет-фактуры"));
            grid.Columns.Add("ComInv", ClassLoc.S("Товарная накладная №"));
            grid.Columns.Add("DocDate", ClassLoc.S("Дата передат. документов"));
            grid.Columns.Add("Received", ClassLoc.S("Получил"));
            //---
            grid.Columns["Data"].Width = 80;
            grid.Columns["DocN"].Width = 80;
            grid.Columns["Order"].Width = 60;
            grid.Columns["Vendor"].Width = 120;
            grid.Columns["PosQty"].Width = 60;
            grid.Columns["Amount"].Width = 60;
            grid.Columns["Note"].Width = 140;
            grid.Columns["Invoice"].Width = 80;
            grid.Columns["ComInv"].Width = 100;
            grid.Columns["DocDate"].Width = 110;
            grid.Columns["Received"].Width = 80;
            //---
            grid.Columns["Data"].DataPropertyName = "Data";
            grid.Columns["DocN"].DataPropertyName = "DocN";
            grid.Columns["Order"].DataPropertyName = "OrderNum";
            grid.Columns["Vendor"].DataPropertyName = "ProviderName";
            grid.Columns["PosQty"].DataPropertyName = "PosQty";
            grid.Columns["Amount"].DataPropertyName = "Amount";
            grid.Columns["Note"].DataPropertyName = "Note";
            grid.Columns["Invoice"].DataPropertyName = "Invoice";
            grid.Columns["ComInv"].DataPropertyName = "ComInv";
            grid.Columns["DocDate"].DataPropertyName = "DocDate";
            grid.Columns["Received"].DataPropertyName = "ReceivedPersonFIO";
            grid.Columns["PosQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            grid.Columns["Amount"].DefaultCellStyle.Format = "0.00";
            // A null document date shows as an empty cell.
            grid.Columns["DocDate"].DefaultCellStyle.NullValue = null;

            // Moving from no selection to index 0 raises SelectedIndexChanged, and its handler
            // performs the first data load.
            cbSource.SelectedIndex = 0;
        }
        #endregion

        #region ##### Событие таблицы ######
        /// <summary>
        /// Runs on every change of current cell. It first disables all commands, then enables them
        /// only when a bound row is current. Edit also needs GrantEditCatalogs, Delete needs
        /// GrantCancel, and Select needs the CanSelect flag.
        /// </summary>
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            toolSaveAs.Enabled = false;
            toolPrint.Enabled = false;
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            toolPosition.Enabled = false;
            toolSelect.Enabled = false;
            toolContextEdit.Enabled = false;
            toolContextPos.Enabled = false;

            // Before the first RefreshTable binds data, nothing may be enabled.
            if (grid.DataSource == null) { return; }
            if (grid.CurrentRow == null) { return; }

            toolSaveAs.Enabled = true;
            toolPrint.Enabled = true;
            if (DB.Users.ActiveUser.GrantEditCatalogs) { toolEdit.Enabled = true; }
            if (DB.Users.ActiveUser.GrantCancel) { toolDel.Enabled = true; }
            toolPosition.Enabled = true;
            if (FlagCanSelect) { toolSelect.Enabled = true; }
            toolContextEdit.Enabled = true;
            toolContextPos.Enabled = true;

            // Doc keeps its earlier value when the method returns early, but the commands that use
            // it are disabled by then.
            Doc = (ClassDoc)grid.CurrentRow.DataBoundItem;
        }
        #endregion

        #region ##### Панель инструментов #####
        /// <summary>
        /// Loads the report layout named in the configuration and quits quietly if none is
        /// returned. It then reads the document's records and prints; a false result from Print is
        /// reported as an unavailable printer.
        /// </summary>
        private void toolPrint_Click(object sender, EventArgs e)
        {
            Torlafen.Report Report = ClassPrint.LoadReport(Config.ReportInvIn);
            if (Report == null) { return; }
            BindingList<ClassRec> Recs = new BindingList<ClassRec>();
            ClassDoc.RecsLoad(Doc.ID, Recs);
            ClassPrintNa Print = new ClassPrintNa();
            if (!Print.Print(Report, Doc, Recs.ToList()))
            {
                MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Просмотр"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //---
        private void toolSaveAsCSV_Click(object sender, EventArgs e)
        {
            // Export needs a licence; otherwise the purchase dialog is shown and nothing is
            // written.
            if (!ClassLic.CanExport)
            {
                FormBuy Form = new FormBuy(ClassLoc.S((int)ClassLoc.Loc.WARNING_RUN_TRIAL));
                Form.ShowDialog(this);
                return;
            }
            //---
            BindingList<ClassRec> Recs = new BindingList<ClassRec>();
            DB.RecsLoad(Doc.ID, Recs);
            if (ClassCSV.ExportNaP(Config.SymbolCSV, Doc, Recs.ToList()))
            {
                MessageBox.Show(ClassLoc.S("Экспорт данных завершен"), ClassLoc.S("Экспорт в файл"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(ClassLoc.S("Сбой при сохранении"), ClassLoc.S("Экспорт"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //---
        private void toolSaveAsXML_Click(object sender, EventArgs e)
        {
            // Exports every listed document rather than only the selected one, so each document's
            // records are first loaded into its own Recs collection.
            if (!ClassLic.CanExport)
            {
                FormBuy Form = new FormBuy(ClassLoc.S((int)ClassLoc.Loc.WARNING_RUN_TRIAL));
                Form.ShowDialog(this);
                return;
            }
            //---
            foreach (ClassDoc rec in Docs)
            {
                DB.RecsLoad(rec.ID, rec.Recs);
            }

            // Default file name offered in the save dialog; a cancelled dialog stops the export.
            string FileName="Export";
            if (!ClassXML.SelectSaveFile(ref FileName)) { return; }
            if (ClassXMLDataIn.Export(Docs, FileName))
            {
                MessageBox.Show(ClassLoc.S("Экспорт данных завершен"), ClassLoc.S("Экспорт в файл"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        //---
        private void toolEdit_Click(object sender, EventArgs e)
        {
            FormDocIn Form = new FormDocIn(DB, Config, Doc);
            Form.ShowDialog(this);
            if (Form.DialogResult != System.Windows.Forms.DialogResult.OK) { return; }
            if (!DB.DocEdit(Doc))
            {
                MessageBox.Show(ClassLoc.S("Сбой при сохранении"), ClassLoc.S("Изменить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            grid.Invalidate();
        }
        //---
        private void toolDel_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(
                ClassLoc.S((int)ClassLoc.Loc.DOC_IN_DEL_WARNING_A) + Environment.NewLine +
                ClassLoc.S((int)ClassLoc.Loc.DOC_IN_DEL_WARNING_B) + Environment.NewLine +
                ClassLoc.S((int)ClassLoc.Loc.DOC_IN_DEL_WARNING_C), 
                ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                == DialogResult.No) { return; }

            if (MessageBox.Show(ClassLoc.S("Удалить накладную без возможности восстановления?"), 
                ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                == DialogResult.No) { return; }

            BindingList<ClassRec> Recs = new BindingList<ClassRec>();
            DB.RecsLoad(Doc.ID, Recs);
            foreach (ClassRec rec in Recs)
            {
                DB.EventCancel(rec);
            }

            // On failure the document stays in the list and nothing is logged.
            if (!DB.DocDel(Doc.ID))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //---
            DB.UserLogAdd(ClassUserLog.eAction.InvoiceInDelete, 0, Doc.Data.ToShortDateString() + " # " + Doc.DocN);
            // Removing from the bound list drops the row without reloading, and the status label
            // shows the new count.
            Docs.Remove(Doc);
            grid.Invalidate();
            statusSumma.Text = Docs.Count.ToString();
        }
        //---
        private void toolPosition_Click(object sender, EventArgs e)
        {
            FormNaclPos Form = new FormNaclPos(Doc);
            Form.ShowDialog(this);
        }
        //---
        private void toolCustom_Click(object sender, EventArgs e)
        {
            TabMenu.Show();
        }
        //---
        private void toolSelect_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
        #endregion

        #region ###### Обработчики фильтров ######
        /// <summary>
        /// Switches the period on only when the dialog returns OK. It stores the chosen dates,
        /// shows them as "begin - end", enables clearing and reloads the list.
        /// </summary>
        private void refFilterPeriod_EventRefClick()
        {
            DialogPeriod Form = new DialogPeriod(Filter.DTBegin, Filter.DTEnd);
            if (Form.ShowDialog(this) != System.Windows.Forms.DialogResult.OK) { return; }
            Filter.IsPeriod = true;
            Filter.DTBegin = Form.DateBegin;
            Filter.DTEnd = Form.DateEnd;
            refFilterPeriod.ObjText = Filter.DTBegin.ToShortDateString() + " - " + Filter.DTEnd.ToShortDateString();
            refFilterPeriod.EnabledDel = true;
            RefreshTable();
        }
        //---
        private void refFilterPeriod_EventDelClick()
        {
            Filter.IsPeriod = false;
            refFilterPeriod.EnabledDel = false;
            RefreshTable();
        }
        //---
        private void RefreshTable()
        {

            // A false result is shown as a too-large result, and the grid keeps its earlier rows.
            if (!DB.DocsLoad(Filter, Docs))
            {
                MessageBox.Show(ClassLoc.S("Переполнение буфера. Измените период поиска"), ClassLoc.S("Поиск данных"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //----
            ClassList<ClassPerson> Persons = new ClassList<ClassPerson>();
            DB.PersonsLoad(Persons);
            foreach (ClassDoc Doc in Docs)
            {
                // An ID of 0 means no person is set, so no lookup is made; an ID with no match
                // keeps the document's own person object.
                if (Doc.ReleasedPerson.ID != 0)
                {
                    // SingleOrDefault throws if two persons share an ID.
                    ClassPerson Person = (from x in Persons where x.ID == Doc.ReleasedPerson.ID select x).SingleOrDefault();
                    if (Person != null)
                    {
                        Doc.ReleasedPerson = Person;
                    }
                }
                if (Doc.ReceivedPerson.ID != 0)
                {
                    ClassPerson Person = (from x in Persons where x.ID == Doc.ReceivedPerson.ID select x).SingleOrDefault();
                    if (Person != null)
                    {
                        Doc.ReceivedPerson = Person;
                    }
                }
            }


            // The local string Filter hides the filter field from here to the end of the block.
            // Matching ignores case: "ab" matches a document number "AB-7", an order number or a
            // note that contains it.
            if (toolSearch.Text != "")
            {
                string Filter = toolSearch.Text.ToLower();
                var _result = from x in Docs
                              where x.DocN.ToLower().Contains(Filter)
                              || x.OrderNum.ToLower().Contains(Filter)
                              || x.Note.ToLower().Contains(Filter)
                              select x;
                Docs = new ClassList<ClassDoc>(_result.ToList());
            }

            // Rebinding to the current list also covers the case where the search replaced Docs
            // with a new object.
            grid.DataSource = Docs;
            grid.Refresh();
            statusSumma.Text = Docs.Count.ToString();
        }
        //---
        private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) { return; }
            ClassDoc Doc = (ClassDoc)grid.Rows[e.RowIndex].DataBoundItem;
            //---
            if (grid.Columns[e.ColumnIndex].Name == "Order")
            {
                FormOrderPos Form = new FormOrderPos(Doc.Order);
                Form.ShowDialog();
            }
            //---
            if (grid.Columns[e.ColumnIndex].Name == "Vendor")
            {
                FormPartner Form = new FormPartner(Doc.Provider);
                Form.ShowDialog();
            }
        }
        //---
        private void RefFilterOrder_EventDelClick()
        {
            Filter.OrderID = 0;
            RefreshTable();
        }
        //---
        private void RefFilterOrder_EventRefClick()
        {
            FormOrders Form = new FormOrders(1);
            if (Form.ShowDialog(this) != DialogResult.OK) { return; }
            Filter.OrderID = Form.SelectedOrder.ID;
            refFilterOrder.ObjText = Form.SelectedOrder.Num.ToString() + " " + ClassLoc.S((int)ClassLoc.Loc.DATE_FROM) + " " + Form.SelectedOrder.Data.ToShortDateString(); 
            RefreshTable();
        }

        /// <summary>
        /// Uses the supplier picked in the dialog as the filter and shows its name.
        /// </summary>
        private void refFilterVendor_EventRefClick()
        {
            FormProvider Form = new FormProvider(FormMain.DBase, ClassProvider.eType.Vendor);
            if (Form.ShowDialog(this) != DialogResult.OK) { return; }
            Filter.Provider = Form.SelectedProvider;
            refFilterVendor.ObjText = Filter.Provider.Name;
            RefreshTable();
        }

        /// <summary>
        /// An empty provider object stands for no supplier filter.
        /// </summary>
        private void refFilterVendor_EventDelClick()
        {
            Filter.Provider = new ClassProvider();
            RefreshTable();
        }
        /// <summary>
        /// Index 0 shows supplier receipts, and any other index shows postings from stock counts.
        /// </summary>
        private void cbSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSource.SelectedIndex == 0)
            {
                Filter.Event = ClassRec.enumEvent.Receipt;
            }
            else
            {
                Filter.Event = ClassRec.enumEvent.Posting;
            }
            RefreshTable();
        }
        /// <summary>
        /// The search runs only when Enter is pressed, not on each key.
        /// </summary>
        private void toolSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) { return; }
            RefreshTable();
        }
        #endregion

        #region ##### Компоненты формы #####
        /// <summary>
        /// Container for designer components; the table's context menu is created with it, so
        /// Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolDel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusInfo;
        private System.Windows.Forms.ToolStripStatusLabel statusSumma;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolSelect;
        private System.Windows.Forms.ToolStripButton toolEdit;
        private System.Windows.Forms.ToolStripButton toolPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Period filter: its select and clear events call the period handlers.
        /// </summary>
        private TalleLia.ControlRef refFilterPeriod;
        private System.Windows.Forms.PictureBox picInfo;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.DataGridView grid;
        private System.Windows.Forms.ToolStripDropDownButton toolSaveAs;
        private System.Windows.Forms.ToolStripMenuItem toolSaveAsCSV;
        private System.Windows.Forms.ToolStripMenuItem toolSaveAsXML;
        private System.Windows.Forms.ToolStripButton toolPosition;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        /// <summary>
        /// Order filter, wired to RefFilterOrder_EventRefClick and RefFilterOrder_EventDelClick.
        /// </summary>
        private TalleLia.ControlRef refFilterOrder;
        private System.Windows.Forms.Label lblOrder;
        private System.Windows.Forms.ContextMenuStrip contextMenuTable;
        private System.Windows.Forms.ToolStripMenuItem toolContextPos;
        private System.Windows.Forms.ToolStripMenuItem toolContextEdit;
        private System.Windows.Forms.ToolStripButton toolCustom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.Label lblVendor;
        /// <summary>
        /// Supplier filter, wired to the vendor select and clear handlers.
        /// </summary>
        private TalleLia.ControlRef refFilterVendor;
        private System.Windows.Forms.ComboBox cbSource;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Search text read by RefreshTable; Enter in this box triggers the reload.
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox toolSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;

        /// <summary>
        /// Releases the component container when the form is disposed explicitly.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events. The grid is read-only with whole-row
        /// selection of a single row, so CurrentRow always stands for one document. The two context
        /// menu items share the toolbar's edit and positions handlers, and several captions set
        /// here are replaced by localized text in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNaclIn));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolSaveAs = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolSaveAsCSV = new System.Windows.Forms.ToolStripMenuItem();
            this.toolSaveAsXML = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolEdit = new System.Windows.Forms.ToolStripButton();
            this.toolDel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolPosition = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolCustom = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolSelect = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusSumma = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbSource = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblVendor = new System.Windows.Forms.Label();
            this.refFilterVendor = new TalleLia.ControlRef();
            this.refFilterOrder = new TalleLia.ControlRef();
            this.lblOrder = new System.Windows.Forms.Label();
            this.refFilterPeriod = new TalleLia.ControlRef();
            this.picInfo = new System.Windows.Forms.PictureBox();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.grid = new System.Windows.Forms.DataGridView();
            this.contextMenuTable = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolContextEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolContextPos = new System.Windows.Forms.ToolStripMenuItem();
            this.toolSearch = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.contextMenuTable.SuspendLayout();
            this.SuspendLayout();
            //---
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolSaveAs,
                this.toolStripSeparator1,
                this.toolPrint,
                this.toolStripSeparator2,
                this.toolEdit,
                this.toolDel,
                this.toolStripSeparator3,
                this.toolPosition,
                this.toolStripSeparator4,
                this.toolSearch,
                this.toolStripSeparator5,
                this.toolCustom,
                this.toolStripSeparator6,
                this.toolSelect});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(904, 39);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            //---
            this.toolSaveAs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSaveAs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolSaveAsCSV,
                this.toolSaveAsXML});
            this.toolSaveAs.Image = global::Comp.Properties.Resources.Document_Disk;
            this.toolSaveAs.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSaveAs.Name = "toolSaveAs";
            this.toolSaveAs.Size = new System.Drawing.Size(45, 36);
            this.toolSaveAs.Text = "Сохранить как...";
            //---
            this.toolSaveAsCSV.Name = "toolSaveAsCSV";
            this.toolSaveAsCSV.Size = new System.Drawing.Size(222, 22);
            this.toolSaveAsCSV.Text = "Сохранить как CSV файл...";
            this.toolSaveAsCSV.Click += new System.EventHandler(this.toolSaveAsCSV_Click);
            //---
            this.toolSaveAsXML.Name = "toolSaveAsXML";
            this.toolSaveAsXML.Size = new System.Drawing.Size(222, 22);
            this.toolSaveAsXML.Text = "Сохранить как XML файл...";
            this.toolSaveAsXML.Click += new System.EventHandler(this.toolSaveAsXML_Click);
            //---
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
            //---
            this.toolPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPrint.Image = global::Comp.Properties.Resources.Document_Print;
            this.toolPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPrint.Name = "toolPrint";
            this.toolPrint.Size = new System.Drawing.Size(36, 36);
            this.toolPrint.Text = "Печать...";
            this.toolPrint.Click += new System.EventHandler(this.toolPrint_Click);
            //---
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            //---
            this.toolEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolEdit.Image")));
            this.toolEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolEdit.Name = "toolEdit";
            this.toolEdit.Size = new System.Drawing.Size(36, 36);
            this.toolEdit.Text = "Изменить реквизиты...";
            this.toolEdit.Click += new System.EventHandler(this.toolEdit_Click);
            //---
            this.toolDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolDel.Image = ((System.Drawing.Image)(resources.GetObject("toolDel.Image")));
            this.toolDel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolDel.Name = "toolDel";
            this.toolDel.Size = new System.Drawing.Size(36, 36);
            this.toolDel.Text = "Удалить накладную";
            this.toolDel.Click += new System.EventHandler(this.toolDel_Click);
            //---
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            //---
            this.toolPosition.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolPosition.Image = global::Comp.Properties.Resources.Document_Table;
            this.toolPosition.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolPosition.Name = "toolPosition";
            this.toolPosition.Size = new System.Drawing.Size(36, 36);
            this.toolPosition.Text = "Позиции документа...";
            this.toolPosition.Click += new System.EventHandler(this.toolPosition_Click);
            //---
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            //---
            this.toolCustom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolCustom.Image = global::Comp.Properties.Resources.Document_Columns;
            this.toolCustom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolCustom.Name = "toolCustom";
            this.toolCustom.Size = new System.Drawing.Size(36, 36);
            this.toolCustom.Text = "Настройка таблицы...";
            this.toolCustom.Click += new System.EventHandler(this.toolCustom_Click);
            //---
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 39);
            //---
            this.toolSelect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolSelect.Image = global::Comp.Properties.Resources.Document_2_Check;
            this.toolSelect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolSelect.Name = "toolSelect";
            this.toolSelect.Size = new System.Drawing.Size(36, 36);
            this.toolSelect.Text = "Выбрать накладную";
            this.toolSelect.Click += new System.EventHandler(this.toolSelect_Click);
            //---
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.statusInfo,
                this.statusSumma});
            this.statusStrip1.Location = new System.Drawing.Point(0, 279);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(904, 22);
            this.statusStrip1.TabIndex = 11;
            this.statusStrip1.Text = "statusStrip1";
            //---
            this.statusInfo.Name = "statusInfo";
            this.statusInfo.Size = new System.Drawing.Size(109, 17);
            this.statusInfo.Text = "Всего документов:";
            //---
            this.statusSumma.Name = "statusSumma";
            this.statusSumma.Size = new System.Drawing.Size(13, 17);
            this.statusSumma.Text = "0";
            //---
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.cbSource);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblVendor);
            this.panel1.Controls.Add(this.refFilterVendor);
            this.panel1.Controls.Add(this.refFilterOrder);
            this.panel1.Controls.Add(this.lblOrder);
            this.panel1.Controls.Add(this.refFilterPeriod);
            this.panel1.Controls.Add(this.picInfo);
            this.panel1.Controls.Add(this.lblPeriod);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel1.Location = new System.Drawing.Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(904, 98);
            this.panel1.TabIndex = 13;
            //---
            this.cbSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSource.FormattingEnabled = true;
            this.cbSource.Location = new System.Drawing.Point(97, 72);
            this.cbSource.Name = "cbSource";
            this.cbSource.Size = new System.Drawing.Size(276, 21);
            this.cbSource.TabIndex = 56;
            this.cbSource.SelectedIndexChanged += new System.EventHandler(this.cbSource_SelectedIndexChanged);
            //---
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 13);
            this.label2.TabIndex = 55;
            this.label2.Text = "Источник:";
            //---
            this.lblVendor.AutoSize = true;
            this.lblVendor.Location = new System.Drawing.Point(27, 29);
            this.lblVendor.Name = "lblVendor";
            this.lblVendor.Size = new System.Drawing.Size(68, 13);
            this.lblVendor.TabIndex = 46;
            this.lblVendor.Text = "Поставщик:";
            //---
            this.refFilterVendor.EmptyText = "...";
            this.refFilterVendor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refFilterVendor.Location = new System.Drawing.Point(97, 25);
            this.refFilterVendor.MaximumSize = new System.Drawing.Size(330, 22);
            this.refFilterVendor.MinimumSize = new System.Drawing.Size(100, 22);
            this.refFilterVendor.Name = "refFilterVendor";
            this.refFilterVendor.Obj = null;
            this.refFilterVendor.ObjText = "...";
            this.refFilterVendor.Size = new System.Drawing.Size(330, 22);
            this.refFilterVendor.TabIndex = 45;
            this.refFilterVendor.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refFilterVendor_EventRefClick);
            this.refFilterVendor.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refFilterVendor_EventDelClick);
            //---
            this.refFilterOrder.EmptyText = "...";
            this.refFilterOrder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refFilterOrder.Location = new System.Drawing.Point(97, 48);
            this.refFilterOrder.MaximumSize = new System.Drawing.Size(330, 22);
            this.refFilterOrder.MinimumSize = new System.Drawing.Size(100, 22);
            this.refFilterOrder.Name = "refFilterOrder";
            this.refFilterOrder.Obj = null;
            this.refFilterOrder.ObjText = "...";
            this.refFilterOrder.Size = new System.Drawing.Size(330, 22);
            this.refFilterOrder.TabIndex = 44;
            this.refFilterOrder.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.RefFilterOrder_EventRefClick);
            this.refFilterOrder.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.RefFilterOrder_EventDelClick);
            //---
            this.lblOrder.AutoSize = true;
            this.lblOrder.Location = new System.Drawing.Point(28, 53);
            this.lblOrder.Name = "lblOrder";
            this.lblOrder.Size = new System.Drawing.Size(41, 13);
            this.lblOrder.TabIndex = 43;
            this.lblOrder.Text = "Заказ:";
            //---
            this.refFilterPeriod.EmptyText = "...";
            this.refFilterPeriod.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refFilterPeriod.Location = new System.Drawing.Point(97, 2);
            this.refFilterPeriod.MaximumSize = new System.Drawing.Size(330, 22);
            this.refFilterPeriod.MinimumSize = new System.Drawing.Size(100, 22);
            this.refFilterPeriod.Name = "refFilterPeriod";
            this.refFilterPeriod.Obj = null;
            this.refFilterPeriod.ObjText = "...";
            this.refFilterPeriod.Size = new System.Drawing.Size(330, 22);
            this.refFilterPeriod.TabIndex = 40;
            this.refFilterPeriod.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refFilterPeriod_EventRefClick);
            this.refFilterPeriod.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refFilterPeriod_EventDelClick);
            //---
            this.picInfo.Image = ((System.Drawing.Image)(resources.GetObject("picInfo.Image")));
            this.picInfo.Location = new System.Drawing.Point(5, 5);
            this.picInfo.Name = "picInfo";
            this.picInfo.Size = new System.Drawing.Size(16, 16);
            this.picInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picInfo.TabIndex = 37;
            this.picInfo.TabStop = false;
            //---
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new System.Drawing.Point(27, 6);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(48, 13);
            this.lblPeriod.TabIndex = 4;
            this.lblPeriod.Text = "Период:";
            //---
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.ContextMenuStrip = this.contextMenuTable;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 137);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new System.Drawing.Size(904, 142);
            this.grid.TabIndex = 14;
            this.grid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellContentClick);
            this.grid.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
            //---
            this.contextMenuTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.toolContextEdit,
                this.toolContextPos});
            this.contextMenuTable.Name = "contextMenuTable";
            this.contextMenuTable.ShowImageMargin = false;
            this.contextMenuTable.Size = new System.Drawing.Size(174, 48);
            //---
            this.toolContextEdit.Name = "toolContextEdit";
            this.toolContextEdit.Size = new System.Drawing.Size(173, 22);
            this.toolContextEdit.Text = "Изменить реквизиты...";
            this.toolContextEdit.Click += new System.EventHandler(this.toolEdit_Click);
            //---
            this.toolContextPos.Name = "toolContextPos";
            this.toolContextPos.Size = new System.Drawing.Size(173, 22);
            this.toolContextPos.Text = "Позиции документа...";
            this.toolContextPos.Click += new System.EventHandler(this.toolPosition_Click);
            //---
            this.toolSearch.AutoSize = false;
            this.toolSearch.Name = "toolSearch";
            this.toolSearch.Size = new System.Drawing.Size(110, 23);
            this.toolSearch.ToolTipText = "Введите выражение для поиска";
            this.toolSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.toolSearch_KeyUp);
            //---
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 39);
            //---
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(904, 301);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 200);
            this.Name = "FormNaclIn";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Приходные накладные";
            this.Load += new System.EventHandler(this.FormNaclIn_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.contextMenuTable.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
