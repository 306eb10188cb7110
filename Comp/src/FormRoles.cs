/*
 * A dialog that lists the database's user roles in a grid. Users can add, edit and delete roles,
 * or pick one, which is returned through SelectedRole with an OK result. Load builds three columns
 * bound by property name, then binds the grid to DB.Roles after RolesLoad. The edit and delete
 * handlers call the database and only redraw the grid. CurrentCellChanged gates the buttons:
 * Select needs a current row, and Edit and Delete also need the active user's GrantAdm flag.
 */
using System;
using System.Windows.Forms;

namespace Comp
	{
	/// <summary>
	/// Роли пользователей системы (выбор из списка)
	/// </summary>
	public partial class FormRoles : Form
		{
		private ClassDB DB;
		private ClassRole _SelectedRole; // выбранная роль

		// СВОЙСТВА
		public ClassRole SelectedRole { get { return _SelectedRole; } }

		// КОНСТРУКТОР
		public FormRoles()
			{
			InitializeComponent();
			// начальная локализация
			toolAdd.Text=ClassLoc.S("Добавить")+"...";
			toolEdit.Text=ClassLoc.S("Изменить")+"...";
			toolDel.Text=ClassLoc.S("Удалить");
			toolSelect.Text=ClassLoc.S("Выбрать");
			DB=FormMain.DBase;
			ClassUI.AdjustForm(this); // меняем шрифт формы
			ClassKeyPressed.ControlForm(FormMain.Conf,this);
			// локализация
			ClassLoc.Translate(this);
			}

		// ПРОЦЕДУРЫ
		private void FormRoles_Load(object sender, EventArgs e)
			{ // загрузка формы
			// Processes pending window messages before the grid is built and the roles are loaded.
			Application.DoEvents();
			// The row buttons start disabled; grid_CurrentCellChanged enables them once a current
			// row exists.
			toolEdit.Enabled=false;
			toolDel.Enabled=false;
			toolSelect.Enabled=false;
			// With auto-generation off, only the three columns added below appear. Each is bound
			// through DataPropertyName to the role property of the same name.
			grid.AutoGenerateColumns=false;
			grid.MultiSelect=false;
			grid.RowHeadersVisible=false;
			grid.Columns.Add("Name",ClassLoc.S("Имя роли"));
			grid.Columns.Add("GrantsCount",ClassLoc.S("Число полномочий"));
			grid.Columns.Add("Note",ClassLoc.S("Примечание"));
			grid.Columns["Name"].Width=120;
			grid.Columns["GrantsCount"].Width=80;
			grid.Columns["Note"].Width=120;
			grid.Columns["Name"].DataPropertyName="Name";
			grid.Columns["GrantsCount"].DataPropertyName="GrantsCount";
			grid.Columns["Note"].DataPropertyName="Note";
			grid.Columns["GrantsCount"].DefaultCellStyle.Alignment=DataGridViewContentAlignment.MiddleCenter;
			// DB.Roles must be filled before binding, and the status count is read from the same
			// list.
			DB.RolesLoad();
			grid.DataSource=DB.Roles;
			grid.Refresh();
			statusCount.Text=DB.Roles.Count.ToString();
			}

		private void toolAdd_Click(object sender, EventArgs e)
			{ // новая роль
			FormRole frm=new FormRole(new ClassRole());
			if(frm.ShowDialog(this)!=DialogResult.OK) return;
			grid.DataSource=DB.Roles;
			grid.Refresh();
			statusCount.Text=DB.Roles.Count.ToString();
			}

		private void toolEdit_Click(object sender, EventArgs e)
			{ // изменить данные
			// CurrentRow is non-null here because this button is only enabled while a current row
			// exists. The bound role object itself goes to FormRole and then to RoleEdit.
			ClassRole obj=(ClassRole)grid.CurrentRow.DataBoundItem;
			FormRole frm = new FormRole(obj);
			if(frm.ShowDialog(this)!=DialogResult.OK) return;
			// выполняем запрос
			if(!DB.RoleEdit(obj))
				{ // если ошибка
				MessageBox.Show(ClassLoc.S("Сбой при выполнении")+Environment.NewLine
							+ClassLoc.S("Проверьте уникальность данных"),
							ClassLoc.S(205002, "BD"),MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
				}
			// Invalidate only repaints the grid so the bound values are shown again; it does not
			// reload from the database.
			grid.Invalidate();
			}

		private void toolDel_Click(object sender, EventArgs e)
			{ // удалить данные
			ClassRole obj=(ClassRole)grid.CurrentRow.DataBoundItem;
			// Button2 makes No the default answer, so pressing Enter cancels the deletion.
			if(MessageBox.Show(ClassLoc.S("Данные будут удалены без возможности восстановления")+Environment.NewLine
				+ClassLoc.S("Требуется подтверждение"),
					ClassLoc.S("Удалить"),MessageBoxButtons.YesNo,MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button2)==DialogResult.No) return;
			if(!DB.RoleDel(obj))
				{ // если ошибка
				MessageBox.Show(ClassLoc.S("Сбой при выполнении"),ClassLoc.S("Удалить"),
				                        MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
				}
			grid.Invalidate();
			// The count is read again from DB.Roles after a successful deletion.
			statusCount.Text=DB.Roles.Count.ToString();
			}

		private void toolSelect_Click(object sender, EventArgs e)
			{ // выбрать
			_SelectedRole=(ClassRole)grid.CurrentRow.DataBoundItem;
			DialogResult=DialogResult.OK;
			Close();
			}

		private void grid_CurrentCellChanged(object sender, EventArgs e)
			{ // изменяется текущая ячейка
			toolEdit.Enabled=false;
			toolDel.Enabled=false;
			toolSelect.Enabled=false;
			if(grid.DataSource==null) return;
			if(grid.CurrentRow==null) return;
			// Editing and deleting need the GrantAdm flag, while selecting only needs a current
			// row.
			if(DB.Users.ActiveUser.GrantAdm)
				{
				toolEdit.Enabled=true;
				toolDel.Enabled=true;
				}
			toolSelect.Enabled=true;
			}
		}
	}
