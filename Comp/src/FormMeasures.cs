/*
 * Shows the measures as a searchable list that the user can add to, edit, delete from, or pick one
 * item from. RefreshTable is the single path from the database to the grid: it loads the shared
 * _Measures list, filters it by the search box, binds it and updates the total label. The load
 * handler sets up the columns, then calls RefreshTable. The grid's current-row handler turns the
 * Edit, Delete and Select buttons on or off, and those buttons read the current row's bound
 * ClassMeasure. Select stores that item and closes with OK, so callers read SelectedMeasure only
 * after an OK result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
	public class FormMeasures : Form
	{
		private ClassDB DB;
		/// <summary>
		/// Bound to the grid; it is replaced by a new, filtered list whenever the search box is not
		/// empty.
		/// </summary>
		private ClassList<ClassMeasure> _Measures;
		/// <summary>
		/// Stays null until the user presses Select.
		/// </summary>
		private ClassMeasure _SelectedMeasure;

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
		private ToolStripTextBox toolSearch;
		private ToolStripSeparator toolStripSeparator2;

		public ClassMeasure SelectedMeasure
		{
		  get{ return _SelectedMeasure; }
		}

		public FormMeasures()
		{
		  InitializeComponent();
		  DB = FormMain.DBase;
		  _Measures = new ClassList<ClassMeasure>();
		  ClassUI.AdjustForm( this );
		  ClassKeyPressed.ControlForm( FormMain.Conf, this );
		  ClassLoc.Translate( this );
		}

		private void FormMeasures_Load(object sender, EventArgs e)
		{
		  Application.DoEvents();

		  // Users without the catalog-edit right can still browse and select, but cannot add.
		  if( DB.Users.ActiveUser.GrantEditCatalogs == false )
		  {
		    toolAdd.Enabled = false;
		  }

		  toolEdit.Enabled = false;
		  toolDel.Enabled = false;
		  toolSelect.Enabled = false;

		  // The columns are built by hand, and DataPropertyName links each one to a ClassMeasure
		  // property by name.
		  grid.AutoGenerateColumns = false;
		  grid.RowHeadersVisible = false;

		  grid.Columns.Add("Name", ClassLoc.S( "Наименование" ));
		  grid.Columns.Add("Num", ClassLoc.S( "Инв. номер" ));
		  grid.Columns.Add("DT", ClassLoc.S( "Дата поверки" ));
		  grid.Columns.Add("Place", ClassLoc.S( "Рабочее место" ));
		  grid.Columns["Name"].Width = 160;
		  grid.Columns["Num"].Width = 90;
		  grid.Columns["DT"].Width = 80;
		  grid.Columns["Place"].Width = 160;

		  grid.Columns["Name"].DataPropertyName = "MeasureName";
		  grid.Columns["Num"].DataPropertyName = "Num";
		  grid.Columns["DT"].DataPropertyName = "DT";
		  grid.Columns["Place"].DataPropertyName = "PlaceName";
		  grid.Columns["DT"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

		  RefreshTable();
		}

		private void grid_CurrentCellChanged(object sender, EventArgs e)
		{
			// Everything is disabled first, so the buttons stay off when there is no data source
			// or no current row; the click handlers rely on CurrentRow not being null.
			toolEdit.Enabled = false;
			toolDel.Enabled = false;
			toolSelect.Enabled = false;
			if( grid.DataSource == null )
			{
				return;
			}
			if( grid.CurrentRow == null )
			{
				return;
			}
			if( DB.Users.ActiveUser.GrantEditCatalogs == true )
			{
				toolEdit.Enabled = true;
			  toolDel.Enabled = true;
			}

			toolSelect.Enabled = true;
		}

		private void toolAdd_Click(object sender, EventArgs e)
		{
			var frm = new FormMeasure( new ClassMeasure() );
			if( frm.ShowDialog( this ) != DialogResult.OK )
			{
				return;
			}

			// MeasureAdd returning 0 is treated as a failure, and the message suggests a duplicate
			// as the likely cause.
			if( DB.MeasureAdd( frm.Measure ) == 0 )
			{
				MessageBox.Show(
					ClassLoc.S("Сбой при выполнении") +
					Environment.NewLine +
					ClassLoc.S("Проверьте уникальность данных"),
				  ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}

			RefreshTable();
		}

		private void toolEdit_Click(object sender, EventArgs e)
		{
		  // The current row's item is passed to the edit dialog directly.
		  var measOld = (ClassMeasure)grid.CurrentRow.DataBoundItem;
		  var frm = new FormMeasure( measOld );
		  if( frm.ShowDialog( this ) != DialogResult.OK )
		  {
		    return;
		  }
		  if( DB.MeasureEdit( frm.Measure ) == false )
		  {
		  	MessageBox.Show(
		  		ClassLoc.S("Сбой при выполнении") +
		  		Environment.NewLine +
		  		ClassLoc.S("Проверьте уникальность данных"),
		  	  ClassLoc.S(205002, ""),
		  	  MessageBoxButtons.OK, MessageBoxIcon.Warning );
		    return;
		  }
		  // On success the grid is only repainted, not reloaded, so the row shows whatever the
		  // bound object now holds.
		  grid.Invalidate();
		}

		private void toolDel_Click(object sender, EventArgs e)
		{
			// Button2 (No) is the default, so pressing Enter does not delete.
			if( MessageBox.Show(
			  ClassLoc.S("Данные будут удалены без возможности восстановления") +
			  Environment.NewLine + ClassLoc.S("Требуется подтверждение"),
			  ClassLoc.S("Удалить"), MessageBoxButtons.YesNo,
			  MessageBoxIcon.Question, MessageBoxDefaultButton.Button2 )
				== DialogResult.No )
			{
				return;
			}

			var record = (ClassMeasure)grid.CurrentRow.DataBoundItem;
			if( DB.MeasureDel( record.ID ) == false )
			{
				MessageBox.Show(
					ClassLoc.S("Сбой при выполнении"),
				  ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Warning );
				return;
			}

			// The list is reloaded after the delete, which also brings the total count up to date.
			RefreshTable();
		}

		private void toolSelect_Click(object sender, EventArgs e)
		{
			// The form closes with OK so that the caller's ShowDialog returns OK and can read
			// SelectedMeasure.
			_SelectedMeasure = (ClassMeasure)grid.CurrentRow.DataBoundItem;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void RefreshTable()
		{
		  DB.MeasuresLoad( _Measures );

		  // фильтр
		  if( toolSearch.Text != "" )
		  {
		    // The match ignores case and is a substring test on either the name or the inventory
		    // number; for example "ab" matches Num "XAB-1".
		    string searchText = toolSearch.Text.ToLower();
		    var list = from x in _Measures
		               where x.MeasureName.ToLower().Contains( searchText )
		               || x.Num.ToLower().Contains( searchText )
		               select x;
		    // With an empty search box this step is skipped, and the grid shows the whole loaded
		    // list.
		    _Measures = new ClassList<ClassMeasure>( list.ToList() );
		  }

		  grid.DataSource = _Measures;
		  grid.Refresh();
		  // Shows the count after filtering, not the number of rows in the database.
		  statusTotal.Text = _Measures.Count.ToString();
		}

		private void toolSearch_KeyUp(object sender, KeyEventArgs e)
		{
		  // The search runs only when Enter is released, not on every keystroke.
		  if( e.KeyCode != Keys.Return )
		  {
		    return;
		  }
		  RefreshTable();
		}

		protected override void Dispose(bool disposing)
		{
		  if( disposing && components != null )
		  {
		    components.Dispose();
		  }
		  base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
		  var resources = new ComponentResourceManager( typeof( FormMeasures ) );
		  this.toolStrip1 = new ToolStrip();
		  this.toolAdd = new ToolStripButton();
		  this.toolEdit = new ToolStripButton();
		  this.toolDel = new ToolStripButton();
		  this.toolStripSeparator1 = new ToolStripSeparator();
		  this.toolSearch = new ToolStripTextBox();
		  this.toolStripSeparator2 = new ToolStripSeparator();
		  this.toolSelect = new ToolStripButton();
		  this.statusStrip1 = new StatusStrip();
		  this.statusInfo = new ToolStripStatusLabel();
		  this.statusTotal = new ToolStripStatusLabel();
		  this.grid = new DataGridView();
		  this.toolStrip1.SuspendLayout();
		  this.statusStrip1.SuspendLayout();
		  ((ISupportInitialize)this.grid).BeginInit();
		  this.SuspendLayout();
		  //
		  // toolStrip1
		  //
		  this.toolStrip1.ImageScalingSize = new Size( 32, 32 );
		  this.toolStrip1.Items.AddRange( new ToolStripItem[] {
		    this.toolAdd,
		    this.toolEdit,
		    this.toolDel,
		    this.toolStripSeparator1,
		    this.toolSearch,
		    this.toolStripSeparator2,
		    this.toolSelect } );
		  this.toolStrip1.Location = new Point( 0, 0 );
		  this.toolStrip1.Name = "toolStrip1";
		  this.toolStrip1.Size = new Size( 504, 39 );
		  this.toolStrip1.TabIndex = 4;
		  this.toolStrip1.Text = "toolStrip1";
		  //
		  // toolAdd
		  //
		  this.toolAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
		  this.toolAdd.Image = (Image)resources.GetObject( "toolAdd.Image" );
		  this.toolAdd.ImageTransparentColor = Color.Magenta;
		  this.toolAdd.Name = "toolAdd";
		  this.toolAdd.Size = new Size( 36, 36 );
		  this.toolAdd.Text = "Добавить...";
		  this.toolAdd.Click += new EventHandler( this.toolAdd_Click );
		  //
		  // toolEdit
		  //
		  this.toolEdit.DisplayStyle = ToolStripItemDisplayStyle.Image;
		  this.toolEdit.Image = (Image)resources.GetObject( "toolEdit.Image" );
		  this.toolEdit.ImageTransparentColor = Color.Magenta;
		  this.toolEdit.Name = "toolEdit";
		  this.toolEdit.Size = new Size( 36, 36 );
		  this.toolEdit.Text = "Изменить...";
		  this.toolEdit.Click += new EventHandler( this.toolEdit_Click );
		  //
		  // toolDel
		  //
		  this.toolDel.DisplayStyle = ToolStripItemDisplayStyle.Image;
		  this.toolDel.Image = (Image)resources.GetObject( "toolDel.Image" );
		  this.toolDel.ImageTransparentColor = Color.Magenta;
		  this.toolDel.Name = "toolDel";
		  this.toolDel.Size = new Size( 36, 36 );
		  this.toolDel.Text = "Удалить";
		  this.toolDel.Click += new EventHandler( this.toolDel_Click );
		  //
		  // toolStripSeparator1
		  //
		  this.toolStripSeparator1.Name = "toolStripSeparator1";
		  this.toolStripSeparator1.Size = new Size( 6, 39 );
		  //
		  // toolSearch
		  //
		  this.toolSearch.AutoSize = false;
		  this.toolSearch.Name = "toolSearch";
		  this.toolSearch.Size = new Size( 110, 39 );
		  this.toolSearch.ToolTipText = "Введите фразу и нажмите Enter";
		  this.toolSearch.KeyUp += new KeyEventHandler( this.toolSearch_KeyUp );
		  //
		  // toolStripSeparator2
		  //
		  this.toolStripSeparator2.Name = "toolStripSeparator2";
		  this.toolStripSeparator2.Size = new Size( 6, 39 );
		  //
		  // toolSelect
		  //
		  this.toolSelect.DisplayStyle = ToolStripItemDisplayStyle.Image;
		  this.toolSelect.Image = (Image)resources.GetObject( "toolSelect.Image" );
		  this.toolSelect.ImageTransparentColor = Color.Magenta;
		  this.toolSelect.Name = "toolSelect";
		  this.toolSelect.Size = new Size( 36, 36 );
		  this.toolSelect.Text = "Выбрать";
		  this.toolSelect.Click += new EventHandler( this.toolSelect_Click );
		  //
		  // statusStrip1
		  //
		  this.statusStrip1.Items.AddRange( new ToolStripItem[] {
		    this.statusInfo,
		    this.statusTotal } );
		  this.statusStrip1.Location = new Point( 0, 199 );
		  this.statusStrip1.Name = "statusStrip1";
		  this.statusStrip1.Size = new Size( 504, 22 );
		  this.statusStrip1.TabIndex = 10;
		  this.statusStrip1.Text = "statusStrip1";
		  //
		  // statusInfo
		  //
		  this.statusInfo.Name = "statusInfo";
		  this.statusInfo.Size = new Size( 41, 17 );
		  this.statusInfo.Text = "Всего:";
		  //
		  // statusTotal
		  //
		  this.statusTotal.Name = "statusTotal";
		  this.statusTotal.Size = new Size( 13, 17 );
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
		  this.grid.Location = new Point( 0, 39 );
		  this.grid.MultiSelect = false;
		  this.grid.Name = "grid";
		  this.grid.ReadOnly = true;
		  this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		  this.grid.Size = new Size( 504, 160 );
		  this.grid.TabIndex = 11;
		  this.grid.CurrentCellChanged += new EventHandler( this.grid_CurrentCellChanged );
		  //
		  // FormMeasures
		  //
		  this.AutoScaleDimensions = new SizeF( 6F, 13F );
		  this.AutoScaleMode = AutoScaleMode.Font;
		  this.ClientSize = new Size( 504, 221 );
		  this.Controls.Add( this.grid );
		  this.Controls.Add( this.statusStrip1 );
		  this.Controls.Add( this.toolStrip1 );
		  this.Icon = (Icon)resources.GetObject( "$this.Icon" );
		  this.MaximizeBox = false;
		  this.MinimizeBox = false;
		  this.Name = "FormMeasures";
		  this.ShowInTaskbar = false;
		  this.StartPosition = FormStartPosition.CenterParent;
		  this.Text = "Наличие средств измерения";
		  this.Load += new EventHandler( this.FormMeasures_Load );
		  this.toolStrip1.ResumeLayout( false );
		  this.toolStrip1.PerformLayout();
		  this.statusStrip1.ResumeLayout( false );
		  this.statusStrip1.PerformLayout();
		  ((ISupportInitialize)this.grid).EndInit();
		  this.ResumeLayout( false );
		  this.PerformLayout();
		}
	}
}
