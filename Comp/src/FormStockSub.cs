/*
 * Asks how many units to write off from a component's stock row and shows what would remain. The
 * component is only read; after OK the caller takes the amount from Num.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Расход компонента из строки наличия: сколько списать и сколько останется.
    /// </summary>
    public partial class FormStockSub : Form
    {
        private ClassComponentEx Obj;

        /// <summary>
        /// Списываемое количество, от 1 до имеющегося в строке наличия.
        /// </summary>
        public int Num { get { return (int)numNum.Value; } }

        public FormStockSub(ClassComponentEx objComp)
        {
            InitializeComponent();

            Text = ClassLoc.St("Расход|Write-off");
            lblName.Text = ClassLoc.Str("ComponentName") + ":";
            lblStock.Text = ClassLoc.Str("QuantityInStock") + ":";
            lblNum.Text = ClassLoc.Str("Quantity") + ":";
            lblAfter.Text = ClassLoc.Str("QuantityAfterWriteOff") + ":";
            btnOK.Text = ClassLoc.Str("Save");

            Obj = objComp;
        }

        private void FormStockSub_Load(object sender, EventArgs e)
        {
            txtName.Text = Obj.Name;
            txtStock.Text = Obj.Num.ToString();
            // Capping at the row's quantity keeps the remainder from going below zero.
            numNum.Maximum = Obj.Num;
            numNum.Value = numNum.Minimum;
            // Resetting to Minimum may leave the designer's value of 1 unchanged and raise no
            // ValueChanged, so the handler is called directly to fill the remainder box.
            numNum_ValueChanged(sender, e);
        }

        // With 10 in stock, writing off 4 leaves 6.
        private void numNum_ValueChanged(object sender, EventArgs e)
        {
            txtAfter.Text = (Obj.Num - Num).ToString();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
