using System.Windows.Forms;

namespace Comp
{
    public partial class FormLabors : Form
    {
        private ToolStrip toolStrip1;
        private ToolStripButton toolAdd;
        private ToolStripButton toolDel;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusInfo;
        private ToolStripStatusLabel statusTotal;
        private ToolStripButton toolEdit;
        private Panel panel1;
        private PictureBox picInfo;
        private DataGridView grid;
        private Label label1;
        private PictureBox picInfoTcycle;
        private NumericUpDown numTcycle;
        private Label lblTcycle;
        private Label label2;
        private PictureBox picInfoTpz;
        private NumericUpDown numTpz;
        private Label lblTpz;
        private PictureBox picInfoToto;
        private NumericUpDown numToto;
        private Label lblToto;
        private Label label3;
        private Label label7;
        private PictureBox picInfoTvsp;
        private NumericUpDown numTvsp;
        private Label lblTvsp;
        private Label label8;
        private PictureBox pictureBox1;
        private NumericUpDown numTosn;
        private Label lblTosn;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolSelect;
    }
}
