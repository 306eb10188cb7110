/*
 * User control that shows the name of a referenced object in a read-only box, with reference, tree
 * and delete buttons. The host keeps the object in Obj and its display text in ObjText separately,
 * and it handles the reference and tree events to pick an object. Delete clears both and then
 * raises its event. Load replaces the text with EmptyText, so text set before the control first
 * loads is overwritten.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TalleLia
{
    public partial class ControlRefT : UserControl
    {
        public object Obj
        {
            get { return _Obj; }
            set { _Obj = value; }
        }

        public string EmptyText
        {
            get { return _EmptyText; }
            set { _EmptyText = value; }
        }

        public string ObjText
        {
            get { return txtName.Text; }
            set { txtName.Text = value; }
        }

        /// <summary>
        /// Write-only; enables or disables all three buttons together.
        /// </summary>
        public bool EnabledBtn
        {
            set
            {
                btnRef.Enabled = value;
                btnTree.Enabled = value;
                btnDel.Enabled = value;
            }
        }

        public bool EnabledTree
        {
            set { btnTree.Enabled = value; }
        }

        public bool EnabledDel
        {
            set { btnDel.Enabled = value; }
        }

        public ControlRefT()
        {
            InitializeComponent();
            _Obj = null;
            _EmptyText = "...";
        }

        private void ControlRefT_Load(object sender, EventArgs e)
        {
            // Assigning BackColor explicitly, even to its current value, lets a read-only TextBox
            // show the custom ForeColor set next.
            txtName.BackColor = txtName.BackColor;
            txtName.ForeColor = Color.Blue;
            txtName.Text = _EmptyText;
        }

        private void btnRef_Click(object sender, EventArgs e)
        {
            if (EventRefClick != null)
                EventRefClick();
        }

        private void btnTree_Click(object sender, EventArgs e)
        {
            if (EventTreeClick != null)
                EventTreeClick();
        }

        /// <summary>
        /// Clears the reference before raising the event, so handlers already see Obj as null and
        /// the empty text.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            _Obj = null;
            txtName.Text = _EmptyText;
            if (EventDelClick != null)
                EventDelClick();
        }
    }

    /// <summary>
    /// ControlRef is the name most forms use for this control; it is the same control.
    /// </summary>
    public class ControlRef : ControlRefT { }
}
