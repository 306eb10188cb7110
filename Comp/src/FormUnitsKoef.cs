/*
 * Edits one unit conversion coefficient in place. On load it fills both unit lists from the
 * database and preselects the object's units. The reference box picks or clears the component, and
 * OK checks the inputs and writes the units and coefficient back into the object passed to the
 * constructor. The caller reads UnitK after an OK result. The combo indexes map straight onto
 * FormMain.DBase.Units, so that list must keep its order between load and OK.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Коэффициент пересчета единиц измерения: базовая единица, единица, коэффициент и, если
    /// коэффициент только для него, компонент. Сохранить возвращает OK; коэффициент сохраняет
    /// вызывающая форма.
    /// </summary>
    public partial class FormUnitsKoef : Form
    {
        /// <summary>
        /// The caller's object is edited directly, so picking or clearing a component changes it
        /// even before OK is pressed.
        /// </summary>
        private ClassUnitK _UnitK;

        public ClassUnitK UnitK
        {
            get { return _UnitK; }
        }

        public FormUnitsKoef(ClassUnitK objUnitK)
        {
            InitializeComponent();
            _UnitK = objUnitK;
            ClassLoc.Translate(this);
        }

        private void FormUnitsKoef_Load(object sender, EventArgs e)
        {
            FormMain.DBase.UnitsLoad();
            // Items are added in list order, so a combo index equals the position in DBase.Units;
            // btnOK_Click relies on this when it maps the selections back to units.
            foreach (ClassUnit Unit in FormMain.DBase.Units)
            {
                cbBaseUnit.Items.Add(Unit.Name);
                cbAltUnit.Items.Add(Unit.Name);
                if (Unit.ID == _UnitK.BaseUnit.ID) cbBaseUnit.SelectedIndex = cbBaseUnit.Items.Count - 1;
                if (Unit.ID == _UnitK.AltUnit.ID) cbAltUnit.SelectedIndex = cbAltUnit.Items.Count - 1;
            }
            // Clamped so that a stored coefficient above the spin box maximum does not throw on
            // assignment.
            numKoef.Value = Math.Min(_UnitK.Koef, numKoef.Maximum);
            if (_UnitK.Comp.ID != 0) refComp.ObjText = _UnitK.Comp.Name;
            refComp.EnabledDel = _UnitK.Comp.ID != 0;
        }

        private void refComp_EventRefClick()
        {
            FormComponents F = new FormComponents(FormMain.DBase, FormMain.Conf);
            if (F.ShowDialog(this) != DialogResult.OK) return;
            if (F.SelectedComponent == null) return;
            _UnitK.Comp = F.SelectedComponent;
            refComp.ObjText = _UnitK.Comp.Name;
            refComp.EnabledDel = true;
        }

        private void refComp_EventDelClick()
        {
            _UnitK.Comp = new ClassComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Also rejects picking the same unit on both sides.
            if (cbBaseUnit.SelectedIndex < 0 || cbAltUnit.SelectedIndex < 0 || cbBaseUnit.SelectedIndex == cbAltUnit.SelectedIndex)
            {
                MessageBox.Show(ClassLoc.S("Не выбраны единицы измерения"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (numKoef.Value == 0)
            {
                MessageBox.Show(ClassLoc.S("Не указан коэффициент"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            _UnitK.BaseUnit = FormMain.DBase.Units[cbBaseUnit.SelectedIndex];
            _UnitK.AltUnit = FormMain.DBase.Units[cbAltUnit.SelectedIndex];
            _UnitK.Koef = numKoef.Value;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
