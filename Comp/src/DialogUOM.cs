/*
 * Lets the user edit a quantity and choose its unit, either the component's base unit or one of
 * its alternative units. On load the component is read by ID, the unit list is filled with the
 * base unit first and then each alternative, and the caller's unit is preselected. On OK the
 * quantity is stored and the selected index is mapped back to a unit object.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Количество в выбранной единице измерения: основная единица компонента или одна из его
    /// альтернативных (по справочнику коэффициентов). Qty и Unit читаются после OK.
    /// </summary>
    public partial class DialogUOM : Form
    {
        private int _CompID;
        private decimal _Qty;
        private ClassUnit _Unit;
        private ClassList<ClassUnitK> _AltUnits = new ClassList<ClassUnitK>();
        private ClassUnit _BaseUnit;

        public decimal Qty { get { return _Qty; } }
        public ClassUnit Unit { get { return _Unit; } }

        public DialogUOM(int CompID, decimal newQty, ClassUnit newUnit)
        {
            InitializeComponent();
            _CompID = CompID;
            _Qty = newQty;
            _Unit = newUnit;
            ClassLoc.Translate(this);
        }

        private void DialogUOM_Load(object sender, EventArgs e)
        {
            ClassComponent comp = new ClassComponent();
            comp.ID = _CompID;
            FormMain.DBase.ComponentLoad(comp);
            _BaseUnit = comp.Unit;
            FormMain.DBase.UnitKoefFind(_BaseUnit, _AltUnits, _CompID);

            cbUnit.Items.Add(_BaseUnit.Symbol);
            foreach (ClassUnitK k in _AltUnits)
                cbUnit.Items.Add(k.AltUnit.Symbol);
            // The base unit is selected unless the passed unit matches an alternative. For
            // example, with alternatives [kg, g] and a passed unit g, i = 1 matches and index 2 is
            // selected.
            cbUnit.SelectedIndex = 0;
            for (int i = 0; i < _AltUnits.Count; i++)
                if (_AltUnits[i].AltUnit.ID == _Unit.ID) cbUnit.SelectedIndex = i + 1;

            // The decimal places come from the settings, replacing the designer's 3; a quantity
            // outside the designer's range of 0 to 100000000 makes NumericUpDown throw.
            numQty.DecimalPlaces = FormMain.Settings.DecimalPlaces;
            numQty.Value = _Qty;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _Qty = numQty.Value;
            // Index 0 is the base unit, and index n maps to _AltUnits[n - 1] because the base unit
            // takes the first slot in the list.
            _Unit = cbUnit.SelectedIndex == 0 ? _BaseUnit : _AltUnits[cbUnit.SelectedIndex - 1].AltUnit;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
