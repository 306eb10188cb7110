/*
 * Runs one of two period reports chosen at construction: the range of supplies from one vendor, or
 * the price dynamics of one component. The user sets the dates and picks the vendor or component
 * through objRef. The pick is stored in Provider or Component and enables the export, preview and
 * print buttons; clearing the pick disables them again. Each button reloads the matching records
 * from ClassDB for the chosen dates and passes them to ClassPrintNo, ClassPrintDy or ClassExport.
 * Provider is used only in the vendor report, and Component only in the component report.
 */
using TalleLia;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    public partial class FormAnalitic : Form
    {
        /// <summary>
        /// Chooses the report: Nomenclatura lists a vendor's supplies, and Dynamic traces a
        /// component's prices.
        /// </summary>
        public enum enumKind
        {
            Nomenclatura,
            Dynamic
        };

        ClassDB DB;
        ClassConfig Config;

        ClassProvider Provider;
        ClassComponent Component;

        enumKind Kind;

        public FormAnalitic(enumKind newKind, ClassDB objDB, ClassConfig objConfig)
        {
            InitializeComponent();
            this.Text = ClassLoc.Str("Analytics");
            // The title and object label set here are replaced in Load according to Kind.
            toolSave.Text = ClassLoc.St("Экспорт в файл|Export to File") + "...";
            toolView.Text = ClassLoc.Str("Preview");
            toolPrint.Text = ClassLoc.Str("Print") + "...";
            groupBox1.Text = ClassLoc.Str("SearchCriteria");
            label1.Text = ClassLoc.Str("BeginningDate") + ":";
            label2.Text = ClassLoc.Str("EndDate") + ":";
            labelObject.Text = ClassLoc.Str("Component") + ":";

            Kind = newKind;
            DB = objDB;
            Config = objConfig;

            ClassKeyPressed.ControlForm(Config, this);
        }

        private void FormAnalitic_Load(object sender, EventArgs e)
        {
            // The buttons start disabled because their handlers read Provider or Component, which
            // stay null until a pick is made.
            toolSave.Enabled = false;
            toolView.Enabled = false;
            toolPrint.Enabled = false;

            switch (Kind)
            {
                case enumKind.Nomenclatura:
                    this.Text = ClassLoc.Str("RangeOfSupplies");
                    labelObject.Text = ClassLoc.Str("Vendor") + ":";
                    break;

                case enumKind.Dynamic:
                    this.Text = ClassLoc.Str("DynamicsOfPrices");
                    labelObject.Text = ClassLoc.Str("Component") + ":";
                    break;
            };
        }

        private void toolView_Click(object sender, EventArgs e)
        {
            bool blOk = false;

            // The period caption joins the localized From and To words with both dates in the
            // current culture's short date format. It is passed to the report along with the
            // object name.
            string strPeriod = ClassLoc.Str("PeriodFrom") + " " + dtBegin.Value.ToShortDateString() + " " + ClassLoc.Str("PeriodTo") + " " + dtEnd.Value.ToShortDateString();

            List<ClassRec> recs = new List<ClassRec>();
            ClassPrintNo obj;
            ClassFilterRec filter;
            ClassPrintDy dy;

            switch (Kind)
            {
                case enumKind.Nomenclatura:

                    // Records come fresh from the database on every click, so a changed date range
                    // needs no other refresh.
                    DB.RecsLoadByProvider(Provider.ID, dtBegin.Value, dtEnd.Value, recs);

                    obj = new ClassPrintNo(Config);
                    blOk = obj.Preview(strPeriod, Provider.Name, recs);

                    break;

                case enumKind.Dynamic:

                    filter = new ClassFilterRec();
                    filter.CompID = Component.ID;
                    // The component report goes through a filter object, with IsPeriod on and the
                    // same two dates that the vendor report passes directly.
                    filter.IsPeriod = true;
                    filter.DTBegin = dtBegin.Value;
                    filter.DTEnd = dtEnd.Value;

                    DB.RecsLoadByComponent(filter, recs);

                    dy = new ClassPrintDy(Config);
                    blOk = dy.Preview(strPeriod, Component.Name, recs);
                    break;
            }

            // Preview returns false when the printer was invalid or the preview threw. blOk also
            // stays false if Kind matched no case.
            if (!blOk)
            {
                MessageBox.Show(ClassLoc.Str("PrinterNotAvailable"), ClassLoc.Str("Preview"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void toolPrint_Click(object sender, EventArgs e)
        {
            bool blOk = false;

            string strPeriod = ClassLoc.Str("PeriodFrom") + " " + dtBegin.Value.ToShortDateString() + " " + ClassLoc.Str("PeriodTo") + " " + dtEnd.Value.ToShortDateString();

            List<ClassRec> recs = new List<ClassRec>();
            ClassPrintNo obj;
            ClassFilterRec filter;
            ClassPrintDy dy;

            switch (Kind)
            {
                case enumKind.Nomenclatura:

                    DB.RecsLoadByProvider(Provider.ID, dtBegin.Value, dtEnd.Value, recs);

                    obj = new ClassPrintNo(Config);
                    blOk = obj.Print(strPeriod, Provider.Name, recs);

                    break;

                case enumKind.Dynamic:

                    filter = new ClassFilterRec();
                    filter.CompID = Component.ID;
                    filter.IsPeriod = true;
                    filter.DTBegin = dtBegin.Value;
                    filter.DTEnd = dtEnd.Value;

                    DB.RecsLoadByComponent(filter, recs);

                    dy = new ClassPrintDy(Config);
                    blOk = dy.Print(strPeriod, Component.Name, recs);
                    break;
            }

            if (!blOk)
            {
                MessageBox.Show(ClassLoc.Str("PrinterNotAvailable"), ClassLoc.Str("Print"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void objRef_EventRefClick()
        {
            switch (Kind)
            {
                case enumKind.Nomenclatura:
                    FormProvider formProvider = new FormProvider(DB);
                    // Cancelling the picker returns before the buttons change, keeping any earlier
                    // selection and button state.
                    if (DialogResult.OK == formProvider.ShowDialog(this))
                    {
                        Provider = formProvider.SelectedProvider;
                        objRef.ObjText = Provider.Name;
                    }
                    else
                    {
                        return;
                    }
                    break;

                case enumKind.Dynamic:
                    FormComponents formComponents = new FormComponents(DB, Config);
                    if (DialogResult.OK == formComponents.ShowDialog(this))
                    {
                        Component = formComponents.SelectedComponent;
                        objRef.ObjText = Component.Name;
                    }
                    else
                    {
                        return;
                    }
                    break;
            }

            // Reached only after a successful pick for the current Kind, so the selected field is
            // set before any button can run.
            toolSave.Enabled = true;
            toolView.Enabled = true;
            toolPrint.Enabled = true;
        }

        private void objRef_EventDelClick()
        {
            // Provider and Component keep their last values, but with the buttons disabled they
            // cannot be used until a new pick enables the buttons again.
            toolSave.Enabled = false;
            toolView.Enabled = false;
            toolPrint.Enabled = false;
        }

        private void toolSave_Click(object sender, EventArgs e)
        {
            bool blOK = false;

            List<ClassRec> recs = new List<ClassRec>();
            List<string> Props = new List<string>();

            switch (Kind)
            {
                case enumKind.Nomenclatura:

                    DB.RecsLoadByProvider(Provider.ID, dtBegin.Value, dtEnd.Value, recs);

                    // Props names the record properties to export, in column order. The vendor
                    // report has no date or vendor column; the component report adds DT and
                    // VendorName.
                    Props.Add("SN"); Props.Add("CompName"); Props.Add("Num"); Props.Add("sPrice"); Props.Add("sSumma");
                    // Cast<object> turns the record list into the List<object> that Save takes.
                    blOK = ClassExport.Save(recs.Cast<object>().ToList(), Props);

                    break;

                case enumKind.Dynamic:

                    ClassFilterRec filter = new ClassFilterRec();
                    filter.CompID = Component.ID;
                    filter.IsPeriod = true;
                    filter.DTBegin = dtBegin.Value;
                    filter.DTEnd = dtEnd.Value;

                    DB.RecsLoadByComponent(filter, recs);

                    Props.Add("SN"); Props.Add("DT"); Props.Add("VendorName"); Props.Add("Num"); Props.Add("sPrice"); Props.Add("sSumma");
                    blOK = ClassExport.Save(recs.Cast<object>().ToList(), Props);

                    break;
            }

            // Only success is reported; a false result shows no message.
            if (blOK)
            {
                MessageBox.Show(ClassLoc.Str("ExportIsCompleted"), ClassLoc.Str("ExportToFile"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
