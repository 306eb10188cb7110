/*
 * A dialog that lists status records from the shared database object in a grid, filters them by
 * element kind through a combo box, and lets the user add, edit, delete or pick one. Load builds
 * the grid columns and then sets the combo index, and that change calls RefreshTable, which does
 * the first data load and binding. Moving the current row turns the toolbar buttons on, and edit
 * rights decide whether Add, Edit and Delete are allowed. Select stores the current row in
 * SelectedStatus and closes with DialogResult.OK so the caller can read it.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;


namespace Comp
{
    public class FormStatuses : Form
    {
        private ClassDB DB;
        /// <summary>
        /// Kind filter: -1 shows every status, otherwise it is the combo index minus one.
        /// </summary>
        private int _Kind;
        /// <summary>
        /// Set only by toolSelect_Click, so it stays null unless the dialog was closed through
        /// Select.
        /// </summary>
        private ClassStatus _SelectedStatus;

        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton toolAdd;
        private ToolStripButton toolEdit;
        private ToolStripButton toolDel;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusInfo;
        private ToolStripStatusLabel statusTotal;
        private DataGridView grid;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolSelect;
        private Panel panel1;
        private Label lblElement;
        private PictureBox picInfo;
        private ComboBox comboElements;

        public ClassStatus SelectedStatus
        {
            get { return _SelectedStatus; }
        }


        /// <summary>
        /// A newKind of -1 selects the first combo item (no filter), and a value k selects item
        /// k+1. InitializeComponent runs first so the controls exist before the form is passed to
        /// the helper calls below.
        /// </summary>
        public FormStatuses(int newKind = -1)
        {
            InitializeComponent();
            DB = FormMain.DBase;
            _Kind = newKind;

            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }
        // ############################################################################################
        // ############################################################################################
        private void FormStatuses_Load(object sender, EventArgs e)
        {
            Application.DoEvents();

            // Add depends only on the edit grant, while Edit, Delete and Select wait until
            // grid_CurrentCellChanged finds a current row.
            if (!DB.Users.ActiveUser.GrantEditCatalogs) toolAdd.Enabled = false;
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            toolSelect.Enabled = false;

            comboElements.Items.Add(ClassLoc.S("Все"));
            comboElements.Items.Add(ClassLoc.S("Компонент"));
            comboElements.Items.Add(ClassLoc.S("Позиция заказа"));

            // With auto-generation off, only the three columns added below appear, and
            // DataPropertyName binds them to the Name, HexColor and KindName properties.
            grid.AutoGenerateColumns = false;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            grid.RowHeadersVisible = false;

            grid.Columns.Add("Name", ClassLoc.S(115001, ""));
            grid.Columns.Add("Color", ClassLoc.S("Цвет"));
            grid.Columns.Add("Kind", ClassLoc.S("Элемент"));

            grid.Columns["Name"].Width = 140;
            grid.Columns["Color"].Width = 80;
            grid.Columns["Kind"].Width = 100;
            grid.Columns["Name"].DataPropertyName = "Name";
            grid.Columns["Color"].DataPropertyName = "HexColor";
            grid.Columns["Kind"].DataPropertyName = "KindName";

            grid.Columns["Color"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // This assignment raises SelectedIndexChanged, which performs the first RefreshTable,
            // so it must come after the columns exist. For example, newKind 0 selects index 1.
            comboElements.SelectedIndex = _Kind + 1;
        }
        // ############################################################################################
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            // The buttons are cleared first so they stay disabled when there is no data source or
            // no current row.
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            toolSelect.Enabled = false;

            if (grid.DataSource == null) return;
            if (grid.CurrentRow == null) return;

            if (DB.Users.ActiveUser.GrantEditCatalogs)
            {
                toolEdit.Enabled = true;
                toolDel.Enabled = true;
            }
            // Select needs only a current row, not the edit grant.
            toolSelect.Enabled = true;
        }
        // ############################################################################################
        private void toolAdd_Click(object sender, EventArgs e)
        {
            FormStatus form = new FormStatus(new ClassStatus());
            if (form.ShowDialog(this) != DialogResult.OK) return;
            if (form.Status == null) return;

            // A return value of 0 from StatusAdd counts as failure. On success the whole table is
            // reloaded rather than one row being inserted.
            if (DB.StatusAdd(form.Status) == 0)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine +
                    ClassLoc.S("Проверьте уникальность данных"), 
                    ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            RefreshTable();
        }
        // ############################################################################################
        private void toolEdit_Click(object sender, EventArgs e)
        {
            // The dialog is given the bound row object itself.
            ClassStatus rec = (ClassStatus)grid.CurrentRow.DataBoundItem;
            FormStatus form = new FormStatus(rec);
            if (form.ShowDialog(this) != DialogResult.OK) return;

            if (!DB.StatusEdit(form.Status))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine +
                    ClassLoc.S("Проверьте уникальность данных"), 
                    ClassLoc.S(205002, ""), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // After a failed edit the table is reloaded from the database, so the grid shows
                // the stored values again.
                RefreshTable();
                return;
            }

            grid.Invalidate();
        }
        // ############################################################################################
        private void toolDel_Click(object sender, EventArgs e)
        {
            // The second button (No) is the default, and only an explicit No cancels the delete.
            if (MessageBox.Show(
                ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine +
                ClassLoc.S("Требуется подтверждение"),
                ClassLoc.S("Удалить"), 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;

            ClassStatus rec = (ClassStatus)grid.CurrentRow.DataBoundItem;
            if (!DB.StatusDel(rec))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ((ClassList<ClassStatus>)grid.DataSource).Remove(rec);
            // The row was removed from the bound list directly, without a reload, so a repaint is
            // enough.
            grid.Invalidate();
            // Counts DB.Statuses, which covers all kinds even when the grid shows a filtered copy.
            statusTotal.Text = DB.Statuses.Count.ToString();
        }
        // ############################################################################################
        private void toolSelect_Click(object sender, EventArgs e)
        {
            // The caller sees DialogResult.OK and reads SelectedStatus.
            _SelectedStatus = (ClassStatus)grid.CurrentRow.DataBoundItem;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        // ############################################################################################
        private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridViewRow row = grid.Rows[e.RowIndex];
            ClassStatus rec = (ClassStatus)row.DataBoundItem;

            // Only the Color column gets special styling. A stored value is used as ARGB, so
            // 0xFFFF0000 shows opaque red. The selection color is set to the same color so the
            // swatch stays visible on a selected row.
            if (grid.Columns[e.ColumnIndex].Name == "Color")
            {
                DataGridViewCell cell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (rec.Color != null)
                {
                    cell.Style.BackColor = Color.FromArgb((int)rec.Color);
                    cell.Style.SelectionBackColor = cell.Style.BackColor;
                }
                else
                {
                    // With no color, the cell is white and selection falls back to the row's
                    // default highlight.
                    cell.Style.BackColor = Color.White;
                    cell.Style.SelectionBackColor = row.DefaultCellStyle.SelectionBackColor;
                }
            }
        }
        // #########################################################################
        private void RefreshTable()
        {
            // Statuses are reloaded from the database on every refresh.
            DB.StatusesLoad();

            if (_Kind == -1)
            {
                // Unfiltered, the grid binds DB.Statuses itself, so removals in toolDel_Click
                // change that list.
                grid.DataSource = DB.Statuses;
            }
            else
            {
                // Filtered, the grid gets a separate ClassList holding only the matching kinds, so
                // removals touch only that copy.
                var query = DB.Statuses.Where(x => x.Kind == _Kind);
                var tbl_filtered = new ClassList<ClassStatus>();

                tbl_filtered = new ClassList<ClassStatus>(query.ToList());
                grid.DataSource = tbl_filtered;
            }
            grid.Refresh();

            // Shows the unfiltered total, not the number of visible rows.
            statusTotal.Text = DB.Statuses.Count.ToString();
        }
        // #########################################################################
        private void comboElements_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 maps to -1 (all), 1 to 0 and 2 to 1, the reverse of the mapping in
            // FormStatuses_Load.
            _Kind = comboElements.SelectedIndex - 1;
            RefreshTable();
        }
        // #########################################################################
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container only on an explicit dispose, then lets
            // the base form dispose its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        // #########################################################################
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormStatuses));
            this.toolStrip1 = new ToolStrip();
            this.toolAdd = new ToolStripButton();
            this.toolEdit = new ToolStripButton();
            this.toolDel = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolSelect = new ToolStripButton();
            this.statusStrip1 = new StatusStrip();
            this.statusInfo = new ToolStripStatusLabel();
            this.statusTotal = new ToolStripStatusLabel();
            this.grid = new DataGridView();
            this.panel1 = new Panel();
            this.lblElement = new Label();
            this.picInfo = new PictureBox();
            this.comboElements = new ComboBox();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((ISupportInitialize)(this.grid)).BeginInit();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.picInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new Size(32, 32);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolAdd,
                this.toolEdit,
                this.toolDel,
                this.toolStripSeparator1,
                this.toolSelect});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(334, 39);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolAdd
            // 
            this.toolAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolAdd.Image = ((Image)(resources.GetObject("toolAdd.Image")));
            this.toolAdd.ImageTransparentColor = Color.Magenta;
            this.toolAdd.Name = "toolAdd";
            this.toolAdd.Size = new Size(36, 36);
            this.toolAdd.Text = "Добавить...";
            this.toolAdd.Click += new EventHandler(this.toolAdd_Click);
            // 
            // toolEdit
            // 
            this.toolEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolEdit.Image = ((Image)(resources.GetObject("toolEdit.Image")));
            this.toolEdit.ImageTransparentColor = Color.Magenta;
            this.toolEdit.Name = "toolEdit";
            this.toolEdit.Size = new Size(36, 36);
            this.toolEdit.Text = "Изменить...";
            this.toolEdit.Click += new EventHandler(this.toolEdit_Click);
            // 
            // toolDel
            // 
            this.toolDel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolDel.Image = ((Image)(resources.GetObject("toolDel.Image")));
            this.toolDel.ImageTransparentColor = Color.Magenta;
            this.toolDel.Name = "toolDel";
            this.toolDel.Size = new Size(36, 36);
            this.toolDel.Text = "Удалить";
            this.toolDel.Click += new EventHandler(this.toolDel_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 39);
            // 
            // toolSelect
            // 
            this.toolSelect.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolSelect.Image = ((Image)(resources.GetObject("toolSelect.Image")));
            this.toolSelect.ImageTransparentColor = Color.Magenta;
            this.toolSelect.Name = "toolSelect";
            this.toolSelect.Size = new Size(36, 36);
            this.toolSelect.Text = "Выбрать";
            this.toolSelect.Click += new EventHandler(this.toolSelect_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
                this.statusInfo,
                this.statusTotal});
            this.statusStrip1.Location = new Point(0, 189);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(334, 22);
            this.statusStrip1.TabIndex = 10;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // statusInfo
            // 
            this.statusInfo.Name = "statusInfo";
            this.statusInfo.Size = new Size(41, 17);
            this.statusInfo.Text = "Всего:";
            // 
            // statusTotal
            // 
            this.statusTotal.Name = "statusTotal";
            this.statusTotal.Size = new Size(13, 17);
            this.statusTotal.Text = "0";
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AllowUserToResizeRows = false;
            this.grid.BorderStyle = BorderStyle.Fixed3D;
            this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Dock = DockStyle.Fill;
            this.grid.Location = new Point(0, 69);
            this.grid.MultiSelect = false;
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grid.Size = new Size(334, 120);
            this.grid.TabIndex = 11;
            this.grid.CellFormatting += new DataGridViewCellFormattingEventHandler(this.grid_CellFormatting);
            this.grid.CurrentCellChanged += new EventHandler(this.grid_CurrentCellChanged);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.comboElements);
            this.panel1.Controls.Add(this.lblElement);
            this.panel1.Controls.Add(this.picInfo);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.ForeColor = SystemColors.ControlText;
            this.panel1.Location = new Point(0, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(334, 30);
            this.panel1.TabIndex = 13;
            // 
            // lblElement
            // 
            this.lblElement.AutoSize = true;
            this.lblElement.Location = new Point(27, 7);
            this.lblElement.Name = "lblElement";
            this.lblElement.Size = new Size(54, 13);
            this.lblElement.TabIndex = 41;
            this.lblElement.Text = "Элемент:";
            // 
            // picInfo
            // 
            this.picInfo.Image = ((Image)(resources.GetObject("picInfo.Image")));
            this.picInfo.Location = new Point(5, 5);
            this.picInfo.Name = "picInfo";
            this.picInfo.Size = new Size(16, 16);
            this.picInfo.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picInfo.TabIndex = 37;
            this.picInfo.TabStop = false;
            // 
            // comboElements
            // 
            this.comboElements.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboElements.FormattingEnabled = true;
            this.comboElements.Location = new Point(87, 4);
            this.comboElements.Name = "comboElements";
            this.comboElements.Size = new Size(132, 21);
            this.comboElements.TabIndex = 42;
            this.comboElements.SelectedIndexChanged += new EventHandler(this.comboElements_SelectedIndexChanged);
            // 
            // FormStatuses
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(334, 211);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormStatuses";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Статусы элементов";
            this.Load += new EventHandler(this.FormStatuses_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((ISupportInitialize)(this.grid)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((ISupportInitialize)(this.picInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
