/*
 * Shows and edits the positions of one supply order in a grid backed by FormMain.DBase. The order
 * comes from the constructor or from the order picker. RefreshTable reloads its positions into
 * AllPos and binds them to the grid, or binds a filtered copy in OrderPos when the search box has
 * text. Single components, products and services are added through AddComp and similar handlers
 * that reject duplicates; batches, purchase sheets and kit cards go through SaveComp and
 * SaveProduct, which add quantity to an existing position. Editing is unlocked only for a draft
 * order (State 1) and a user with the purchase grant; print and export use the filtered list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Torlafen;

namespace Comp
{
	/// <summary>
	/// Перечень позиций заказа
	/// </summary>
	public class FormOrderPos : Form
	{
		/// <summary>
		/// Never null: the constructor substitutes an empty order, whose ID of 0 means "no order
		/// chosen" throughout the form.
		/// </summary>
		private ClassOrder _Order;				// Заказ
		/// <summary>
		/// List currently bound to the grid; equal to AllPos when the search box is empty,
		/// otherwise a filtered copy, so print, export and the status count follow the search.
		/// </summary>
		private ClassList<ClassOrderPos> OrderPos;
		/// <summary>
		/// Duplicate checks and quantity merging look here rather than in OrderPos, so a position
		/// hidden by the search still counts as present.
		/// </summary>
		private ClassList<ClassOrderPos> AllPos;	// Все позиции заказа, без учета строки поиска
		private ClassTabMenu TabMenu;			// Обработка меню вкладки таблицы

		private System.ComponentModel.IContainer components;
		private ToolStrip toolStrip1;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel statusInfo;
		private ToolStripStatusLabel statusSumma;
		private Panel panel1;
		private DataGridView grid;
		private PictureBox picInfo;
		private ToolStripButton toolDel;
		private ToolStripButton toolEdit;
		private ToolStripDropDownButton toolAdd;
		private ToolStripMenuItem toolAddComp;
		private ToolStripMenuItem toolAddBatch;
		private Label lblOrder;
		private ToolStripMenuItem toolAddSheet;
		private ToolStripButton toolPrint;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton toolCustom;
		private ToolStripSeparator toolStripSeparator3;
		private TalleLia.ControlRef refFilterOrder;
		private ToolStripMenuItem toolAddCard;
		private ToolStripDropDownButton toolSaveAsCSV;
		private ToolStripMenuItem toolSaveAsDoc;
		private ToolStripMenuItem toolSaveAsTable;
		private ContextMenuStrip contextMenuTable;
		private ToolStripMenuItem toolContextEdit;
		private ToolStripMenuItem toolContextStatus;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem toolAddService;
		private ToolStripMenuItem toolAddDetail;
		private ToolStripSeparator toolStripMenuItem2;
		private ToolStripTextBox toolSearch;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem toolContextDetails;

		/// <summary>
		/// Конструктор
		/// </summary>
		/// <param name="objOrder">Объект заказа</param>
		public FormOrderPos(ClassOrder objOrder)
		{
			//
			// Обязательный вызов для поддержки конструктора форм Windows
			//
			InitializeComponent();

			this.Text = ClassLoc.S(137002);		// Перечень позиций заказа

			// локализация всех статических текстов
			toolAdd.Text = ClassLoc.S("Добавить");
			toolAddBatch.Text = ClassLoc.S(180001)+"...";				// На партию...
			toolAddSheet.Text = ClassLoc.S(180002)+"...";				// Ведомость покупных...
			toolEdit.Text = ClassLoc.S(205002)+"...";					// Изменить...
			toolDel.Text = ClassLoc.S(205003);							// Удалить
			
			lblOrder.Text = ClassLoc.S(136001) + ":";		// Заказ:
			statusInfo.Text = ClassLoc.S(111002) + ":";		// Всего

			// An empty order stands in when none is passed, so later checks of _Order.ID need no
			// null test.
			_Order = new ClassOrder();
			if (objOrder != null)
			{
				_Order = objOrder;
			}
			// Both names start on the same empty list so duplicate checks work before the first
			// load.
			AllPos = OrderPos = new ClassList<ClassOrderPos>();

			ClassUI.AdjustForm(this);

			TabMenu = new ClassTabMenu(grid);

			ClassKeyPressed.ControlForm(FormMain.Conf, this);
			ClassLoc.Translate(this);
		}

		// Загрузить
		private void FormOrderPos_Load(object sender, EventArgs e)
		{
			// Statuses are loaded before any rows are shown because grid_CellFormatting looks up
			// row colours in FormMain.DBase.Statuses.
			FormMain.DBase.StatusesLoad();

			// Runs before the grid has a data source, so at most the Add button can be enabled
			// here.
			RefreshControls();

			refFilterOrder.EmptyText = "...";
			// With no order (ID 0) the reference shows only its empty text and the table stays
			// empty.
			if (_Order.ID != 0)
			{
				refFilterOrder.ObjText = _Order.Num.ToString() + " " + ClassLoc.S(121001) + " " + _Order.Data.ToShortDateString();
			}
			else
			{
				refFilterOrder.ObjText = refFilterOrder.EmptyText;
			}
			// The clear button stays off until an order is picked in refFilterOrder_EventRefClick.
			refFilterOrder.EnabledDel = false;

			// таблица
			grid.AllowUserToOrderColumns = true;
			grid.AutoGenerateColumns = false;
			// These settings override the designer values, for example MultiSelect false and a row
			// header width of 62.
			grid.MultiSelect = true;			// множественное выделение
			grid.ReadOnly = true;				// только просмотр
			grid.RowHeadersVisible = true;		// строки заголовков
			grid.RowHeadersWidth = 24;			// ширина строк заголовков

			// визуальные столбцы
			grid.Columns.Add("SN", ClassLoc.S("№ п/п"));
			grid.Columns.Add("Comp", ClassLoc.S(180003));			// Компонент
			grid.Columns.Add("Code", ClassLoc.S(115002));			// Код
			grid.Columns.Add("Body", ClassLoc.S("Типоразмер"));		// типоразмер
			grid.Columns.Add("Manufact", ClassLoc.S("Производитель"));		// производитель
			grid.Columns.Add("PartNumber", ClassLoc.S("Номер по каталогу"));// каталоговый номер
			grid.Columns.Add("OrderCode", ClassLoc.S(401010));				// Код заказа
			grid.Columns.Add("Unit", ClassLoc.S(401009));			// Ед. измер.
			grid.Columns.Add("QtyOrdered", ClassLoc.S(179001));		// заказано
			grid.Columns.Add("QtyReceived", ClassLoc.S(179002));	// получено
			grid.Columns.Add("ReceiveState", ClassLoc.S(179003));	// состояние получения
			grid.Columns.Add("Curr", ClassLoc.S(127002));			// Валюта
			grid.Columns.Add("PositionState", ClassLoc.S("Статус позиции"));		// состояние
			grid.Columns["SN"].Width = 40;
			grid.Columns["Comp"].Width = 260;
			grid.Columns["Code"].Width = 100;
			grid.Columns["Body"].Width = 80;
			grid.Columns["Manufact"].Width = 110;
			grid.Columns["PartNumber"].Width = 90;
			grid.Columns["OrderCode"].Width = 70;
			grid.Columns["Unit"].Width = 40;
			grid.Columns["QtyOrdered"].Width = 60;
			grid.Columns["QtyReceived"].Width = 60;
			grid.Columns["ReceiveState"].Width = 80;
			grid.Columns["Curr"].Width = 60;
			grid.Columns["PositionState"].Width = 80;
			// привязка столбцов
			grid.Columns["SN"].DataPropertyName = "SN";
			grid.Columns["Comp"].DataPropertyName = "ItemName";
			grid.Columns["Code"].DataPropertyName = "ItemCode";
			grid.Columns["Body"].DataPropertyName = "BodyName";
			grid.Columns["Manufact"].DataPropertyName = "ManufactName";
			grid.Columns["PartNumber"].DataPropertyName = "PartNumber";
			grid.Columns["OrderCode"].DataPropertyName = "CompOrderCode";
			grid.Columns["Unit"].DataPropertyName = "sUnit";
			grid.Columns["QtyOrdered"].DataPropertyName = "QtyOrdered";
			grid.Columns["QtyReceived"].DataPropertyName = "QtyReceived";
			grid.Columns["ReceiveState"].DataPropertyName = "sReceiveState";
			grid.Columns["Curr"].DataPropertyName = "CurrSymbol";
			grid.Columns["PositionState"].DataPropertyName = "PositionStateName";
			// выравнивание по центру
			grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			grid.Columns["Unit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			// выравнивание справа
			grid.Columns["QtyOrdered"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			grid.Columns["QtyReceived"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			// формат количества
			grid.Columns["QtyOrdered"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
			grid.Columns["QtyReceived"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;
			
			// Price and Amount columns exist only for users with the commercial-info grant;
			// RefreshControls checks Contains("Price") for this reason.
			if (FormMain.DBase.Users.ActiveUser.GrantCommercialInfo == true)
			{
				grid.Columns.Add("Price", ClassLoc.S(115006));	// Цена закупки
				grid.Columns["Price"].DataPropertyName = "Price";
				grid.Columns["Price"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				grid.Columns["Price"].DefaultCellStyle.Format = FormMain.Conf.PriceFormat;
				grid.Columns["Price"].Width = 60;
				
				grid.Columns.Add("Amount", ClassLoc.S(401020));	// Сумма заказа
				grid.Columns["Amount"].DataPropertyName = "Amount";
				grid.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
				// Amount always shows two decimals, while Price follows the configured price
				// format.
				grid.Columns["Amount"].DefaultCellStyle.Format = "0.00";
				grid.Columns["Amount"].Width = 60;
			}

			// For an order chosen later, the table is loaded by refFilterOrder_EventRefClick
			// instead.
			if (_Order.ID != 0)
			{
				// обновить таблицу
				RefreshTable();
			}
		}

		// событие - в форме выбора компонента дважды выбран компонент
		private void OnEventComponentSelected(ClassComponent objComponent)
		{
			// Called while the selection dialog is still open, once for each double-clicked
			// component; duplicates are rejected inside AddComp.
			AddComp(objComponent);		// добавить компонент перечень
		}

		/// <summary>
		/// Смена текущего столбца
		/// </summary>
		private void grid_CurrentCellChanged(object sender, EventArgs e)
		{
			// Keeps the toolbar buttons and column locks in step with whether a row is current.
			RefreshControls();
		}

		/// <summary>
		/// Изменить
		/// </summary>
		private void toolEdit_Click(object sender, EventArgs e)
		{
			// Requires a current cell; the button is enabled only when the grid has a current row.
			// It moves to the quantity cell of that row and opens the editor, the only toolbar
			// edit offered.
			grid.CurrentCell = grid["QtyOrdered", grid.CurrentCell.RowIndex];
			grid.BeginEdit(true);
		}

		// Удалить
		private void toolDel_Click(object sender, EventArgs e)
		{
			// The default button is No, so pressing Enter does not delete.
			if (MessageBox.Show(ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine
				+ ClassLoc.S("Требуется подтверждение"), ClassLoc.S("Удалить"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
			{
				return;
			}

			bool result = false;
			// Deletes every selected row in turn and stops at the first database failure; rows
			// already deleted stay deleted.
			foreach (DataGridViewRow r in grid.SelectedRows)
			{
				ClassOrderPos p = (ClassOrderPos)r.DataBoundItem;
				result = FormMain.DBase.OrderPosDel(p.ID);		// удалить
				if(result == false)
				{
					break;
				}
			}
			if (result == false)
			{
				// On failure neither the log entry nor the reload happens, so the grid may still
				// show rows that are already gone.
				MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Удалить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			// записать в журнал действий пользователя
			FormMain.DBase.UserLogAdd(ClassUserLog.eAction.SuppOrderEdit, 0, _Order.FullNumber, 0, null);
			RefreshTable();
		}

		/// <summary>
		/// Вызвать меню для кнопки вызова меню вкладки таблицы
		/// </summary>
		private void toolCustom_Click(object sender, EventArgs e)
		{
			// Column setup is handled by ClassTabMenu, which was bound to this grid in the
			// constructor.
			TabMenu.Show();
		}

		// обновить таблицу
		private void RefreshTable()
		{
			// Loads all positions of the current order by its ID into the OrderPos list object.
			ClassOrder.OrderPosLoad(new ClassFilterRec { State = 0, Order = _Order.ID}, OrderPos);
			// AllPos keeps the full loaded list before any search filtering replaces OrderPos.
			AllPos = OrderPos;

			// если есть строка поиска
			if (toolSearch.Text != "")
			{
				string s = toolSearch.Text.ToLower();
				// Case-insensitive substring match on name, code or part number; searching "res"
				// keeps a row whose code is "RES-10K".
				var objects = from x in OrderPos
					where x.ItemName.ToLower().Contains(s) || x.ItemCode.ToLower().Contains(s) || x.PartNumber.ToLower().Contains(s)
					select x;
				// A new list is built, so the grid shows a subset while AllPos still holds every
				// position.
				OrderPos = new ClassList<ClassOrderPos>(objects.ToList());
			}

			grid.DataSource = OrderPos;
			grid.Refresh();
			
			// The total reflects the filtered list, not the whole order.
			statusSumma.Text = OrderPos.Count.ToString();
		}

		/// <summary>
		/// Сортировка
		/// </summary>
		private void grid_Sorted(object sender, EventArgs e)
		{
			// After a sort the bound order changes, so running numbers are rewritten by display
			// position: the first row becomes 1, the second 2, and so on.
			for (int i = 0; i < grid.RowCount; i++)
			{
				// Writing to the cell raises CellValueChanged; the SN guard there keeps this
				// renumbering from being saved.
				grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
			}
		}

		/// <summary>
		/// Ошибка при вводе данных в DataGridView
		/// </summary>
		private void grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// Fires when typed text cannot be converted to the bound type, for example letters in
			// the quantity; a localized warning is shown and the failed operation is cancelled.
			MessageBox.Show(ClassLoc.S(159003), ClassLoc.S(159004), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			e.Cancel = true;
		}

		/// <summary>
		/// Закончили редактирование ячеек
		/// </summary>
		private void grid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			// Порядковый номер - не записываем
			if (grid.Columns[e.ColumnIndex].Name == "SN")
			{
				// Running numbers come from grid_Sorted and are not stored.
				return;
			}

			// The whole bound position is saved, with the value already written into it through
			// binding; it is taken from the current row, which is the row being edited.
			ClassOrderPos objOrderPos = (ClassOrderPos)grid.CurrentRow.DataBoundItem;
			
			// Обновление заказа
			if (FormMain.DBase.OrderPosEdit(objOrderPos) == false)
			{
				MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
		}

		// добавить компонент перечень
		private void AddComp(ClassComponent comp)
		{
			// Checks the full list so a component already in the order is refused even if the
			// search hides it.
			var dub = AllPos.FirstOrDefault(x => x.Comp.ID == comp.ID);
			if (dub != null) // есть уже такой компонент
			{
				MessageBox.Show(ClassLoc.S("Компонент уже добавлен в заказ"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			ClassOrderPos item = new ClassOrderPos();

			item.Comp = comp;
			item.Order.ID = _Order.ID;
			// A new position starts at quantity 1 with the component's purchase price; the
			// currency returned alongside the price is discarded.
			item.QtyOrdered = 1;
			item.Price = item.Comp.GetPurchasePrice(out ClassCurrency dummy);
			
			// Добавление позиции заказа
			if (FormMain.DBase.OrderPosAdd(item) == 0)
			{
				MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			// обновление перечня в форме
			RefreshTable();
		}

		// добавить компонент
		private void toolAddComp_Click(object sender, EventArgs e)
		{
			// Components can arrive two ways: by double-click through the event while the dialog
			// is open, and through SelectedComponents after OK.
			FormComponents form = new FormComponents(FormMain.DBase, FormMain.Conf, 0, "");
			// задать обработчик события - нажатие в таблице компонента для его выбора
			form.EventComponentSelected += new FormComponents.DelegateComponentSelected(OnEventComponentSelected);
			
			if (form.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}

			// добавить выбранные компоненты в заказ
			foreach (ClassComponent c in form.SelectedComponents)
			{
				AddComp(c);
			}
		}

		// На партию...
		private void toolAddBatch_Click(object sender, EventArgs e)
		{
			var form = new FormBatches();
			if (form.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}

			ClassBatch b = form.SelectedBatch;
			
			// расчет необходимых сборочных компонентов
			b.Calc();

			for (int i = 0; i < b.BatchPos.Count; i++)
			{
				// Only positions with a shortage are sent to SaveComp, which adds to an existing
				// position or creates one.
				if (b.BatchPos[i].OrderQty == 0)	// дефицита нет, добавлять не нужно
				{
					continue;
				}
				// SaveComp works against AllPos from the last reload, so the table is reloaded
				// only once, after the loop.
				SaveComp(b.BatchPos[i].Comp, b.BatchPos[i].OrderQty);
			}

			// обновить таблицу
			RefreshTable();
		}

		// Ведомость покупных...
		private void toolAddSheet_Click(object sender, EventArgs e)
		{
			FormVedPok form = new FormVedPok(FormMain.DBase, FormMain.Conf, new ClassVedPok.structCriteria());
			if (form.ShowDialog(this) != DialogResult.OK)
			{
				return;                                              // не нажата OK
			}

			// добавить выбранные 
			foreach (ClassItem b in form.SelectedItems)
			{
				if(b is ClassComponentEx)
				{
					var b1 = (b as ClassComponentEx);
					if (b1 != null)
					{
						// QtyPurchase is the amount added; an existing position for the same
						// component gets its quantity increased.
						SaveComp(b1, b1.QtyPurchase);
					}
					continue;
				}
				if (b is ClassProduct)
				{
					var b1 = (b as ClassProduct);
					if (b1 != null)
					{
						SaveProduct(b1, b1.QtyPurchase);
					}
				}
			}

			// обновить таблицу
			RefreshTable();
		}

		// Добавить из карты комплектации...
		private void toolAddCard_Click(object sender, EventArgs e)
		{
			FormCardComplect form = new FormCardComplect();
			
			if (form.ShowDialog(this) != DialogResult.OK)
			{
				return;                                              // не нажата OK
			}

			// добавить выбранные компоненты для покупки: те которые не вошли на сборку и по ним дефицит
			for (int i = 0; i < form.SelectedComps.Count; i++)
			{
				// Components with a ForOrderQty of 0 need no purchase and are skipped.
				if (form.SelectedComps[i].ForOrderQty == 0)
				{
					continue;
				}
				SaveComp(form.SelectedComps[i], form.SelectedComps[i].ForOrderQty);
			}

			// обновить таблицу
			RefreshTable();
		}

		// выбор заказа
		private void refFilterOrder_EventRefClick()
		{
			FormOrders form = new FormOrders(1, "");

			if (form.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}

			// Replaces the whole order object; state and permissions are then taken from the newly
			// picked order.
			_Order = form.SelectedOrder;
			refFilterOrder.ObjText = _Order.Num.ToString() + " " + ClassLoc.S(121001) + " " + _Order.Data.ToShortDateString();
			// Allows clearing the reference now that an order is set.
			refFilterOrder.EnabledDel = true;

			RefreshControls();

			// обновить таблицу
			RefreshTable();
		}
		
		// Обновить состояние контролов
		private void RefreshControls()
		{
			// Добавить							+ заказ выбран + заказ в разработке
			toolAdd.Enabled = false;
			// Редактирование					+ заказ выбран + заказ в разработке + перечень доступен
			toolEdit.Enabled = false;
			// Удаление			+ заказ выбран + заказ в разработке + перечень доступен
			toolDel.Enabled = false;
			grid.ReadOnly = true;

			// редактирование табличной части заказов - в состоянии "Черновик" и есть право на закупочную деятельность
			if (FormMain.DBase.Users.ActiveUser.GrantPurchase == true && _Order.ID != 0 && _Order.State == 1)
			{
				toolAdd.Enabled = true;
				
				// заказ выбран
				if (grid.DataSource != null && grid.CurrentRow != null)
				{
					toolEdit.Enabled = true;
					toolDel.Enabled = true;
					// Clearing grid.ReadOnly would make every column editable, so each column is
					// locked again below and only quantity and, when shown, price are unlocked.
					grid.ReadOnly = false;
				
					foreach (DataGridViewColumn c in grid.Columns)
					{
						c.ReadOnly = true;
					}
					grid.Columns["QtyOrdered"].ReadOnly = false;
					
					if(grid.Columns.Contains("Price"))
					{
						grid.Columns["Price"].ReadOnly = false;
					}
				}
			}
		}

		/// <summary>
		/// Печать
		/// </summary>
		private void toolPrint_Click(object sender, EventArgs e)
		{
			// загрузить отчет
			var rep = ClassPrint.LoadReport(FormMain.Conf.ReportSupplyOrderItems);
			if (rep == null)
			{
				return;
			}

			ClassPrintSOItems obj = new ClassPrintSOItems();
			// Prints OrderPos, so only rows matching the search are printed.
			if (obj.Print(rep, _Order, OrderPos.ToList()) == false)
			{
				MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Печать"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
		}

		/// <summary>
		///  Экспорт в CSV
		/// </summary>
		private void toolSaveAsDoc_Click(object sender, EventArgs e)
		{
			// Without the export licence the purchase form is shown instead of exporting.
			if (ClassLic.CanExport == false)
			{
				FormBuy formbuy = new FormBuy(ClassLoc.S(113002));		// Создание документов в формат Microsoft Excel
				formbuy.ShowDialog(this);
				return;
			}

			// The separator character comes from configuration; the exported rows are the filtered
			// list.
			if (ClassCSV.ExportOrder(FormMain.Conf.SymbolCSV, _Order, OrderPos.ToList()))
			{
				MessageBox.Show(ClassLoc.S("Экспорт данных завершен"), ClassLoc.S("Экспорт в файл"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			MessageBox.Show(ClassLoc.S("Сбой при сохранении"), ClassLoc.S("Экспорт"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Сохранить как документ
		/// </summary>
		private void toolSaveAsTable_Click(object sender, EventArgs e)
		{
			if (ClassLic.CanExport == false)
			{
				FormBuy formbuy = new FormBuy(ClassLoc.S(113002));		// Создание документов в формат Microsoft Excel
				formbuy.ShowDialog(this);
				return;
			}

			// The file title is made from the order number, provider name and short date.
			string reportname = ClassLoc.S("Заказ") + " " + _Order.Num + " " + _Order.ProviderName + " " + _Order.Data.ToShortDateString();
			// Passing the grid lets the export use the table's columns for the listed rows.
			if (ClassExport.Save(OrderPos.ToList<object>(), grid, reportname))
			{
				MessageBox.Show(ClassLoc.S("Экспорт данных завершен"), ClassLoc.S("Экспорт в файл"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			MessageBox.Show(ClassLoc.S("Сбой при сохранении"), ClassLoc.S("Экспорт"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Изменить количество и единицы измерения
		/// </summary>
		private void toolContextEdit_Click(object sender, EventArgs e)
		{
			var orderPos = (ClassOrderPos)grid.CurrentRow.DataBoundItem;

			var unit = orderPos.Unit;
			// A unit ID of 0 means the position has no unit of its own, so the component's unit is
			// offered instead.
			if (orderPos.Unit.ID == 0)
			{
				unit = orderPos.Comp.Unit;
			}
			var form = new DialogUOM(orderPos.Comp.ID, orderPos.QtyOrdered, unit);
			if (form.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}

			// The bound object is changed in place; Invalidate below repaints the row since the
			// list itself is unchanged.
			orderPos.QtyOrdered = form.Qty;
			orderPos.Unit = form.Unit;

			// Обновление позиции заказа
			if (FormMain.DBase.OrderPosEdit(orderPos) == false)
			{
				MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			grid.Invalidate();
		}

		/// <summary>
		/// Изменить статус позиции
		/// </summary>
		private void toolContextStatus_Click(object sender, EventArgs e)
		{
			// Unlike quantity, the status can be changed whatever the order state, because the
			// context menu enables this item for any current row.
			var orderPos = (ClassOrderPos)grid.CurrentRow.DataBoundItem;

			var form = new FormStatuses(1);
			if (form.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			if (form.SelectedStatus == null)
			{
				return;
			}

			orderPos.Status = form.SelectedStatus.ID;

			// Обновление позиции заказа
			FormMain.DBase.OrderPosEdit(orderPos);
		}

		/// <summary>
		/// Перекрасить состояние строки
		/// </summary>
		private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// The row colour is set while the SN cell, column index 0, is formatted; reordering
			// columns by the user changes display order, not this index.
			if (e.ColumnIndex != 0) // работаем только в колонке "SN"
			{ 
				return;
			}
			if (e.RowIndex < 0) // заголовок колонки
			{
				return;
			}

			DataGridViewRow r = grid.Rows[e.RowIndex];
			ClassOrderPos obj = (ClassOrderPos)r.DataBoundItem;
			// Status 0 means no status, and the row style is left as it is.
			if (obj.Status == 0)
			{
				return;
			}

			var st = FormMain.DBase.Statuses.FirstOrDefault(x => x.ID == obj.Status);
			if (st != null)
			{
				if (st.Color != null)
				{
					// The stored colour is an ARGB integer, and it is applied to the whole row,
					// not just this cell.
					r.DefaultCellStyle.BackColor = Color.FromArgb(st.Color.Value);
				}
			}
		}

		/// <summary>
		/// Добавить работу/услугу/тару...
		/// </summary>
		private void toolAddService_Click(object sender, EventArgs e)
		{
			var form = new FormRefServices();
			if (form.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}

			var serv = form.SelectedItem;
			// Services are matched by their own ID, and only positions that carry a service are
			// compared.
			var dub = AllPos.FirstOrDefault(x => x.Serv != null && x.Serv.ID == serv.ID);
			if (dub != null) // есть уже такая позиция
			{
				MessageBox.Show(ClassLoc.S("Позиция уже добавлена в заказ"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			ClassOrderPos item = new ClassOrderPos();

			item.Serv = serv;
			item.Order.ID = _Order.ID;
			// Services get quantity 1 and, unlike components, no price is filled in here.
			item.QtyOrdered = 1;
			// Добавление позиции заказа
			if (FormMain.DBase.OrderPosAdd(item) == 0)
			{
				MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			// обновление перечня в форме
			RefreshTable();
		}

		/// <summary>
		/// Добавить ДСЕ...
		/// </summary>
		private void toolAddDetail_Click(object sender, EventArgs e)
		{
			FormProducts form = new FormProducts(FormMain.DBase, true, 0);
			if (form.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}

			var product = form.SelectedProduct;
			// Products are matched by Item ID, and positions without an Item are skipped.
			var dub = AllPos.FirstOrDefault(x => x.Item != null && x.Item.ID == product.ID);
			if (dub != null) // есть уже такая позиция
			{
				MessageBox.Show(ClassLoc.S("Позиция уже добавлена в заказ"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			ClassOrderPos item = new ClassOrderPos();

			item.Order.ID = _Order.ID;
			item.Item = product;
			item.QtyOrdered = 1;

			// Добавление позиции заказа
			if (FormMain.DBase.OrderPosAdd(item) == 0)
			{
				MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			// обновление перечня в форме
			RefreshTable();
		}

		/// <summary>
		/// Filtering runs only when Enter is pressed; an empty box shows all positions again.
		/// </summary>
		private void toolSearch_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Return)
			{
				return;
			}
			RefreshTable();
		}

		/// <summary>
		/// Карточка изделия/компонента
		/// </summary>
		private void toolContextDetails_Click(object sender, EventArgs e)
		{
			var r = (ClassOrderPos)grid.CurrentRow.DataBoundItem;
			
			// A nonzero component ID means this position is a component; it is reloaded by ID
			// before the card opens, so the card shows stored data.
			if (r.Comp.ID != 0)
			{
				ClassComponent comp = new ClassComponent();
				comp.ID = r.Comp.ID;

				FormMain.DBase.ComponentLoad(comp);
				FormComponent formComponent = new FormComponent(comp, false);
				formComponent.ShowDialog(this);
				return;
			}

			// Otherwise a product card opens; positions holding only a service open nothing.
			if (r.Item is ClassProduct)
			{
				ClassProduct product = new ClassProduct();
				var productId = r.Item.ID;

				FormMain.DBase.ProductLoadByID(productId, product);
				FormProduct form = new FormProduct(product);
				form.ShowDialog(this);
			}
		}

		/// <summary>
		/// Открытие контекстного меню таблицы
		/// </summary>
		private void contextMenuTable_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Items are disabled first and enabled only as the current row and the order state
			// allow.
			toolContextDetails.Enabled = false;
			toolContextEdit.Enabled = false;
			toolContextStatus.Enabled = false;

			// заказ выбран
			if (grid.DataSource != null && grid.CurrentRow != null)
			{
				toolContextDetails.Enabled = true;
				toolContextStatus.Enabled = true;

				// редактирование табличной части заказов - в состоянии "Черновик" и есть право на закупочную деятельность
				if (FormMain.DBase.Users.ActiveUser.GrantPurchase == true && _Order.ID != 0 && _Order.State == 1)
				{
					// Changing quantity and unit follows the same draft-and-grant rule as the
					// toolbar.
					toolContextEdit.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Merges by component ID: with 5 already ordered and Qty 3, the position becomes 8;
		/// otherwise a new position with Qty is added. Database results are ignored, and AllPos
		/// must come from a recent reload, so callers reload after their loops.
		/// </summary>
		private void SaveComp(ClassComponent Comp, decimal Qty)
		{
			var cur = AllPos.FirstOrDefault(x => x.Comp.ID == Comp.ID);
			if (cur != null)
			{
				cur.QtyOrdered += Qty;
				FormMain.DBase.OrderPosEdit(cur);
				return;
			}

			ClassOrderPos item = new ClassOrderPos();
			item.Order.ID = _Order.ID;
			item.Comp = Comp;
			item.QtyOrdered = Qty;
			FormMain.DBase.OrderPosAdd(item);
		}
		/// <summary>
		/// Same merge rule as SaveComp, matched on the product's Item ID instead of the component.
		/// </summary>
		private void SaveProduct(ClassProduct Product, decimal Qty)
		{
			var cur = AllPos.FirstOrDefault(x => x.Item != null && x.Item.ID == Product.ID);
			if (cur != null)
			{
				cur.QtyOrdered += Qty;
				FormMain.DBase.OrderPosEdit(cur);
				return;
			}

			ClassOrderPos item = new ClassOrderPos();
			item.Order.ID = _Order.ID;
			item.Item = Product;
			item.QtyOrdered = Qty;
			FormMain.DBase.OrderPosAdd(item);
		}

		/// <summary>
		/// Освободить ресурсы
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases the designer container, which owns the context menu among other components.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and wires every event handler used above; settings changed in
		/// FormOrderPos_Load override the values set here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOrderPos));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolSaveAsCSV = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolSaveAsDoc = new System.Windows.Forms.ToolStripMenuItem();
			this.toolSaveAsTable = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolPrint = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolAdd = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolAddComp = new System.Windows.Forms.ToolStripMenuItem();
			this.toolAddDetail = new System.Windows.Forms.ToolStripMenuItem();
			this.toolAddService = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolAddBatch = new System.Windows.Forms.ToolStripMenuItem();
			this.toolAddSheet = new System.Windows.Forms.ToolStripMenuItem();
			this.toolAddCard = new System.Windows.Forms.ToolStripMenuItem();
			this.toolEdit = new System.Windows.Forms.ToolStripButton();
			this.toolDel = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolSearch = new System.Windows.Forms.ToolStripTextBox();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.toolCustom = new System.Windows.Forms.ToolStripButton();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusSumma = new System.Windows.Forms.ToolStripStatusLabel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.refFilterOrder = new TalleLia.ControlRef();
			this.lblOrder = new System.Windows.Forms.Label();
			this.picInfo = new System.Windows.Forms.PictureBox();
			this.grid = new System.Windows.Forms.DataGridView();
			this.contextMenuTable = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolContextEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolContextStatus = new System.Windows.Forms.ToolStripMenuItem();
			this.toolContextDetails = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			this.contextMenuTable.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolSaveAsCSV,
            this.toolStripSeparator1,
            this.toolPrint,
            this.toolStripSeparator2,
            this.toolAdd,
            this.toolEdit,
            this.toolDel,
            this.toolStripSeparator3,
            this.toolSearch,
            this.toolStripSeparator4,
            this.toolCustom});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.toolStrip1.Size = new System.Drawing.Size(784, 39);
			this.toolStrip1.TabIndex = 4;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolSaveAsCSV
			// 
			this.toolSaveAsCSV.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolSaveAsCSV.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolSaveAsDoc,
            this.toolSaveAsTable});
			this.toolSaveAsCSV.Image = global::Comp.Properties.Resources.Document_Disk;
			this.toolSaveAsCSV.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolSaveAsCSV.Name = "toolSaveAsCSV";
			this.toolSaveAsCSV.Size = new System.Drawing.Size(45, 36);
			this.toolSaveAsCSV.Text = "Сохранить как...";
			// 
			// toolSaveAsDoc
			// 
			this.toolSaveAsDoc.Name = "toolSaveAsDoc";
			this.toolSaveAsDoc.Size = new System.Drawing.Size(262, 22);
			this.toolSaveAsDoc.Text = "Сохранить документ в CSV файл...";
			this.toolSaveAsDoc.Click += new System.EventHandler(this.toolSaveAsDoc_Click);
			// 
			// toolSaveAsTable
			// 
			this.toolSaveAsTable.Name = "toolSaveAsTable";
			this.toolSaveAsTable.Size = new System.Drawing.Size(262, 22);
			this.toolSaveAsTable.Text = "Сохранить таблицу в CSV файл...";
			this.toolSaveAsTable.Click += new System.EventHandler(this.toolSaveAsTable_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
			// 
			// toolPrint
			// 
			this.toolPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolPrint.Image = global::Comp.Properties.Resources.Document_Print;
			this.toolPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolPrint.Name = "toolPrint";
			this.toolPrint.Size = new System.Drawing.Size(36, 36);
			this.toolPrint.Text = "Печать...";
			this.toolPrint.Click += new System.EventHandler(this.toolPrint_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
			// 
			// toolAdd
			// 
			this.toolAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolAddComp,
            this.toolAddDetail,
            this.toolAddService,
            this.toolStripMenuItem2,
            this.toolAddBatch,
            this.toolAddSheet,
            this.toolAddCard});
			this.toolAdd.Image = global::Comp.Properties.Resources.Document_2_Add;
			this.toolAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolAdd.Name = "toolAdd";
			this.toolAdd.Size = new System.Drawing.Size(45, 36);
			this.toolAdd.Text = "Добавить";
			// 
			// toolAddComp
			// 
			this.toolAddComp.Image = ((System.Drawing.Image)(resources.GetObject("toolAddComp.Image")));
			this.toolAddComp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolAddComp.Name = "toolAddComp";
			this.toolAddComp.Size = new System.Drawing.Size(269, 22);
			this.toolAddComp.Text = "Добавить компонент...";
			this.toolAddComp.Click += new System.EventHandler(this.toolAddComp_Click);
			// 
			// toolAddDetail
			// 
			this.toolAddDetail.Image = ((System.Drawing.Image)(resources.GetObject("toolAddDetail.Image")));
			this.toolAddDetail.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolAddDetail.Name = "toolAddDetail";
			this.toolAddDetail.Size = new System.Drawing.Size(269, 22);
			this.toolAddDetail.Text = "Добавить ДСЕ...";
			this.toolAddDetail.Click += new System.EventHandler(this.toolAddDetail_Click);
			// 
			// toolAddService
			// 
			this.toolAddService.Image = ((System.Drawing.Image)(resources.GetObject("toolAddService.Image")));
			this.toolAddService.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolAddService.Name = "toolAddService";
			this.toolAddService.Size = new System.Drawing.Size(269, 22);
			this.toolAddService.Text = "Добавить работу/услугу/тару...";
			this.toolAddService.Click += new System.EventHandler(this.toolAddService_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(266, 6);
			// 
			// toolAddBatch
			// 
			this.toolAddBatch.Image = ((System.Drawing.Image)(resources.GetObject("toolAddBatch.Image")));
			this.toolAddBatch.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolAddBatch.Name = "toolAddBatch";
			this.toolAddBatch.Size = new System.Drawing.Size(269, 22);
			this.toolAddBatch.Text = "Добавить на партию...";
			this.toolAddBatch.Click += new System.EventHandler(this.toolAddBatch_Click);
			// 
			// toolAddSheet
			// 
			this.toolAddSheet.Image = ((System.Drawing.Image)(resources.GetObject("toolAddSheet.Image")));
			this.toolAddSheet.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolAddSheet.Name = "toolAddSheet";
			this.toolAddSheet.Size = new System.Drawing.Size(269, 22);
			this.toolAddSheet.Text = "Добавить ведомость покупных...";
			this.toolAddSheet.Click += new System.EventHandler(this.toolAddSheet_Click);
			// 
			// toolAddCard
			// 
			this.toolAddCard.Image = ((System.Drawing.Image)(resources.GetObject("toolAddCard.Image")));
			this.toolAddCard.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.toolAddCard.Name = "toolAddCard";
			this.toolAddCard.Size = new System.Drawing.Size(269, 22);
			this.toolAddCard.Text = "Добавить из карты комплектации...";
			this.toolAddCard.Click += new System.EventHandler(this.toolAddCard_Click);
			// 
			// toolEdit
			// 
			this.toolEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolEdit.Image")));
			this.toolEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolEdit.Name = "toolEdit";
			this.toolEdit.Size = new System.Drawing.Size(36, 36);
			this.toolEdit.Text = "Изменить...";
			this.toolEdit.Click += new System.EventHandler(this.toolEdit_Click);
			// 
			// toolDel
			// 
			this.toolDel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolDel.Image = ((System.Drawing.Image)(resources.GetObject("toolDel.Image")));
			this.toolDel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolDel.Name = "toolDel";
			this.toolDel.Size = new System.Drawing.Size(36, 36);
			this.toolDel.Text = "Удалить";
			this.toolDel.Click += new System.EventHandler(this.toolDel_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
			// 
			// toolSearch
			// 
			this.toolSearch.AutoSize = false;
			this.toolSearch.Name = "toolSearch";
			this.toolSearch.Size = new System.Drawing.Size(110, 23);
			this.toolSearch.ToolTipText = "Введите выражение для поиска";
			this.toolSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.toolSearch_KeyUp);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
			// 
			// toolCustom
			// 
			this.toolCustom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolCustom.Image = global::Comp.Properties.Resources.Document_Columns;
			this.toolCustom.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolCustom.Name = "toolCustom";
			this.toolCustom.Size = new System.Drawing.Size(36, 36);
			this.toolCustom.Text = "Настройка таблицы...";
			this.toolCustom.Click += new System.EventHandler(this.toolCustom_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusInfo,
            this.statusSumma});
			this.statusStrip1.Location = new System.Drawing.Point(0, 342);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(784, 22);
			this.statusStrip1.TabIndex = 10;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// statusInfo
			// 
			this.statusInfo.Name = "statusInfo";
			this.statusInfo.Size = new System.Drawing.Size(41, 17);
			this.statusInfo.Text = "Всего:";
			// 
			// statusSumma
			// 
			this.statusSumma.Name = "statusSumma";
			this.statusSumma.Size = new System.Drawing.Size(13, 17);
			this.statusSumma.Text = "0";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.refFilterOrder);
			this.panel1.Controls.Add(this.lblOrder);
			this.panel1.Controls.Add(this.picInfo);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.panel1.Location = new System.Drawing.Point(0, 39);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(784, 30);
			this.panel1.TabIndex = 12;
			// 
			// refFilterOrder
			// 
			this.refFilterOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.refFilterOrder.EmptyText = "...";
			this.refFilterOrder.ForeColor = System.Drawing.SystemColors.ControlText;
			this.refFilterOrder.Location = new System.Drawing.Point(75, 3);
			this.refFilterOrder.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.refFilterOrder.MaximumSize = new System.Drawing.Size(330, 22);
			this.refFilterOrder.MinimumSize = new System.Drawing.Size(100, 22);
			this.refFilterOrder.Name = "refFilterOrder";
			this.refFilterOrder.Obj = null;
			this.refFilterOrder.ObjText = "...";
			this.refFilterOrder.Size = new System.Drawing.Size(330, 22);
			this.refFilterOrder.TabIndex = 44;
			this.refFilterOrder.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refFilterOrder_EventRefClick);
			// 
			// lblOrder
			// 
			this.lblOrder.AutoSize = true;
			this.lblOrder.Location = new System.Drawing.Point(27, 7);
			this.lblOrder.Name = "lblOrder";
			this.lblOrder.Size = new System.Drawing.Size(41, 13);
			this.lblOrder.TabIndex = 41;
			this.lblOrder.Text = "Заказ:";
			// 
			// picInfo
			// 
			this.picInfo.Image = ((System.Drawing.Image)(resources.GetObject("picInfo.Image")));
			this.picInfo.Location = new System.Drawing.Point(5, 5);
			this.picInfo.Name = "picInfo";
			this.picInfo.Size = new System.Drawing.Size(16, 16);
			this.picInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picInfo.TabIndex = 37;
			this.picInfo.TabStop = false;
			// 
			// grid
			// 
			this.grid.AllowUserToAddRows = false;
			this.grid.AllowUserToDeleteRows = false;
			this.grid.AllowUserToResizeRows = false;
			this.grid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grid.ContextMenuStrip = this.contextMenuTable;
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.Location = new System.Drawing.Point(0, 69);
			this.grid.MultiSelect = false;
			this.grid.Name = "grid";
			this.grid.RowHeadersWidth = 62;
			this.grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.grid.Size = new System.Drawing.Size(784, 273);
			this.grid.TabIndex = 13;
			this.grid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.grid_CellFormatting);
			this.grid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellValueChanged);
			this.grid.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
			this.grid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grid_DataError);
			this.grid.Sorted += new System.EventHandler(this.grid_Sorted);
			// 
			// contextMenuTable
			// 
			this.contextMenuTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolContextDetails,
            this.toolContextEdit,
            this.toolStripMenuItem1,
            this.toolContextStatus});
			this.contextMenuTable.Name = "contextMenuTable";
			this.contextMenuTable.Size = new System.Drawing.Size(330, 98);
			this.contextMenuTable.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuTable_Opening);
			// 
			// toolContextEdit
			// 
			this.toolContextEdit.Image = ((System.Drawing.Image)(resources.GetObject("toolContextEdit.Image")));
			this.toolContextEdit.Name = "toolContextEdit";
			this.toolContextEdit.Size = new System.Drawing.Size(329, 22);
			this.toolContextEdit.Text = "Изменить количество и единицы измерения...";
			this.toolContextEdit.Click += new System.EventHandler(this.toolContextEdit_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(326, 6);
			// 
			// toolContextStatus
			// 
			this.toolContextStatus.Image = ((System.Drawing.Image)(resources.GetObject("toolContextStatus.Image")));
			this.toolContextStatus.Name = "toolContextStatus";
			this.toolContextStatus.Size = new System.Drawing.Size(329, 22);
			this.toolContextStatus.Text = "Изменить статус...";
			this.toolContextStatus.Click += new System.EventHandler(this.toolContextStatus_Click);
			// 
			// toolContextDetails
			// 
			this.toolContextDetails.Image = ((System.Drawing.Image)(resources.GetObject("toolContextDetails.Image")));
			this.toolContextDetails.Name = "toolContextDetails";
			this.toolContextDetails.Size = new System.Drawing.Size(329, 22);
			this.toolContextDetails.Text = "Карточка изделия/компонента...";
			this.toolContextDetails.Click += new System.EventHandler(this.toolContextDetails_Click);
			// 
			// FormOrderPos
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 364);
			this.Controls.Add(this.grid);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.toolStrip1);
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormOrderPos";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Позиции заказа";
			this.Load += new System.EventHandler(this.FormOrderPos_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			this.contextMenuTable.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
