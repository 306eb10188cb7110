/*
 * A settings dialog that copies four values from FormMain.Config into its controls on Load, then
 * writes them back and calls Save when the button is pressed. The background color is kept in the
 * config as an ARGB integer.
 */
using System;
using System.Windows.Forms;

namespace Torlafen
{
    public partial class FormParam : Form
    {
        #region "ФОРМЫ"

        public FormParam()
        {
            InitializeComponent();

            this.Text = ClassLoc.St("Параметры|Settings");
            gbColor.Text = ClassLoc.St("Фон|Background");
            lblColor.Text = ClassLoc.St("Цвет фона редактора|Background color") + ":";
            gbGrid.Text = ClassLoc.St("Сетка|Grid");
            lblGrid.Text = ClassLoc.St("Шаг сетки|Grid size") + ":";
            gbView.Text = ClassLoc.St("Предварительный просмотр|Preview");
            lblTRows.Text = ClassLoc.St("Число строк в таблице|Row count in the table") + ":";
            lblGRows.Text = ClassLoc.St("Число строк в группах|Row count in groups") + ":";
            btnOK.Text = ClassLoc.St("Сохранить|Save");
        }

        private void FormParam_Load(object sender, EventArgs e)
        {
            picColorApp.BackColor = System.Drawing.Color.FromArgb(FormMain.Config.iColor);
            // NumericUpDown throws if a stored value lies outside Minimum 1 and the default
            // Maximum of 100, so these config values must stay in that range.
            numGridSize.Value = FormMain.Config.GridSize;
            numRowCount.Value = FormMain.Config.RowCount;
            numRowGroup.Value = FormMain.Config.RowGroup;
        }

        private void picColorApp_Click(object sender, EventArgs e)
        {
            ColorDialog cDialog = new ColorDialog();
            // The dialog is preloaded with the current color, so a cancelled dialog returns that
            // same color. Ignoring the ShowDialog result therefore leaves the swatch unchanged.
            cDialog.Color = picColorApp.BackColor;

            cDialog.ShowDialog();
            picColorApp.BackColor = cDialog.Color;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // ToArgb is the inverse of the FromArgb call in Load, so the color round-trips through
            // the integer.
            FormMain.Config.iColor = picColorApp.BackColor.ToArgb();
            FormMain.Config.GridSize = (int)numGridSize.Value;
            FormMain.Config.RowCount = (int)numRowCount.Value;
            FormMain.Config.RowGroup = (int)numRowGroup.Value;

            // Save runs only after all four fields are updated, so the stored configuration
            // matches the whole form.
            FormMain.Config.Save();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

    }
}
