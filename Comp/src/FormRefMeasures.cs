/*
 * Shows reference measures in a read-only grid where the user can add, edit, delete and choose
 * entries, and reports the choice back to the caller through two properties. The constructor takes
 * the database from FormMain.DBase and sets the texts. The Load handler builds the columns and
 * fills the grid through RefreshTable. That method is also called after each add or delete and
 * when Enter is pressed in the search box. A caller shows the form as a dialog and reads
 * SelectedRefMeasure or SelectedRefMeasures once the result is OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace Comp
{
    public class FormRefMeasures : Form
    {
        ClassDB DB;
        /// <summary>
        /// Bound list behind the grid. RefreshTable refills it from the database, and replaces it
        /// with a filtered copy when search text is present.
        /// </summary>
        ClassList<ClassRefMeasure> _RefMeasures;
        /// <summary>
        /// Both selection results stay null until toolSelect_Click runs.
        /// </summary>
        private ClassRefMeasure _SelectedRefMeasure;

        private List<ClassRefMeasure> _SelectedRefMeasures;

        private IContainer components = null;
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
        private ToolStripTextBox toolSearch;
        private ToolStripSeparator toolStripSeparator2;

        public ClassRefMeasure SelectedRefMeasure
        {
            get { return _SelectedRefMeasure; }
        }

        public List<ClassRefMeasure> SelectedRefMeasures
        {
            get { return _SelectedRefMeasures; }
        }

        public FormRefMeasures()
        {
            InitializeComponent();
            toolAdd.Text = ClassLoc.S(205001, "") + "...";
            toolEdit.Text = ClassLoc.S(205002, "") + "...";
            toolDel.Text = ClassLoc.S(205003, "");
            toolSelect.Text = ClassLoc.S("Выбрать");
            statusInfo.Text = ClassLoc.S(111002, "") + ":";
            DB = FormMain.DBase;
            _RefMeasures = new ClassList<ClassRefMeasure>();
            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }
        /// <summary>
        /// DoEvents lets pending window messages run before the load. Add is disabled up front
        /// without the edit grant, while edit, delete and select stay off until a current row
        /// exists.
        /// </summary>
        void FormRefMeasures_Load(object sender, EventArgs e)
        {
            Application.DoEvents();
            if (!DB.Users.ActiveUser.GrantEditCatalogs)
            {
                toolAdd.Enabled = false;
            }
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            toolSelect.Enabled = false;
            // The columns are added by hand and mapped to the Name and Period properties. Setting
            // MultiSelect here overrides the false value set in InitializeComponent, because Load
            // runs after the constructor.
            grid.AutoGenerateColumns = false;
            grid.MultiSelect = true;
            grid.RowHeadersVisible = false;
            grid.Columns.Add("Name", ClassLoc.S(114001, ""));
            grid.Columns.Add("Period", ClassLoc.S("Межповерочный интервал"));
            grid.Columns["Name"].Width = 180;
            grid.Columns["Period"].Width = 110;
            grid.Columns["Name"].DataPropertyName = "Name";
            grid.Columns["Period"].DataPropertyName = "Period";
            grid.Columns["Period"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            RefreshTable();
        }
        /// <summary>
        /// Everything is switched off first, so the buttons end up off whenever there is no bound
        /// data or no current row. Select needs only a row, while edit and delete also need
        /// GrantEditCatalogs.
        /// </summary>
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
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
            toolSelect.Enabled = true;
        }
        private void toolAdd_Click(object sender, EventArgs e)
        {
            FormRefMeasure f = new FormRefMeasure(new ClassRefMeasure());
            if (f.ShowDialog(this) != DialogResult.OK) return;
            if (f.RefMeasure == null) return;
            // A return value of 0 from RefMeasureAdd is treated as failure, and the table is not
            // reloaded.
            if (DB.RefMeasureAdd(f.RefMeasure) == 0)
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine +
                                ClassLoc.S("Проверьте уникальность данных"), ClassLoc.S("Добавить"),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            RefreshTable();
        }
        private void toolEdit_Click(object sender, EventArgs e)
        {
            FormRefMeasure f = new FormRefMeasure((ClassRefMeasure)grid.CurrentRow.DataBoundItem);
            if (f.ShowDialog(this) != DialogResult.OK) return;
            if (!DB.RefMeasureEdit(f.RefMeasure))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"), ClassLoc.S(205002, ""),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The grid is only repainted, with no reload from the database.
            grid.Invalidate();
        }
        private void toolDel_Click(object sender, EventArgs e)
        {
            // The second button is the default. Only an explicit No aborts.
            if (MessageBox.Show(ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine + ClassLoc.S("Требуется подтверждение"), ClassLoc.S("Удалить"),
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No) return;
            ClassRefMeasure mes = (ClassRefMeasure)grid.CurrentRow.DataBoundItem;
            if (!DB.RefMeasureDel(mes.ID))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"),
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            RefreshTable();
        }
        private void toolSelect_Click(object sender, EventArgs e)
        {
            // The current row becomes the single result, and every selected row goes into the
            // list, in the order of grid.SelectedRows.
            _SelectedRefMeasure = (ClassRefMeasure)grid.CurrentRow.DataBoundItem;
            _SelectedRefMeasures = new List<ClassRefMeasure>();
            foreach (var row in grid.SelectedRows)
            {
                var cond = (ClassRefMeasure)((DataGridViewRow)row).DataBoundItem;
                _SelectedRefMeasures.Add(cond);
            }
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// The filter is a case-insensitive substring match on Name. For example, search "ab" keeps
        /// "Tab" and drops "Bar". Empty text keeps every row, and the status label shows the count
        /// after filtering.
        /// </summary>
        private void RefreshTable()
        {
            DB.RefMeasuresLoad(_RefMeasures);
            if (toolSearch.Text != "")
            {
                string search = toolSearch.Text.ToLower();
                var list = _RefMeasures.Where(x =>
                                              x.Name.ToLower().Contains(search)
                                        );
                _RefMeasures = new ClassList<ClassRefMeasure>(list.ToList());
            }
            grid.DataSource = _RefMeasures;
            grid.Refresh();
            statusTotal.Text = _RefMeasures.Count.ToString();
        }
        /// <summary>
        /// Searching runs only on Enter, not on every keystroke.
        /// </summary>
        private void toolSearch_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            RefreshTable();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout that also wires the Click, KeyUp, CurrentCellChanged and Load handlers.
        /// The constructor later overwrites most button texts.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormRefMeasures));
            toolStrip1 = new ToolStrip();
            toolAdd = new ToolStripButton();
            toolEdit = new ToolStripButton();
            toolDel = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            toolSearch = new ToolStripTextBox();
            toolStripSeparator2 = new ToolStripSeparator();
            toolSelect = new ToolStripButton();
            statusStrip1 = new StatusStrip();
            statusInfo = new ToolStripStatusLabel();
            statusTotal = new ToolStripStatusLabel();
            grid = new DataGridView();
            toolStrip1.SuspendLayout();
            statusStrip1.SuspendLayout();
            ((ISupportInitialize)grid).BeginInit();
            SuspendLayout();
            //
            // toolStrip1
            //
            toolStrip1.ImageScalingSize = new Size(32, 32);
            toolStrip1.Items.AddRange(new ToolStripItem[] { toolAdd, toolEdit, toolDel, toolStripSeparator1, toolSearch, toolStripSeparator2, toolSelect });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(324, 39);
            toolStrip1.TabIndex = 4;
            toolStrip1.Text = "toolStrip1";
            //
            // toolAdd
            //
            toolAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolAdd.Image = (Image)resources.GetObject("toolAdd.Image");
            toolAdd.ImageTransparentColor = Color.Magenta;
            toolAdd.Name = "toolAdd";
            toolAdd.Size = new Size(36, 36);
            toolAdd.Text = "Добавить...";
            toolAdd.Click += new EventHandler(toolAdd_Click);
            //
            // toolEdit
            //
            toolEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolEdit.Image = (Image)resources.GetObject("toolEdit.Image");
            toolEdit.ImageTransparentColor = Color.Magenta;
            toolEdit.Name = "toolEdit";
            toolEdit.Size = new Size(36, 36);
            toolEdit.Text = "Изменить...";
            toolEdit.Click += new EventHandler(toolEdit_Click);
            //
            // toolDel
            //
            toolDel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolDel.Image = (Image)resources.GetObject("toolDel.Image");
            toolDel.ImageTransparentColor = Color.Magenta;
            toolDel.Name = "toolDel";
            toolDel.Size = new Size(36, 36);
            toolDel.Text = "Удалить";
            toolDel.Click += new EventHandler(toolDel_Click);
            //
            // toolStripSeparator1
            //
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new Size(6, 39);
            //
            // toolSearch
            //
            toolSearch.AutoSize = false;
            toolSearch.Name = "toolSearch";
            toolSearch.Size = new Size(110, 39);
            toolSearch.ToolTipText = "Введите фразу и нажмите Enter";
            toolSearch.KeyUp += new KeyEventHandler(toolSearch_KeyUp);
            //
            // toolStripSeparator2
            //
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new Size(6, 39);
            //
            // toolSelect
            //
            toolSelect.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolSelect.Image = (Image)resources.GetObject("toolSelect.Image");
            toolSelect.ImageTransparentColor = Color.Magenta;
            toolSelect.Name = "toolSelect";
            toolSelect.Size = new Size(36, 36);
            toolSelect.Text = "Выбрать";
            toolSelect.Click += new EventHandler(toolSelect_Click);
            //
            // statusStrip1
            //
            statusStrip1.Items.AddRange(new ToolStripItem[] { statusInfo, statusTotal });
            statusStrip1.Location = new Point(0, 179);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new Size(324, 22);
            statusStrip1.TabIndex = 10;
            statusStrip1.Text = "statusStrip1";
            //
            // statusInfo
            //
            statusInfo.Name = "statusInfo";
            statusInfo.Size = new Size(41, 17);
            statusInfo.Text = "Всего:";
            //
            // statusTotal
            //
            statusTotal.Name = "statusTotal";
            statusTotal.Size = new Size(13, 17);
            statusTotal.Text = "0";
            //
            // grid
            //
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToResizeRows = false;
            grid.BorderStyle = BorderStyle.Fixed3D;
            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            grid.Dock = DockStyle.Fill;
            grid.Location = new Point(0, 39);
            grid.MultiSelect = false;
            grid.Name = "grid";
            grid.ReadOnly = true;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.Size = new Size(324, 140);
            grid.TabIndex = 11;
            grid.CurrentCellChanged += new EventHandler(grid_CurrentCellChanged);
            //
            // FormRefMeasures
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(324, 201);
            Controls.Add(grid);
            Controls.Add(statusStrip1);
            Controls.Add(toolStrip1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormRefMeasures";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Средства измерения";
            Load += new EventHandler(FormRefMeasures_Load);
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ((ISupportInitialize)grid).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
