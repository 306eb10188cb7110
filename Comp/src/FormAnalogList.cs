/*
 * Shows one component's analog records read-only in a grid whose columns are built in code and
 * bound by property name. The constructor only stores the component and translates the form. The
 * Load handler fills the columns, loads the analogs by the component's ID and shows their count in
 * the status bar.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Аналоги компонента: зарегистрированные замены с изделием и позицией, для которых они
    /// допустимы, приоритетом и признаками.
    /// </summary>
    public partial class FormAnalogList : Form
    {
        /// <summary>
        /// Set once by the constructor and read only on Load, for its Name and ID, so it must be
        /// set before the form is shown.
        /// </summary>
        private ClassComponent _Comp;

        public FormAnalogList(ClassComponent objComp)
        {
            InitializeComponent();
            _Comp = objComp;
            ClassLoc.Translate(this);
        }

        private void FormAnalogList_Load(object sender, EventArgs e)
        {
            toolLabelComp.Text = _Comp.Name;

            grid.AutoGenerateColumns = false;
            grid.Columns.Add("AltCompName", ClassLoc.S("Аналог"));
            grid.Columns.Add("AltCompCode", ClassLoc.S("Код"));
            grid.Columns.Add("AltCompDescription", ClassLoc.S("Описание"));
            grid.Columns.Add("ProductName", ClassLoc.S("Изделие"));
            grid.Columns.Add("PosName", ClassLoc.S("Позиция"));
            grid.Columns.Add("Priority", ClassLoc.S("Приоритет"));
            grid.Columns.Add("sAllQty", ClassLoc.S("На все количество"));
            grid.Columns.Add("sInverse", ClassLoc.S("Взаимозаменяемый"));
            // Each column's Name doubles as its DataPropertyName, so a column name must match a
            // property of ClassAlt for its cells to fill.
            foreach (DataGridViewColumn Column in grid.Columns) Column.DataPropertyName = Column.Name;
            grid.Columns["AltCompName"].Width = 160;
            grid.Columns["AltCompDescription"].Width = 180;

            // The loaded list is bound as it is, and its Count goes to the status bar; no analogs
            // gives an empty grid and "0".
            ClassList<ClassAlt> Alts = ClassAlt.Load(_Comp.ID);
            grid.DataSource = Alts;
            statusCount.Text = Alts.Count.ToString();
        }
    }
}
