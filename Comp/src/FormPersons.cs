/*
 * Lists people from the database in a read-only grid, lets the user add, edit and delete them
 * through a person dialog, and hands the highlighted rows back to the caller. RefreshTable is the
 * one load path: it refills _Persons, drops hidden people unless the toggle is on, attaches
 * positions and department objects, applies the search text, then rebinds the grid and updates the
 * count. Add and delete change the in-memory list only after the database call succeeds. A caller
 * reads SelectedPerson and SelectedPersons after the form closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Net.NetworkInformation;

namespace Comp {
	public partial class FormPersons : Form {
		/// <summary>
		/// A search replaces this with a new filtered list, so the grid's DataSource must be
		/// reassigned after every refresh.
		/// </summary>
		private ClassList<ClassPerson> _Persons;
		private ClassPerson _SelectedPerson;
		/// <summary>
		/// Stays null until Select is clicked, so callers should read it only after an OK result.
		/// </summary>
		private List<ClassPerson> _SelectedPersons;
		public ClassPerson SelectedPerson { get { return _SelectedPerson; } }
		public List<ClassPerson> SelectedPersons { get { return _SelectedPersons; } }

		public FormPersons() {
			InitializeComponent();
			//
			this.Text = ClassLoc.S(106003);
			toolAdd.Text = ClassLoc.S("Добавить");
			toolDel.Text = ClassLoc.S("Удалить");
			toolSelect.Text = ClassLoc.S("Выбрать");
			statusInfo.Text = ClassLoc.S(190002) + ":";
			// Created here, before Load, so the first RefreshTable has a list to fill.
			_Persons = new ClassList<ClassPerson>();
			ClassUI.AdjustForm(this);
			ClassKeyPressed.ControlForm(FormMain.Conf, this);
			ClassLoc.Translate(this);
		}

		private void FormPersons_Load(object sender, EventArgs e) {
			Application.DoEvents();
			toolDel.Enabled = false;
			toolSelect.Enabled = false;
			//
			grid.AllowUserToOrderColumns = true;
			grid.AutoGenerateColumns = false;
			grid.MultiSelect = true;
			grid.RowHeadersVisible = false;
			grid.Columns.Clear();
			grid.Columns.Add("FIO",ClassLoc.S(190001)); //Ф.И.О.
			grid.Columns.Add("LastName", ClassLoc.S(190003)); //Фамилия
			grid.Columns.Add("FirstName", ClassLoc.S(190004)); //Имя
			grid.Columns.Add("SecondName", ClassLoc.S(190005)); //Отчество
			grid.Columns.Add("Qualification", ClassLoc.S("Квалификация"));
			grid.Columns.Add("Position",ClassLoc.S(190006)); //Должность
			grid.Columns.Add("Dept", ClassLoc.S("Подразделение"));
			grid.Columns.Add("Email",ClassLoc.S("E-mail"));
			//Изменяем ширину
			grid.Columns["FIO"].Width=110;
			grid.Columns["LastName"].Width=80;
			grid.Columns["FirstName"].Width=80;
			grid.Columns["SecondName"].Width=80;
			grid.Columns["Qualification"].Width = 110;
			grid.Columns["Position"].Width=110;
			grid.Columns["Dept"].Width=110;
			grid.Columns["Email"].Width= 90;
			//Устанавливаем источники данных
			grid.Columns["FIO"].DataPropertyName="FIO";
			grid.Columns["LastName"].DataPropertyName="LastName";
			grid.Columns["FirstName"].DataPropertyName="FirstName";
			grid.Columns["SecondName"].DataPropertyName="SecondName";
			grid.Columns["Qualification"].DataPropertyName="Qualification";
			grid.Columns["Position"].DataPropertyName="Position";
			// The Dept column shows DeptFullName, not the Dept object, and only these eight
			// columns appear because AutoGenerateColumns is off.
			grid.Columns["Dept"].DataPropertyName="DeptFullName";
			grid.Columns["Email"].DataPropertyName="Email";
			//
			RefreshTable();
			// When nothing is left after loading and filtering, a placeholder person with LastName
			// "-" is bound as the only row, and the 40 ms timer removes it at index 0.
			if (_Persons.Count==0) {
				//Add first row
				ClassPerson P=new ClassPerson();
				P.LastName = "-";
				_Persons.Add(P);
				timer1.Start();
				grid.DataSource = _Persons;
				grid.Refresh();
			}
		}//FormPersons_Load

		/// <summary>
		/// Edit, Delete and Select are enabled only while the grid is bound and has a current row;
		/// any other state leaves all three disabled.
		/// </summary>
		private void grid_CurrentCellChanged(object sender,EventArgs e) {
			toolEdit.Enabled=false;
			toolDel.Enabled=false;
			toolSelect.Enabled = false;
			if (grid.DataSource==null) return;
			if (grid.CurrentRow==null) return;
			toolEdit.Enabled=true;
			toolDel.Enabled=true;
			toolSelect.Enabled = true;
		}

		private void toolAdd_Click(object sender,EventArgs e) {
			//Добавить сотрудника 
			ClassPerson P = new ClassPerson();
			FormPerson Form = new FormPerson(P, false);
			if (Form.ShowDialog(this) != DialogResult.OK) return;
			//
			int PersonID=FormMain.DBase.PersonAdd(P);
			// PersonAdd returns 0 on failure and otherwise the new record's ID, which is copied
			// onto the object below.
			if (PersonID == 0) {
				MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			//Set new record ID
			P.ID = PersonID;
			//Добавить в текущий список
			_Persons.Add(P);
			// The appended person is expected in the last row; making it current also fires
			// CurrentCellChanged, which re-enables the row buttons.
			grid.CurrentCell= grid.Rows[grid.RowCount-1].Cells[0];
			statusCount.Text = _Persons.Count.ToString();
		}//toolAdd_Click

		private void toolEdit_Click(object sender,EventArgs e) {
			//Редактировать текущего сотрудника
			ClassPerson Person=(ClassPerson) grid.CurrentRow.DataBoundItem;
			//
			FormPerson Form=new FormPerson(Person, false);
			if (Form.ShowDialog(this)!=DialogResult.OK) return;
			//Сохранить запись
			if (!FormMain.DBase.PersonEdit(Person)) {
				MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"), ClassLoc.S(205002), MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			//Обновить данные в строке таблицы
			grid.Invalidate();
		} //toolEdit_Click

		/// <summary>
		/// Button2 (No) is the default, so pressing Enter cancels and only an explicit Yes deletes.
		/// </summary>
		private void toolDel_Click(object sender,EventArgs e) {
			//Удалить текущего сотрудника
            if (MessageBox.Show(ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine + ClassLoc.S("Требуется подтверждение"),
					ClassLoc.S("Удалить"), 
					MessageBoxButtons.YesNo, 
					MessageBoxIcon.Question,
					MessageBoxDefaultButton.Button2)== DialogResult.No) return;
			//
			ClassPerson Person=(ClassPerson) grid.CurrentRow.DataBoundItem;
			// The person leaves the list only if the database delete succeeds; on failure the row
			// stays.
			if (!FormMain.DBase.PersonDel(Person.ID)) {
				MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"),MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			//Удалить из списка
			_Persons.Remove(Person);
			statusCount.Text = _Persons.Count.ToString();
		} //toolDel_Click

		/// <summary>
		/// SelectedPerson is the current row, while SelectedPersons holds every highlighted row,
		/// since Load turns MultiSelect on.
		/// </summary>
		private void toolSelect_Click(object sender,EventArgs e) {
			//Return selected record
			_SelectedPerson=(ClassPerson) grid.CurrentRow.DataBoundItem;
			//
			_SelectedPersons = new List<ClassPerson>();
			foreach (DataGridViewRow R in grid.SelectedRows) {
				_SelectedPersons.Add((ClassPerson)R.DataBoundItem);
			}
			//
			DialogResult = DialogResult.OK;
			Close();
		} //toolSelect_Click

		private void timer1_Tick(object sender,EventArgs e) {
			// Stopped first so the placeholder at index 0 is removed once, not on every 40 ms
			// tick.
			timer1.Stop();
			_Persons.RemoveAt(0);
		}

		private void toolSearch_KeyUp(object sender, KeyEventArgs e) {
			// The search runs only on Enter; typing alone does not filter.
			if (e.KeyCode != Keys.Return) return;
			//else refresh
			RefreshTable();
		} //toolSearch_KeyUp

		private void RefreshTable() {
			//Обновить список сотрудников
			FormMain.DBase.PersonsLoad(_Persons);
			//Удалить свернутые записи, если необходимо
			if (!toolShowHidden.Checked) {
				// Walks backwards so RemoveAt never shifts an index that has not been checked yet.
				for (int i = _Persons.Count - 1; i >= 0; i--) {
					if (_Persons[i].Hidden) _Persons.RemoveAt(i);
				} 
            }
			//Загрузить должности
			var PersonPositions= new List<ClassPersonPosition>();
			FormMain.DBase.PersonPositionsLoad(PersonPositions);
			foreach (ClassPersonPosition PersonPosition in PersonPositions) {
				//Find person for this position
				ClassPerson Person = _Persons.FirstOrDefault(x => x.ID == PersonPosition.Person.ID);
				if (Person!= null) {
					Person.PersonPositions.Add(PersonPosition);
				}
			}

			//Загрузить имена отделов
			ClassCash.RefreshDepts();
			foreach (var Person in _Persons) {
				// Dept ID 0 means no department; for other IDs the cached department replaces the
				// person's Dept so its full name can be shown, and unknown IDs keep the old
				// object.
				if (Person.Dept.ID !=0) {
					var Dept = ClassCash.Depts.Find(Person.Dept.ID);
					if (Dept != null) Person.Dept= Dept;
				}
			}
			//Поиск
			if (toolSearch.Text != "") {
				// Matching is a case-insensitive substring test over six text fields, so "iv"
				// matches a last name "Ivanov"; Email and FIO are not searched.
				var Value = toolSearch.Text.ToLower();
				var Persons = _Persons
					.Where(x => x.FirstName.ToLower().Contains(Value) || 
								x.SecondName.ToLower().Contains(Value) ||
								x.LastName.ToLower().Contains(Value) ||
								x.Qualification.ToLower().Contains(Value) ||
								x.Position.ToLower().Contains(Value) ||
								x.DeptName.ToLower().Contains(Value)                                
								);
				_Persons = new ClassList<ClassPerson>(Persons.ToList());
			}

			grid.DataSource = _Persons;
			grid.Refresh();
			// The count reflects what is shown after hiding and filtering, not the full database
			// total.
			statusCount.Text=_Persons.Count.ToString();
		} //RefreshTable

		/// <summary>
		/// CheckOnClick flips Checked before Click is raised, so RefreshTable already sees the new
		/// state.
		/// </summary>
		private void toolShowHidden_Click(object sender,EventArgs e) {
			RefreshTable();
		}
	} //FormPersons
} //Namespace Comp
