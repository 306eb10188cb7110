/*
 * Shows service orders in a read-only grid, where the user can add, edit or delete an order, open
 * its positions, or pick one, and filters them by period, customer, employee, state and search
 * text. RefreshTable does most of the work: it loads orders through DB and replaces partner,
 * contact, person and store stubs with full objects from DB and ClassCash. It then applies each
 * active filter in turn, attaches photos and binds the result to the grid. The filter pickers only
 * store a choice; the list is rebuilt by the refresh button or by Enter in the search box.
 * SelectedOrder is set only by the select button, which closes the form with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
namespace Comp
{
	/// <summary>
	/// Список сервисных заказов
	/// </summary>
	public partial class FormServiceOrders : Form
	{
		/// <summary>
		/// Taken from FormMain in the constructor; every load and write in this form goes through
		/// it, apart from the photo calls that use FormMain.DBase directly.
		/// </summary>
		private ClassDB DB;
		private ClassConfig Config;
		private ClassTabMenu TabMenu;

		/// <summary>
		/// Replaced by a new list at each active filter in RefreshTable, so after a refresh it
		/// holds exactly the orders bound to the grid.
		/// </summary>
		private ClassList<ClassServiceOrder> _ServiceOrders;//Список сервисных заказов
		private ClassServiceOrder _SelectedOrder;
		/// <summary>
		/// Выбранный сервисный заказ
		/// </summary>
		public ClassServiceOrder SelectedOrder
		{
			// Stays null until toolSelect_Click runs, so callers should read it only after the
			// form returns DialogResult.OK.
			get { return _SelectedOrder; }
		}

		/// <summary>
		/// The period filter is applied in RefreshTable only while IsPeriod is true;
		/// refFilterPeriod_EventRefClick sets it and refFilterPeriod_EventDelClick clears it.
		/// </summary>
		private ClassPeriod _Period;//Выбранный период



		/// <summary>
		/// Список сервисных заказов
		/// </summary>
		public FormServiceOrders()
		{
			// Must run first, because the helpers below receive the form and grid with their
			// controls already created.
			InitializeComponent();

			//Иниициализация переменных
			DB = FormMain.DBase;
			Config = FormMain.Conf;
			_ServiceOrders = new ClassList<ClassServiceOrder>();
			_Period = new ClassPeriod();

			ClassUI.AdjustForm(this);

			// Wraps the grid for the column setup menu that toolCustom opens.
			TabMenu = new ClassTabMenu(grid);//Пункты меню таблицы
			ClassKeyPressed.ControlForm(Config,this);//Клавиатура на форме

			// Runs last, so the translation reaches every control created above.
			ClassLoc.Translate(this);
		}
		//Загрузка формы
		private void FormServiceOrders_Load(object sender, EventArgs e)
		{
			// Lets pending window messages run before the columns are built and the data loaded;
			// the RefreshControls call that follows finds no DataSource yet, so the row commands
			// start disabled.
			Application.DoEvents();

			//Обновить элементы управления
			RefreshControls();
			refFilterPeriod.EmptyText = ClassLoc.S(165003, "");
			refFilterClient.EmptyText = ClassLoc.S(111003, "");
			refPerson.EmptyText = ClassLoc.S("не выбран");
			//Подготовить фильтр состояния и выбрать все
			cbState.Items.Add(ClassLoc.S(120001, ""));
			// Item 0 means all states, and item i+1 names state (eState)(i+1), so a combo index
			// equals the numeric state value; RefreshTable relies on this, so index 2 keeps orders
			// whose State is 2.
			for (int i = 0; i < ClassServiceOrder.GetStatesCount(); i++)
			{
				cbState.Items.Add(ClassServiceOrder.GetStateName((ClassServiceOrder.eState)(i + 1)));
			}
			// Changing the index raises SelectedIndexChanged, whose handler is empty, so no reload
			// happens here.
			cbState.SelectedIndex = 0;

			//Подготовить структуру таблицы
			grid.AllowUserToOrderColumns = true;
			// With auto-generation off, binding shows only the columns defined below, each matched
			// to a property through its DataPropertyName.
			grid.AutoGenerateColumns = false;
			grid.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
			grid.MultiSelect = false;
			grid.RowHeadersVisible = false;
			grid.Columns.Clear();
			// The first argument is the column name used in the lookups below and in
			// grid_CellContentClick; Contact and Photos are link columns so their clicks reach
			// that handler.
			grid.Columns.Add("SN", ClassLoc.S("№ п/п"));
			grid.Columns.Add("DateOrder", ClassLoc.S(401007, ""));
			grid.Columns.Add("Num", ClassLoc.S(158001, ""));
			grid.Columns.Add("Partner", ClassLoc.S(119003, ""));		
			grid.Columns.Add(new DataGridViewLinkColumn { Name = "Contact", HeaderText = ClassLoc.S("Контактное лицо"),
				SortMode = DataGridViewColumnSortMode.Automatic });
			grid.Columns.Add("DatePlan", ClassLoc.S("Плановая дата"));
			grid.Columns.Add("DateFact", ClassLoc.S("Фактическая дата"));
			grid.Columns.Add("Person", ClassLoc.S("Сотрудник"));
			grid.Columns.Add("Store", ClassLoc.S("Место хранения"));				
			grid.Columns.Add("State", ClassLoc.S(137005, ""));
			grid.Columns.Add("Note", ClassLoc.S(345004, ""));
			grid.Columns.Add(new DataGridViewLinkColumn { Name = "Photos", HeaderText = "Фото",
				SortMode = DataGridViewColumnSortMode.Automatic });

			grid.Columns["SN"].Width = 40;
			grid.Columns["DateOrder"].Width = 70;
			grid.Columns["Num"].Width = 70;
			grid.Columns["Partner"].Width = 140;
			grid.Columns["Contact"].Width = 80;
			grid.Columns["DatePlan"].Width = 80;
			grid.Columns["DateFact"].Width = 80;
			grid.Columns["Person"].Width = 80;
			grid.Columns["Store"].Width = 80;
			grid.Columns["State"].Width = 70;
			grid.Columns["Note"].Width = 140;
			grid.Columns["Photos"].Width = 40;

			// Columns bind to display properties such as PartnerName and StateName, not to the
			// reference objects themselves.
			grid.Columns["SN"].DataPropertyName = "SN";
			grid.Columns["DateOrder"].DataPropertyName="DateOrder";
			grid.Columns["Num"].DataPropertyName = "Num";
			grid.Columns["Partner"].DataPropertyName = "PartnerName";
			grid.Columns["Contact"].DataPropertyName = "ContactName";
			grid.Columns["DatePlan"].DataPropertyName = "DatePlan";
			grid.Columns["DateFact"].DataPropertyName = "DateFact";
			grid.Columns["Person"].DataPropertyName = "PersonFIO";
			grid.Columns["Store"].DataPropertyName = "StoreName";
			grid.Columns["State"].DataPropertyName = "StateName";
			grid.Columns["Note"].DataPropertyName = "Note";
			grid.Columns["Photos"].DataPropertyName = "PhotosCount";
			grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			grid.Columns["Photos"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

			//На этом форма готова, обновить таблицу
			RefreshTable();
		}
		//Пользователь сменил текущую ячейку таблицы
		private void grid_CurrentCellChanged(object sender, EventArgs e)
		{
			// Keeps the row buttons in step with whether a current row exists.
			RefreshControls();
		}
		//Пользователь отсортировал таблицу
		private void grid_Sorted(object sender, EventArgs e)
		{
			// Sorting reorders rows, so SN is rewritten as the 1-based visible position; three
			// rows after any sort read 1, 2 and 3.
			for (int i = 0; i < grid.RowCount; i++)
			{
				grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
			}
		}

		//Добавить
		private void toolAdd_Click(object sender, EventArgs e)
		{
			// The new order is filled in by the dialog and reaches the database only if the dialog
			// returns OK.
			ClassServiceOrder order = new ClassServiceOrder();
			FormServiceOrder form = new FormServiceOrder(order);
			if (form.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			// A return value of 0 is treated as failure, and the table is reloaded only when the
			// add succeeds.
			if (DB.ServiceOrderAdd(order) == 0)
			{
				MessageBox.Show(ClassLoc.S("Сбой при выполнении") + Environment.NewLine +
					ClassLoc.S("Проверьте уникальность данных"),
					ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			RefreshTable();
		}
		//Изменить
		private void toolEdit_Click(object sender, EventArgs e)
		{
			// CurrentRow is present here because this button and its context item are enabled only
			// with a current row; the dialog edits the bound object itself, so Invalidate repaints
			// the new values without a reload.
			ClassServiceOrder order = (ClassServiceOrder)grid.CurrentRow.DataBoundItem;
			FormServiceOrder form = new FormServiceOrder(order);
			if (form.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			DB.ServiceOrderEdit(order);
			grid.Invalidate();
		}
		//Удалить
		private void toolDel_Click(object sender, EventArgs e)
		{
			// The second button, No, is the default, so pressing Enter does not delete.
			if (MessageBox.Show(ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine + ClassLoc.S("Требуется подтверждение"), ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
			{
				return;
			}
			ClassServiceOrder order = (ClassServiceOrder)grid.CurrentRow.DataBoundItem;
			// The table is reloaded only when the delete succeeds.
			if (!DB.ServiceOrderDel(order.ID))
			{
				MessageBox.Show(ClassLoc.S("Операция невозможна"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			RefreshTable();
		}
		//Позиции
		private void toolPosition_Click(object sender, EventArgs e)
		{
			// The positions dialog gets the bound order; the table is not reloaded afterwards.
			ClassServiceOrder order = (ClassServiceOrder)grid.CurrentRow.DataBoundItem;
			FormServiceItems form = new FormServiceItems(order);
			form.ShowDialog(this);
		}
		//Выбрать
		private void toolSelect_Click(object sender, EventArgs e)
		{
			// Stored before closing so the caller can read SelectedOrder once ShowDialog returns.
			_SelectedOrder = (ClassServiceOrder)grid.CurrentRow.DataBoundItem;
			DialogResult = DialogResult.OK;
			Close();
		}
		//Таблица
		private void toolCustom_Click(object sender, EventArgs e)
		{
			TabMenu.Show();
		}

		//Обновить элементы управления
		private void RefreshControls()
		{
			// Everything is disabled first and enabled again only when the grid is bound and has a
			// current row.
			toolEdit.Enabled = false;
			toolDel.Enabled = false;
			toolPosition.Enabled = false;
			toolSelect.Enabled = false;
			if (grid.DataSource == null)
			{
				return;
			}
			if (grid.CurrentRow == null)
			{
				return;
			}
			toolEdit.Enabled = true;
			toolDel.Enabled = true;
			toolPosition.Enabled = true;
			toolSelect.Enabled = true;
		}
		//Обновить таблицу
		private void RefreshTable()
		{
			// ClassCash is refreshed right after the load so the person and contact lookups below
			// see current data.
			DB.ServiceOrdersLoad(_ServiceOrders);
			ClassCash.RefreshPersons();
			ClassCash.RefreshContacts();
			foreach (ClassServiceOrder order in _ServiceOrders)
			{
				// An ID of 0 means no reference; when no match is found the stub from the load is
				// kept.
				if (order.Partner.ID != 0)
				{
					ClassProvider partner = DB.Providers.FirstOrDefault(x => x.ID == order.Partner.ID);
					if (partner != null)
					{
						order.Partner = partner;
					}
				}
				if (order.Contact.ID != 0)
				{
					ClassContact contact = ClassCash.Contacts.FirstOrDefault(x => x.ID == order.Contact.ID);
					if (contact != null)
					{
						order.Contact = contact;
					}
				}
				if (order.Person.ID != 0)
				{
					ClassPerson person = ClassCash.Persons.FirstOrDefault(x => x.ID == order.Person.ID);
					if (person != null)
					{
						order.Person = person;
					}
				}
				if (order.Store.ID != 0)
				{
					// Stores is searched by Find on the ID, the other references by
					// FirstOrDefault.
					ClassStore store = DB.Stores.Find(order.Store.ID);
					if (store != null)
					{
						order.Store = store;
					}
				}
			}

			//Фильтр
			if (_Period.IsPeriod)
			{
				// Each active filter narrows the result of the previous one, so filters combine as
				// AND; both period bounds are inclusive.
				var outData = from x in _ServiceOrders where x.DateOrder >= _Period.DateBegin && x.DateOrder <= _Period.DateEnd select x;
				_ServiceOrders = new ClassList<ClassServiceOrder>(outData.ToList());
			}
			if (refFilterClient.Obj != null)
			{
				int id = ((ClassProvider)refFilterClient.Obj).ID;
				var outData = from x in _ServiceOrders where x.Partner.ID == id select x;
				_ServiceOrders = new ClassList<ClassServiceOrder>(outData.ToList());
			}
			if (refPerson.Obj != null)
			{
				int id = ((ClassPerson)refPerson.Obj).ID;
				var outData = from x in _ServiceOrders where x.Person.ID == id select x;
				_ServiceOrders = new ClassList<ClassServiceOrder>(outData.ToList());
			}
			if (cbState.SelectedIndex > 0)
			{
				// Compares the state value with the combo index, using the mapping set up in
				// FormServiceOrders_Load.
				var outData = from x in _ServiceOrders where (int)x.State == cbState.SelectedIndex select x;
				_ServiceOrders = new ClassList<ClassServiceOrder>(outData.ToList());
			}
			if (toolSearch.Text != "")
			{
				// Case-insensitive substring match; an order stays if its number, partner name or
				// employee name contains the text.
				var lowerSearch = toolSearch.Text.ToLower();
				var outData = from x in _ServiceOrders
							  where
							   x.Num.ToLower().Contains(lowerSearch) ||
							   x.PartnerName.ToLower().Contains(lowerSearch) ||
							   x.PersonFIO.ToLower().Contains(lowerSearch)
							  select x;
				_ServiceOrders = new ClassList<ClassServiceOrder>(outData.ToList());
			}

			//Фотографии из базы данных
			ClassList<ClassPhoto> photos = new ClassList<ClassPhoto>();
			// Each loaded photo goes to the order in the filtered list whose ID equals
			// ServOrderID; photos of orders not shown are skipped.
			FormMain.DBase.PhotoLoad(0,0,0, photos);
			foreach (ClassPhoto photo in photos)
			{ 
				ClassServiceOrder resultOrder = _ServiceOrders.FirstOrDefault(x => x.ID == photo.ServOrderID);
				if(resultOrder != null)
				{ 
					resultOrder.Photos.Add(photo);
				}
			}
			// The grid and the status count both read the same filtered list.
			grid.DataSource = _ServiceOrders;
			grid.Refresh();
			statusCount.Text = _ServiceOrders.Count.ToString();
		}
		//Обновить
		private void toolRefresh_Click(object sender, EventArgs e)
		{
			RefreshTable();
		}
		//Выбрать клиента
		private void refFilterClient_EventRefClick()
		{
			// The picker lists customer-type providers only.
			FormProvider form = new FormProvider(FormMain.DBase, ClassProvider.eType.Customer);
			if (form.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			// Obj holds the provider whose ID RefreshTable filters by; the table is not reloaded
			// here.
			refFilterClient.Obj = form.SelectedProvider;
			refFilterClient.ObjText = form.SelectedProvider.Name;
		}
		//Удалить выбор клиента
		private void refFilterClient_EventDelClick()
		{
			refFilterClient.ObjText = refFilterClient.EmptyText;
		}
		//Выберано новое состояние заказа
		private void cbState_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
		//Отпустили кнопку в панельке поиска
		private void toolSearch_KeyUp(object sender, KeyEventArgs e)
		{
			// Only Enter reloads, so typing does not rebuild the table on every key.
			if (e.KeyCode != Keys.Enter)
			{
				return;
			}
			RefreshTable();
		}
		//Выбор периода
		private void refFilterPeriod_EventRefClick()
		{
			// The dialog opens with the current period dates.
			DialogPeriod form = new DialogPeriod(_Period.DateBegin, _Period.DateEnd);
			if (form.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			_Period.IsPeriod = true;
			_Period.DateBegin = form.DateBegin;
			_Period.DateEnd = form.DateEnd;
			refFilterPeriod.ObjText = _Period.DateBegin.ToShortDateString() + " - " + _Period.DateEnd.ToShortDateString();
			// Enables the clear button so the period can be removed again.
			refFilterPeriod.EnabledDel = true;
		}
		//Удалить выбор даты
		private void refFilterPeriod_EventDelClick()
		{
			// Only the flag is cleared, so the dates stay and the dialog reopens with them.
			_Period.IsPeriod = false;
		}
		//Меню таблицы вызывается
		private void contextMenuTable_Opening(object sender, CancelEventArgs e)
		{
			// Same disable-then-enable pattern as RefreshControls, but only a current row is
			// required.
			toolContextEdit.Enabled = false;
			toolContextPosition.Enabled = false;
			if (grid.CurrentRow == null)
			{
				return;
			}
			toolContextEdit.Enabled = true;
			toolContextPosition.Enabled = true;
		}
		//Форма показана, фокус в поле поиска
		private void FormServiceOrders_Shown(object sender, EventArgs e)
		{
			// Shown follows Load, so focus moves to the search box once the form is visible.
			toolSearch.Focus();
		}
		//Выбрать сотрудника
		private void refPerson_EventRefClick()
		{
			FormPersons form = new FormPersons();
			if (form.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			// Obj holds the person whose ID RefreshTable filters by.
			refPerson.Obj = form.SelectedPerson;
			refPerson.ObjText = form.SelectedPerson.FIO;
		}
		//Отменить выбор человека
		private void refPerson_EventDelClick()
		{
			refPerson.ObjText = refPerson.EmptyText;
		}

		private void grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// Header clicks arrive with RowIndex -1 and have no bound order.
			if(e.RowIndex < 0)
			{
				return;
			}     
			ClassServiceOrder servOrder = (ClassServiceOrder)grid.Rows[e.RowIndex].DataBoundItem;
			if (grid.Columns[e.ColumnIndex].Name == "Contact" && servOrder.Contact.ID != 0)
			{
				// The contact's organisation stub is replaced with the full provider before the
				// contact dialog opens.
				if (servOrder.Contact.Org.ID != 0)
				{
					ClassProvider org = DB.Providers.FirstOrDefault(x => x.ID == servOrder.Contact.Org.ID);
					if (org != null)
					{
						servOrder.Contact.Org = org;
					}
				}
				FormContact form = new FormContact(servOrder.Contact, true);
				form.ShowDialog(this);
					
			}

			if (grid.Columns[e.ColumnIndex].Name == "Photos") 
			{
				FormPhotos form = new FormPhotos(0,0,servOrder.ID);
				form.ShowDialog(this);
				// After the photo dialog closes, this order's photos are loaded again into its
				// Photos list by order ID.
				FormMain.DBase.PhotoLoad(0, 0, servOrder.ID,servOrder.Photos);
			}
		}
	}
}
