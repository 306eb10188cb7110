/*
 * Drives a four-step CSV import for components: pick a file, preview it as a grid, map grid
 * columns to component fields, then write to the database and show a per-row report.
 * toolOpen_Click reads the file into the raw text box and parses it into the view ListView, where
 * column 0 is a 1-based row number and columns 1..78 are the cells. The mapping combos hold their
 * picks as indexes into those same ListView columns. toolSave_Click reads only the ListView and
 * those combos, so a file must be opened before saving. The Get…ID helpers find or create the
 * referenced records, and AddReport fills the report list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using System.IO;

using Microsoft.VisualBasic.FileIO;

namespace Comp
{
	/// <summary>
	/// Форма импорта таблицы
	/// </summary>
	public partial class FormImportTable : Form
	{
		/// <summary>
		/// Database object supplied by the caller. The save step writes through it and the Get…ID
		/// helpers look records up and add them through it.
		/// </summary>
		private ClassDB DB;
		/// <summary>
		/// Supplies SymbolCSV, which is both the file check's separator and the parser's delimiter.
		/// </summary>
		private ClassConfig Config;
		//----------------------------------------------------------------------
		private ClassImport Import;
		//----------------------------------------------------------------------
		private static string[] ColumnName =
			new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };
		//----------------------------------------------------------------------
		/// <summary>
		/// Инициализация формы
		/// </summary>
		/// <param name="objDB">База данных</param>
		/// <param name="objConfig">Конфигурация</param>
		public FormImportTable(ClassDB objDB, ClassConfig objConfig)
		{
			// это необходимо для работы конструктора
			InitializeComponent();
			//
			DB = objDB;
			Config = objConfig;
			//
			Import = new ClassImport();
			//
			ClassLoc.Translate(this);
		}
		//----------------------------------------------------------------------
		// Загрузка формы
		private void FormImportTable_Load(object sender, EventArgs e)
		{
			// Builds 78 column letters, A..Z then AA..AZ then BA..BZ, so ColumnNames[k] names the
			// grid cell column k + 1.
			List<string> ColumnNames = new List<string>();
			for (int i = 0; i < ColumnName.Length; i++)
				ColumnNames.Add(ColumnName[i]);
			for (int i = 0; i < ColumnName.Length; i++)
				ColumnNames.Add("A" + ColumnName[i]);
			for (int i = 0; i < ColumnName.Length; i++)
				ColumnNames.Add("B" + ColumnName[i]);
			//
			toolSave.Enabled = false;
			//
			view.View = View.Details;
			view.ShowGroups = false;
			// Column 0 holds the row number. Because of it, grid subitem k + 1 is the cell under
			// ColumnNames[k].
			view.Columns.Add(" ", 50);
			// 2.2.1: запись нуля
			string None = ClassLoc.S(152001);	// нет
			// "None" goes in first so that index 0 means "not mapped" in every field combo. Index
			// k > 0 is then ColumnNames[k - 1], which is exactly grid subitem k. For example,
			// index 3 is C, which is subitem 3, so save code can use SubItems[SelectedIndex]
			// directly.
			cbGroup.Items.Add(None);
			cbDescription.Items.Add(None);
			cbManufact.Items.Add(None);
			cbPartNumber.Items.Add(None);
			cbCode.Items.Add(None);
			cbDataSheet.Items.Add(None);
			cbSymbol.Items.Add(None);
			cbBody.Items.Add(None);
			cbUnit.Items.Add(None);
			cbVendor.Items.Add(None);
			cbPrice.Items.Add(None);
			cbStock.Items.Add(None);
			cbQty.Items.Add(None);
			//
			for (int i = 0; i < ColumnNames.Count; i++)
			{
				// The range combos (product and name begin/end) get no "None" entry. Their index k
				// is ColumnNames[k], so the code reads them as subitem k + 1.
				view.Columns.Add(ColumnNames[i], 60);
				//
				cbProductBegin.Items.Add(ColumnNames[i]);
				cbProductEnd.Items.Add(ColumnNames[i]);
				//
				cbNomBegin.Items.Add(ColumnNames[i]);
				cbNomEnd.Items.Add(ColumnNames[i]);
				//
				cbGroup.Items.Add(ColumnNames[i]);
				cbDescription.Items.Add(ColumnNames[i]);
				cbManufact.Items.Add(ColumnNames[i]);
				cbPartNumber.Items.Add(ColumnNames[i]);
				cbCode.Items.Add(ColumnNames[i]);
				cbDataSheet.Items.Add(ColumnNames[i]);
				cbSymbol.Items.Add(ColumnNames[i]);
				cbBody.Items.Add(ColumnNames[i]);
				cbUnit.Items.Add(ColumnNames[i]);
				cbVendor.Items.Add(ColumnNames[i]);
				cbPrice.Items.Add(ColumnNames[i]);
				cbStock.Items.Add(ColumnNames[i]);
				cbQty.Items.Add(ColumnNames[i]);
			}
			//2.2.2: запись дефолтных номеров колонок
			{
				// Range combos count from A = 0 and field combos count from None = 0. That is why
				// G is 6 here but 7 for cbBody.
				cbProductBegin.SelectedIndex = 6;	// G
				cbProductEnd.SelectedIndex = 11;	// L
				//
				cbNomBegin.SelectedIndex = 1;	// B
				cbNomEnd.SelectedIndex = 1;		// B
				cbGroup.SelectedIndex = 3;	// C
				cbDescription.SelectedIndex = 4;	// D
				cbManufact.SelectedIndex = 8;	// H
				cbPartNumber.SelectedIndex = 0;	// нет
				cbCode.SelectedIndex = 0;       // нет - 2.5.7: Номенкл.Номер
				cbDataSheet.SelectedIndex = 9;	// I
				cbSymbol.SelectedIndex = 6;		// F
				cbBody.SelectedIndex = 7;		// G
				cbUnit.SelectedIndex = 0;		// нет - 2.5.7: Единица изм. -> ед.изм. по умолчанию
				//
				cbVendor.SelectedIndex = 15; // O
				cbPrice.SelectedIndex = 10; // J
				//
				cbStock.SelectedIndex = 16; // P
				cbQty.SelectedIndex = 17; // Q
			}
			//
			report.View = View.Details;
			report.ShowGroups = false;
			// The report has three columns: sequence number, component name and result text,
			// filled by AddReport.
			report.Columns.Add(ClassLoc.S(152002), 50);
			report.Columns.Add(ClassLoc.S(152003), 120);
			report.Columns.Add(ClassLoc.S(152004), 80);
		}
		//----------------------------------------------------------------------
		// Нажата кнопка "Открыть файл..."
		private void toolOpen_Click(object sender, EventArgs e)
		{
			// Without the import licence, the purchase dialog is shown and nothing is loaded.
			if (!ClassLic.CanImport)
			{
				FormBuy FormD = new FormBuy(ClassLoc.S(113002));
				FormD.ShowDialog(this);
				//
				return;
			}
			//
			OpenFileDialog FormD2 = new OpenFileDialog();
			//
			FormD2.Filter = ClassLoc.S(503061) + "(*.csv)|*.csv|" + ClassLoc.S(401061) + "(*.*)|*.*";
			// Filter 1 is the CSV entry, so *.csv files are listed first.
			FormD2.FilterIndex = 1;
			FormD2.Multiselect = false;
			FormD2.Title = ClassLoc.S(401066);

			// A cancelled dialog leaves the previous grid and settings untouched.
			if (FormD2.ShowDialog() == DialogResult.Cancel)
				return;
			if (FormD2.FileName == null)
				return;
			//
			statusCount.Text = FormD2.FileName;
			//
			string strFileText = "";
			// This read only feeds the raw-text preview, decoded with code page 1251. Any read
			// error is swallowed and leaves the preview empty, while parsing below still runs on
			// the file.
			try
			{
				FileStream FS = new FileStream(FormD2.FileName, FileMode.Open);
				StreamReader SR = new StreamReader(FS, Encoding.GetEncoding(1251));
				strFileText = SR.ReadToEnd();
				SR.Close();
				FS.Close();
			}
			catch
			{ }
			//
			txtFile.Text = strFileText;
			//
			// 2.2.1: проверка содержимого файла на совместимость с CSV
			if (!Import.CheckFile(FormD2.FileName, this.Config.SymbolCSV))
			{
				// When the file check fails, the grid keeps its previous rows and the save button
				// keeps its previous state.
				MessageBox.Show(ClassLoc.S(151013), ClassLoc.S(151014),
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			//
			view.Items.Clear();
			//
			TextFieldParser Parser = new TextFieldParser(FormD2.FileName, Encoding.Default);
			// The configured separator is the only delimiter, and quoted fields may contain it.
			Parser.SetDelimiters(new string[] { this.Config.SymbolCSV });
			Parser.HasFieldsEnclosedInQuotes = true;
			//
			int iRow = 0;
			while (!Parser.EndOfData)
			{
				iRow++;
				//
				string[] Field = Parser.ReadFields();
				//
				ListViewItem Item = new ListViewItem();
				// Numbering starts at 1, the same numbering numRowBegin, numRowEnd and numProduct
				// use. Short rows are then padded to the column count, so every row has 79
				// subitems and any combo-derived index up to 78 exists.
				Item.Text = iRow.ToString();
				//
				for (int i = 0; i < Field.Length; i++)
					Item.SubItems.Add(Field[i]);
				// короткая строка: недостающие ячейки пустые
				while (Item.SubItems.Count < view.Columns.Count)
					Item.SubItems.Add("");
				//
				view.Items.Add(Item);
			}
			//
			Parser.Close();
			//
			numRowBegin.Maximum = view.Items.Count;
			// The start row is moved off 0 only when it is 0, so a start row chosen for an earlier
			// file is kept if it still fits.
			if (numRowBegin.Value == 0)
				numRowBegin.Value = 1;
			//
			numRowEnd.Maximum = view.Items.Count;
			// The end row is reset to the last row on every open.
			numRowEnd.Value = view.Items.Count;
			//
			numProduct.Minimum = 1;
			// The product-name row is limited by the record count the import check produced and is
			// reset to row 1.
			numProduct.Maximum = Import.RecCount;
			numProduct.Value = 1;
			//
			toolSave.Enabled = true;
		}
		//----------------------------------------------------------------------
		// Нажата кнопка "Сохранить в БД"
		private void toolSave_Click(object sender, EventArgs e)
		{
			// No is the default button, so pressing Enter cancels the import.
			if (MessageBox.Show(ClassLoc.S(151015), ClassLoc.S(151014),
				MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.No)
				return;
			//
			report.Items.Clear();
			//
			//2.2.2: спецификации- сбор из нач. файла всех возможных сборок/спецификаций
			List<ClassProduct> ProductList = new List<ClassProduct>();
			// Products are created before any component so that each row's quantities can point at
			// them.
			if (rbBOM.Checked)
			{
				// A 1-based row number becomes a ListView index. With the default G..L, the names
				// are read from that row's subitems 7..12.
				int iRow = (int)numProduct.Value - 1;
				for (int iColumn = cbProductBegin.SelectedIndex; iColumn <= cbProductEnd.SelectedIndex; iColumn++)
				{
					if (iColumn + 1 < view.Items[iRow].SubItems.Count)
					{
						ClassProduct Product = new ClassProduct();
						// A product object is added for every column in the range, even an unnamed
						// one. This keeps ProductList[n] aligned with the n-th quantity column of
						// each component row.
						Product.Name = view.Items[iRow].SubItems[iColumn + 1].Text.Trim();
						ProductList.Add(Product);
						//
						if (Product.Name == "")
							continue;
						//
						// 2.4.3: добавление изделий - дополнительно в BOM обязательно запись без компонентов но с количеством == 1.
						//
						Product.ID = DB.ProductAdd(Product);
						// A nonzero ID means the product was stored. Only then are the quantity-1
						// structure row and the BOM header created.
						if (Product.ID != 0)
						{
							ClassStructure Struct = new ClassStructure();
							Struct.Product.ID = Product.ID;
							Struct.Qty = 1;
							DB.ProductStructAdd(Struct);
							//
							ClassBomInfo BomInfo = new ClassBomInfo();
							BomInfo.Product = Product;
							BomInfo.Modification = ClassBomInfo.GetNewMod(BomInfo.Product.ID);	// 2.4.3: не нужно
							BomInfo.Data = DateTime.Now.Date;     // 2.4.3: не нужно
							BomInfo.User = DB.Users.ActiveUser;    // 2.4.3: не нужно
							BomInfo.Note = "Import";    // 2.4.3: не нужно
							// The BOM header ID is kept in Product.SN, and each component's BOM
							// line later uses it as BomID.
							BomInfo.ID = DB.BOMAdd(BomInfo);
							//
							// 2.4.3: новое- через перем. ClassProduct.SN сохраняем  ID из BOM
							Product.SN = BomInfo.ID;
						}
					}
				}
			}
			//
			// 2.1.0: добавление журнала, чтобы отображать результат выполнения импорта
			int iSN = 0;
			//
			// собираем номенклатуру из исходного CSV
			// 
			List<cNom> CurrentNomList
				= new List<cNom>();
			//
			for (int iRow = (int)numRowBegin.Value; iRow <= numRowEnd.Value; iRow++)
			{
				// Counts every row in the chosen range, including rows that are skipped. The final
				// message therefore reports the range size, not the number imported.
				iSN++;
				//
				int i0 = iRow - 1;
				//2.5.7: доп. проверка на ошибку при выборе "не пустая ячейка" - нет начального файла/нет строк
				if ((i0 < 0) || (i0 >= view.Items.Count))
					continue;
				//
				ClassComponent Cmp = new ClassComponent();
				// Номенклатура
				string Nom = "";
				// Joins the trimmed, non-empty cells of the name columns with single spaces. For
				// example, B = "RES", C = "" and D = "10k" give "RES 10k". This name is also the
				// duplicate-check key.
				for (int iColumn = cbNomBegin.SelectedIndex; iColumn <= cbNomEnd.SelectedIndex; iColumn++)
				{
					string Col = view.Items[i0].SubItems[iColumn + 1].Text.Trim();
					//
					if (Col == "")
						continue;
					//
					if (Nom != "")
						Nom += " ";
					Nom += Col;
				}
				Cmp.Name = Nom;
				//
				// Группа
				//2.2.1: 0 элемент комбо - это НЕТ
				//
				// 2.5.7: при выборе НЕТ ставится "Импорт", т.к. нельзя оставить без группы
				if (cbGroup.SelectedIndex > 0)
				{
					// The cell is a group path split on each character of txtSymbol. Each part is
					// resolved under the previous ID, starting from parent 0. For example,
					// "Passive\Resistors" resolves "Passive" under 0, then "Resistors" under that
					// ID. An empty separator box makes Split break on whitespace.
					string[] AllNames = view.Items[i0].SubItems[cbGroup.SelectedIndex].Text.Trim().Split(txtSymbol.Text.ToCharArray());
					//
					int TempID = 0;
					foreach (string TempName in AllNames)
						TempID = ClassGroup.GetGroupID(TempID, TempName);
					//
					Cmp.Group.ID = TempID;
				}
				else
				{
					// With no group column mapped, every component goes into a top-level group
					// named by the localized "Импорт" string.
					Cmp.Group.ID = ClassGroup.GetGroupID(0, ClassLoc.S("Импорт"));
				}
				//
				// Описание
				if (cbDescription.SelectedIndex > 0)
					Cmp.Description = view.Items[i0].SubItems[cbDescription.SelectedIndex].Text.Trim();
				// Документация
				if (cbDataSheet.SelectedIndex > 0)
					Cmp.DataSheet = view.Items[i0].SubItems[cbDataSheet.SelectedIndex].Text.Trim();
				// Производитель
				if (cbManufact.SelectedIndex > 0)
				{
					string Manufact = view.Items[i0].SubItems[cbManufact.SelectedIndex].Text.Trim();
					// Manufacturer, symbol, body and unit are found or created before the
					// duplicate check, so rows skipped as duplicates can still add these records.
					Cmp.ManufacturerID = GetManufactID(Manufact);
				}
				// Номер по каталогу
				if (cbPartNumber.SelectedIndex > 0)
					Cmp.PartNumber = view.Items[i0].SubItems[cbPartNumber.SelectedIndex].Text.Trim();
				//
				// Номенкл. номер на компонент
				if (cbCode.SelectedIndex > 0)
					Cmp.Code = view.Items[i0].SubItems[cbCode.SelectedIndex].Text.Trim();
				//
				// если в исходном CSV файле нет информации о Nomenclature Number - присвоить автоматически.
				// 2.5.2: для целостности, если Разработчик не использует номенклатур и "Номенкл.Номер" как таковой - то тоже присвоить
				// 2.5.7:
				if ((Cmp.Code == "")
					&& FormMain.Settings.CompIDAuto)
					Cmp.Code = DB.ComponentsGetAutoCompID().ToString();

				//
				// 2.5.2: УГО
				// 2.4.3: старое- обозначения не сохранялись


				if (cbSymbol.SelectedIndex > 0)
				{
					string Symbol = view.Items[i0].SubItems[cbSymbol.SelectedIndex].Text.Trim();
					// An empty cell gives ID 0 from the helper. A new symbol is stored with an
					// empty symbol text.
					Cmp.Symbol.ID = GetSymbolID(Symbol);
				}
				// Корпус
				if (cbBody.SelectedIndex > 0)
				{
					string Body = view.Items[i0].SubItems[cbBody.SelectedIndex].Text.Trim();
					Cmp.Body.ID = GetBodyID(Body);
				}
				//
				// 2.4.3:Unit
				if (cbUnit.SelectedIndex > 0)
				{
					string UnitSymbol = view.Items[i0].SubItems[cbUnit.SelectedIndex].Text.Trim();
					// Units are matched by symbol, not by name.
					Cmp.Unit.ID = GetUnitID(UnitSymbol);
				}
				//
				// поиск компонента по его имени
				int CompIdDB = DB.ComponentFindIDByName(Nom);
				// Any component already stored under the same name is reported as existing (2).
				// Prices, stock and BOM lines for that row are then skipped.
				if (CompIdDB != 0)
				{
					AddReport(iSN, Nom, 2);
					continue;
				}
				//
				//
				Cmp.User = DB.Users.ActiveUser;
				//
				int CompId = DB.ComponentAdd(Cmp);
				// A zero ID from ComponentAdd is reported as an error (0), and the rest of the row
				// is skipped.
				if (CompId == 0)
				{
					AddReport(iSN, Nom, 0);
					continue;
				}
				else
				{
					Cmp.ID = CompId;
				}
				//
				// Цены
				float Price = 0;
				// Price stays 0 unless it is read here. The stock step below reuses it, so an
				// unchecked or unparsed price stores stock at price 0.
				if (cbPrices.Checked)
				{
					int VendorID = 0;
					if (cbVendor.SelectedIndex > 0)
					{
						string Vendor = view.Items[i0].SubItems[cbVendor.SelectedIndex].Text.Trim();
						VendorID = GetVendorID(Vendor);
					}
					//
					string CurrentPrice = "";
					if (cbPrice.SelectedIndex > 0)
					{
						CurrentPrice = view.Items[i0].SubItems[cbPrice.SelectedIndex].Text.Trim();
						// Drops everything from the first space or '*'. For example, "12,50 x"
						// becomes "12,50".
						int j = CurrentPrice.IndexOfAny(new char[] { ' ', '*' });
						if (j >= 0)
							CurrentPrice = CurrentPrice.Remove(j);
						// Both ',' and '.' become the current culture's decimal separator. "12,50"
						// therefore becomes "12.50" under a '.' culture and parses as 12.5. A cell
						// with a thousands separator ends up with two separators.
						string DecSep = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
						CurrentPrice = CurrentPrice.Replace(",", DecSep);
						CurrentPrice = CurrentPrice.Replace(".", DecSep);
						// A price record is written only when the text parses. VendorID is 0 when
						// no vendor column is mapped or the cell is empty.
						if (float.TryParse(CurrentPrice, out Price))
						{
							ClassOrderCode OrderCode = new ClassOrderCode();
							OrderCode.Provider.ID = VendorID;
							OrderCode.Comp.ID = CompId;
							OrderCode.Price = Price;
							DB.ComSupAdd(OrderCode);
						}
					}
				}
				//
				// Остатки на складах
				int StoreID = 0;
				if (cbStocks.Checked)
				{
					if (cbStock.SelectedIndex > 0)
					{
						// The storage path is resolved level by level, like the group path, but
						// with txtSymbolS as the separator.
						string[] AllNames = view.Items[i0].SubItems[cbStock.SelectedIndex].Text.Trim().Split(txtSymbolS.Text.ToCharArray());
						//
						int TempID = 0;
						foreach (string TempName in AllNames)
							TempID = GetStoreID(TempID, TempName);
						//
						StoreID = TempID;
					}
					//
					//
					decimal Qty = 0;
					if (cbQty.SelectedIndex > 0)
					{
						string CurrentQty = view.Items[i0].SubItems[cbQty.SelectedIndex].Text.Trim();
						// Only a positive, parseable quantity creates a stock entry. StoreID may
						// still be 0 if no storage column is mapped.
						if ((decimal.TryParse(CurrentQty, out Qty)) && (Qty > 0))
							DB.StockAdd(StoreID, Cmp.ID, Qty, Price);
					}
					//
					if (StoreID != 0)
					{
						// 2.4.4
						Cmp.Store.ID = StoreID;
						// The component is saved again so it records the storage place as its own.
						DB.ComponentEdit(Cmp);
					}
				}
				//
				// Спецификации
				// 2.4.3: новый подход со связкой Product<-BOM->Comp.
				if (rbBOM.Checked)
				{
					// Quantities come from the same column range as the product names, so Qty[n]
					// belongs to ProductList[n]. Padding gives every row the same subitem count,
					// so both lists have one entry per column.
					List<decimal> Qty = new List<decimal>();
					for (int iColumn = cbProductBegin.SelectedIndex; iColumn <= cbProductEnd.SelectedIndex; iColumn++)
					{
						if (iColumn + 1 < view.Items[i0].SubItems.Count)
						{
							string strQty = view.Items[i0].SubItems[iColumn + 1].Text.Trim();
							decimal dQty = 0;
							// An unparseable cell leaves 0, and the loop below skips zero
							// quantities.
							decimal.TryParse(strQty, out dQty);
							Qty.Add(dQty);
						}
					}
					//
					for (int iProduct = 0; iProduct < Qty.Count; iProduct++)
					{
						// Skips products that have no name or could not be stored.
						if (ProductList[iProduct].ID == 0)
							continue;
						if (Qty[iProduct] == 0)
							continue;
						//
						ClassBOM Bom1 = new ClassBOM();
						Bom1.Product = ProductList[iProduct].ID;
						Bom1.BomID = ProductList[iProduct].SN;
						Bom1.Comp.ID = Cmp.ID;
						Bom1.Num = Qty[iProduct];
						DB.ComplectAdd(Bom1);
					}
				}
				//
				AddReport(iSN, Nom, 1);
			}
			//
			// 2.5.5
			if (DB is ClassDB_MySQL)
			{
				(DB as ClassDB_MySQL).GroupsCallStoreProcedure();
				(DB as ClassDB_MySQL).StoresCallStoreProcedure();
			}
			//
			DB.GroupsLoad();
			//
			DB.StoresLoad(DB.Stores);
			//
			MessageBox.Show(ClassLoc.S(152005) + ": " + iSN.ToString(), ClassLoc.S(151014),
				MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		//----------------------------------------------------------------------
		// Нажата кнопка "Справка"
		private void toolHelp_Click(object sender, EventArgs e)
		{
			// Shows two localized help lines in a message box.
			MessageBox.Show(ClassLoc.S(152006) + Environment.NewLine +
				ClassLoc.S(152007) + Environment.NewLine, ClassLoc.S(151003),
				MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		//----------------------------------------------------------------------
		// Изменена текущая закладка
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Index 1 is the data-preview tab, the second page added to tabControl1. Highlighting
			// is rebuilt only when it is opened, so mapping changes show up the next time it is
			// opened.
			if (tabControl1.SelectedIndex == 1)
			{
				// Lets the tab switch paint before the loop over every cell runs.
				Application.DoEvents();
				// удаление выделенных полей
				for (int i = 0; i < view.Items.Count; i++)
				{
					// Per-cell BackColor only shows when the item style is not applied to
					// subitems.
					view.Items[i].UseItemStyleForSubItems = false;
					for (int j = 0; j < view.Items[i].SubItems.Count; j++)
						view.Items[i].SubItems[j].BackColor = Color.White;
				}
				// отметка цветом столбцов для номенклатуры
				// спецификации
				if (rbBOM.Checked)
				{
					int iRow = (int)numProduct.Value - 1;
					if ((iRow >= 0) && (iRow < view.Items.Count))
					{
						// The product-name row uses the same +1 offset as the range combos.
						for (int iColumn = cbProductBegin.SelectedIndex; iColumn <= cbProductEnd.SelectedIndex; iColumn++)
						{
							if (iColumn + 1 < view.Items[iRow].SubItems.Count)
								view.Items[iRow].SubItems[iColumn + 1].BackColor = Color.Aqua;
						}
					}
				}
				// компоненты
				for (int iRow = (int)numRowBegin.Value; iRow <= numRowEnd.Value; iRow++)
				{
					int i0 = iRow - 1;
					if ((i0 >= 0) && (i0 < view.Items.Count))
					{
						// Cell colours come from each field's legend box on the settings tab, so
						// the preview matches the legend.
						for (int iColumn = cbNomBegin.SelectedIndex; iColumn <= cbNomEnd.SelectedIndex; iColumn++)
						{
							if (iColumn + 1 < view.Items[i0].SubItems.Count)
								view.Items[i0].SubItems[iColumn + 1].BackColor = picNom.BackColor;
						}
						//
						if ((cbGroup.SelectedIndex > 0) && (cbGroup.SelectedIndex < view.Items[i0].SubItems.Count))
							view.Items[i0].SubItems[cbGroup.SelectedIndex].BackColor = picGroup.BackColor;
						// Field combos index subitems directly. The > 0 test skips "None", and the
						// upper bound keeps the index inside the row.
						if ((cbDescription.SelectedIndex > 0) && (cbDescription.SelectedIndex < view.Items[i0].SubItems.Count))
							view.Items[i0].SubItems[cbDescription.SelectedIndex].BackColor = picDescription.BackColor;
						if ((cbManufact.SelectedIndex > 0) && (cbManufact.SelectedIndex < view.Items[i0].SubItems.Count))
							view.Items[i0].SubItems[cbManufact.SelectedIndex].BackColor = picManufact.BackColor;
						if ((cbPartNumber.SelectedIndex > 0) && (cbPartNumber.SelectedIndex < view.Items[i0].SubItems.Count))
							view.Items[i0].SubItems[cbPartNumber.SelectedIndex].BackColor = picPartNumber.BackColor;
						if ((cbCode.SelectedIndex > 0) && (cbCode.SelectedIndex < view.Items[i0].SubItems.Count))
							view.Items[i0].SubItems[cbCode.SelectedIndex].BackColor = picCode.BackColor;
						if ((cbDataSheet.SelectedIndex > 0) && (cbDataSheet.SelectedIndex < view.Items[i0].SubItems.Count))
							view.Items[i0].SubItems[cbDataSheet.SelectedIndex].BackColor = picDataSheet.BackColor;
						if ((cbSymbol.SelectedIndex > 0) && (cbSymbol.SelectedIndex < view.Items[i0].SubItems.Count))
							view.Items[i0].SubItems[cbSymbol.SelectedIndex].BackColor = picSymbol.BackColor;
						if ((cbBody.SelectedIndex > 0) && (cbBody.SelectedIndex < view.Items[i0].SubItems.Count))
							view.Items[i0].SubItems[cbBody.SelectedIndex].BackColor = picBody.BackColor;
						if ((cbUnit.SelectedIndex > 0) && (cbUnit.SelectedIndex < view.Items[i0].SubItems.Count))
							view.Items[i0].SubItems[cbUnit.SelectedIndex].BackColor = picUnit.BackColor;
						// Price and stock columns are coloured only while their import checkbox is
						// on, the same condition the save step uses.
						if (cbPrices.Checked)
						{
							if ((cbVendor.SelectedIndex > 0) && (cbVendor.SelectedIndex < view.Items[i0].SubItems.Count))
								view.Items[i0].SubItems[cbVendor.SelectedIndex].BackColor = picVendor.BackColor;
							if ((cbPrice.SelectedIndex > 0) && (cbPrice.SelectedIndex < view.Items[i0].SubItems.Count))
								view.Items[i0].SubItems[cbPrice.SelectedIndex].BackColor = picPrice.BackColor;
						}
						if (cbStocks.Checked)
						{
							if ((cbStock.SelectedIndex > 0) && (cbStock.SelectedIndex < view.Items[i0].SubItems.Count))
								view.Items[i0].SubItems[cbStock.SelectedIndex].BackColor = picStock.BackColor;
							if ((cbQty.SelectedIndex > 0) && (cbQty.SelectedIndex < view.Items[i0].SubItems.Count))
								view.Items[i0].SubItems[cbQty.SelectedIndex].BackColor = picQty.BackColor;
						}
					}
				}
			}
		}
		//----------------------------------------------------------------------
		// Добавление строки в отчет
		private void AddReport(int SN, string Data, int Result)
		{
			// Result 0 is an error shown in red, 1 is success shown in lime and 2 is an existing
			// component shown in yellow. Any other value adds no result text and keeps the default
			// colour.
			ListViewItem Item = new ListViewItem();
			Item.Text = SN.ToString();
			Item.SubItems.Add(Data);
			//
			switch (Result)
			{
				case (0):       // ошибка
					Item.SubItems.Add(ClassLoc.S(152008));
					Item.BackColor = Color.Red;
					break;
				case (1):       // успешно
					Item.SubItems.Add(ClassLoc.S(152009));
					Item.BackColor = Color.Lime;
					break;
				case (2):       // есть такой компонент
					Item.SubItems.Add(ClassLoc.S(152010));
					Item.BackColor = Color.Yellow;
					break;
			}
			//
			report.Items.Add(Item);
		}
		//----------------------------------------------------------------------
		// Изменено состояние
		private void rbBOM_CheckedChanged(object sender, EventArgs e)
		{
			// Quantity-per-product settings are editable only in BOM mode.
			if (rbBOM.Checked)
				gbBOM.Enabled = true;
			else
				gbBOM.Enabled = false;
			//
		}
		//----------------------------------------------------------------------
		// Изменено состояние
		private void cbStocks_CheckedChanged(object sender, EventArgs e)
		{
			if (cbStocks.Checked)
				gbStocks.Enabled = true;
			else
				gbStocks.Enabled = false;
			//
		}
		//----------------------------------------------------------------------
		// Изменено состояние
		private void cbPrices_CheckedChanged(object sender, EventArgs e)
		{
			if (cbPrices.Checked)
				gbPrice.Enabled = true;
			else
				gbPrice.Enabled = false;
			//
		}
		//----------------------------------------------------------------------
		// Получить ID места хранения по имени
		private int GetStoreID(int PID, string Name)
		{
			// A storage place is identified by its name together with its parent ID. An existing
			// match returns its ID, and otherwise a new child of PID is added. Empty names are not
			// skipped here, unlike in the other helpers.
			ClassStore Store = new ClassStore();
			Store.Parent = PID;
			Store.Name = Name;
			if (DB.StoreFindByNamePID(Store))
				return Store.ID;
			return DB.StoreAdd(Store);
		}
		//----------------------------------------------------------------------
		// Получить ID производителя по имени
		private int GetManufactID(string Name)
		{
			// An empty name maps to 0, meaning no manufacturer, and nothing is searched or
			// created.
			if (Name == "")
				return 0;
			//
			int ID = DB.ManufacturerFindIDByName(Name);
			if (ID != 0)
				return ID;
			else
			{
				ClassManufacturer Manufact = new ClassManufacturer();
				Manufact.Name = Name;
				ID = DB.ManufacturerAdd(Manufact);
				return ID;
			}
		}
		//----------------------------------------------------------------------
		// Получить ID графического обозначения по имени
		private int GetSymbolID(string Name)
		{
			if (Name == "")
				return 0;
			//
			int ID = DB.SymbolFindIDByName(Name);
			if (ID != 0)
				return ID;
			else
			{
				ClassSymbol Symbol = new ClassSymbol();
				Symbol.Name = Name;
				Symbol.Symbol = "";
				ID = DB.SymbolAdd(Symbol);
				return ID;
			}
		}
		//----------------------------------------------------------------------
		// Получить ID корпуса по имени
		private int GetBodyID(string Name)
		{
			if (Name == "")
				return 0;
			//
			int ID = DB.BodyFindIDByName(Name);
			if (ID != 0)
				return ID;
			else
			{
				ClassBody Body = new ClassBody();
				Body.Name = Name;
				ID = DB.BodyAdd(Body);
				return ID;
			}
		}
		//----------------------------------------------------------------------
		// Получить ID ед.изм. по обозначению
		private int GetUnitID(string UnitSymbol)
		{
			if (UnitSymbol == "")
				return 0;
			//
			DB.UnitsLoad();
			//
			ClassUnit TempUnit = DB.Units.FirstOrDefault(x => x.Symbol == UnitSymbol);
			// Units are reloaded before each lookup, so a unit added for an earlier row is found
			// for later rows.
			if (TempUnit != null)
				return TempUnit.ID;
			//
			ClassUnit UnitNew = new ClassUnit();
			// A new unit gets the cell text as both its symbol and its name.
			UnitNew.Symbol = UnitSymbol;
			UnitNew.Name = UnitSymbol;
			//
			return DB.UnitAdd(UnitNew);
		}
		//----------------------------------------------------------------------
		// Получить ID поставщика по имени
		private int GetVendorID(string Name)
		{
			if (Name == "")
				return 0;
			//
			int ID = DB.ProviderFindIDByName(Name);
			if (ID != 0)
				return ID;
			else
			{
				ClassProvider Prov = new ClassProvider();
				Prov.Name = Name;
				ID = DB.ProviderAdd(Prov);
				return ID;
			}
		}
		//----------------------------------------------------------------------
		// структура, которая заполняется набором имен и их параметров и
		// сравнивается с таб. перечнем компонентов.
		private class cNom
		{
			public string Name
			{
				get;
				set;
			}
			//
			public string PartNumber
			{
				get;
				set;
			}
			//
			public decimal StockQty
			{
				get;
				set;
			}
			//
			public List<decimal> BOMQty
			{
				get;
				set;
			}
			//
			public int CompID
			{
				get;
				set;
			}
			//
			public string Code
			{
				get;
				set;
			}
		}
	}
}
