/*
 * Shows turnover for a chosen period in one of three kinds and passes it to preview or print. The
 * constructor sets the localized captions and stores the database, config and kind. Load sets a
 * default period and builds grid columns bound to ClassRecPrim properties, then calls
 * RefreshTable. RefreshTable checks the period and refills the shared Recs list through the static
 * LoadRecs, which takes supplier and product rows ready-made from ClassDB but totals component
 * rows itself. Preview and Print reload first, then give Recs and the period caption to a print
 * class chosen by kind.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Обороты за период: движение компонентов (приход и расход), поступления от поставщиков или
    /// расход на изделия, с просмотром и печатью.
    /// </summary>
    public partial class FormOborot : Form
    {
        /// <summary>
        /// Вид отчета
        /// </summary>
        public enum enumKind
        {
            Components,
            Providers,
            Products
        }

        private ClassDB DB;
        private ClassConfig Config;
        /// <summary>
        /// Kind picks the title, the column set, the loader branch and the print class.
        /// </summary>
        private enumKind Kind;
        /// <summary>
        /// One list for the life of the form: the grid binds to it and the print classes read it,
        /// so it is cleared and refilled, never replaced.
        /// </summary>
        private List<ClassRecPrim> Recs;

        public FormOborot(enumKind objKind, ClassDB objDB, ClassConfig objConfig)
        {
            InitializeComponent();

            // The default branch covers Products.
            switch (objKind)
            {
                case enumKind.Components: Text = ClassLoc.Str("StockTurnover"); break;
                case enumKind.Providers: Text = ClassLoc.Str("ReceiptsFromSuppliers"); break;
                default: Text = ClassLoc.Str("ConsumptionForProducts"); break;
            }
            toolFind.Text = ClassLoc.Str("Refresh");
            toolView.Text = ClassLoc.Str("Preview");
            toolPrint.Text = ClassLoc.Str("Print") + "...";
            lblBegin.Text = ClassLoc.Str("PeriodFrom");
            lblEnd.Text = ClassLoc.Str("PeriodTo");
            statusInfo.Text = ClassLoc.Str("RecordCount") + ":";

            DB = objDB;
            Config = objConfig;
            Kind = objKind;
            Recs = new List<ClassRecPrim>();

            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(Config, this);
        }

        /// <summary>
        /// The later version's turnover of one product: consumption for products, the product's
        /// description in the title
        /// </summary>
        public FormOborot(ClassDB objDB, ClassConfig objConfig, string Description) : this(enumKind.Products, objDB, objConfig)
        {
            // The chained constructor has already set the products title, so the description is
            // appended to it after a colon.
            Text += ": " + Description;
        }

        private void FormOborot_Load(object sender, EventArgs e)
        {
            // Moves back to the first of the month: on the 17th, AddDays(1 - 17) subtracts 16 days
            // and gives the 1st.
            dtBegin.Value = DateTime.Now.Date.AddDays(1 - DateTime.Now.Day);
            dtEnd.Value = DateTime.Now.Date;

            // With auto-generation off, only the columns added below appear, each bound through
            // its DataPropertyName.
            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = false;
            AddColumn("SN", ClassLoc.Str("NoP"), "SN", 40);
            switch (Kind)
            {
                case enumKind.Components:
                    AddColumn("Name", ClassLoc.Str("ComponentName"), "CompName", 200);
                    AddColumn("CountIn", ClassLoc.Str("Debit") + ", " + ClassLoc.Str("Qty"), "CountIn", 80);
                    AddColumn("SummaIn", ClassLoc.Str("Debit") + ", " + ClassLoc.Str("Total"), "SummaIn", 90);
                    AddColumn("CountOut", ClassLoc.Str("Credit") + ", " + ClassLoc.Str("Qty"), "CountOut", 80);
                    AddColumn("SummaOut", ClassLoc.Str("Credit") + ", " + ClassLoc.Str("Total"), "SummaOut", 90);
                    break;
                case enumKind.Providers:
                    AddColumn("Name", ClassLoc.Str("Vendor"), "VendorName", 200);
                    AddColumn("Count", ClassLoc.Str("Items_"), "Count", 80);
                    AddColumn("CountIn", ClassLoc.Str("Qty"), "CountIn", 80);
                    AddColumn("SummaIn", ClassLoc.Str("Total"), "SummaIn", 90);
                    break;
                default:
                    AddColumn("Name", ClassLoc.Str("ProductName"), "ProductName", 200);
                    AddColumn("CountOut", ClassLoc.Str("Qty"), "CountOut", 80);
                    AddColumn("SummaOut", ClassLoc.Str("Total"), "SummaOut", 90);
                    break;
            }
            // Formatting is chosen by column name, so a new money column gets two decimals and
            // right alignment only if its name starts with Summa; 1234.5 then shows as 1234.50.
            foreach (DataGridViewColumn Col in grid.Columns)
            {
                if (Col.Name.StartsWith("Summa"))
                {
                    Col.DefaultCellStyle.Format = "0.00";
                    Col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
            }
            RefreshTable();
        }

        private void AddColumn(string Name, string Header, string Property, int Width)
        {
            // The column is added and then found again by name, so names within one kind must
            // differ.
            grid.Columns.Add(Name, Header);
            grid.Columns[Name].DataPropertyName = Property;
            grid.Columns[Name].Width = Width;
        }

        private string CaptionPeriod
        {
            get
            {
                // Built from the pickers' current values in the current culture's short date
                // format; used in the warning and as the printout's period line.
                return ClassLoc.Str("PeriodFrom") + " " + dtBegin.Value.ToShortDateString() + " " +
                       ClassLoc.Str("PeriodTo") + " " + dtEnd.Value.ToShortDateString();
            }
        }

        /// <summary>
        /// Loads the period into Recs. A period that ends before it begins is refused.
        /// </summary>
        private bool RefreshTable()
        {
            // Setting DataSource to null and back to Recs makes the grid rebind after the refill,
            // because a List<T> raises no change notifications.
            grid.DataSource = null;
            Recs.Clear();
            statusCount.Text = "0";
            // Only the dates are compared, so times of day are ignored and a one-day period with
            // equal dates is accepted. On refusal the grid stays empty and the count reads 0.
            if (dtBegin.Value.Date > dtEnd.Value.Date)
            {
                MessageBox.Show(ClassLoc.Str("SearchPeriod") + ": " + CaptionPeriod + Environment.NewLine +
                                ClassLoc.Str("OperationImpossible"), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // False tells Preview and Print to stop.
                return false;
            }
            LoadRecs(DB, Kind, dtBegin.Value, dtEnd.Value, Recs);
            grid.DataSource = Recs;
            statusCount.Text = Recs.Count.ToString();
            return true;
        }

        /// <summary>
        /// Turnover rows of one kind. For components the records of the period are summed per
        /// component name: receipts (an incoming invoice, or a receipt without invoice) as debit,
        /// everything else as credit. Two receipts of 10 at 1.50 and one issue of 4 at 2.00 give
        /// 20 / 30.00 in and 4 / 8.00 out.
        /// </summary>
        public static void LoadRecs(ClassDB DB, enumKind Kind, DateTime dtBegin, DateTime dtEnd, List<ClassRecPrim> Recs)
        {
            // Clears the caller's list itself, so it can be called with a list that already holds
            // rows.
            Recs.Clear();
            if (Kind == enumKind.Providers)
            {
                DB.RecsLoadByProviders(dtBegin, dtEnd, Recs);
                return;
            }
            if (Kind == enumKind.Products)
            {
                DB.RecsLoadByProducts(dtBegin, dtEnd, Recs);
                return;
            }
            // Component records go into their own list first and are folded into one row per name
            // below.
            List<ClassRec> Moves = new List<ClassRec>();
            DB.RecsLoadByComponents(dtBegin, dtEnd, Moves);
            // The row being filled; null before the first record, so the first record always opens
            // a row.
            ClassRecPrim Row = null;
            foreach (ClassRec Rec in Moves)
            {
                // The loader sorts by component name, so each name is one run of records.
                if (Row == null || Row.CompName != Rec.Comp.Name)
                {
                    Row = new ClassRecPrim();
                    // SN is taken before the Add, so rows are numbered 1, 2, 3 in the order the
                    // names appear.
                    Row.SN = Recs.Count + 1;
                    Row.CompName = Rec.Comp.Name;
                    Recs.Add(Row);
                }
                if (Rec.Doc.Kind == ClassDoc.enumKind.Input ||
                    (Rec.Doc.Kind == 0 && Rec.EventCode == ClassRec.enumEvent.Receipt))
                {
                    // Num is cast to int before it is added, while the sum is added as it is.
                    Row.CountIn += (int)Rec.Num;
                    Row.SummaIn += Rec.Summa;
                }
                else
                {
                    Row.CountOut += (int)Rec.Num;
                    Row.SummaOut += Rec.Summa;
                }
            }
        }

        /// <summary>
        /// The button only reloads; the new period takes effect only through this or through
        /// Preview and Print.
        /// </summary>
        private void toolFind_Click(object sender, EventArgs e)
        {
            RefreshTable();
        }

        private void toolView_Click(object sender, EventArgs e)
        {
            // Reloads first so the preview matches the dates now in the pickers, and stops on a
            // refused period.
            if (!RefreshTable()) return;
            if (Recs.Count == 0)
            {
                MessageBox.Show(ClassLoc.Str("NoDataForPreview"), ClassLoc.Str("Preview"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            bool res;
            // Each print class matches the column set Load built for the same kind.
            switch (Kind)
            {
                case enumKind.Components: res = new ClassPrintOb(Config).Preview(CaptionPeriod, Recs); break;
                case enumKind.Providers: res = new ClassPrintPo(Config).Preview(CaptionPeriod, Recs); break;
                default: res = new ClassPrintSp(Config).Preview(CaptionPeriod, Recs); break;
            }
            // Any false result from the print class is reported as an unavailable printer.
            if (!res)
            {
                MessageBox.Show(ClassLoc.Str("PrinterNotAvailable"), ClassLoc.Str("Preview"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void toolPrint_Click(object sender, EventArgs e)
        {
            // Same order as preview: reload, stop on a refused period or no rows, then print by
            // kind.
            if (!RefreshTable()) return;
            if (Recs.Count == 0)
            {
                MessageBox.Show(ClassLoc.Str("NoDataForPrint"), ClassLoc.Str("Print"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            bool res;
            switch (Kind)
            {
                case enumKind.Components: res = new ClassPrintOb(Config).Print(CaptionPeriod, Recs); break;
                case enumKind.Providers: res = new ClassPrintPo(Config).Print(CaptionPeriod, Recs); break;
                default: res = new ClassPrintSp(Config).Print(CaptionPeriod, Recs); break;
            }
            if (!res)
            {
                MessageBox.Show(ClassLoc.Str("PrinterNotAvailable"), ClassLoc.Str("Print"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
