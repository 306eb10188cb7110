/*
 * Edits a status record's name, kind and optional highlight color in a modal dialog. The color
 * picker writes into the record as soon as a color is chosen or cleared. Name and kind are copied
 * back only when Save finds a non-blank name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Карточка статуса: наименование, элемент (компонент или позиция заказа) и цвет выделения.
    /// Сохранить возвращает OK; статус сохраняет вызывающая форма.
    /// </summary>
    public partial class FormStatus : Form
    {
        private ClassStatus _Status;

        /// <summary>
        /// Returns the object passed to the constructor, carrying the edits made here.
        /// </summary>
        public ClassStatus Status
        {
            get { return _Status; }
        }

        public FormStatus(ClassStatus objStatus)
        {
            InitializeComponent();
            _Status = objStatus;
            ClassLoc.Translate(this);
        }

        private void FormStatus_Load(object sender, EventArgs e)
        {
            cbKind.Items.Add(ClassLoc.S("Компонент"));
            cbKind.Items.Add(ClassLoc.S("Позиция заказа"));
            txtName.Text = _Status.Name;
            // Kind 1 selects the second entry and any other value shows the first, so Save always
            // writes 0 or 1.
            cbKind.SelectedIndex = _Status.Kind == 1 ? 1 : 0;
            refColor.ObjText = _Status.HexColor;
            refColor.EnabledDel = _Status.Color != null;
        }

        private void refColor_EventRefClick()
        {
            ColorDialog dlg = new ColorDialog();
            // Color is nullable; when it is set, the dialog opens on the current color.
            if (_Status.Color != null) dlg.Color = Color.FromArgb((int)_Status.Color);
            if (dlg.ShowDialog(this) != DialogResult.OK) return;
            _Status.Color = dlg.Color.ToArgb();
            refColor.ObjText = _Status.HexColor;
            refColor.EnabledDel = true;
        }

        private void refColor_EventDelClick()
        {
            // Null means no color; the shown text is refreshed from HexColor.
            _Status.Color = null;
            refColor.ObjText = _Status.HexColor;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Whitespace-only names are rejected, and the saved name is trimmed.
            if (txtName.Text.Trim() == "")
            {
                MessageBox.Show(ClassLoc.S("Не указано наименование"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            _Status.Name = txtName.Text.Trim();
            _Status.Kind = cbKind.SelectedIndex;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
