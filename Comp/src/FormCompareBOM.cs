/*
 * Lists the components whose quantities differ between one BOM version and another version of the
 * same product. Load fills the combo with the product's other versions in the same order as BOMs.
 * Each selection reloads the lines of both versions and rebuilds the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Сравнение версии перечня элементов с другой версией того же изделия: компоненты, количество
    /// которых в версиях различается (отсутствующий в версии компонент имеет количество 0).
    /// </summary>
    public partial class FormCompareBOM : Form
    {
        private ClassBomInfo _Bom;
        private ClassList<ClassBomInfo> BOMs = new ClassList<ClassBomInfo>();

        public FormCompareBOM(ClassBomInfo objBom)
        {
            InitializeComponent();
            _Bom = objBom;
            ClassLoc.Translate(this);
        }

        private void FormCompareBOM_Load(object sender, EventArgs e)
        {
            toolLabelBOM.Text = _Bom.ProductDes + " " + _Bom.ProductName + " (" + ClassLoc.S("№ изм.") + " " + _Bom.Modification + ")";

            // Columns bind by name, so Name, Qty and QtyOther must match the members of the
            // anonymous type built in toolBOM_SelectedIndexChanged.
            grid.AutoGenerateColumns = false;
            grid.Columns.Add("Name", ClassLoc.S("Наименование"));
            grid.Columns.Add("Qty", ClassLoc.S("Количество"));
            grid.Columns.Add("QtyOther", ClassLoc.S("Количество в сравниваемой"));
            foreach (DataGridViewColumn Column in grid.Columns) Column.DataPropertyName = Column.Name;
            grid.Columns["Name"].Width = 250;
            grid.Columns["QtyOther"].Width = 150;

            FormMain.DBase.BOMsLoad(_Bom.Product.ID, BOMs);
            // The version being compared is removed, so combo index i maps to BOMs[i].
            BOMs = new ClassList<ClassBomInfo>(BOMs.Where(x => x.ID != _Bom.ID).ToList());
            foreach (ClassBomInfo b in BOMs)
                toolBOM.Items.Add(ClassLoc.S("№ изм.") + " " + b.Modification + " " + b.StateName);
            // Selecting the first item triggers the comparison. With no other version the grid
            // stays empty and the count shows 0.
            if (toolBOM.Items.Count > 0) toolBOM.SelectedIndex = 0;
        }

        private void toolBOM_SelectedIndexChanged(object sender, EventArgs e)
        {
            List<ClassBOM> These = LoadComplect(_Bom.ID);
            List<ClassBOM> Others = LoadComplect(BOMs[toolBOM.SelectedIndex].ID);

            // Quantities are summed per component ID over all lines, and a component absent from
            // one version sums to 0. For example, lines of ID 7 with Num 2 and 3 here and none
            // there give Qty 5 and QtyOther 0, so the row is shown, while 4 against 4 is dropped.
            // The name comes from the group's first entry, which is taken from this version when
            // the component is present there.
            var Rows = These.Concat(Others).Select(x => x.Comp).GroupBy(x => x.ID).Select(g => new
            {
                Name = g.First().Name,
                Qty = These.Where(x => x.Comp.ID == g.Key).Sum(x => x.Num),
                QtyOther = Others.Where(x => x.Comp.ID == g.Key).Sum(x => x.Num)
            }).Where(x => x.Qty != x.QtyOther).OrderBy(x => x.Name).ToList();

            grid.DataSource = Rows;
            statusCount.Text = Rows.Count.ToString();
        }

        private static List<ClassBOM> LoadComplect(int BomID)
        {
            ClassList<ClassBOM> Complect = new ClassList<ClassBOM>();
            FormMain.DBase.ComplectLoadByBOM(BomID, false, Complect);
            return Complect.ToList();
        }
    }
}
