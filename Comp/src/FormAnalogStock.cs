/*
 * Gathers stock lines for every analog of one component into a single read-only grid. On Load, the
 * form loads the analogs by the component's ID. For each analog it builds a filter on that
 * analog's component ID and has the database append the matching stock rows to one shared
 * BindingList. The list is bound and counted only after the loop has finished.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Наличие аналогов компонента на складе: строки наличия каждого зарегистрированного аналога
    /// с секцией склада и количеством.
    /// </summary>
    public partial class FormAnalogStock : Form
    {
        /// <summary>
        /// Set once by the constructor and read on Load, for its Name and its ID.
        /// </summary>
        private ClassComponent _Comp;

        public FormAnalogStock(ClassComponent objComp)
        {
            InitializeComponent();
            _Comp = objComp;
            ClassLoc.Translate(this);
        }

        private void FormAnalogStock_Load(object sender, EventArgs e)
        {
            toolLabelComp.Text = _Comp.Name;

            grid.AutoGenerateColumns = false;
            grid.Columns.Add("Name", ClassLoc.S("Аналог"));
            grid.Columns.Add("StoreName", ClassLoc.S("Секция склада"));
            grid.Columns.Add("Num", ClassLoc.S("Количество"));
            // Column names double as bound property names, so each must match a property of
            // ClassComponentEx.
            foreach (DataGridViewColumn Column in grid.Columns) Column.DataPropertyName = Column.Name;
            grid.Columns["Name"].Width = 200;
            grid.Columns["StoreName"].Width = 200;
            grid.Columns["Num"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // StocksLoadByFilter appends, so the stock lines of all analogs gather in one list.
            BindingList<ClassComponentEx> Stocks = new BindingList<ClassComponentEx>();
            foreach (ClassAlt alt in ClassAlt.Load(_Comp.ID))
            {
                // A fresh filter for each analog limits the stock query to that analog's
                // component. For example, analogs with 3 and 2 stock lines give 5 rows and the
                // status "5".
                ClassFilter Filter = new ClassFilter();
                Filter.IsComp = true;
                Filter.CompID = alt.AltComp.ID;
                FormMain.DBase.StocksLoadByFilter(Filter, Stocks);
            }
            // Binding happens after the loop, so the grid and the count cover the lines of all the
            // analogs together.
            grid.DataSource = Stocks;
            statusCount.Text = Stocks.Count.ToString();
        }
    }
}
