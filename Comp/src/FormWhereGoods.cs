/*
 * Read-only view of where a product is stocked. The constructor keeps the product and its stock
 * entries. On load, the title gets the product name, two bound columns show storage and quantity,
 * and the status bar shows the entry count.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Размещение изделия по складам: где и сколько лежит (только просмотр).
    /// </summary>
    public partial class FormWhereGoods : Form
    {
        private ClassProduct Product;
        private ClassList<ClassProductEx> Goods;

        public FormWhereGoods(ClassProduct objProduct, ClassList<ClassProductEx> objGoods)
        {
            InitializeComponent();
            Product = objProduct;
            Goods = objGoods;
            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }

        private void FormWhereGoods_Load(object sender, EventArgs e)
        {
            Text += ": " + Product.DisplayName;
            // Columns are added by hand so only these two properties appear.
            grid.AutoGenerateColumns = false;
            grid.Columns.Add("StoreFullName", ClassLoc.S("Склад"));
            grid.Columns["StoreFullName"].DataPropertyName = "StoreFullName";
            grid.Columns["StoreFullName"].Width = 260;
            grid.Columns.Add("QtyStock", ClassLoc.S("Количество"));
            grid.Columns["QtyStock"].DataPropertyName = "QtyStock";
            grid.Columns["QtyStock"].Width = 90;

            grid.DataSource = Goods;
            // This counts entries, one per storage row, not the total quantity.
            statusTotal.Text = Goods.Count.ToString();
        }
    }
}
