/*
 * Lists where a component is used: one row per BOM, merging that BOM's positions and quantities,
 * plus one row for each part that takes the component as its material. The constructor seeds
 * Filter from the given component, and Load builds the grid columns and then calls RefreshTable,
 * which rebuilds Recs from the database and binds it. Picking another component through
 * refFilterComp, or toggling cbFull, runs RefreshTable again. Export, preview and print all read
 * Recs, and the toolbar and context items are enabled only while the grid has a data source and a
 * current row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Torlafen;

namespace Comp
{
  public partial class FormApply : Form
  {
	/// <summary>
	/// Holds the chosen component's ID and name; RefreshFilter treats CompID 0 as no component and
	/// shows the placeholder text.
	/// </summary>
	private ClassFilterRec Filter;
	/// <summary>
	/// Bound grid source, replaced on every RefreshTable; export and printing take their rows from
	/// it.
	/// </summary>
	private ClassList<ClassRecPrim> Recs;

	public FormApply(ClassComponent objComp)
	{
		InitializeComponent();

		Text = ClassLoc.S(203032, "");
		toolSave.Text = ClassLoc.S(113001, "") + "...";
		toolView.Text = ClassLoc.S("Просмотр");
		toolPrint.Text = ClassLoc.S("Печать") + "...";
		statusInfo.Text = ClassLoc.S(118001, "") + ":";

		Filter = new ClassFilterRec();
		Filter.Event = ClassRec.enumEvent.Receipt;
		// A null component leaves the ID and name as the new filter set them, and the user can
		// still pick one through refFilterComp.
		if (objComp != null)
		{
			Filter.CompID = objComp.ID;
			Filter.CompName = objComp.Name;
		}

		Recs = new ClassList<ClassRecPrim>();

		ClassUI.AdjustForm(this);
		ClassKeyPressed.ControlForm(FormMain.Conf, this);
		ClassLoc.Translate(this);
	}

	private void FormApply_Load(object sender, EventArgs e)
	{
		// Everything starts disabled; grid_CurrentCellChanged enables it once bound data has a
		// current row.
		toolSave.Enabled = false;
		toolView.Enabled = false;
		toolPrint.Enabled = false;

		refFilterComp.EmptyText = ClassLoc.S(111003, "");
		refFilterComp.EnabledDel = false;

		RefreshFilter();

		grid.AllowUserToOrderColumns = true;
		// With AutoGenerateColumns off, only the seven columns below appear, bound through
		// DataPropertyName; note that Mod, Project, RefDes and Qty map to differently named
		// properties.
		grid.AutoGenerateColumns = false;
		grid.RowHeadersVisible = false;
		grid.Columns.Add("SN", ClassLoc.S("№ п/п"));
		grid.Columns.Add(
			new DataGridViewLinkColumn()
			{
				Name = "ProductName",
				HeaderText = ClassLoc.S("Обозначение изделия"),
				SortMode = DataGridViewColumnSortMode.Automatic,
			});
		grid.Columns.Add("ProductDescription", ClassLoc.S("Наименование изделия"));
		grid.Columns.Add("Mod", ClassLoc.S("Редакция ПЭ"));
		grid.Columns.Add("Project", ClassLoc.S("Проект"));
		grid.Columns.Add("RefDes", ClassLoc.S("Позиция"));
		grid.Columns.Add("Qty", ClassLoc.S("Кол-во"));

		grid.Columns["SN"].Width = 40;
		grid.Columns["ProductName"].Width = 120;
		grid.Columns["ProductDescription"].Width = 140;
		grid.Columns["Mod"].Width = 60;
		grid.Columns["Project"].Width = 60;
		grid.Columns["RefDes"].Width = 180;
		grid.Columns["Qty"].Width = 50;

		grid.Columns["SN"].DataPropertyName = "SN";
		grid.Columns["ProductName"].DataPropertyName = "ProductName";
		grid.Columns["ProductDescription"].DataPropertyName = "ProductDescription";
		grid.Columns["Mod"].DataPropertyName = "BomMod";
		grid.Columns["Project"].DataPropertyName = "ProductProject";
		grid.Columns["RefDes"].DataPropertyName = "Position";
		grid.Columns["Qty"].DataPropertyName = "Count";

		grid.Columns["SN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		grid.Columns["Mod"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		grid.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		grid.Columns["Qty"].DefaultCellStyle.Format = FormMain.Conf.QtyFormat;

		RefreshTable();
	}

	private void grid_CurrentCellChanged(object sender, EventArgs e)
	{
		toolSave.Enabled = false;
		toolView.Enabled = false;
		toolPrint.Enabled = false;
		toolContextDetails.Enabled = false;
		toolContextBOM.Enabled = false;
		toolContextSpec.Enabled = false;

		// These returns keep every action disabled when nothing is bound or no row is current, so
		// the context handlers never run against a null CurrentRow.
		if (grid.DataSource == null)
			return;
		if (grid.CurrentRow == null)
			return;

		toolSave.Enabled = true;
		toolView.Enabled = true;
		toolPrint.Enabled = true;
		toolContextDetails.Enabled = true;
		toolContextBOM.Enabled = true;
		toolContextSpec.Enabled = true;
	}

	private void Calc()
	{
		// Finds the largest single count, not a total: counts 2, 5 and 3 show 5, and an empty list
		// shows 0.
		decimal strSumm = 0;

		for (int i = 0; i < Recs.Count; i++)
		{
			if (Recs[i].Count > strSumm)
				strSumm = Recs[i].Count;
		}

		statusSumma.Text = strSumm.ToString();
	}

	private void toolSave_Click(object sender, EventArgs e)
	{
		// Export leaves out BomMod and ProductProject, although the grid shows both.
		var list = new List<string>
		{
			"SN",
			"ProductName",
			"ProductDescription",
			"Position",
			"Count",
		};

		if (ClassExport.Save(Recs.ToList<object>(), list, "Export", null))
		{
			MessageBox.Show(ClassLoc.S("Экспорт данных завершен"), ClassLoc.S("Экспорт в файл"), MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}

	private void toolView_Click(object sender, EventArgs e)
	{
		// False covers both a report that failed to load and a failed print, so both get the same
		// warning.
		if (!Print(true))
			MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Просмотр"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
	}

	private void toolPrint_Click(object sender, EventArgs e)
	{
		if (!Print(false))
			MessageBox.Show(ClassLoc.S("Принтер не доступен"), ClassLoc.S("Печать"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
	}

	private void RefreshFilter()
	{
		if (Filter.CompID == 0)
		{
			refFilterComp.ObjText = refFilterComp.EmptyText;
			return;
		}
		refFilterComp.ObjText = Filter.CompName;
	}

	private void RefreshTable()
	{
		// The data layer gives the component's use as applicability records.
		var apps = new List<ClassApplicability>();
		// The flag passed is the negation of cbFull, so ticking the box sends false to the load.
		FormMain.DBase.ComplectLoadByComponent(Filter.CompID, !cbFull.Checked, apps);
		var recs = apps.Select(a => new ClassRecPrim { BomID = a.BomID, Position = a.Position, Products = a.Products, Count = a.Qty, Product = a.Product }).ToList();

		var res = new List<ClassRecPrim>();

		// группировка для одинаковых позиций
		for (int i = 0; i < recs.Count; i++)
		{
			// Records sharing a BomID fold into the first one: Position strings are appended with
			// no separator and counts added, so "R1" qty 1 and "R2" qty 1 in BOM 7 become "R1R2"
			// qty 2.
			bool found = false;

			for (int j = 0; j < res.Count; j++)
			{
				if (recs[i].BomID == res[j].BomID)
				{
					res[j].Position += recs[i].Position;
					res[j].Count += recs[i].Count;
					found = true;
					break;
				}
			}

			if (!found)
				res.Add(recs[i]);
		}

		Recs = new ClassList<ClassRecPrim>(res);

		var list = new ClassList<ClassProduct>();
		FormMain.DBase.ProductsLoad(list, false);

		// Adds parts whose material is this component; the Material.ID != 0 test stops parts
		// without a material from matching when CompID is 0.
		var materials = list.Where(x => x.Kind == ClassProduct.eKind.Part && x.Material.ID != 0 && x.Material.ID == Filter.CompID);
		foreach (var x in materials)
		{
			// Each matching part is loaded in full before use; its row takes MaterialQty as the
			// count and a localized label as the position.
			FormMain.DBase.ProductLoadByID(x.ID, x, false);
			ClassRecPrim r = new ClassRecPrim();
			r.Product = x;
			r.Position = ClassLoc.S("Материал");
			r.Count = x.MaterialQty;
			Recs.Add(r);
		}

		// Numbering runs after both sources are appended, so SN is 1-based over the final combined
		// order.
		for (int i = 0; i < Recs.Count; i++)
			Recs[i].SN = i + 1;

		grid.DataSource = Recs;
		grid.Refresh();
		Calc();
	}

	private void grid_Sorted(object sender, EventArgs e)
	{
		// After a sort, SN is rewritten in display order, so the top row always shows 1.
		for (int r = 0; r < grid.RowCount; r++)
			grid.Rows[r].Cells["SN"].Value = (r + 1).ToString();
	}

	private void refFilterComp_EventRefClick()
	{
		FormComponents form = new FormComponents(FormMain.DBase, FormMain.Conf, 0, "");
		// Cancelling the picker leaves the filter and the table as they were.
		if (form.ShowDialog(this) != DialogResult.OK)
			return;

		ClassComponent obj = form.SelectedComponent;

		Filter.CompID = obj.ID;
		Filter.CompName = obj.Name;

		RefreshFilter();
		RefreshTable();
	}

	private bool Print(bool OnlyPreview)
	{
		Report rep = ClassPrint.LoadReport(FormMain.Conf.ReportApplicabilityComponent);
		if (rep == null)
			return false;

		ClassPrintPr print = new ClassPrintPr(FormMain.Conf);
		// The component name is passed to the report together with all rows.
		return print.Print(OnlyPreview, rep, Filter.CompName, Recs.ToList());
	}

	private void Grid_CellContentClick(object sender, DataGridViewCellEventArgs e)
	{
		// A RowIndex below zero means a header click, which has no bound record.
		if (e.RowIndex < 0)
			return;

		var rec = (ClassRecPrim)grid.Rows[e.RowIndex].DataBoundItem;

		// Only the link column opens the card, after the product is reloaded by its ID.
		if (grid.Columns[e.ColumnIndex].Name == "ProductName")
		{
			// карточка изделия
			FormMain.DBase.ProductLoadByID(rec.Product.ID, rec.Product, false);
			FormProduct f = new FormProduct(rec.Product);
			f.ShowDialog(this);
		}

	}

	private void toolContextDetails_Click(object sender, EventArgs e)
	{
		// CurrentRow is non-null here because this item is enabled only when
		// grid_CurrentCellChanged found a current row.
		var rec = (ClassRecPrim)grid.CurrentRow.DataBoundItem;
		// карточка изделия
		FormMain.DBase.ProductLoadByID(rec.Product.ID, rec.Product, false);
		FormProduct f = new FormProduct(rec.Product);
		f.ShowDialog(this);
	}

	private void toolContextBOM_Click(object sender, EventArgs e)
	{
		var rec = (ClassRecPrim)grid.CurrentRow.DataBoundItem;
		// BOM
		FormBOM f = new FormBOM(rec.Product, Filter.CompName, null);
		f.ShowDialog(this);
	}

	private void toolContextSpec_Click(object sender, EventArgs e)
	{
		var rec = (ClassRecPrim)grid.CurrentRow.DataBoundItem;
		// спецификация
		FormSpec f = new FormSpec(FormMain.DBase, FormMain.Conf, rec.Product, Filter.CompName);
		f.ShowDialog(this);
	}

	private void cbFull_CheckedChanged(object sender, EventArgs e)
	{
		// The flag is part of the database query, so the data is read again rather than filtered
		// in memory.
		RefreshTable();
	}
  }
}
