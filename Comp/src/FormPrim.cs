/*
 * Shows where one component is used. The user picks it through FormComponents, and the export,
 * preview and print buttons then load its usage records via DB.ComplectLoadByComponent and pass
 * them to ClassPrintPr or ClassExport. The three buttons stay disabled until a selection succeeds,
 * which keeps the handlers from reading Component before it is set. Each handler reloads the
 * records on every click.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace Comp {
/// <summary>
/// Форма применяемости компонента.
/// </summary>
public partial class FormPrim : Form {

	public FormPrim(ClassDB objDB, ClassConfig objConfig) {
		InitializeComponent();
		//---
		
		this.Text = ClassLoc.St("Применяемость компонента|Applicability of Component");
		
		toolSave.Text = ClassLoc.St("Экспорт в файл|Export to File") + "...";
		toolView.Text = ClassLoc.Str("Preview");
		toolPrint.Text = ClassLoc.Str("Print") + "...";
		groupBox1.Text = ClassLoc.St("Выбор компонента|Select component");
		lblComp.Text = ClassLoc.Str("Component") + ":";
		//---
		DB = objDB;
		Config = objConfig;
		//---
		ClassKeyPressed.ControlForm(Config, this);
	}
	
	void FormPrim_Load(object sender, System.EventArgs e) {
		toolSave.Enabled = false;
		toolView.Enabled = false;
		toolPrint.Enabled = false;
	}
	
	// Указать компонент.
	void objRef_EventRefClick() {
		FormComponents frmComponents = new FormComponents(DB, Config);
	
		DialogResult res = frmComponents.ShowDialog(this);
		// Cancelling the picker leaves the previous component and the button state unchanged.
		if (res != DialogResult.OK)
			return;
			
		Component = frmComponents.SelectedComponent;
		
		objRef.ObjText = Component.Name;
		//---
		toolSave.Enabled = true;
		toolView.Enabled = true;
		toolPrint.Enabled = true;
	}

	// Очистить компонент.
	void objRef_EventDelClick() {
		// Only disables the buttons; Component keeps its last value, and the buttons are enabled
		// again only by a new selection.
		toolSave.Enabled = false;
		toolView.Enabled = false;
		toolPrint.Enabled = false;
	}
	
	// Просмотр.
	void toolView_Click(object sender, System.EventArgs e) {
		List<ClassRecPrim> Comps = new List<ClassRecPrim>();
		DB.ComplectLoadByComponent(Component.ID, Comps);
				
		ClassPrintPr prn = new ClassPrintPr(Config);
		
		bool res = prn.Preview(Component.Name, Comps);
		if (!res) {
			MessageBox.Show(ClassLoc.Str("PrinterNotAvailable"), ClassLoc.Str("Preview"), 
				MessageBoxButtons.OK, MessageBoxIcon.Exclamation); 
			return;
		}
	}
	
	// Печать.
	void toolPrint_Click(object sender, System.EventArgs e) {
		List<ClassRecPrim> Comps = new List<ClassRecPrim>();
		DB.ComplectLoadByComponent(Component.ID, Comps);
				
		ClassPrintPr prn = new ClassPrintPr(Config);
		
		bool res = prn.Print(Component.Name, Comps);
		if (!res) {
			MessageBox.Show(ClassLoc.Str("PrinterNotAvailable"), ClassLoc.Str("Print"), 
				MessageBoxButtons.OK, MessageBoxIcon.Exclamation); 
			return;
		}
	}
	
	// Экспорт в файл.
	void toolSave_Click(object sender, System.EventArgs e) {
		List<ClassRecPrim> Comps = new List<ClassRecPrim>();
		DB.ComplectLoadByComponent(Component.ID, Comps);
		
		// Columns are chosen by these names in this order. The records are cast to object because
		// Save is given a List<object>.
		List<string> fieldList = new List<string>();
		fieldList.Add("SN");
		fieldList.Add("ProductName");
		fieldList.Add("Position");
		fieldList.Add("Count");
		
		bool ok = ClassExport.Save(Comps.Cast<object>().ToList(), fieldList);
		// A message appears only on success; a false result shows nothing here.
		if (ok)
			MessageBox.Show(ClassLoc.Str("ExportIsCompleted"), ClassLoc.Str("ExportToFile"), 
				MessageBoxButtons.OK, MessageBoxIcon.Information);
	}
}
}
