/*
 * Shows the work records held by the shared database in a read-only grid, and lets the user add,
 * edit and delete them or pick one and return it to the caller. The Load handler builds the single
 * Name column and calls RefreshTable, which fills _Works through DB and binds it to the grid.
 * Whenever the current cell changes, the toolbar buttons are switched on or off from the current
 * row and the active user's GrantEditCatalogs grant. Add and edit open a FormWork dialog, then
 * write through DB and show a message if that fails. Select stores the current row in SelectedWork
 * and closes with OK, so callers should read SelectedWork only after ShowDialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Comp
{
    public class FormWorks : Form
    {
        private ClassDB DB;
        private ClassList<ClassWork> _Works;
        /// <summary>
        /// Assigned only in toolSelect_Click, so it stays null if the form closes any other way.
        /// </summary>
        private ClassWork _SelectedWork;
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

        public ClassWork SelectedWork
        {
            get =>
                _SelectedWork;
        }

        public FormWorks()
        {
            InitializeComponent();
            DB = FormMain.DBase;
            _Works = new ClassList<ClassWork>();
            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }

        private void FormWorks_Load(object sender, EventArgs e)
        {
            Application.DoEvents();
            // Add depends only on the grant, while edit, delete and select stay off until
            // grid_CurrentCellChanged finds a current row.
            if (!DB.Users.ActiveUser.GrantEditCatalogs)
            {
                toolAdd.Enabled = false;
            }
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            toolSelect.Enabled = false;
            grid.AutoGenerateColumns = false;
            // This overrides the MultiSelect = false set in InitializeComponent, yet every handler
            // acts only on CurrentRow.
            grid.MultiSelect = true;
            grid.RowHeadersVisible = false;
            grid.Columns.Add("Name", ClassLoc.S(114001, ""));
            grid.Columns["Name"].Width = 180;
            grid.Columns["Name"].DataPropertyName = "Name";
            RefreshTable();
        }

        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            toolEdit.Enabled = false;
            toolDel.Enabled = false;
            toolSelect.Enabled = false;
            // Each early return leaves all three row buttons disabled, so the edit, delete and
            // select handlers, which dereference CurrentRow, can only run while a row exists.
            if (grid.DataSource == null)
            {
                return;
            }
            if (grid.CurrentRow == null)
            {
                return;
            }
            if (DB.Users.ActiveUser.GrantEditCatalogs)
            {
                toolEdit.Enabled = true;
                toolDel.Enabled = true;
            }
            toolSelect.Enabled = true;
        }

        private void toolAdd_Click(object sender, EventArgs e)
        {
            var b = new FormWork(new ClassWork());
            if (b.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            if (b.Work == null)
            {
                return;
            }
            // A zero result from WorkAdd counts as failure, and the table is not reloaded in that
            // case.
            if (DB.WorkAdd(b.Work) == 0)
            {
                MessageBox.Show(string.Format("{0}{1}{2}", ClassLoc.S("Сбой при выполнении"), Environment.NewLine, ClassLoc.S("Проверьте уникальность данных")), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            RefreshTable();
        }

        private void toolEdit_Click(object sender, EventArgs e)
        {
        var b =	new FormWork((ClassWork)grid.CurrentRow.DataBoundItem);
        if (b.ShowDialog(this) != DialogResult.OK)
        {
        return;
        }
        // On success only a repaint follows and there is no reload; on failure the table is
        // reloaded from the database instead.
        if (!DB.WorkEdit(b.Work))
        {
        MessageBox.Show(string.Format("{0}{1}{2}", ClassLoc.S("Сбой при выполнении"), Environment.NewLine, ClassLoc.S("Проверьте уникальность данных")), ClassLoc.S(205002, ""), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        RefreshTable();
        return;
        }
        grid.Invalidate();
        }

    	private void toolDel_Click(object sender, EventArgs e)
    	{
    		// The second button, No, is the default, so pressing Enter cancels the deletion.
    		if (MessageBox.Show(string.Format("{0}{1}{2}", ClassLoc.S("Данные будут удалены без возможности восстановления"), Environment.NewLine, ClassLoc.S("Требуется подтверждение")), ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
    		{
    			return;
    		}
    		var b = (ClassWork)grid.CurrentRow.DataBoundItem;
    		// The row is deleted by its ID, and the grid is reloaded only if that succeeds.
    		if (!DB.WorkDel(b.ID))
    		{
    			MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
    			return;
    		}
    		RefreshTable();
    	}

    	private void toolSelect_Click(object sender, EventArgs e)
    	{
    		_SelectedWork = (ClassWork)grid.CurrentRow.DataBoundItem;
    		// Setting DialogResult before Close makes ShowDialog return OK to the caller.
    		DialogResult = DialogResult.OK;
    		Close();
    	}

    	private void RefreshTable()
    	{
    		// The same _Works instance is passed to WorksLoad each time and then bound again, and
    		// its Count becomes the total shown in the status bar.
    		DB.WorksLoad(_Works);
    		grid.DataSource = _Works;
    		grid.Refresh();
    		statusTotal.Text = _Works.Count.ToString();
    	}

    	protected override void Dispose(bool disposing)
    	{
    		if (disposing && (components != null))
    		{
    			components.Dispose();
    		}
    		base.Dispose(disposing);
    	}

    	/// <summary>
    	/// The toolbar Click handlers, CurrentCellChanged and Load are wired here, so the form
    	/// depends on this method running first in the constructor.
    	/// </summary>
    	private void InitializeComponent()
    	{
    		ComponentResourceManager b = new ComponentResourceManager(typeof(FormWorks));
    		toolStrip1 = new ToolStrip();
    		toolAdd = new ToolStripButton();
    		toolEdit = new ToolStripButton();
    		toolDel = new ToolStripButton();
    		toolStripSeparator1 = new ToolStripSeparator();
    		toolSelect = new ToolStripButton();
    		statusStrip1 = new StatusStrip();
    		statusInfo = new ToolStripStatusLabel();
    		statusTotal = new ToolStripStatusLabel();
    		grid = new DataGridView();
    		toolStrip1.SuspendLayout();
    		statusStrip1.SuspendLayout();
    		((ISupportInitialize)grid).BeginInit();
    		SuspendLayout();
    		toolStrip1.ImageScalingSize = new Size(32, 32);
    		toolStrip1.Items.AddRange(new ToolStripItem[] { toolAdd, toolEdit, toolDel, toolStripSeparator1, toolSelect });
    		toolStrip1.Location = new Point(0, 0);
    		toolStrip1.Name = "toolStrip1";
    		toolStrip1.Size = new Size(264, 39);
    		toolStrip1.TabIndex = 4;
    		toolStrip1.Text = "toolStrip1";
    		toolAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
    		toolAdd.Image = (Image)b.GetObject("toolAdd.Image");
    		toolAdd.ImageTransparentColor = Color.Magenta;
    		toolAdd.Name = "toolAdd";
    		toolAdd.Size = new Size(36, 36);
    		toolAdd.Text = "Добавить...";
    		toolAdd.Click += new EventHandler(toolAdd_Click);
    		toolEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
    		toolEdit.Image = (Image)b.GetObject("toolEdit.Image");
    		toolEdit.ImageTransparentColor = Color.Magenta;
    		toolEdit.Name = "toolEdit";
    		toolEdit.Size = new Size(36, 36);
    		toolEdit.Text = "Изменить...";
    		toolEdit.Click += new EventHandler(toolEdit_Click);
    		toolDel.DisplayStyle = ToolStripItemDisplayStyle.Image;
    		toolDel.Image = (Image)b.GetObject("toolDel.Image");
    		toolDel.ImageTransparentColor = Color.Magenta;
    		toolDel.Name = "toolDel";
    		toolDel.Size = new Size(36, 36);
    		toolDel.Text = "Удалить";
    		toolDel.Click += new EventHandler(toolDel_Click);
    		toolStripSeparator1.Name = "toolStripSeparator1";
    		toolStripSeparator1.Size = new Size(6, 39);
    		toolSelect.DisplayStyle = ToolStripItemDisplayStyle.Image;
    		toolSelect.Image = (Image)b.GetObject("toolSelect.Image");
    		toolSelect.ImageTransparentColor = Color.Magenta;
    		toolSelect.Name = "toolSelect";
    		toolSelect.Size = new Size(36, 36);
    		toolSelect.Text = "Выбрать";
    		toolSelect.Click += new EventHandler(toolSelect_Click);
    		statusStrip1.Items.AddRange(new ToolStripItem[] { statusInfo, statusTotal });
    		statusStrip1.Location = new Point(0, 179);
    		statusStrip1.Name = "statusStrip1";
    		statusStrip1.Size = new Size(264, 22);
    		statusStrip1.TabIndex = 10;
    		statusStrip1.Text = "statusStrip1";
    		statusInfo.Name = "statusInfo";
    		statusInfo.Size = new Size(41, 17);
    		statusInfo.Text = "Всего:";
    		statusTotal.Name = "statusTotal";
    		statusTotal.Size = new Size(13, 17);
    		statusTotal.Text = "0";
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
    		grid.Size = new Size(264, 140);
    		grid.TabIndex = 11;
    		grid.CurrentCellChanged += new EventHandler(grid_CurrentCellChanged);
    		AutoScaleDimensions = new SizeF(6f, 13f);
    		AutoScaleMode = AutoScaleMode.Font;
    		ClientSize = new Size(264, 201);
    		Controls.Add(grid);
    		Controls.Add(statusStrip1);
    		Controls.Add(toolStrip1);
    		Icon = (Icon)b.GetObject("$this.Icon");
    		MaximizeBox = false;
    		MinimizeBox = false;
    		Name = "FormWorks";
    		ShowInTaskbar = false;
    		StartPosition = FormStartPosition.CenterParent;
    		Text = "Виды работ";
    		Load += new EventHandler(FormWorks_Load);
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
