using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Перемещение компонента: сколько из строки наличия переместить (не больше имеющегося).
    /// </summary>
    public partial class DialogMove : Form
    {
        private ClassComponentEx _Comp;

        /// <summary>
        /// Вернуть заданное количество
        /// </summary>
        public decimal Num { get { return numNum.Value; } }

        public DialogMove(ClassComponentEx newComp)
        {
            InitializeComponent();
            _Comp = newComp;
            ClassLoc.Translate(this);
        }

        private void DialogMove_Load(object sender, EventArgs e)
        {
            txtName.Text = _Comp.Name;
            txtDescription.Text = _Comp.Description;
            txtMax.Text = _Comp.Num.ToString();
            numNum.DecimalPlaces = FormMain.Settings.DecimalPlaces;
            numNum.Maximum = _Comp.Num;
            numNum.Value = _Comp.Num;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
