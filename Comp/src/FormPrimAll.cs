/*
 * Loads every record through the ClassDB passed in, shows the records in a five-column read-only
 * grid and hands a list copy to ClassPrintPrA for preview or printing. Unlike the other forms, it
 * receives the database and configuration through its constructor and sets its captions in code.
 * Preview and print are disabled when the list is empty.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Применяемые компоненты: каждый компонент всех перечней элементов с числом изделий и общим
    /// количеством.
    /// </summary>
    public partial class FormPrimAll : Form
    {
        private ClassDB DB;
        private ClassConfig Config;
        private ClassList<ClassRecPrim> Recs;

        public FormPrimAll(ClassDB objDB, ClassConfig objConfig)
        {
            InitializeComponent();

            // These texts are set after InitializeComponent so they replace the designer captions.
            Text = ClassLoc.St("Применяемые компоненты|Used Components");
            toolView.Text = ClassLoc.Str("Preview");
            toolPrint.Text = ClassLoc.Str("Print") + "...";
            statusInfo.Text = ClassLoc.Str("TotalComponents") + ":";

            DB = objDB;
            Config = objConfig;
            Recs = new ClassList<ClassRecPrim>();

            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(Config, this);
        }

        private void FormPrimAll_Load(object sender, EventArgs e)
        {
            grid.AutoGenerateColumns = false;
            grid.RowHeadersVisible = false;
            // Column keys differ from the bound property names (Name is bound to CompName and Body
            // to BodyName), so renaming ClassRecPrim properties means updating the
            // DataPropertyName lines.
            grid.Columns.Add("SN", ClassLoc.Str("NoP"));
            grid.Columns.Add("Name", ClassLoc.Str("ComponentName"));
            grid.Columns.Add("Body", ClassLoc.Str("Package"));
            grid.Columns.Add("Products", ClassLoc.Str("Products"));
            grid.Columns.Add("Count", ClassLoc.Str("Qty"));
            grid.Columns["SN"].Width = 40;
            grid.Columns["Name"].Width = 220;
            grid.Columns["Body"].Width = 90;
            grid.Columns["Products"].Width = 70;
            grid.Columns["Count"].Width = 70;
            grid.Columns["SN"].DataPropertyName = "SN";
            grid.Columns["Name"].DataPropertyName = "CompName";
            grid.Columns["Body"].DataPropertyName = "BodyName";
            grid.Columns["Products"].DataPropertyName = "Products";
            grid.Columns["Count"].DataPropertyName = "Count";

            // The data is loaded once, on Load, and is never refreshed, so the grid shows the
            // state at the moment the form opened.
            DB.ComplectLoadAll(Recs);
            grid.DataSource = Recs;
            statusCount.Text = Recs.Count.ToString();
            toolView.Enabled = Recs.Count != 0;
            toolPrint.Enabled = Recs.Count != 0;
        }

        private void toolView_Click(object sender, EventArgs e)
        {
            // Each click creates a new printer object with the current Config and passes a list
            // copy of Recs; a false result is reported as an unavailable printer.
            if (!new ClassPrintPrA(Config).Preview(Recs.ToList()))
            {
                MessageBox.Show(ClassLoc.Str("PrinterNotAvailable"), ClassLoc.Str("Preview"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void toolPrint_Click(object sender, EventArgs e)
        {
            // Printing follows the same pattern as preview and reports failure the same way.
            if (!new ClassPrintPrA(Config).Print(Recs.ToList()))
            {
                MessageBox.Show(ClassLoc.Str("PrinterNotAvailable"), ClassLoc.Str("Print"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
    }
}
