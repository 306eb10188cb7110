/*
 * Lists goods in stock in an editable grid. The user types how many of each to ship, and one click
 * issues all filled rows as sales. Load binds the list read from the database and adds an unbound
 * input column. Save first checks every row against stock and only then issues the rows one by
 * one, logging each success. The dialog returns OK after the issuing pass, even when that pass
 * stops early on a failed issue.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Отгрузка изделий списком: наличие готовых изделий, в колонке "Отгрузить" - сколько
    /// отгрузить на сторону; Отгрузить проводит строки с количеством и возвращает OK.
    /// </summary>
    public partial class FormShipments : Form
    {
        /// <summary>
        /// Goods loaded from the database and bound to the grid; each row's DataBoundItem is one of
        /// these entries.
        /// </summary>
        private ClassList<ClassProductEx> Goods;

        public FormShipments()
        {
            InitializeComponent();
            Goods = new ClassList<ClassProductEx>();
            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }

        private void FormShipments_Load(object sender, EventArgs e)
        {
            grid.AutoGenerateColumns = false;
            grid.Columns.Add("FullName", ClassLoc.S("Изделие"));
            grid.Columns.Add("StoreFullName", ClassLoc.S("Склад"));
            grid.Columns.Add("QtyStock", ClassLoc.S("В наличии"));
            // Ship has no DataPropertyName, so it is an unbound column that holds only the
            // quantities the user types.
            grid.Columns.Add("Ship", ClassLoc.S("Отгрузить"));
            grid.Columns["FullName"].DataPropertyName = "FullName";
            grid.Columns["StoreFullName"].DataPropertyName = "StoreFullName";
            grid.Columns["QtyStock"].DataPropertyName = "QtyStock";
            grid.Columns["FullName"].Width = 240;
            grid.Columns["StoreFullName"].Width = 160;
            grid.Columns["QtyStock"].Width = 80;
            grid.Columns["Ship"].Width = 80;
            // Every column except Ship is locked, so stock data cannot be edited in the grid.
            foreach (DataGridViewColumn Col in grid.Columns) Col.ReadOnly = Col.Name != "Ship";
            FormMain.DBase.GoodsLoad(0, 0, 0, 0, "", Goods);
            grid.DataSource = Goods;
            statusTotal.Text = Goods.Count.ToString();
        }

        private void toolSave_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited, so the loops below see its value.
            grid.EndEdit();
            foreach (DataGridViewRow Row in grid.Rows)
            {
                int Qty;
                // Empty, non-numeric, zero or negative entries are skipped rather than reported.
                if (!int.TryParse(Convert.ToString(Row.Cells["Ship"].Value), out Qty) || Qty <= 0) continue;
                ClassProductEx Good = (ClassProductEx)Row.DataBoundItem;
                // Any excess aborts the whole save before anything is issued: for example, 4 typed
                // against 3 in stock stops here with no rows issued.
                if (Qty > Good.QtyStock)
                {
                    MessageBox.Show(ClassLoc.S("Количество превышает наличие на складе") + Environment.NewLine + "'" + Good.FullName + "'", ClassLoc.S("Отгрузить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
            foreach (DataGridViewRow Row in grid.Rows)
            {
                int Qty;
                if (!int.TryParse(Convert.ToString(Row.Cells["Ship"].Value), out Qty) || Qty <= 0) continue;
                ClassShipmentGood Shipment = new ClassShipmentGood();
                Shipment.Product = (ClassProductEx)Row.DataBoundItem;
                Shipment.Qty = Qty;
                Shipment.Kind = ClassShipmentGood.eKind.Sell;
                // A failed issue stops the loop; rows issued before it stay issued, and the form
                // still closes with OK.
                if (!FormMain.DBase.EventGoodIssue(Shipment))
                {
                    MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine + "'" + Shipment.ProductFullName + "'", ClassLoc.S("Отгрузить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;
                }
                // One log entry is written for each issued row.
                FormMain.DBase.UserLogAdd(ClassUserLog.eAction.ProductIssue, 0, Shipment.ProductFullName, 0, null);
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
