using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Выбор количества из строки наличия (перемещение части, списание по накладной).
    /// </summary>
    public partial class FormCount : Form
    {
        private ClassComponentEx Obj;

        /// <summary>
        /// Выбранное количество, от 1 до имеющегося в строке наличия.
        /// </summary>
        public int Num { get { return (int)numNum.Value; } }

        public FormCount(ClassComponentEx objComp)
        {
            InitializeComponent();

            Text = ClassLoc.Str("SelectQuantity");
            lblName.Text = ClassLoc.Str("ComponentName") + ":";
            lblStock.Text = ClassLoc.Str("AvailableQuantity") + ":";
            lblNum.Text = ClassLoc.Str("SelectedQuantity") + ":";
            btnOK.Text = ClassLoc.Str("Select");

            Obj = objComp;
        }

        private void FormCount_Load(object sender, EventArgs e)
        {
            txtName.Text = Obj.Name;
            txtStock.Text = Obj.Num.ToString();
            // More than the line holds cannot be chosen; the whole line is offered first.
            numNum.Maximum = Obj.Num;
            numNum.Value = numNum.Maximum;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
