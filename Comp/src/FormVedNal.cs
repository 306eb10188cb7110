/*
 * Builds a stock-availability sheet from one of seven search criteria and sends it to preview,
 * print or CSV export. The user picks a criterion with the radio buttons. For component, category,
 * BOM, kit or storage, a modal picker is opened with the "..." button and the chosen object is
 * stored in a field. For name similarity, at least three characters are typed. For all components,
 * nothing more is needed. The radio handlers, Clear and txtObject_TextChanged keep the three
 * output buttons disabled until the criterion has its input. Each output handler then calls
 * Report, which builds a caption and fills a fresh list by querying DB through one or more
 * ClassFilter objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using System.Data.SqlClient;
using System.Data.Odbc;

namespace Comp
{
    public partial class FormVedNal : Form
    {
        /// <summary>
        /// Supplied by the caller through the constructor and passed on to every picker form and
        /// stock query.
        /// </summary>
        ClassDB        DB;	            // класс доступа к БД
        ClassConfig Config;             // класс конфигурации

        /// <summary>
        /// The five selection fields are set only by btnSelect_Click and read only by Report. Clear
        /// does not reset them, so a field can keep an object from an earlier pick, but the output
        /// buttons stay disabled until a new pick succeeds.
        /// </summary>
        ClassComponent objComp;         // выбранный компонент
        ClassGroup     objGroup;        // выбранная группа
        ClassStore     objStore;        // выбранный склад
        ClassProduct   objProduct;      // выбранное изделие
        ClassKit       objKit;          // выбранный комплект

        /// <summary>
        /// Replaces the designer's fixed texts with localized strings. It stores the database and
        /// configuration objects before handing the form to ClassKeyPressed.ControlForm.
        /// </summary>
        public FormVedNal(ClassDB objDB, ClassConfig objConfig)
        {
            InitializeComponent();

            this.Text           = ClassLoc.Str("StockSheet");
            toolView.Text       = ClassLoc.Str("Preview");
            toolPrint.Text      = ClassLoc.Str("Print") + "...";
            toolExport.Text     = ClassLoc.Str("ExportToFile") + "...";

            groupBox1.Text      = ClassLoc.Str("ReportCriteria");
            rbComp.Text         = ClassLoc.Str("Component");
            rbGroup.Text        = ClassLoc.St("Категория компонентов|Category");
            rbProduct.Text      = ClassLoc.Str("BOM");
            rbKit.Text          = ClassLoc.Str("KitOfProducts");
            rbStore.Text        = ClassLoc.Str("Storage");
            rbName.Text         = ClassLoc.Str("SimilarityName");
            rbAll.Text          = ClassLoc.Str("AllComponents");

            lblFind.Text        = ClassLoc.Str("Component");
            cbSortByGroup.Text  = ClassLoc.Str("GroupByCategory");

            DB = objDB;
            Config = objConfig;

            ClassKeyPressed.ControlForm(Config, this);
        }

        /// <summary>
        /// The designer leaves every radio button unchecked, so checking rbAll here fires its
        /// handler and sets the starting state: selector disabled and output enabled.
        /// </summary>
        private void FormVedNal_Load(object sender, EventArgs e)
        {
            rbAll.Checked = true;
        }

        /// <summary>
        /// None of the CheckedChanged handlers tests Checked, so each one also runs for the button
        /// that is losing its check.
        /// </summary>
        private void rbComp_CheckedChanged(object sender, EventArgs e)
        {
            lblFind.Text = ClassLoc.Str("Component") + ":";

            // Clear disables output, so nothing can be produced until btnSelect_Click stores a
            // component.
            Clear();
        }

        private void rbGroup_CheckedChanged(object sender, EventArgs e)
        {
            lblFind.Text = ClassLoc.Str("Category") + ":";

            Clear();
        }

        private void rbStore_CheckedChanged(object sender, EventArgs e)
        {
            lblFind.Text = ClassLoc.Str("Storage") + ":";

            Clear();
        }

        private void rbProduct_CheckedChanged(object sender, EventArgs e)
        {
            lblFind.Text = ClassLoc.Str("Product") + ":";

            Clear();
        }

        private void rbKit_CheckedChanged(object sender, EventArgs e)
        {
            lblFind.Text = ClassLoc.Str("KitOfProducts") + ":";

            Clear();
        }

        /// <summary>
        /// "All components" needs no input, so the text box and selector are disabled and output is
        /// enabled at once.
        /// </summary>
        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            lblFind.Text        = "";
            txtObject.Text      = "";

            txtObject.ReadOnly  = true;
            btnSelect.Enabled   = false;
            
            toolView.Enabled    = true;
            toolPrint.Enabled   = true;            
            toolExport.Enabled  = true;
        }

        /// <summary>
        /// The text box is made editable here, and output is disabled until txtObject_TextChanged
        /// sees at least three characters.
        /// </summary>
        private void rbName_CheckedChanged(object sender, EventArgs e)
        {
            lblFind.Text        = ClassLoc.Str("Name") + ":";
            // The text is emptied before ReadOnly is set to false.
            txtObject.Text      = "";

            txtObject.ReadOnly  = false;
            btnSelect.Enabled   = false;
            toolView.Enabled    = false;
            toolPrint.Enabled   = false;            
            toolExport.Enabled  = false;

            txtObject.Focus();
        }

        /// <summary>
        /// Only one branch can run, because the radio buttons share a group box. In all, name and
        /// empty modes the button is disabled, so it is reached only with a picker criterion.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // поиск наличия компонента
            if (rbComp.Checked)
            {
                FormComponents frmComp = new FormComponents(DB, Config);
                DialogResult res = frmComp.ShowDialog(this);
                // If the dialog is cancelled or nothing is selected, the method returns early, so
                // the output buttons stay disabled and the earlier field value is kept.
                if (res != DialogResult.OK) return;

                if (frmComp.SelectedComponent == null) return;

                txtObject.Text  = frmComp.SelectedComponent.Name;
                objComp         = frmComp.SelectedComponent;
            }
            
            // поиск наличия по группе компонентов
            if (rbGroup.Checked)
            {
                FormGroup frmGroup  = new FormGroup(DB);
                DialogResult res    = frmGroup.ShowDialog(this);
                if (res != DialogResult.OK) return;

                if (frmGroup.SelectedGroup == null) return;

                txtObject.Text = frmGroup.SelectedGroup.Name;
                objGroup = frmGroup.SelectedGroup;
            }
            
            // поиск наличия перечня элементов
            if (rbProduct.Checked)
            {
                FormProduct frmProduct  = new FormProduct(DB, Config);
                DialogResult res        = frmProduct.ShowDialog(this);
                if (res != DialogResult.OK) return;

                if (frmProduct.SelectedProduct == null) return;

                txtObject.Text = frmProduct.SelectedProduct.Name;
                objProduct = frmProduct.SelectedProduct;
            }
            
            // поиск наличия комплектов компонентов
            if (rbKit.Checked)
            {
                FormKits frmKits    = new FormKits(DB, Config);
                DialogResult res    = frmKits.ShowDialog(this);
                if (res != DialogResult.OK) return;

                if (frmKits.SelectedKit == null) return;

                txtObject.Text = frmKits.SelectedKit.Name;
                objKit = frmKits.SelectedKit;
            }
            
            // поиск наличия секций складов
            if (rbStore.Checked)
            {
                FormStore frmStore  = new FormStore(DB);
                DialogResult res    = frmStore.ShowDialog(this);
                if (res != DialogResult.OK) return;

                if (frmStore.SelectedStore == null) return;

                txtObject.Text  = frmStore.SelectedStore.Name;
                objStore        = frmStore.SelectedStore;
            }

            // Output is enabled only when a branch stored a selection without returning early.
            toolView.Enabled    = true;
            toolPrint.Enabled   = true;
            toolExport.Enabled  = true;
        }

        /// <summary>
        /// A new empty list is built on every click, so each preview re-queries the database
        /// instead of reusing earlier results.
        /// </summary>
        private void toolView_Click(object sender, EventArgs e)
        {
            string sCriteria = "";
            BindingList<ClassComponentEx> Stocks = new BindingList<ClassComponentEx>();
            Report(ref sCriteria, Stocks);
            
            ClassPrintSt objVedom   = new ClassPrintSt(Config);
            // The grouping checkbox is passed both to Report, which sets the sort order, and to
            // the printer class. A false return is reported as an unavailable printer.
            bool bRes = objVedom.Preview(sCriteria, cbSortByGroup.Checked, Stocks);

            if (!bRes)
                MessageBox.Show(ClassLoc.Str("PrinterNotAvailable"), ClassLoc.Str("Preview"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void toolPrint_Click(object sender, EventArgs e)
        {
            string sCriteria = "";
            BindingList<ClassComponentEx> Stocks = new BindingList<ClassComponentEx>();
            Report(ref sCriteria, Stocks);
            
            ClassPrintSt objVedom   = new ClassPrintSt(Config);
            bool bRes = objVedom.Print(sCriteria, cbSortByGroup.Checked, Stocks);

            if (!bRes)
                MessageBox.Show(ClassLoc.Str("PrinterNotAvailable"), ClassLoc.Str("Print"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void toolExport_Click(object sender, EventArgs e)
        {
            // The licence check comes before Report, so with the licence off no query is run.
            if (ClassLic.Lic == ClassLic.Licence.OFF)
            {
                FormBuy frm = new FormBuy(ClassLoc.St("Опция недоступна|This option is not available"));
                frm.ShowDialog(this);
                return;
            }

            string sCriteria = "";
            BindingList<ClassComponentEx> Stocks = new BindingList<ClassComponentEx>();
            Report(ref sCriteria, Stocks);
            
            // The CSV symbol from the configuration is passed to the exporter along with the
            // caption and rows.
            bool bRes = ClassCSV.ExportVeN(Config.SymbolCSV, sCriteria, Stocks);

            if (bRes)
                MessageBox.Show(ClassLoc.Str("ExportIsCompleted"), ClassLoc.Str("ExportToFile"),
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(ClassLoc.Str("FailedSave"), ClassLoc.Str("Export"),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Fills Stocks in place and returns the caption through sCriteria. It dereferences the
        /// selection field for the checked mode, so it relies on the output buttons being enabled
        /// only after btnSelect_Click stored that object. The caption and query steps are both
        /// chosen by the same radio state.
        /// </summary>
        private void Report(ref string sCriteria, BindingList<ClassComponentEx> Stocks)
        {
            // критерий выбора
            if (rbComp.Checked)
                sCriteria = ClassLoc.Str("Component") + ": " + objComp.Name;

            if (rbGroup.Checked)
                sCriteria = ClassLoc.Str("Category") + ": " + objGroup.Name;

            if (rbProduct.Checked)
                sCriteria = ClassLoc.Str("BOM") + ": " + objProduct.Name;

            if (rbKit.Checked)
                sCriteria = ClassLoc.Str("KitOfProducts") + ": " + objKit.Name;
            
            if (rbStore.Checked)
                sCriteria = ClassLoc.Str("Storage") + ": " + objStore.Name;

            if (rbAll.Checked)
                sCriteria = ClassLoc.Str("AllStocks");

            if (rbName.Checked)
                sCriteria = ClassLoc.Str("SimilarityName") + ": " + txtObject.Text;

            // выбор наличия
            ClassFilter objFilter   = new ClassFilter();

            // The sort order is set once on the shared filter, so it applies to every stock query
            // made below, including each query in the loops.
            if (cbSortByGroup.Checked)
                objFilter.SortOrder = ClassFilter.Sort.ByGroup;

            if (rbComp.Checked)
            {
                objFilter.IsComp = true;
                objFilter.CompID = objComp.ID;

                DB.StocksLoadByFilter(objFilter, Stocks);
            }

            if (rbGroup.Checked)
            {
                objFilter.IsGroup   = true;
                objFilter.GroupID   = objGroup.ID;
                // The subset flag is set together with the group ID. The storage branch follows
                // the same pattern with StoreSubset.
                objFilter.GroupSubset = true;

                DB.StocksLoadByFilter(objFilter, Stocks);
            }

            if (rbProduct.Checked)
            {
                BindingList<ClassComplect> Complect = new BindingList<ClassComplect>();

                // выбор компонентов для изделия
                int iID = objProduct.ID;
                // The flags are passed positionally to ComplectLoadByProduct. The BOM case passes
                // bAll as true, and the kit loop below passes it as false.
                bool bAll = true, bSub = false, bRes = true;
                DB.ComplectLoadByProduct(iID, bAll, bSub, bRes, Complect);

                objFilter.IsComp = true;
                // The same filter and the same Stocks list are reused for one query per BOM row.
                // Component IDs are passed in the order returned, without the de-duplication done
                // in the kit branch.
                for (int i = 0; i < Complect.Count; i++)
                {
                    objFilter.CompID = Complect[i].ComponentID;
                    DB.StocksLoadByFilter(objFilter, Stocks);
                }
            }

            if (rbKit.Checked)
            {
                List<ClassComponent> Components = new List<ClassComponent>();
                BindingList<ClassComplex> Complex = new BindingList<ClassComplex>();

                // выбор изделий для комплекта
                DB.ComplexLoad(objKit.ID, Complex);

                // Merges the components of every product in the kit into one list of distinct
                // component IDs. For example, products with components {5, 7} and {7, 9} yield 5,
                // 7, 9, so component 7 is queried only once.
                for (int i = 0; i < Complex.Count; i++)
                {
                    BindingList<ClassComplect> Complect = new BindingList<ClassComplect>();

                    // выбор компонентов для изделия
                    int iID = Complex[i].ProductID;
                    bool bAll = false, bSub = false, bRes = true;
                    DB.ComplectLoadByProduct(iID, bAll, bSub, bRes, Complect);

                    for (int j = 0; j < Complect.Count; j++)
                    {
                        bool bFind = false;
                        // A linear scan over the components collected so far. The first match
                        // stops the search, and only unseen IDs are added together with their
                        // names.
                        foreach (ClassComponent Comp in Components)
                        {
                            if (Complect[j].ComponentID == Comp.ID)
                            {
                                bFind = true;
                                break;
                            }
                        }

                        if (!bFind)
                        {
                            ClassComponent Component    = new ClassComponent();
                            Component.ID                = Complect[j].ComponentID;
                            Component.Name              = Complect[j].ComponentName;
                            Components.Add(Component);
                        }
                    }
                }

                // сортировка
                Components = Components.OrderBy(x => x.Name).ToList();

                objFilter.IsComp = true;
                for (int i = 0; i < Components.Count; i++)
                {
                    objFilter.CompID = Components[i].ID;
                    DB.StocksLoadByFilter(objFilter, Stocks);
                }
            }

            if (rbStore.Checked)
            {
                objFilter.IsStore       = true;
                objFilter.StoreID       = objStore.ID;
                objFilter.StoreSubset   = true;

                DB.StocksLoadByFilter(objFilter, Stocks);
            }

            if (rbAll.Checked)
            {
                // Only the sort order, if any, is set on the filter, so this query is otherwise
                // unrestricted.
                DB.StocksLoadByFilter(objFilter, Stocks);
            }

            if (rbName.Checked)
            {
                objFilter.IsName        = true;
                // The typed text is passed as-is. txtObject_TextChanged only enables output once
                // it is at least three characters long.
                objFilter.CompName      = txtObject.Text;

                DB.StocksLoadByFilter(objFilter, Stocks);
            }
        }

        /// <summary>
        /// Resets the input for the five picker criteria: the text box is emptied and locked, the
        /// "..." selector is enabled, and output is disabled until a pick succeeds.
        /// </summary>
        private void Clear()
        {
            txtObject.Text      = "";

            txtObject.ReadOnly  = true;
            btnSelect.Enabled   = true;
            toolView.Enabled    = false;            
            toolPrint.Enabled   = false;            
            toolExport.Enabled  = false;
        }

        /// <summary>
        /// Acts only in name-similarity mode, the only mode that makes the box editable. In
        /// read-only mode, programmatic clears leave the button state to the caller.
        /// </summary>
        private void txtObject_TextChanged(object sender, EventArgs e)
        {
            if (txtObject.ReadOnly == true) return;

            // A length below three disables output. For example, "RE" keeps all three buttons
            // disabled, while "RES" enables them.
            if (txtObject.Text.Length < 3)
            {
                toolView.Enabled    = false;
                toolPrint.Enabled   = false;                
                toolExport.Enabled  = false;
            }
            else
            {
                toolView.Enabled    = true;
                toolPrint.Enabled   = true;                
                toolExport.Enabled  = true;
            }
        }
    }
}
