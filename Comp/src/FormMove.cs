/*
 * Shows a component's stock in a unit the user picks and lets them choose how much of it to move.
 * The quantities start in base units and are divided by the chosen unit's Koef for display.
 * Picking a unit in cbUnit reloads the stock figures and the allowed ranges through RefreshData.
 * numNum and numOstatok are kept complementary so that moved plus remaining equals StockQty. On
 * save, Num holds the moved quantity in the unit given by Unit.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    public partial class FormMove : Form
    {
        ClassComponentEx Comp;
        decimal _Num;

        ClassList<ClassUnitK> _AltUnits;
        ClassUnit _Unit;
        decimal StockQty;
        public decimal Num
        {
            get { return _Num; }
        }
        public ClassUnit Unit
        {
            get { return _Unit; }
        }


        public FormMove(ClassComponentEx objComp, decimal newNum = 1, ClassUnit newUnit = null)
        {
            InitializeComponent();
            label5.Text = ClassLoc.S("Производитель") + ":";
            lblStorage.Text = ClassLoc.S("Секция склада") + ":";
            lblUnit.Text = ClassLoc.S(401009, "") + ":";
            lblQuantity.Text = ClassLoc.S(108002, "") + ":";
            lblReserved.Text = ClassLoc.S(108003, "") + ":";
            lblAvailable.Text = ClassLoc.S(108004, "") + ":";
            btnSave.Text = ClassLoc.S("Сохранить");

            Comp = objComp;
            _Num = newNum;

            _AltUnits = new ClassList<ClassUnitK>();
            _Unit = newUnit;
            if (_Unit == null)
            {
                _Unit = Comp.Unit;
            }
            else
            {
                // When a unit is passed, the incoming quantities are in that unit, so they are
                // multiplied into base units. This changes Num on the caller's own object. For
                // example, with Koef 1000 and newNum 2, _Num becomes 2000.
                Comp.Num *= _Unit.Koef;
                _Num *= _Unit.Koef;
            }

            ClassLoc.Translate(this);
        }

        private void FormMove_Load(object sender, EventArgs e)
        {
            txtName.Text = Comp.Name;
            txtManufact.Text = Comp.ManufactName;
            txtStore.Text = Comp.StoreName;

            // Setting cbUnit.SelectedIndex inside SelectUnit raises cbUnit_SelectedIndexChanged,
            // which sets _Unit and calls RefreshData.
            SelectUnit(Comp.Unit, _Unit);

            numNum.DecimalPlaces = FormMain.Settings.DecimalPlaces;
            numNum.Increment = FormMain.Conf.Increment;
            numOstatok.DecimalPlaces = FormMain.Settings.DecimalPlaces;
            numOstatok.Increment = FormMain.Conf.Increment;

            RefreshData();
            // Called directly so numOstatok is synced even if numNum.Value was left unchanged and
            // raised no event.
            numNum_ValueChanged(this, null);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            _Num = numNum.Value;
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void numNum_ValueChanged(object sender, EventArgs e)
        {
            CalcOstatok();
        }

        private void numOstatok_ValueChanged(object sender, EventArgs e)
        {
            // This writes back the value numNum already has, and NumericUpDown raises ValueChanged
            // only when the value differs. That ends the loop between the two handlers.
            numNum.Value = StockQty - numOstatok.Value;
        }

        private void CalcOstatok()
        {
            numOstatok.Value = StockQty - numNum.Value;
        }

        void SelectUnit(ClassUnit BaseUnit, ClassUnit SelectedUnit)
        {
            cbUnit.Items.Clear();
            cbUnit.Items.Add(BaseUnit.Symbol);

            // The loop that follows reads the alternative units from _AltUnits after this call.
            FormMain.DBase.UnitKoefFind(BaseUnit, _AltUnits, 0);

            for (var i = 0; i < _AltUnits.Count; i++)
            {
                cbUnit.Items.Add(_AltUnits[i].AltUnit.Symbol);
            }
            // If several symbols match, the last match is the one selected. If none match, the
            // index stays at -1 after Clear and falls back to the base unit.
            for (var i = 0; i < cbUnit.Items.Count; i++)
            {
                if (cbUnit.Items[i].ToString() == SelectedUnit.Symbol)
                {
                    cbUnit.SelectedIndex = i;
                }
            }
            if (cbUnit.SelectedIndex < 0)
            {
                cbUnit.SelectedIndex = 0;
            }
        }
        private void cbUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbUnit.SelectedIndex == 0) _Unit = Comp.Unit;
            else _Unit = _AltUnits[cbUnit.SelectedIndex - 1].AltUnit;

            RefreshData();
        }

        void RefreshData()
        {
            StockQty = Comp.Num / _Unit.Koef;
            var ReservedQty = Comp.ReservedQty / _Unit.Koef;
            var AvailableQty = Comp.AvailableQty / _Unit.Koef;

            txtCount.Text = StockQty.ToString(FormMain.Conf.QtyFormat);
            txtReserved.Text = ReservedQty.ToString();
            txtAvailable.Text = AvailableQty.ToString(FormMain.Conf.QtyFormat);

            if (!FormMain.Settings.AllowNegativeStocks)
            {
                // With StockQty 10, AvailableQty 8 and MinValue 1, numNum ranges over 1..8 and
                // numOstatok over 2..9.
                numNum.Maximum = AvailableQty;
                numNum.Minimum = FormMain.Conf.MinValue;
                numOstatok.Maximum = StockQty - numNum.Minimum;
                numOstatok.Minimum = StockQty - numNum.Maximum;
            }
            else
            {
                numNum.Maximum = 10000;
                numNum.Minimum = FormMain.Conf.MinValue;
                numOstatok.Maximum = StockQty - numNum.Minimum;
                numOstatok.Minimum = -10000;
            }

            // _Num is held in base units, so it is divided into the chosen unit and then clamped
            // into numNum's range.
            numNum.Value = Math.Min(Math.Max(_Num / _Unit.Koef, numNum.Minimum), numNum.Maximum);
        }
    }
}
