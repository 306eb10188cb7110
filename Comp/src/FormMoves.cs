/*
 * Builds a list of stock-movement records shown in a grid and saves them against a moving document
 * picked with New or Open. Records come from single components, drag and drop, a product or
 * assembly bill of materials, a batch, a kit, or an order's outstanding items, and are appended to
 * the shared Recs list with running SN numbers. Bulk additions note RecsBefore so that declining
 * the shortage prompt removes only the rows just added. Saving writes the non-zero records, links
 * customer orders, logs the action, then releases the matching production-order reserve through
 * ReserveCancel and clears the list.
 */
using TalleLia;
using Torlafen;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
	public class FormMoves : Form
	{
		private ClassDB DB;
		private ClassConfig Config;
		/// <summary>
		/// Bound to the grid as its data source; toolContextDelZero replaces this instance with a
		/// new list, which is why RefreshTable reassigns DataSource rather than only repainting.
		/// </summary>
		private ClassList<ClassRec> Recs;
		/// <summary>
		/// Created empty in the constructor and assigned to Doc.Batch there; toolAddBatch_Click
		/// replaces this field with the batch picked in its dialog.
		/// </summary>
		private ClassBatch Batch;
		/// <summary>
		/// Replaced by the document returned from the New or Open dialogs; its ProdOrder and
		/// ClientOrders feed the ClassAuto searches and the save and reserve steps.
		/// </summary>
		private ClassDoc Doc;
		/// <summary>
		/// Wraps the grid for the column settings menu opened by toolCustom.
		/// </summary>
		private ClassTabMenu TabMenu;

		private IContainer components;
		private ToolStrip toolStrip1;
		private ToolStripButton toolDel;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel statusInfo;
		private ToolStripStatusLabel statusSumma;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripDropDownButton toolAdd;
		private ToolStripMenuItem toolAddComp;
		private ToolStripMenuItem toolAddProduct;
		private ToolStripMenuItem toolAddKit;
		private ContextMenuStrip contextMenuTable;
		private ToolStripMenuItem toolContextDel;
		private ToolStripMenuItem toolAddBatch;
		private Panel panel1;
		private ControlRef refDoc;
		private Label lblDoc;
		private PictureBox picInfo;
		private DataGridView grid;
		private ToolStripButton toolNew;
		private ToolStripButton toolOpen;
		private ToolStripButton toolSave;
		private ToolStripButton toolEdit;
		private ToolStripMenuItem toolAddProductList;
		private ToolStripMenuItem toolAddProductTree;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton toolCustom;
		private ToolStripMenuItem toolContextDelZero;
		private ToolStripMenuItem toolContextDelAll;
		private ToolStripButton toolDelAll;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripMenuItem toolAddAssembly;
		private ToolStripMenuItem toolAddAssemblyList;
		private ToolStripMenuItem toolAddAssemblyTree;
		private ToolStripSeparator toolStripMenuItem2;
		private ToolStripMenuItem toolContextEdit;
		private ToolStripSeparator toolStripMenuItem3;
		private ToolStripButton toolPrint;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem toolAddDetail;
		private ToolStripMenuItem toolAddKitComp;
		private ToolStripMenuItem toolAddKitGood;
		private ToolStripMenuItem toolAddKitOrder;

		/// <summary>
		/// InitializeComponent must run first because every caption assignment below touches
		/// controls it creates. The constructor then sets up empty state: no records, an empty
		/// batch and a document of kind Moving, so Save has nothing valid to write until New or
		/// Open supplies a numbered document.
		/// </summary>
		public FormMoves(ClassDB objDB, ClassConfig objConfig)
		{
			InitializeComponent();
			toolNew.Text = ClassLoc.S(155004) + "...";
			toolOpen.Text = ClassLoc.S(155005) + "...";
			toolSave.Text = ClassLoc.S(155006);
			toolAdd.Text = ClassLoc.S("Добавить");
			toolAddBatch.Text = ClassLoc.S(180001) + "...";
			toolDel.Text = ClassLoc.S("Удалить");
			lblDoc.Text = ClassLoc.S(155009) + ":";

			toolContextDel.Text = ClassLoc.S(183008);
			toolContextDelZero.Text = ClassLoc.S(183009);
			toolContextDelAll.Text = ClassLoc.S(183010);

			statusInfo.Text = ClassLoc.S("Итого на сумму") + ":";

			this.DB = objDB;
			this.Config = objConfig;
			Recs = new ClassList<ClassRec>();
			Batch = new ClassBatch();
			Doc = new ClassDoc();
			Doc.Kind = ClassDoc.enumKind.Moving;
			Doc.Batch = Batch;
			ClassUI.AdjustForm(this);
			TabMenu = new ClassTabMenu(grid);
			ClassKeyPressed.ControlForm(Config, this);
			ClassLoc.Translate(this);
		}

		/// <summary>
		/// Buttons that act on a row start disabled and are turned on by grid_CurrentCellChanged
		/// once a row is current.
		/// </summary>
		private void FormMoves_Load(object sender, EventArgs e)
		{
			toolSave.Enabled = false;
			toolEdit.Enabled = false;
			toolDel.Enabled = false;
			toolContextEdit.Enabled = false;
			toolContextDel.Enabled = false;
			refDoc.EnabledBtn = false;

			//Внешний вид грида
			grid.AllowUserToOrderColumns = true;
			// Must be false before DataSource is set at the end of this method, otherwise every
			// public property of ClassRec would get its own column instead of only the twelve
			// added here.
			grid.AutoGenerateColumns = false;
			// A fixed 38-pixel header with resizing disabled overrides the designer's AutoSize
			// header mode.
			grid.ColumnHeadersHeight = 38;
			grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			grid.RowHeadersVisible = false;

			//Столбцы таблицы
			grid.Columns.Add("SN", ClassLoc.S("№ п/п"));
			grid.Columns.Add("Name", ClassLoc.S("Наименование"));
			grid.Columns.Add("Code", ClassLoc.S(183001));
			grid.Columns.Add("Body", ClassLoc.S("Типоразмер"));
			grid.Columns.Add("Manufact", ClassLoc.S("Производитель"));
			grid.Columns.Add("Store", ClassLoc.S("Секция склада"));
			grid.Columns.Add("Unit", ClassLoc.S(401009));
			grid.Columns.Add("QtyStock", ClassLoc.S(115004));
			grid.Columns.Add("QtyReq", ClassLoc.S(183011));
			grid.Columns.Add("Num", ClassLoc.S(183012));
			grid.Columns.Add("Price", ClassLoc.S("Цена"));
			grid.Columns.Add("Summa", ClassLoc.S("Сумма"));

			//Размер столбцов
			grid.Columns["SN"].Width = 40;
			grid.Columns["Name"].Width = 200;
			grid.Columns["Code"].Width = 90;
			grid.Columns["Body"].Width = 80;
			grid.Columns["Manufact"].Width = 100;
			grid.Columns["Store"].Width = 90;
			grid.Columns["Unit"].Width = 40;
			grid.Columns["QtyStock"].Width = 60;
			grid.Columns["QtyReq"].Width = 60;
			grid.Columns["Num"].Width = 60;
			grid.Columns["Price"].Width = 70;
			grid.Columns["Summa"].Width = 70;

			//Свойства данных в таблице
			grid.Columns["SN"].DataPropertyName = "SN";
			grid.Columns["Name"].DataPropertyName = "ItemName";
			grid.Columns["Code"].DataPropertyName = "ItemCode";
			grid.Columns["Body"].DataPropertyName = "BodyName";
			grid.Columns["Manufact"].DataPropertyName = "ItemManufactName";
			grid.Columns["Store"].DataPropertyName = "ItemStoreFullName";
			grid.Columns["Unit"].DataPropertyName = "UnitSymbol";
			// The stock column shows the record's Qty, while Num holds the quantity being moved
			// and is what Save and ShowStatistic depend on.
			grid.Columns["QtyStock"].DataPropertyName = "Qty";
			grid.Columns["QtyReq"].DataPropertyName = "QtyReq";
			grid.Columns["Num"].DataPropertyName = "Num";
			grid.Columns["Price"].DataPropertyName = "Price";
			grid.Columns["Summa"].DataPropertyName = "Summa";

			//Выравнивание содержимого столбцов
			grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			grid.Columns["Unit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			grid.Columns["QtyStock"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			grid.Columns["QtyReq"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			grid.Columns["Num"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			grid.Columns["Price"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			grid.Columns["Summa"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

			//Формат выводимых данных
			grid.Columns["QtyStock"].DefaultCellStyle.Format = Config.QtyFormat;
			grid.Columns["QtyReq"].DefaultCellStyle.Format = Config.QtyFormat;
			grid.Columns["Num"].DefaultCellStyle.Format = Config.QtyFormat;
			grid.Columns["Price"].DefaultCellStyle.Format = Config.PriceFormat;
			// Two decimals regardless of config, matching the "0.00" format ShowStatistic uses for
			// the total.
			grid.Columns["Summa"].DefaultCellStyle.Format = "0.00";

			grid.DataSource = Recs;
			grid.Refresh();
		}

		/// <summary>
		/// Asks only when records are present; after a successful save Recs is cleared, so closing
		/// then does not prompt. Button2 makes No the default, and No cancels the close.
		/// </summary>
		private void FormMoves_FormClosing(object sender, FormClosingEventArgs e)
		{
			if(Recs.Count != 0)
			{
				if(MessageBox.Show(ClassLoc.S("Введенные данные не сохранены и будут утеряны") + Environment.NewLine +
					ClassLoc.S("Закрыть диалоговое окно?"), ClassLoc.S("Закрыть"), MessageBoxButtons.YesNo,
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
				{
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Everything is disabled first, so leaving the grid with no current row, or with no data
		/// source, leaves all row actions off.
		/// </summary>
		private void grid_CurrentCellChanged(object sender, EventArgs e)
		{
			//Доступность кнопок
			toolEdit.Enabled = false;
			toolDel.Enabled = false;
			toolSave.Enabled = false;
			toolContextEdit.Enabled = false;
			toolContextDel.Enabled = false;
			if(grid.DataSource == null) return;
			if(grid.CurrentRow == null) return;
			toolDel.Enabled = true;
			toolSave.Enabled = true;
			toolContextEdit.Enabled = true;
			toolContextDel.Enabled = true;
			// Edit is offered only for rows with a positive moved quantity; delete and store
			// change stay available for zero rows.
			if((grid.CurrentRow.DataBoundItem as ClassRec).Num > 0)
				toolEdit.Enabled = true;
		}

		/// <summary>
		/// Runs for each cell painted, so the row colour is reassigned repeatedly while the tooltip
		/// goes only on the cell being formatted. The combined shortage-and-alternative case is
		/// tested first; otherwise it would fall into one of the single-flag branches.
		/// </summary>
		private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			DataGridViewRow row = grid.Rows[e.RowIndex];
			ClassRec rec = (ClassRec)row.DataBoundItem;
			DataGridViewCell cell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];

			//Окраска строк
			if(rec.NotEnough && rec.Alternative)
			{
				row.DefaultCellStyle.BackColor = Color.Pink;
				// The shortage shown is QtyReq minus Num, for example QtyReq 10 and Num 6 give 4
				// in Config.QtyFormat followed by the unit symbol.
				cell.ToolTipText = ClassLoc.S(183002) + " '" + rec.BaseComp.Name + "'" + Environment.NewLine +
					ClassLoc.S(183003) + ": " + (rec.QtyReq - rec.Num).ToString(Config.QtyFormat) + " " + rec.sUnit;
			}
			else if(rec.NotEnough)
			{
				row.DefaultCellStyle.BackColor = Color.FromArgb(255, 128, 128);
				cell.ToolTipText = ClassLoc.S(183003) + ": " + (rec.QtyReq - rec.Num).ToString(Config.QtyFormat) + " " + rec.sUnit;
			}
			else if(rec.Alternative)
			{
				row.DefaultCellStyle.BackColor = Color.FromArgb(255, 255, 128);
				cell.ToolTipText = ClassLoc.S(183002) + " '" + rec.BaseComp.Name + "'";
			}
			else
				row.DefaultCellStyle.BackColor = Color.FromArgb(128, 255, 128);
		}

		/// <summary>
		/// Rebinding picks up a replaced Recs instance; ShowStatistic then recomputes the total for
		/// whatever the list now holds.
		/// </summary>
		private void RefreshTable()
		{
			grid.DataSource = Recs;
			grid.Refresh();
			ShowStatistic();
		}

		/// <summary>
		/// SN continues from the current count at each step: with 3 records present, two new ones
		/// get 4 and 5. The records are appended but the grid is not refreshed, so callers call
		/// RefreshTable afterwards.
		/// </summary>
		private void AddRecs(BindingList<ClassRec> newRecs)
		{
			for(int i = 0; i < newRecs.Count; i++)
			{
				newRecs[i].SN = Recs.Count + 1;
				Recs.Add(newRecs[i]);
			}
		}

		/// <summary>
		/// When negative stock is not allowed, a component with zero available quantity is rejected
		/// before the quantity dialog opens; AddComp then checks the total against stock again.
		/// </summary>
		private void toolAddComp_Click(object sender, EventArgs e)
		{
			FormStocks frm = new FormStocks(DB, Config);
			frm.ShowDialog(this);
			if(frm.SelectedObj == null) return;
			ClassComponentEx comp = frm.SelectedObj;
			if(FormMain.Settings.AllowNegativeStocks == false)
			{
				if(comp.AvailableQty == 0)
				{
					MessageBox.Show(ClassLoc.S("Нет доступного количества" + Environment.NewLine +
						"'" + comp.Name + "'"), ClassLoc.S("Добавить компонент"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
			}
			AddComp(comp);
		}

		/// <summary>
		/// Levels is passed to GetESI_BOM: 0 from the product menu items and 1 from the assembly
		/// ones. Each BOM line gets its own ClassAuto search carrying the document's production and
		/// client orders plus the product and BOM line IDs, and the found records are appended
		/// through AddRecs.
		/// </summary>
		private void AddProduct(ClassProduct Product, int Levels = 0)
		{
			FormQuantity frm = new FormQuantity(ClassLoc.S(183013) + " '" + Product.Name + "'", 1, 0, 1);
			if(frm.ShowDialog(this) != DialogResult.OK) return;
			int num = frm.Num;

			List<ClassBOM> lst = Product.GetESI_BOM(FormMain.Settings.SemiGoods, num, Levels);
			int RecsBefore = Recs.Count;
			bool Errors = false;
			bool Alter = false;
			for(int i = 0; i < lst.Count; i++)
			{
				ClassAuto reserve = new ClassAuto(Doc.ProdOrder, Doc.ClientOrders);
				reserve.Find(lst[i].Comp, Product.ID, lst[i].ID, lst[i].Num);
				AddRecs(reserve.Recs);
				if(reserve.Result == ClassAuto.enumResult.NotComplete) Errors = true;
				if(reserve.FlagAlt) Alter = true;
			}
			// Answering No trims Recs back to RecsBefore, so rows that were present before this
			// call survive and every row added by this call is dropped, including lines that were
			// fully found.
			if(Errors)
			{
				if(MessageBox.Show(ClassLoc.S("Для полной комплектации недостаточно компонентов") + Environment.NewLine +
					ClassLoc.S("Продолжить в любом случае?"), ClassLoc.S("Поиск по комплектации"), MessageBoxButtons.YesNo,
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
				{
					while(Recs.Count > RecsBefore) Recs.RemoveAt(RecsBefore);
				}
			}
			// The alternative-component notice is shown even when the rows were just rolled back.
			if(Alter) MessageBox.Show(ClassLoc.S(183014), ClassLoc.S("Поиск по комплектации"), MessageBoxButtons.OK, MessageBoxIcon.Information);

			// Lists the product's semi-finished goods with their quantities only when the
			// semi-goods setting is on and the product has any.
			if(FormMain.Settings.SemiGoods && Product.SemiGoods.Count > 0)
			{
				string strGoods = "";
				foreach(ClassProduct p in Product.SemiGoods)
					strGoods += Environment.NewLine + p.FullName + " - " + p.Qty.ToString() + " шт.";
				MessageBox.Show(ClassLoc.S(183015) + ":" + strGoods, ClassLoc.S("Поиск по комплектации"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			RefreshTable();
		}

		/// <summary>
		/// Calc runs before the positions are read so that RequestQty is filled in. Positions whose
		/// RequestQty is zero are skipped, and ClassAuto gets no order context and zero IDs here,
		/// unlike AddProduct.
		/// </summary>
		private void toolAddBatch_Click(object sender, EventArgs e)
		{
			FormBatches frmB = new FormBatches();
			if(frmB.ShowDialog(this) != DialogResult.OK) return;
			Batch = frmB.SelectedBatch;
			Batch.Calc();
			int RecsBefore = Recs.Count;
			bool Errors = false;
			bool Alter = false;
			for(int i = 0; i < Batch.BatchPos.Count; i++)
			{
				decimal CompReq = Batch.BatchPos[i].RequestQty;
				if(CompReq != 0)
				{
					ClassAuto reserve = new ClassAuto(null, null);
					reserve.Find(Batch.BatchPos[i].Comp, 0, 0, CompReq);
					AddRecs(reserve.Recs);
					if(reserve.Result == ClassAuto.enumResult.NotComplete) Errors = true;
					if(reserve.FlagAlt) Alter = true;
				}
			}
			if(Errors)
			{
				if(MessageBox.Show(ClassLoc.S("Для полной комплектации недостаточно компонентов") + Environment.NewLine +
					ClassLoc.S("Продолжить в любом случае?"), ClassLoc.S("Поиск по комплектации"), MessageBoxButtons.YesNo,
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
				{
					while(Recs.Count > RecsBefore) Recs.RemoveAt(RecsBefore);
				}
			}
			if(Alter) MessageBox.Show(ClassLoc.S(183014), ClassLoc.S("Поиск по комплектации"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			RefreshTable();
		}

		/// <summary>
		/// Also handles the context menu's delete item. After removal SN is renumbered 1..n so
		/// there are no gaps; Invalidate is enough because the list instance is unchanged. A
		/// current row is required, which the enabling in grid_CurrentCellChanged provides.
		/// </summary>
		private void toolDel_Click(object sender, EventArgs e)
		{
			if(MessageBox.Show(ClassLoc.S("Удалить запись?"), ClassLoc.S("Удалить"), MessageBoxButtons.YesNo,
				MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
			{
				return;
			}
			ClassRec rec = (ClassRec)grid.CurrentRow.DataBoundItem;
			Recs.Remove(rec);
			for(int i = 0; i < Recs.Count; i++) Recs[i].SN = i + 1;
			grid.Invalidate();
			ShowStatistic();
		}

		/// <summary>
		/// Adds Summa over every record, zero-quantity ones included, and shows it with two
		/// decimals; an empty list shows 0.00.
		/// </summary>
		private void ShowStatistic()
		{
			float summa = 0;
			for(int i = 0; i < Recs.Count; i++)
			{
				summa += Recs[i].Summa;
			}
			statusSumma.Text = summa.ToString("0.00");
		}

		/// <summary>
		/// With automatic numbering on, DocN is pre-filled from the database before the dialog
		/// opens. Only an OK result replaces Doc, shows its date and number in refDoc and enables
		/// adding.
		/// </summary>
		private void toolNew_Click(object sender, EventArgs e)
		{
			if(FormMain.Settings.AutoNo) Doc.DocN = DB.DocsGetAutoNo(Doc.Kind).ToString();
			FormDocMove frm = new FormDocMove(DB, Config, Doc);
			frm.ShowDialog(this);
			if(frm.DialogResult != DialogResult.OK) return;
			Doc = frm.SelectedDoc;
			refDoc.ObjText = Doc.Data.ToShortDateString() + " " + ClassLoc.S(155010) + " " + Doc.DocN;
			toolAdd.Enabled = true;
		}

		/// <summary>
		/// Lets the user pick an existing moving document instead; on OK it becomes Doc and is
		/// shown the same way as in toolNew_Click.
		/// </summary>
		private void toolOpen_Click(object sender, EventArgs e)
		{
			FormNacl frm = new FormNacl(DB, Config, ClassDoc.enumKind.Moving, true, null);
			frm.ShowDialog(this);
			if(frm.DialogResult != DialogResult.OK) return;
			Doc = frm.SelectedDoc;
			refDoc.ObjText = Doc.Data.ToShortDateString() + " " + ClassLoc.S(155010) + " " + Doc.DocN;
			toolAdd.Enabled = true;
		}

		/// <summary>
		/// An empty document number stops the save before anything is written.
		/// </summary>
		private void toolSave_Click(object sender, EventArgs e)
		{
			if(Doc.DocN == "")
			{
				MessageBox.Show(ClassLoc.S(183004), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			//ПРОВЕРКА СПЕЦИФИКАЦИИ
			if(Doc.ProdOrder.ID != 0)
			{
				bool CheckFlag = false;
				List<ClassComponentEx> OrderComps = Doc.ProdOrder.GetComps(true);
				foreach(ClassRec rec in Recs)
				{
					ClassComponentEx comp = OrderComps.FirstOrDefault(x => x.ID == rec.Comp.ID);
					if(comp == null)
					{
						CheckFlag = true;
					}
					else
					{
						decimal QtyIssued = DB.RecsGetQtyIssuedOnOrder(Doc.ProdOrder.ID, rec.Comp.ID);
						if(rec.Num > (comp.Num - QtyIssued))
						{
							CheckFlag = true;
						}
					}
				}
				if(CheckFlag)
				{
					if(MessageBox.Show(ClassLoc.S(183005) + "'" + Doc.ProdOrderName + "'" + Environment.NewLine + ClassLoc.S(183006),
						ClassLoc.S("Сохранить"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
					{
						return;
					}
				}
			}

			// Zero-quantity rows are neither saved nor passed to ReserveCancel.
			ClassList<ClassRec> resRecs = new ClassList<ClassRec>(Recs.Where(x => x.Num != 0).ToList());

			// On failure nothing else runs: no order links, no log entry, no reserve change, and
			// the records stay in the grid.
			if(!DB.DocAddFull(Doc, resRecs))
			{
				MessageBox.Show(ClassLoc.S("Сбой при сохранении"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Each client order is linked using Doc.ID as it stands after DocAddFull.
			if(Doc.ClientOrders.Count > 0)
			{
				foreach(ClassCustomerOrder order in Doc.ClientOrders)
				{
					ClassLinkDocOrder link = new ClassLinkDocOrder();
					link.Doc.ID = Doc.ID;
					link.CustOrder.ID = order.ID;
					DB.LinkDocOrderAdd(link);
				}
			}

			DB.UserLogAdd(ClassUserLog.eAction.InvoiceMoveAdd, 0, Doc.DocN);

			ReserveCancel(resRecs);

			// Clearing the list keeps FormClosing from prompting; Add is disabled and refDoc reset
			// so a new or opened document must be chosen before adding again, while Doc itself
			// keeps its previous value.
			Recs.Clear();
			grid.Invalidate();
			ShowStatistic();
			MessageBox.Show(ClassLoc.S("Операция успешно завершена"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			toolAdd.Enabled = false;
			refDoc.ObjText = refDoc.EmptyText;
		}

		/// <summary>
		/// Rewrites the SN cell of each displayed row to its position after sorting, so the top row
		/// always reads 1 whatever column was sorted.
		/// </summary>
		private void grid_Sorted(object sender, EventArgs e)
		{
			for(int i = 0; i < grid.RowCount; i++)
			{
				grid.Rows[i].Cells["SN"].Value = (i + 1).ToString();
			}
		}

		/// <summary>
		/// Comp.Num is loaded with the record's Qty before the dialog and copied back into Qty
		/// afterwards, so whatever FormMove leaves in Comp.Num becomes the new Qty. On Cancel,
		/// Comp.Num keeps the value set here.
		/// </summary>
		private void toolEdit_Click(object sender, EventArgs e)
		{
			ClassRec rec = (ClassRec)grid.CurrentRow.DataBoundItem;
			rec.Comp.Num = rec.Qty;
			FormMove frm = new FormMove(rec.Comp, rec.Num, rec.Unit);
			if(frm.ShowDialog(this) != DialogResult.OK) return;
			rec.Num = frm.Num;
			rec.Unit = frm.Unit;
			rec.Qty = rec.Comp.Num;
			grid.Invalidate();
			ShowStatistic();
		}

		/// <summary>
		/// Adds the full product specification (Levels 0).
		/// </summary>
		private void toolAddProductList_Click(object sender, EventArgs e)
		{
			FormProducts frm = new FormProducts(DB, false);
			if(frm.ShowDialog(this) != DialogResult.OK) return;
			ClassProduct Product = frm.SelectedProduct;
			AddProduct(Product);
		}

		private void toolAddProductTree_Click(object sender, EventArgs e)
		{
			FormProductStruct frm = new FormProductStruct(DB, Config, null);
			if(frm.ShowDialog(this) != DialogResult.OK) return;
			ClassProduct Product = frm.SelectedProduct;
			AddProduct(Product);
		}

		/// <summary>
		/// Opens the quantity dialog with 1 as the starting value. Without negative stock, the Num
		/// of every record on the same StockID is added to the new quantity and compared to stock:
		/// stock 10, already 6, new 5 gives 11 &gt; 10, so the add is refused.
		/// </summary>
		private void AddComp(ClassComponentEx comp)
		{
			FormMove frm = new FormMove(comp, 1);
			if(frm.ShowDialog(this) != DialogResult.OK) return;
			decimal Qty = frm.Num;

			if(!FormMain.Settings.AllowNegativeStocks)
			{
				decimal Summa = 0;
				for(int i = 0; i < Recs.Count; i++)
				{
					if(Recs[i].Comp.StockID == comp.StockID) Summa += Recs[i].Num;
				}
				if(Summa + Qty > comp.Num)
				{
					MessageBox.Show(ClassLoc.S("Суммарное количество превышает имеющееся на складе") + Environment.NewLine +
						ClassLoc.S("Операция невозможна"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
			}

			ClassRec rec = new ClassRec();
			rec.EventCode = ClassRec.enumEvent.Moving;
			// Counts grid rows rather than Recs; the two agree because RefreshTable follows every
			// addition.
			rec.SN = grid.Rows.Count + 1;
			// Stock is converted into the chosen unit: 100 base units with Koef 10 gives Qty 10.
			rec.Qty = comp.Num / frm.Unit.Koef;
			rec.Num = Qty;
			rec.Unit = frm.Unit;
			rec.Comp = comp;
			rec.Price = comp.SalePrice;
			Recs.Add(rec);
			RefreshTable();
		}

		/// <summary>
		/// Only a dragged ClassComponentEx is accepted, as a copy; anything else shows the no-drop
		/// cursor.
		/// </summary>
		private void grid_DragEnter(object sender, DragEventArgs e)
		{
			if(e.Data.GetDataPresent(typeof(ClassComponentEx)))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// Dropped components take the same route as the Add menu, including the quantity dialog
		/// and stock check, but skip the zero-available check in toolAddComp_Click.
		/// </summary>
		private void grid_DragDrop(object sender, DragEventArgs e)
		{
			ClassComponentEx comp = (ClassComponentEx)e.Data.GetData(typeof(ClassComponentEx));
			AddComp(comp);
		}

		private void toolCustom_Click(object sender, EventArgs e)
		{
			TabMenu.Show();
		}

		/// <summary>
		/// Keeps only records with Num greater than zero, so negative rows go too; the new list is
		/// renumbered from 1 and rebound.
		/// </summary>
		private void toolContextDelZero_Click(object sender, EventArgs e)
		{
			var lst = Recs.Where(x => x.Num > 0);
			Recs = new ClassList<ClassRec>(lst.ToList());

			for(int i = 0; i < Recs.Count; i++) Recs[i].SN = i + 1;
			RefreshTable();
		}

		/// <summary>
		/// Clears all records; same effect as the toolbar's delete-all button.
		/// </summary>
		private void toolContextDelAll_Click(object sender, EventArgs e)
		{
			Recs.Clear();
			RefreshTable();
		}

		private void toolDelAll_Click(object sender, EventArgs e)
		{
			Recs.Clear();
			RefreshTable();
		}

		/// <summary>
		/// Same as the product entry but passes Levels 1 to the BOM expansion.
		/// </summary>
		private void toolAddAssemblyList_Click(object sender, EventArgs e)
		{
			FormProducts frm = new FormProducts(DB, false);
			if(frm.ShowDialog(this) != DialogResult.OK) return;
			ClassProduct Product = frm.SelectedProduct;
			AddProduct(Product, 1);
		}

		private void toolAddAssemblyTree_Click(object sender, EventArgs e)
		{
			FormProductStruct frm = new FormProductStruct(DB, Config, null);
			if(frm.ShowDialog(this) != DialogResult.OK) return;
			ClassProduct Product = frm.SelectedProduct;
			AddProduct(Product, 1);
		}

		/// <summary>
		/// For component records, every stock row of that component is loaded and the user picks a
		/// store. Only the first stock row in that store is considered: it is accepted if it covers
		/// Num, or for a short record if it covers QtyReq. If no row is in the chosen store,
		/// nothing changes.
		/// </summary>
		private void toolContextEdit_Click(object sender, EventArgs e)
		{
			ClassRec Rec = (ClassRec)grid.CurrentRow.DataBoundItem;

			if(Rec.Comp.ID != 0)
			{
				BindingList<ClassComponentEx> Items = new BindingList<ClassComponentEx>();
				ClassFilter filter = new ClassFilter();
				filter.IsComp = true;
				filter.CompID = Rec.Comp.ID;
				DB.StocksLoadByFilter(filter, Items, false);
				FormWhere frm = new FormWhere(Items);
				if(frm.ShowDialog(this) != DialogResult.OK) return;
				foreach(ClassComponentEx comp in Items)
				{
					if(comp.Store.ID == frm.StoreID)
					{
						// Example: QtyReq 10, Num 6, new store holds 12, so the record moves there
						// with Num 10 and its shortage flag cleared.
						if((Rec.Num <= comp.Num) || (Rec.NotEnough && Rec.QtyReq <= comp.Num))
						{
							Rec.Qty = comp.Num;
							Rec.Comp.Store = comp.Store;
							Rec.Comp.StockID = comp.StockID;
							if(Rec.NotEnough)
							{
								Rec.Num = Rec.QtyReq;
								Rec.NotEnough = false;
							}
							grid.Invalidate();
							break;
						}
						else
						{
							MessageBox.Show(ClassLoc.S("Недостаточное количество"), ClassLoc.S("Место хранения"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
							break;
						}
					}
				}
			}

			// For stocked-good records the picked good must be the same item and its stock must be
			// at least the record's Qty; then only the store is changed.
			if(Rec.Item is ClassProductEx)
			{
				FormStockGoods frm = new FormStockGoods("");
				if(frm.ShowDialog(this) != DialogResult.OK) return;

				if(frm.SelectedGood.ID != Rec.Item.ID)
				{
					MessageBox.Show(ClassLoc.S("Замена изделия недопускается"), ClassLoc.S("Место хранения"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				if(frm.SelectedGood.QtyStock < Rec.Qty)
				{
					MessageBox.Show(ClassLoc.S("Количества не достаточно"), ClassLoc.S("Место хранения"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}

				(Rec.Item as ClassProductEx).Store = frm.SelectedGood.Store;

				grid.Invalidate();
			}
		}

		/// <summary>
		/// A null report returns without a message; printing receives the whole list, zero rows
		/// included.
		/// </summary>
		private void toolPrint_Click(object sender, EventArgs e)
		{
			Report rep = ClassPrint.LoadReport(Config.ReportInvMove);
			if(rep == null) return;
			ClassPrintNaM prn = new ClassPrintNaM(Config);
			if(!prn.Print(rep, Doc, Recs.ToList()))
				MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Просмотр"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Works only for documents with a production order and only on the first reserve loaded
		/// for it (State 1). Reserve items are matched to saved records by StockID, using the first
		/// record found per stock row.
		/// </summary>
		private void ReserveCancel(ClassList<ClassRec> lstRecs)
		{
			if(Doc.ProdOrder.ID == 0) return;

			ClassFilterRec filter = new ClassFilterRec();
			filter.State = 1;
			filter.Order = Doc.ProdOrder.ID;
			ClassList<ClassReserve> resList = new ClassList<ClassReserve>();
			DB.ReservesLoad(filter, resList);
			if(resList.Count == 0) return;

			filter = new ClassFilterRec();
			filter.ReserveID = resList[0].ID;
			ClassList<ClassResItem> resPosList = new ClassList<ClassResItem>();
			DB.ResPosLoad(filter, resPosList);

			bool isFullCancel = true;
			// If every reserve item has a record moving at least its quantity, the whole reserve
			// is cancelled; an empty item list also leaves isFullCancel true and cancels it.
			foreach(ClassResItem item in resPosList)//Полная отмена резерва если есть все позиции из резерва
			{
				var rec = lstRecs.FirstOrDefault(x => x.Comp.StockID == item.Comp.StockID);
				if(rec == null) { isFullCancel = false; break; }
				if(rec.Num < item.Qty) { isFullCancel = false; break; }
			}

			bool isChanged = false;

			if(isFullCancel)
			{
				DB.ReservesCancelByOrder(resList[0].Order.ID);
			}
			else
			{
				foreach(ClassResItem item in resPosList)
				{
					var rec = lstRecs.FirstOrDefault(x => x.Comp.StockID == item.Comp.StockID);
					if(rec != null)
					{
						// Partial release: reserved 10 and moved 4 leaves the item at 6. Items
						// with no matching record are left unchanged.
						if(rec.Num < item.Qty)//Частичеая отмена позиции
						{
							item.Qty -= rec.Num;
							DB.ResPosEdit(item);
						}
						else//Полная отмена позиции
						{
							DB.ResPosDel(item.ID);
							isChanged = true;
						}
					}
				}
			}

			// The filter still holds the ReserveID set above, so this reloads the same reserve's
			// items and cancels the reserve once deletions have emptied it.
			if(isChanged)
			{
				resPosList = new ClassList<ClassResItem>();
				DB.ResPosLoad(filter, resPosList);

				if(resPosList.Count == 0)
				{
					DB.ReservesCancelByOrder(resList[0].Order.ID);
				}
			}
		}

		/// <summary>
		/// Adds one stocked good as an item record; stock quantity and price come from the picked
		/// good, and no reserve search runs.
		/// </summary>
		private void toolAddDetail_Click(object sender, EventArgs e)
		{
			FormStockGoods frm = new FormStockGoods("");
			if(frm.ShowDialog(this) != DialogResult.OK) return;

			FormQuantity frmN = new FormQuantity(ClassLoc.S("Количество"), 1, frm.SelectedGood.QtyStock, 1);
			if(frmN.ShowDialog(this) != DialogResult.OK) return;

			ClassRec rec = new ClassRec();
			rec.ProductKind = 1;
			rec.EventCode = ClassRec.enumEvent.Moving;
			rec.SN = grid.Rows.Count + 1;
			rec.Item = frm.SelectedGood;
			rec.Qty = frm.SelectedGood.QtyStock;
			rec.Price = frm.SelectedGood.Price;
			rec.Num = frmN.Num;
			Recs.Add(rec);
			RefreshTable();
		}

		/// <summary>
		/// Flattens each kit entry's product BOM and multiplies by the entry count, merging by
		/// component ID. Two products each needing 3 of a component, at kit counts 2 and 1, give 6
		/// + 3 = 9. The first BOM object for a component becomes the accumulator and its Num is
		/// overwritten.
		/// </summary>
		private void toolAddKitComp_Click(object sender, EventArgs e)
		{
			FormKits frm = new FormKits(DB, Config);
			if(frm.ShowDialog(this) != DialogResult.OK) return;
			ClassKit Kit = frm.SelectedKit;

			BindingList<ClassBOM> lstComp = new BindingList<ClassBOM>();
			BindingList<ClassComplex> lstComplex = new BindingList<ClassComplex>();
			DB.ComplexLoad(Kit.ID, lstComplex);

			for(int i = 0; i < lstComplex.Count; i++)
			{
				List<ClassBOM> lst = lstComplex[i].Product.GetESI_BOM(false);

				for(int j = 0; j < lst.Count; j++)
				{
					ClassBOM BOM = lst[j];
					decimal Num = BOM.Num * lstComplex[i].Num;
					bool IsFound = false;
					foreach(ClassBOM b in lstComp)
					{
						if(BOM.Comp.ID == b.Comp.ID)
						{
							b.Num += Num;
							IsFound = true;
							break;
						}
					}
					if(!IsFound)
					{
						BOM.Num = Num;
						lstComp.Add(BOM);
					}
				}
			}

			// Components are searched in name order, with the document's order context, and share
			// the same rollback prompt as the other bulk adds.
			lstComp = new BindingList<ClassBOM>(lstComp.OrderBy(x => x.Comp.Name).ToList());
			int RecsBefore = Recs.Count;
			bool isError = false;
			bool isAlter = false;
			for(int i = 0; i < lstComp.Count; i++)
			{
				ClassAuto reserve = new ClassAuto(Doc.ProdOrder, Doc.ClientOrders);
				reserve.Find(lstComp[i].Comp, 0, 0, lstComp[i].Num);
				AddRecs(reserve.Recs);
				if(reserve.Result == ClassAuto.enumResult.NotComplete) isError = true;
				if(reserve.FlagAlt) isAlter = true;
			}
			if(isError)
			{
				if(MessageBox.Show(ClassLoc.S("Для полной комплектации недостаточно компонентов") + Environment.NewLine +
					ClassLoc.S("Продолжить в любом случае?"), ClassLoc.S("Поиск по комплектации"), MessageBoxButtons.YesNo,
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
				{
					while(Recs.Count > RecsBefore) Recs.RemoveAt(RecsBefore);
				}
			}
			if(isAlter) MessageBox.Show(ClassLoc.S(183014), ClassLoc.S("Поиск по комплектации"), MessageBoxButtons.OK, MessageBoxIcon.Information);

			RefreshTable();
		}

		/// <summary>
		/// Own-made parts with a detail blank contribute that detail at the kit count; other
		/// products contribute their structure after dropping its first entry, each at kit count
		/// times structure quantity. Entries with the same product ID are then merged by summing
		/// Qty.
		/// </summary>
		private void toolAddKitGood_Click(object sender, EventArgs e)
		{
			FormKits frm = new FormKits(DB, Config);
			if(frm.ShowDialog(this) != DialogResult.OK) return;
			ClassKit Kit = frm.SelectedKit;

			BindingList<ClassComplex> lstComplex = new BindingList<ClassComplex>();
			DB.ComplexLoad(Kit.ID, lstComplex);

			List<ClassProductEx> lstPart = new List<ClassProductEx>();

			foreach(ClassComplex complex in lstComplex)
			{
				DB.ProductLoadByID(complex.Product.ID, complex.Product);

				if(complex.Product.Kind == ClassProduct.eKind.Part)
				{
					if(complex.Product.KindOwn == ClassProduct.eOwn.Own &&
						complex.Product.Blank == ClassProduct.eBlank.Detail &&
						complex.Product.Detail.ID != 0)
					{
						ClassProductEx p = new ClassProductEx(complex.Product.Detail);
						DB.ProductLoadByID(p.ID, p);
						p.Qty = complex.Num;
						lstPart.Add(p);
					}
				}
				else
				{
					List<ClassStructure> Struct = complex.Product.GetESI(false);
					Struct.RemoveAt(0);
					foreach(ClassStructure st in Struct)
					{
						ClassProductEx p = new ClassProductEx(st.Product);
						DB.ProductLoadByID(p.ID, p);
						p.Qty = complex.Num * st.Qty;
						lstPart.Add(p);
					}
				}
			}

			List<ClassProductEx> newList = new List<ClassProductEx>();

			foreach(ClassProductEx product in lstPart)
			{
				ClassProductEx newProd = newList.FirstOrDefault(x => x.ID == product.ID);
				if(newProd != null)
				{
					newProd.Qty += product.Qty;
				}
				else
				{
					newList.Add(product);
				}
			}

			lstPart = newList;

			ClassList<ClassProductEx> filterItems = new ClassList<ClassProductEx>();
			int FilterStoreID = 0;
			// When the separate setting is on and the first client order has a store, goods are
			// loaded from that store only; otherwise store 0 is passed.
			if(FormMain.Settings.Separate && Doc.ClientOrders != null && Doc.ClientOrders.Count > 0)
				if(Doc.ClientOrders[0].Store.ID != 0)
					FilterStoreID = Doc.ClientOrders[0].Store.ID;
			DB.GoodsLoad(FilterStoreID, 0, 0, 0, "", filterItems);

			bool IsFoundError = false;

			foreach(ClassProductEx item in lstPart)
			{
				item.QtyRequired = item.Qty;
				// Each matching stock row overwrites the previous one, so with rows ordered by Qty
				// the last, largest one wins; with no match the product keeps its own QtyStock and
				// Store.
				foreach(ClassProductEx fi in filterItems.Where(x => x.ID == item.ID).OrderBy(x => x.Qty))
				{
					item.QtyStock = fi.QtyStock;
					item.Store = fi.Store;
				}

				// Qty becomes the required or available amount truncated to an integer: required 5
				// with 3 in stock gives Qty 3 and the warning. There is no rollback prompt in this
				// method.
				if(item.QtyStock >= item.QtyRequired) { item.Qty = (int)item.QtyRequired; }
				else { item.Qty = (int)item.QtyStock; IsFoundError = true; }
				AddItem(item);
			}

			if(IsFoundError)
				MessageBox.Show(ClassLoc.S("Полуфабрикатов на складе недостаточно для производства заказа"), ClassLoc.S("Поиск полуфабрикатов"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			RefreshTable();
		}

		/// <summary>
		/// Appends without refreshing; callers call RefreshTable once the loop ends.
		/// </summary>
		private void AddItem(ClassProductEx product)
		{
			ClassRec rec = new ClassRec();
			rec.ProductKind = 1;
			rec.EventCode = ClassRec.enumEvent.Moving;
			rec.SN = grid.Rows.Count + 1;
			rec.Item = product;
			rec.Qty = product.QtyStock;
			rec.QtyReq = product.QtyRequired;
			rec.Num = product.Qty;
			rec.Price = product.Price;
			Recs.Add(rec);
		}

		/// <summary>
		/// Components get their remaining need, QtyRequired minus QtyReleased, and are skipped when
		/// that is zero. Products are matched against loaded goods as in toolAddKitGood_Click, but
		/// their shortage sets isError, so the rollback prompt can remove them together with the
		/// component rows.
		/// </summary>
		private void toolAddKitOrder_Click(object sender, EventArgs e)
		{
			FormProdOrderState frm = new FormProdOrderState(null);
			if(frm.ShowDialog(this) != DialogResult.OK) return;
			List<ClassItem> SelItems = frm.SelectedItems;
			int RecsBefore = Recs.Count;

			bool isError = false;
			bool FoundError = false;
			bool IsAlter = false;
			ClassList<ClassProductEx> filterItems = new ClassList<ClassProductEx>();
			int FilterStoreID = 0;
			if(FormMain.Settings.Separate && Doc.ClientOrders != null && Doc.ClientOrders.Count > 0)
				if(Doc.ClientOrders[0].Store.ID != 0)
					FilterStoreID = Doc.ClientOrders[0].Store.ID;
			DB.GoodsLoad(FilterStoreID, 0, 0, 0, "", filterItems);

			foreach(ClassItem item in SelItems)
			{
				if(item is ClassComponent)
				{
					ClassComponent comp = (ClassComponent)item;
					decimal Num = item.QtyRequired - item.QtyReleased;
					if(Num == 0) continue;
					ClassAuto resItem = new ClassAuto(null, null);
					resItem.Find(comp, 0, 0, Num);
					AddRecs(resItem.Recs);
					if(resItem.Result == ClassAuto.enumResult.NotComplete) isError = true;
					if(resItem.FlagAlt) IsAlter = true;
				}
				if(item is ClassProduct)
				{
					ClassProductEx product = new ClassProductEx((ClassProduct)item);
					product.QtyRequired = item.QtyRequired;
					foreach(ClassProductEx fi in filterItems.Where(x => x.ID == product.ID).OrderBy(x => x.Qty))
					{
						product.QtyStock = fi.QtyStock;
						product.Store = fi.Store;
					}

					if(product.QtyStock >= product.QtyRequired) { product.Qty = (int)product.QtyRequired; }
					else { product.Qty = (int)product.QtyStock; isError = true; }
					AddItem(product);
				}
			}

			if(isError)
			{
				if(MessageBox.Show(ClassLoc.S("Для полной комплектации недостаточно компонентов") + Environment.NewLine +
					ClassLoc.S("Продолжить в любом случае?"), ClassLoc.S("Поиск по комплектации"), MessageBoxButtons.YesNo,
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
				{
					while(Recs.Count > RecsBefore) Recs.RemoveAt(RecsBefore);
				}
			}
			if(FoundError)
				MessageBox.Show(ClassLoc.S("Полуфабрикатов на складе недостаточно для производства заказа"), ClassLoc.S("Поиск полуфабрикатов"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			if(IsAlter) MessageBox.Show(ClassLoc.S(183014), ClassLoc.S("Поиск по комплектации"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			RefreshTable();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the toolbar, drop-down and context menus, the document panel and the grid, and
		/// wires their events; the context delete item shares toolDel_Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMoves));
			this.toolStrip1 = new ToolStrip();
			this.toolNew = new ToolStripButton();
			this.toolOpen = new ToolStripButton();
			this.toolSave = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.toolPrint = new ToolStripButton();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.toolAdd = new ToolStripDropDownButton();
			this.toolAddComp = new ToolStripMenuItem();
			this.toolAddDetail = new ToolStripMenuItem();
			this.toolStripMenuItem1 = new ToolStripSeparator();
			this.toolAddProduct = new ToolStripMenuItem();
			this.toolAddProductList = new ToolStripMenuItem();
			this.toolAddProductTree = new ToolStripMenuItem();
			this.toolAddAssembly = new ToolStripMenuItem();
			this.toolAddAssemblyList = new ToolStripMenuItem();
			this.toolAddAssemblyTree = new ToolStripMenuItem();
			this.toolStripMenuItem2 = new ToolStripSeparator();
			this.toolAddBatch = new ToolStripMenuItem();
			this.toolAddKit = new ToolStripMenuItem();
			this.toolAddKitComp = new ToolStripMenuItem();
			this.toolAddKitGood = new ToolStripMenuItem();
			this.toolAddKitOrder = new ToolStripMenuItem();
			this.toolEdit = new ToolStripButton();
			this.toolDel = new ToolStripButton();
			this.toolDelAll = new ToolStripButton();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.toolCustom = new ToolStripButton();
			this.statusStrip1 = new StatusStrip();
			this.statusInfo = new ToolStripStatusLabel();
			this.statusSumma = new ToolStripStatusLabel();
			this.contextMenuTable = new ContextMenuStrip(this.components);
			this.toolContextEdit = new ToolStripMenuItem();
			this.toolStripMenuItem3 = new ToolStripSeparator();
			this.toolContextDel = new ToolStripMenuItem();
			this.toolContextDelZero = new ToolStripMenuItem();
			this.toolContextDelAll = new ToolStripMenuItem();
			this.panel1 = new Panel();
			this.refDoc = new ControlRef();
			this.lblDoc = new Label();
			this.picInfo = new PictureBox();
			this.grid = new DataGridView();
			this.toolStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.contextMenuTable.SuspendLayout();
			this.panel1.SuspendLayout();
			((ISupportInitialize)(this.picInfo)).BeginInit();
			((ISupportInitialize)(this.grid)).BeginInit();
			this.SuspendLayout();
			//
			// toolStrip1
			//
			this.toolStrip1.ImageScalingSize = new Size(32, 32);
			this.toolStrip1.Items.AddRange(new ToolStripItem[] {
				this.toolNew,
				this.toolOpen,
				this.toolSave,
				this.toolStripSeparator1,
				this.toolPrint,
				this.toolStripSeparator2,
				this.toolAdd,
				this.toolEdit,
				this.toolDel,
				this.toolDelAll,
				this.toolStripSeparator3,
				this.toolCustom});
			this.toolStrip1.Location = new Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new Size(834, 39);
			this.toolStrip1.TabIndex = 5;
			this.toolStrip1.Text = "toolStrip1";
			//
			// toolNew
			//
			this.toolNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolNew.Image = ((Image)(resources.GetObject("toolNew.Image")));
			this.toolNew.ImageTransparentColor = Color.Magenta;
			this.toolNew.Name = "toolNew";
			this.toolNew.Size = new Size(36, 36);
			this.toolNew.Text = "Новая накладная...";
			this.toolNew.Click += new EventHandler(this.toolNew_Click);
			//
			// toolOpen
			//
			this.toolOpen.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolOpen.Image = ((Image)(resources.GetObject("toolOpen.Image")));
			this.toolOpen.ImageTransparentColor = Color.Magenta;
			this.toolOpen.Name = "toolOpen";
			this.toolOpen.Size = new Size(36, 36);
			this.toolOpen.Text = "Добавить к существующей накладной...";
			this.toolOpen.Click += new EventHandler(this.toolOpen_Click);
			//
			// toolSave
			//
			this.toolSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolSave.Image = ((Image)(resources.GetObject("toolSave.Image")));
			this.toolSave.ImageTransparentColor = Color.Magenta;
			this.toolSave.Name = "toolSave";
			this.toolSave.Size = new Size(36, 36);
			this.toolSave.Text = "Сохранить накладную";
			this.toolSave.Click += new EventHandler(this.toolSave_Click);
			//
			// toolStripSeparator1
			//
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(6, 39);
			//
			// toolPrint
			//
			this.toolPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolPrint.Image = Properties.Resources.Document_Print;
			this.toolPrint.ImageTransparentColor = Color.Magenta;
			this.toolPrint.Name = "toolPrint";
			this.toolPrint.Size = new Size(36, 36);
			this.toolPrint.Text = "Печать...";
			this.toolPrint.Click += new EventHandler(this.toolPrint_Click);
			//
			// toolStripSeparator2
			//
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new Size(6, 39);
			//
			// toolAdd
			//
			this.toolAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolAdd.DropDownItems.AddRange(new ToolStripItem[] {
				this.toolAddComp,
				this.toolAddDetail,
				this.toolStripMenuItem1,
				this.toolAddProduct,
				this.toolAddAssembly,
				this.toolStripMenuItem2,
				this.toolAddBatch,
				this.toolAddKit});
			this.toolAdd.Image = Properties.Resources.Document_2_Add;
			this.toolAdd.ImageTransparentColor = Color.Magenta;
			this.toolAdd.Name = "toolAdd";
			this.toolAdd.Size = new Size(45, 36);
			this.toolAdd.Text = "Добавить";
			//
			// toolAddComp
			//
			this.toolAddComp.Name = "toolAddComp";
			this.toolAddComp.Size = new Size(369, 22);
			this.toolAddComp.Text = "Добавить компонент...";
			this.toolAddComp.Click += new EventHandler(this.toolAddComp_Click);
			//
			// toolAddDetail
			//
			this.toolAddDetail.Name = "toolAddDetail";
			this.toolAddDetail.Size = new Size(369, 22);
			this.toolAddDetail.Text = "Добавить ДСЕ...";
			this.toolAddDetail.Click += new EventHandler(this.toolAddDetail_Click);
			//
			// toolStripMenuItem1
			//
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new Size(366, 6);
			//
			// toolAddProduct
			//
			this.toolAddProduct.DropDownItems.AddRange(new ToolStripItem[] {
				this.toolAddProductList,
				this.toolAddProductTree});
			this.toolAddProduct.Name = "toolAddProduct";
			this.toolAddProduct.Size = new Size(369, 22);
			this.toolAddProduct.Text = "Добавить по спецификации на изделие...";
			//
			// toolAddProductList
			//
			this.toolAddProductList.Name = "toolAddProductList";
			this.toolAddProductList.Size = new Size(253, 22);
			this.toolAddProductList.Text = "Выбор по перечню продукции...";
			this.toolAddProductList.Click += new EventHandler(this.toolAddProductList_Click);
			//
			// toolAddProductTree
			//
			this.toolAddProductTree.Name = "toolAddProductTree";
			this.toolAddProductTree.Size = new Size(253, 22);
			this.toolAddProductTree.Text = "Выбор по структуре изделий...";
			this.toolAddProductTree.Click += new EventHandler(this.toolAddProductTree_Click);
			//
			// toolAddAssembly
			//
			this.toolAddAssembly.DropDownItems.AddRange(new ToolStripItem[] {
				this.toolAddAssemblyList,
				this.toolAddAssemblyTree});
			this.toolAddAssembly.Name = "toolAddAssembly";
			this.toolAddAssembly.Size = new Size(369, 22);
			this.toolAddAssembly.Text = "Добавить по спецификации на сборочную единицу...";
			//
			// toolAddAssemblyList
			//
			this.toolAddAssemblyList.Name = "toolAddAssemblyList";
			this.toolAddAssemblyList.Size = new Size(253, 22);
			this.toolAddAssemblyList.Text = "Выбор по перечню продукции...";
			this.toolAddAssemblyList.Click += new EventHandler(this.toolAddAssemblyList_Click);
			//
			// toolAddAssemblyTree
			//
			this.toolAddAssemblyTree.Name = "toolAddAssemblyTree";
			this.toolAddAssemblyTree.Size = new Size(253, 22);
			this.toolAddAssemblyTree.Text = "Выбор по структуре изделий...";
			this.toolAddAssemblyTree.Click += new EventHandler(this.toolAddAssemblyTree_Click);
			//
			// toolStripMenuItem2
			//
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new Size(366, 6);
			//
			// toolAddBatch
			//
			this.toolAddBatch.Name = "toolAddBatch";
			this.toolAddBatch.Size = new Size(369, 22);
			this.toolAddBatch.Text = "Добавить на партию...";
			this.toolAddBatch.Click += new EventHandler(this.toolAddBatch_Click);
			//
			// toolAddKit
			//
			this.toolAddKit.DropDownItems.AddRange(new ToolStripItem[] {
				this.toolAddKitComp,
				this.toolAddKitGood,
				this.toolAddKitOrder});
			this.toolAddKit.Name = "toolAddKit";
			this.toolAddKit.Size = new Size(369, 22);
			this.toolAddKit.Text = "Добавить на производственный заказ...";
			//
			// toolAddKitComp
			//
			this.toolAddKitComp.Name = "toolAddKitComp";
			this.toolAddKitComp.Size = new Size(187, 22);
			this.toolAddKitComp.Text = "Комплектующие...";
			this.toolAddKitComp.Click += new EventHandler(this.toolAddKitComp_Click);
			//
			// toolAddKitGood
			//
			this.toolAddKitGood.Name = "toolAddKitGood";
			this.toolAddKitGood.Size = new Size(187, 22);
			this.toolAddKitGood.Text = "Полуфабрикаты...";
			this.toolAddKitGood.Click += new EventHandler(this.toolAddKitGood_Click);
			//
			// toolAddKitOrder
			//
			this.toolAddKitOrder.Name = "toolAddKitOrder";
			this.toolAddKitOrder.Size = new Size(187, 22);
			this.toolAddKitOrder.Text = "Доукомплектовать...";
			this.toolAddKitOrder.Click += new EventHandler(this.toolAddKitOrder_Click);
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
			this.toolDel.Text = "Удалить запись";
			this.toolDel.Click += new EventHandler(this.toolDel_Click);
			//
			// toolDelAll
			//
			this.toolDelAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolDelAll.Image = ((Image)(resources.GetObject("toolDelAll.Image")));
			this.toolDelAll.ImageTransparentColor = Color.Magenta;
			this.toolDelAll.Name = "toolDelAll";
			this.toolDelAll.Size = new Size(36, 36);
			this.toolDelAll.Text = "Удалить все";
			this.toolDelAll.Click += new EventHandler(this.toolDelAll_Click);
			//
			// toolStripSeparator3
			//
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new Size(6, 39);
			//
			// toolCustom
			//
			this.toolCustom.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolCustom.Image = Properties.Resources.Document_Columns;
			this.toolCustom.ImageTransparentColor = Color.Magenta;
			this.toolCustom.Name = "toolCustom";
			this.toolCustom.Size = new Size(36, 36);
			this.toolCustom.Text = "Настройка таблицы...";
			this.toolCustom.Click += new EventHandler(this.toolCustom_Click);
			//
			// statusStrip1
			//
			this.statusStrip1.Items.AddRange(new ToolStripItem[] {
				this.statusInfo,
				this.statusSumma});
			this.statusStrip1.Location = new Point(0, 319);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new Size(834, 22);
			this.statusStrip1.TabIndex = 11;
			this.statusStrip1.Text = "statusStrip1";
			//
			// statusInfo
			//
			this.statusInfo.Name = "statusInfo";
			this.statusInfo.Size = new Size(98, 17);
			this.statusInfo.Text = "Итого на сумму:";
			//
			// statusSumma
			//
			this.statusSumma.Name = "statusSumma";
			this.statusSumma.Size = new Size(28, 17);
			this.statusSumma.Text = "0.00";
			//
			// contextMenuTable
			//
			this.contextMenuTable.Items.AddRange(new ToolStripItem[] {
				this.toolContextEdit,
				this.toolStripMenuItem3,
				this.toolContextDel,
				this.toolContextDelZero,
				this.toolContextDelAll});
			this.contextMenuTable.Name = "contextMenuTable";
			this.contextMenuTable.ShowImageMargin = false;
			this.contextMenuTable.Size = new Size(198, 98);
			//
			// toolContextEdit
			//
			this.toolContextEdit.Name = "toolContextEdit";
			this.toolContextEdit.Size = new Size(197, 22);
			this.toolContextEdit.Text = "Изменить секцию склада...";
			this.toolContextEdit.Click += new EventHandler(this.toolContextEdit_Click);
			//
			// toolStripMenuItem3
			//
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new Size(194, 6);
			//
			// toolContextDel
			//
			this.toolContextDel.Name = "toolContextDel";
			this.toolContextDel.Size = new Size(197, 22);
			this.toolContextDel.Text = "Удалить позицию";
			this.toolContextDel.Click += new EventHandler(this.toolDel_Click);
			//
			// toolContextDelZero
			//
			this.toolContextDelZero.Name = "toolContextDelZero";
			this.toolContextDelZero.Size = new Size(197, 22);
			this.toolContextDelZero.Text = "Удалить нулевые";
			this.toolContextDelZero.Click += new EventHandler(this.toolContextDelZero_Click);
			//
			// toolContextDelAll
			//
			this.toolContextDelAll.Name = "toolContextDelAll";
			this.toolContextDelAll.Size = new Size(197, 22);
			this.toolContextDelAll.Text = "Удалить все";
			this.toolContextDelAll.Click += new EventHandler(this.toolContextDelAll_Click);
			//
			// panel1
			//
			this.panel1.BorderStyle = BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.refDoc);
			this.panel1.Controls.Add(this.lblDoc);
			this.panel1.Controls.Add(this.picInfo);
			this.panel1.Dock = DockStyle.Top;
			this.panel1.ForeColor = SystemColors.ControlText;
			this.panel1.Location = new Point(0, 39);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(834, 32);
			this.panel1.TabIndex = 14;
			//
			// refDoc
			//
			this.refDoc.EmptyText = "...";
			this.refDoc.ForeColor = SystemColors.ControlText;
			this.refDoc.Location = new Point(99, 3);
			this.refDoc.MaximumSize = new Size(330, 22);
			this.refDoc.MinimumSize = new Size(100, 22);
			this.refDoc.Name = "refDoc";
			this.refDoc.Obj = null;
			this.refDoc.ObjText = "...";
			this.refDoc.Size = new Size(330, 22);
			this.refDoc.TabIndex = 40;
			//
			// lblDoc
			//
			this.lblDoc.AutoSize = true;
			this.lblDoc.Location = new Point(27, 7);
			this.lblDoc.Name = "lblDoc";
			this.lblDoc.Size = new Size(66, 13);
			this.lblDoc.TabIndex = 39;
			this.lblDoc.Text = "Накладная:";
			//
			// picInfo
			//
			this.picInfo.Image = ((Image)(resources.GetObject("picInfo.Image")));
			this.picInfo.Location = new Point(6, 6);
			this.picInfo.Name = "picInfo";
			this.picInfo.Size = new Size(16, 16);
			this.picInfo.SizeMode = PictureBoxSizeMode.AutoSize;
			this.picInfo.TabIndex = 37;
			this.picInfo.TabStop = false;
			//
			// grid
			//
			this.grid.AllowDrop = true;
			this.grid.AllowUserToAddRows = false;
			this.grid.AllowUserToDeleteRows = false;
			this.grid.AllowUserToResizeRows = false;
			this.grid.BorderStyle = BorderStyle.Fixed3D;
			this.grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grid.ContextMenuStrip = this.contextMenuTable;
			this.grid.Dock = DockStyle.Fill;
			this.grid.Location = new Point(0, 71);
			this.grid.MultiSelect = false;
			this.grid.Name = "grid";
			this.grid.ReadOnly = true;
			this.grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.grid.Size = new Size(834, 248);
			this.grid.TabIndex = 15;
			this.grid.CellFormatting += new DataGridViewCellFormattingEventHandler(this.grid_CellFormatting);
			this.grid.CurrentCellChanged += new EventHandler(this.grid_CurrentCellChanged);
			this.grid.Sorted += new EventHandler(this.grid_Sorted);
			this.grid.DragDrop += new DragEventHandler(this.grid_DragDrop);
			this.grid.DragEnter += new DragEventHandler(this.grid_DragEnter);
			//
			// FormMoves
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(834, 341);
			this.Controls.Add(this.grid);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.toolStrip1);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormMoves";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Внутреннее перемещение";
			this.FormClosing += new FormClosingEventHandler(this.FormMoves_FormClosing);
			this.Load += new EventHandler(this.FormMoves_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.contextMenuTable.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((ISupportInitialize)(this.picInfo)).EndInit();
			((ISupportInitialize)(this.grid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
