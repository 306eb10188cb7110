/*
 * Shows a product tree on the left and, on the right, a grouped table of specification lines for
 * the product selected in it. Load sets up the groups and columns, then RefreshData rebuilds the
 * tree and selects a node, which raises tree_AfterSelect; that sets Product and calls
 * RefreshTable. RefreshTable fills Specs from one of three builders, chosen by
 * FormMain.Settings.SpecSource, then sorts, numbers and totals the lines. Each row's Tag holds its
 * ClassSpec, which search, selection, context commands and RefreshCommands cast back. Export and
 * print read the shared Specs list, not the table rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Linq;

namespace Comp
{
	public partial class FormSpec: Form
	{
		private ClassDB DB;
		private ClassConfig Config;
		/// <summary>
		/// Product whose specification is shown. The constructor sets it, and tree_AfterSelect
		/// replaces it with the selected node's product, or null when that node has no Tag.
		/// </summary>
		private ClassProduct Product;
		/// <summary>
		/// Filled by DB.ComplectLoadByBOM in GetSpecFromBom and GetSpecFromSostavBOM, and read back
		/// right after each load.
		/// </summary>
		private ClassList<ClassBOM> Complect;
		private ClassTabMenuL TabMenuL;
		/// <summary>
		/// Rebuilt by RefreshTable only when Product is not null. With a null Product it keeps the
		/// previous lines, which export and print then use.
		/// </summary>
		private List<ClassSpec> Specs;
		/// <summary>
		/// Name of a table row to select once the form has loaded. An empty string means no row is
		/// selected.
		/// </summary>
		private string _ItemName;

		/// <summary>
		/// Reset to zero and summed again on each RefreshTable, with no VAT included.
		/// </summary>
		private Decimal Amount;  // Суммарная стоимость сборки

		#region === Базовые операции ===
		// Конструктор
		public FormSpec( ClassDB objDB, ClassConfig objConfig, ClassProduct objProduct = null, string ItemName = "")
		{
			// Must run first, because the next lines set the text of toolbar items that it
			// creates.
			InitializeComponent();
			toolSaveAs.Text = ClassLoc.S(113001, "") + "...";
			toolSaveAsCSV.Text = ClassLoc.S(123004, "") + "...";
			toolSaveAsXML.Text = ClassLoc.S(123005, "") + "...";
			toolPrint.Text = ClassLoc.S("Печать")+"...";

			DB = objDB;
			Config = objConfig;
			Product = objProduct;
			Complect = new ClassList<ClassBOM>();
			Specs = new List<ClassSpec>();
			_ItemName = ItemName;

			ClassUI.AdjustForm(this);

			// Wraps the table for column setup. toolCustom_Click shows it.
			TabMenuL = new ClassTabMenuL(view);

			ClassKeyPressed.ControlForm(Config, this);
			ClassLoc.Translate(this);
		}
		#endregion

		#region === ОБРАБОТЧИКИ СОБЫТИЙ ФОРМЫ, МЕНЮ И КОМАНДНЫХ КНОПОК ===
		// Форма загружается. Подготавливаем содержимое таблицы
		private void FormSpec_Load(object sender, EventArgs e)
		{
			//=== table ===
			view.View = View.Details;
			view.AllowColumnReorder = true;
			view.FullRowSelect = true;
			view.GridLines = true;
			view.LabelEdit = false;
			view.MultiSelect = false;
			view.Scrollable = true;
			view.ShowGroups = true;
			// Group keys "1" to "7" are looked up by SectionCode.ToString() in RefreshTable, so
			// section codes and these keys must stay in step.
			view.Groups.Add("1", ClassLoc.S("Документация"));
			view.Groups.Add("2", ClassLoc.S("Комплексы"));
			view.Groups.Add("3", ClassLoc.S("Сборочные единицы"));
			view.Groups.Add("4", ClassLoc.S("Детали"));
			view.Groups.Add("5", ClassLoc.S("Стандартные изделия"));
			view.Groups.Add("6", ClassLoc.S("Прочие изделия"));
			view.Groups.Add("7", ClassLoc.S("Материалы"));

			// Column 0 shows the item's own Text, which RefreshTable sets to "". The visible data
			// goes in subitems, so subitem k lines up with column k. RefreshTable matches these
			// column names in its switch, so a renamed column needs the same change there.
			view.Columns.Add("Empty", "", 0);
			view.Columns.Add("Pos", ClassLoc.S("Поз."), 40, HorizontalAlignment.Center, 0);
			view.Columns.Add("Des", ClassLoc.S("Обозначение"), 140);
			view.Columns.Add("Name", ClassLoc.S("Наименование"), 240);
			view.Columns.Add("Unit", ClassLoc.S("Ед.изм."), 60, HorizontalAlignment.Center, 0);
			view.Columns.Add("Qty", ClassLoc.S("Кол."), 60, HorizontalAlignment.Right, 0);
			view.Columns.Add("Price", ClassLoc.S("Цена"), 70, HorizontalAlignment.Right, 0);
			view.Columns.Add("Amount", ClassLoc.S("Сумма"), 80, HorizontalAlignment.Right, 0);
			view.Columns.Add("Note", ClassLoc.S("Примечание"), 100);

			Application.DoEvents();  // Необходимо для правильного измерения displayRectangle

			// Selecting a tree node fills the table, so this must run before SelectItem searches
			// the rows.
			RefreshData();

			if (_ItemName != "")
				SelectItem(_ItemName);
		}
		// Форма закрывается
		private void FormSpec_FormClosed(object sender, FormClosedEventArgs e)
		{
			tree.Nodes.Clear();
		}
		private void contextPlus_Click(object sender, EventArgs e)
		{
			tree.ExpandAll();
		}
		private void contextMinus_Click(object sender, EventArgs e)
		{
			tree.CollapseAll();
			// Re-expands the root after collapsing, so its direct children stay visible.
			// RefreshData always adds at least one root, so Nodes[0] exists.
			tree.Nodes[0].Expand();
		}
		// Выбрано дерево изделий, обновляем таблицу
		private void tree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// A node without a Tag sets Product to null, so RefreshTable only empties the table.
			TreeNode Node = tree.SelectedNode;
			if (Node.Tag == null)
				Product = null;
			else
				Product = ((ClassStructure)Node.Tag).Product;

			RefreshTable();
			RefreshCommands();
		}
		// В сетке выбрана команда
		private void grid_CurrentCellChanged(object sender, EventArgs e)
		{
			RefreshCommands();
		}
		// Обновить содержимое таблицы
		private void RefreshTable()
		{
			// Clearing before the null check means that with no product the table is left empty.
			view.Items.Clear();
			if (Product == null)
				return;

			Specs = new List<ClassSpec>();
			// In the switch below, source 1 and 2 load spec positions only when this ID is not 0.
			// With 0, source 2 gives no lines and source 1 gives only the component lines from the
			// active BOM.
			int ActiveSpecID = Product.GetActiveSostavID();

			// Источник спецификации: 0-по спецификации, 1-по составу, 2-по Т1
			switch (FormMain.Settings.SpecSource)
			{
				case 0: GetSpecFromBom(); break;
				case 1: GetSpecFromSostavBOM(ActiveSpecID); break;
				case 2: GetSpecFromSostav(ActiveSpecID); break;
			}

			// Преобразуем к частному List и сортируем по кодам разделов.
			// Пользовательский порядок внутри раздела сохранится за счет того, что OrderBy использует стабильную сортировку.
			Specs = Specs.OrderBy(x => x.SectionCode).ToList();

			// Заполняем таблицу
			int iPos = 0;
			// The total starts from zero on every refresh, so it never carries over from another
			// product.
			Amount = 0.0m;
			view.Items.Clear();
			// Only lines in sections after documentation get a number, so the counter skips
			// documents. For example, two documents followed by three assemblies give the
			// assemblies positions 1, 2 and 3.
			foreach (ClassSpec DocLine in Specs)
			{
				// Нумеруем позиции средствами приложения, чтобы автоматически отражалась сортировка
				// Документация не нумеруется
				if (DocLine.SectionCode > ClassSpec.secDocument)
					DocLine.Pos = (++iPos).ToString();

				// Item Text is the zero-width "Empty" column, so each case below adds the subitem
				// for one column, in column index order.
				ListViewItem Item = new ListViewItem();
				Item.Text = "";
				for (int i = 0; i < view.Columns.Count; i++)
				{
					switch (view.Columns[i].Name)
					{
						case "Empty": break;
						case "Pos": Item.SubItems.Add(DocLine.Pos); break;
						case "Des": Item.SubItems.Add(DocLine.Des); break;
						case "Name": Item.SubItems.Add(DocLine.Name); break;
						case "Unit": Item.SubItems.Add(DocLine.sUnit); break;
						case "Qty": Item.SubItems.Add(DocLine.sQty); break;
						case "Price": Item.SubItems.Add(DocLine.sPrice); break;
						case "Amount": Item.SubItems.Add(DocLine.sAmount); break;
						case "Note": Item.SubItems.Add(DocLine.Note); break;
						default: Item.SubItems.Add(""); break;
					}
				}
				// Uses the section code as a group key, for example code 4 maps to group "4".
				Item.Group = view.Groups[DocLine.SectionCode.ToString()];
				// Every handler that reads a row casts this Tag back to ClassSpec.
				Item.Tag = DocLine;
				view.Items.Add(Item);

				// Суммируем стоимость
				if (DocLine.Amount.HasValue)
					Amount += DocLine.Amount.Value;
			}

			// VAT is a percentage. Amount 100.00 with VAT 20 gives 100 + 100*20/100 = 120.00,
			// shown as "100.00 / 120.00".
			Decimal AmountVAT = Amount + Amount * FormMain.Settings.VAT / 100;

			statusCount.Text = Amount.ToString("0.00") + " / " + AmountVAT.ToString("0.00");
			statusCount.ToolTipText = ClassLoc.S("Без НДС") + " / " + ClassLoc.S("Включая НДС");
		}

		// Сохранить спецификацию в файле формата CSV
		private void toolSaveAsCSV_Click(object sender, EventArgs e)
		{
			// Only these five names go to ClassExport.Save, in this order. Unit, price and amount
			// are left out of the CSV whatever the table shows.
			var ColumnNames = new List<string>();
			ColumnNames.Add("Pos");
			ColumnNames.Add("Des");
			ColumnNames.Add("Name");
			ColumnNames.Add("Qty");
			ColumnNames.Add("Note");

			// A false result shows no message.
			if (ClassExport.Save(Specs.ToList<object>(), ColumnNames))
				MessageBox.Show(ClassLoc.S("Экспорт данных завершен"), ClassLoc.S("Экспорт в файл"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}
		// Сохранить спецификацию в файле формата XML
		private void toolSaveAsXML_Click(object sender, EventArgs e)
		{
			// Suggested file name, passed by reference. SelectSaveFile may change it, and a false
			// return ends the export with no message.
			string FilePath = "Export";
			if (!ClassXML.SelectSaveFile(ref FilePath))
				return;

			if (ClassXML.Save(Specs, FilePath))
				MessageBox.Show(ClassLoc.S("Экспорт данных завершен"), ClassLoc.S("Экспорт в файл"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			else
				MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
		// Открыть карточку компонента/изделия
		private void toolContextDetails_Click(object sender, EventArgs e)
		{
			// Takes the first selected row. RefreshCommands enables this item only when a row
			// outside the documentation section is selected.
			ClassSpec LineInfo = (ClassSpec)view.SelectedItems[0].Tag;
			// SourceID holds a product ID for complex, assembly and part lines and a component ID
			// for the other three sections. A documentation line matches neither branch, so
			// nothing opens.
			if (LineInfo.SectionCode == ClassSpec.secComplex || LineInfo.SectionCode == ClassSpec.secAssembly || LineInfo.SectionCode == ClassSpec.secDetail)
			{
				var objProduct = new ClassProduct();
				int ProductID = LineInfo.SourceID;
				DB.ProductLoadByID(ProductID, objProduct, false);

				FormProduct F = new FormProduct(objProduct);
				F.ShowDialog(this);
			}
			if (LineInfo.SectionCode == ClassSpec.secStandard || LineInfo.SectionCode == ClassSpec.secOther || LineInfo.SectionCode == ClassSpec.secMaterial)
			{
				var objComponent = new ClassComponent();
				objComponent.ID = LineInfo.SourceID;
				DB.ComponentLoad(objComponent);

				FormComponent F = new FormComponent(objComponent, true);
				F.ShowDialog(this);
			}
		}
		// Открыть таблицу наличия на склалах
		private void toolContextLocation_Click(object sender, EventArgs e)
		{
			ClassSpec LineInfo = (ClassSpec)view.SelectedItems[0].Tag;
			if (LineInfo.SectionCode == ClassSpec.secComplex || LineInfo.SectionCode == ClassSpec.secAssembly || LineInfo.SectionCode == ClassSpec.secDetail)
			{
				// For product sections, stock is looked up by the line's Name. For component
				// sections it is looked up by a filter on the component ID.
				FormStockGoods F = new FormStockGoods(LineInfo.Name);
				F.ShowDialog(this);
			}
			if (LineInfo.SectionCode == ClassSpec.secStandard || LineInfo.SectionCode == ClassSpec.secOther || LineInfo.SectionCode == ClassSpec.secMaterial)
			{
				int ID = LineInfo.SourceID;

				var Filter = new ClassFilter();
				Filter.IsComp = true;
				Filter.CompID = ID;
				var Stocks = new BindingList<ClassComponentEx>();
				DB.StocksLoadByFilter(Filter, Stocks, false);

				FormWhere F = new FormWhere(Stocks);
				F.ShowDialog(this);
			}
		}
		// Настроить таблицу
		private void toolCustom_Click(object sender, EventArgs e)
		{
			TabMenuL.Show();
		}
		// Нажата клавиша в поле поиска
		private void toolSearch_KeyUp(object sender, KeyEventArgs e)
		{
			// Only Enter starts a search. The search matches a case-insensitive substring of Des
			// or Name and selects the first hit in table order. It starts from the top each time,
			// so pressing Enter again finds the same row. An empty box matches the first row.
			if (e.KeyCode != Keys.Return)
				return;

			string text = toolSearch.Text.ToLower();
			for (int i = 0; i < view.Items.Count; i++)
			{
				ClassSpec Line = (ClassSpec)view.Items[i].Tag;
				if (Line.Des.ToLower().Contains(text) || Line.Name.ToLower().Contains(text))
				{
					view.Items[i].Focused = true;
					view.Items[i].Selected = true;
					break;
				}
			}
		}
		// Обновить
		private void ToolRefresh_Click(object sender, EventArgs e)
		{
			RefreshData();
		}
		// Обновить
		private void RefreshData()
		{
			// Загружаем структуру изделия
			var objStructures = new ClassStructures();
			// Loads the whole product structure into objStructures.Node, which becomes the first
			// tree root.
			DB.ProductStructLoad(objStructures.Node, 0, true, null, null, true);

			// Replacing the roots drops the old selection. Only a new selection below raises
			// AfterSelect and rebuilds the table.
			tree.Nodes.Clear();
			tree.Nodes.Add(objStructures.Node);
			tree.Nodes[0].Expand();
			tree.Sort();

			// A second root is added only when GetNodeOtherProducts returns a node.
			TreeNode nodeOtherProducts = objStructures.GetNodeOtherProducts(true);
			if (nodeOtherProducts != null)
				tree.Nodes.Add(nodeOtherProducts);

			//=== Найти и выбрать узел дерева
			if (Product != null)
			{
				// If the current product is not in the new tree, no node is selected, so the table
				// is not rebuilt from this path.
				TreeNode node = ClassTree.FindNode(tree.Nodes, Product.ID);
				if (node != null)
					tree.SelectedNode = node;
			}
			else
				tree.SelectedNode = tree.Nodes[0];
		}
		// Обновить команды в контекстном меню и в панели инструментов
		private void RefreshCommands()
		{
			// Disables both commands first, so that no selection or a documentation row leaves
			// them off. toolContextBOM is not touched here.
			toolContextDetails.Enabled = false;
			toolContextLocation.Enabled = false;
			if (view.SelectedItems.Count == 0)
				return;

			// Every section coded above documentation enables both commands.
			ClassSpec Line = (ClassSpec)view.SelectedItems[0].Tag;
			if (Line.SectionCode > ClassSpec.secDocument)
			{
				toolContextDetails.Enabled = true;
				toolContextLocation.Enabled = true;
			}
		}
		// Печать
		private void toolPrint_Click(object sender, EventArgs e)
		{
			// Загружаем макет
			var Report = ClassPrint.LoadReport(Config.ReportSpec);
			// A missing layout ends printing with no message.
			if (Report == null)
				return;

			// Печатаем, если макет не пуст
			var objPrint = new ClassPrintSpec(Config);
			// A false result from Print is reported as the printer being unavailable.
			if (!objPrint.Print(Report, Product, Specs))
				MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Печать"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
		// В таблице выбрана команда
		private void view_SelectedIndexChanged(object sender, EventArgs e)
		{
			RefreshCommands();
		}
		// Автоматически найти и выбрать указанное изделие
		private void SelectItem(string ItemName)
		{
			// Needs an exact, case-sensitive match on Name and stops at the first one. view.Select
			// moves keyboard focus to the table so the selection shows.
			for (int i = 0; i < view.Items.Count; i++)
			{
				if(((ClassSpec)view.Items[i].Tag).Name == ItemName)
				{
					view.Items[i].Selected = true;
					view.Items[i].Focused = true;
					view.Select();
					break;
				}
			}
		}
		// Открыть состав текущего изделия
		private void toolContextBOM_Click(object sender, EventArgs e)
		{
			// Opens the composition of the tree's current Product, not of the selected row.
			var FormBOM = new FormBOM(Product, "", null);
			FormBOM.ShowDialog(this);
		}
		// Считать спецификацию из выбранного изделия как она написана
		private void GetSpecFromBom()
		{
			// Считываем документацию
			var TechDocs = new BindingList<ClassTechDoc>();
			DB.TechDocsLoad(Product.ID, TechDocs);
			foreach (ClassTechDoc TechDoc in TechDocs)
			{
				var Line = new ClassSpec();
				Line.SectionCode = ClassSpec.secDocument;
				Line.SectionName = ClassLoc.S("Документация");
				Line.Format = TechDoc.Format;
				Line.Des = TechDoc.Des;
				Line.Name = TechDoc.Name;
				Line.Note = TechDoc.Note;
				Specs.Add(Line);
			}

			// Считываем разделы состава изделия, само изделие пропускаем
			List<ClassStructure> Components = Product.GetESI(false);
			// Drops the first entry, which the code takes to be the product itself. Only its
			// sub-products are listed below.
			Components.RemoveAt(0);
			foreach (ClassStructure Component in Components)
			{
				var Line = new ClassSpec();
				switch (Component.Product.Kind)
				{
					case ClassProduct.eKind.Complex:
						Line.SectionCode = ClassSpec.secComplex;
						Line.SectionName = ClassLoc.S("Комплексы");
						break;
					case ClassProduct.eKind.Assembly:
						Line.SectionCode = ClassSpec.secAssembly;
						Line.SectionName = ClassLoc.S("Сборочные единицы");
						break;
					case ClassProduct.eKind.Part:
						Line.SectionCode = ClassSpec.secDetail;
						Line.SectionName = ClassLoc.S("Детали");
						break;
				}
				Line.Des = Component.Product.Name;
				Line.Name = Component.Product.Description;
				Line.Qty = Component.Qty;
				Line.Price = (Decimal)Component.Product.Price;
				Line.SourceID = Component.Product.ID;
				Specs.Add(Line);
			}

			// Считываем полные записи состава для активной спецификации
			DB.ComplectLoadByBOM(Product.GetActiveBomID(), false, Complect);
			// For BOM records, Des takes the position designator and Name the part name. The
			// section follows the component's BOM section.
			foreach (ClassBOM Item in Complect)
			{
				var Line = new ClassSpec();
				switch (Item.Comp.BOMSection)
				{
					case ClassComponent.eBOMSection.Standard:
						Line.SectionCode = ClassSpec.secStandard;
						Line.SectionName = ClassLoc.S("Стандартные изделия");
						break;
					case ClassComponent.eBOMSection.Other:
						Line.SectionCode = ClassSpec.secOther;
						Line.SectionName = ClassLoc.S("Прочие изделия");
						break;
					case ClassComponent.eBOMSection.Material:
						Line.SectionCode = ClassSpec.secMaterial;
						Line.SectionName = ClassLoc.S("Материалы");
						break;
				}
				Line.Des = Item.Position;
				Line.Name = Item.PartName;
				Line.sUnit = Item.sUnit;
				Line.Qty = Item.Num;
				Line.Note = Item.Note;
				Line.SourceID = Item.Comp.ID;
				ClassCurrency Currency;
				// The currency comes back through Currency but is not used. The price is taken as
				// a plain decimal.
				Line.Price = (Decimal)Item.Comp.GetPurchasePrice(out Currency, null);
				Specs.Add(Line);
			}
		}
		// Считать спецификацию из выбранного изделия как она написана
		private void GetSpecFromSostavBOM(int ActiveSpecID)
		{
			// Caches are refreshed so that the ID lookups below replace each position's product or
			// document with current data. When a lookup finds nothing, the position's own object
			// is used.
			ClassCash.RefreshProducts();
			ClassCash.RefreshComponents();
			ClassCash.RefreshTechDocs();
			var Items = new ClassList<ClassSpecPos>();

			// Запросим все записи состава спецификации
			if (ActiveSpecID != 0)
				FormMain.DBase.SpecPosLoad(ActiveSpecID, Items);

			foreach (ClassSpecPos SpecPos in Items)
			{
				var Line = new ClassSpec();
				// A document ID takes precedence over a product ID. Positions with neither are
				// skipped, including component positions, because components come from the active
				// BOM below.
				if (SpecPos.TechDoc.ID != 0)
				{
					ClassTechDoc TechDoc = ClassCash.TechDocs.FirstOrDefault(x => x.ID == SpecPos.TechDoc.ID);
					if (TechDoc != null)
						SpecPos.TechDoc = TechDoc;

					Line.Format = SpecPos.TechDoc.Format;
					Line.Des = SpecPos.TechDoc.Des;
					Line.Name = SpecPos.TechDoc.Name;
					Line.Note = SpecPos.TechDoc.Note;
				}
				else if (SpecPos.Product.ID != 0)
				{
					ClassProduct SubProduct = ClassCash.Products.FirstOrDefault(x => x.ID == SpecPos.Product.ID);
					if (SubProduct != null)
						SpecPos.Product = SubProduct;

					Line.Des = SpecPos.Product.Name;
					Line.Name = SpecPos.Product.Description;
					Line.Qty = SpecPos.Qty;
					Line.SourceID = SpecPos.Product.ID;
					Line.Price = (Decimal)SpecPos.Product.Price;
				}
				else
					continue;

				// Here the section code and name come from the position itself, not from the
				// product kind as in GetSpecFromBom.
				Line.SectionCode = SpecPos.Section;
				Line.SectionName = SpecPos.SectionName;
				Specs.Add(Line);
			}

			// Считываем полные записи состава для активной спецификации
			DB.ComplectLoadByBOM(Product.GetActiveBomID(), false, Complect);
			foreach (ClassBOM Item in Complect)
			{
				var Line = new ClassSpec();
				switch (Item.Comp.BOMSection)
				{
					case ClassComponent.eBOMSection.Standard:
						Line.SectionCode = ClassSpec.secStandard;
						Line.SectionName = ClassLoc.S("Стандартные изделия");
						break;
					case ClassComponent.eBOMSection.Other:
						Line.SectionCode = ClassSpec.secOther;
						Line.SectionName = ClassLoc.S("Прочие изделия");
						break;
					case ClassComponent.eBOMSection.Material:
						Line.SectionCode = ClassSpec.secMaterial;
						Line.SectionName = ClassLoc.S("Материалы");
						break;
				}
				Line.Des = Item.Position;
				Line.Name = Item.PartName;
				Line.sUnit = Item.sUnit;
				Line.Qty = Item.Num;
				Line.Note = Item.Note;
				Line.SourceID = Item.Comp.ID;
				ClassCurrency Currency;
				Line.Price = (Decimal)Item.Comp.GetPurchasePrice(out Currency, null);
				Specs.Add(Line);
			}
		}
		// Считать спецификацию из выбранного изделия как она написана
		private void GetSpecFromSostav(int ActiveSpecID)
		{
			// Unlike GetSpecFromSostavBOM, this builder also takes components from the spec
			// positions and does not load the BOM at all.
			ClassCash.RefreshProducts();
			ClassCash.RefreshComponents();
			ClassCash.RefreshTechDocs();
			var Items = new ClassList<ClassSpecPos>();

			// Запросим все записи состава спецификации
			if (ActiveSpecID != 0)
				FormMain.DBase.SpecPosLoad(ActiveSpecID, Items);

			foreach (ClassSpecPos SpecPos in Items)
			{
				var Line = new ClassSpec();
				if (SpecPos.TechDoc.ID != 0)
				{
					ClassTechDoc TechDoc = ClassCash.TechDocs.FirstOrDefault(x => x.ID == SpecPos.TechDoc.ID);
					if (TechDoc != null)
						SpecPos.TechDoc = TechDoc;

					Line.Format = SpecPos.TechDoc.Format;
					Line.Des = SpecPos.TechDoc.Des;
					Line.Name = SpecPos.TechDoc.Name;
					Line.Note = SpecPos.TechDoc.Note;
				}
				else if (SpecPos.Product.ID != 0)
				{
					ClassProduct SubProduct = ClassCash.Products.FirstOrDefault(x => x.ID == SpecPos.Product.ID);
					if (SubProduct != null)
						SpecPos.Product = SubProduct;

					Line.Des = SpecPos.Product.Name;
					Line.Name = SpecPos.Product.Description;
					Line.Qty = SpecPos.Qty;
					Line.SourceID = SpecPos.Product.ID;
					Line.Price = (Decimal)SpecPos.Product.Price;
				}
				else if (SpecPos.Comp.ID != 0)
				{
					// A component line takes its Des from the component code and its unit from the
					// position.
					ClassComponent Comp = ClassCash.Components.FirstOrDefault(x => x.ID == SpecPos.Comp.ID);
					if (Comp != null)
						SpecPos.Comp = Comp;

					Line.Des = SpecPos.Comp.Code;
					Line.Name = SpecPos.Comp.Name;
					Line.sUnit = SpecPos.sUnit;
					Line.Qty = SpecPos.Qty;
					Line.SourceID = SpecPos.Comp.ID;
					ClassCurrency Currency;
					Line.Price = (Decimal)SpecPos.Comp.GetPurchasePrice(out Currency, null);
				}
				else
					continue;

				Line.SectionCode = SpecPos.Section;
				Line.SectionName = SpecPos.SectionName;
				Specs.Add(Line);
			}
		}
		// Открыть карточку текущего изделия
		private void toolContextProduct_Click(object sender, EventArgs e)
		{
			// Reloads the current product into the same object before its card opens.
			DB.ProductLoadByID(Product.ID, Product, true);
			var F = new FormProduct(Product);
			F.ShowDialog(this);
		}
		// Выпадает контекстное меню таблицы
		private void contextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// This menu belongs to the tree. Its product card item is enabled only when a product
			// is selected.
			toolContextProduct.Enabled = false;
			if (Product != null)
				toolContextProduct.Enabled = true;
		}
		#endregion
	}
}
