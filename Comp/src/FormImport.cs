/*
 * Lets the user pick a CSV file and a data type, checks that the file's fields fit the type, and
 * imports the rows into the database. A ClassImport instance keeps the parsed file state between
 * steps. Opening a file fills the field list and record count. Choosing a type first lists that
 * type's properties and then checks the fields. Saving is enabled only after that check passes.
 * The chosen file path is kept in the status label and read back from there on save.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Comp {
	/// <summary>
	/// Импорт данных
	/// </summary>
	public class FormImport : System.Windows.Forms.Form {
		// Состав формы
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupCheck;
		private System.Windows.Forms.ListView view;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolOpen;
		private System.Windows.Forms.ToolStripButton toolSave;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel statusInfo;
		private System.Windows.Forms.ToolStripStatusLabel statusCount;
		private System.Windows.Forms.ToolStripComboBox toolList;
		private System.Windows.Forms.PictureBox picInfo;
		private System.Windows.Forms.GroupBox groupFile;
		
		private System.Windows.Forms.ListBox listFields;
		private System.Windows.Forms.Label lblRec;
		private System.Windows.Forms.Label lblRecCount;
		private System.Windows.Forms.ToolStripButton toolHelp;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolTip tipInfo;
		
		private ClassDB DB;
		private ClassConfig Config;
		/// <summary>
		/// An empty string lets the user choose the data type, and any other value fixes the type
		/// when the form loads.
		/// </summary>
		private string _EntityName;
		
		/// <summary>
		/// Carries FieldNames, RecCount, FlagNotAllFields and RecSaved from CheckFile through to
		/// the import call.
		/// </summary>
		private ClassImport Import;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImport));
			this.groupCheck = new System.Windows.Forms.GroupBox();
			this.view = new System.Windows.Forms.ListView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolOpen = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolList = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolSave = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolHelp = new System.Windows.Forms.ToolStripButton();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusCount = new System.Windows.Forms.ToolStripStatusLabel();
			this.picInfo = new System.Windows.Forms.PictureBox();
			this.groupFile = new System.Windows.Forms.GroupBox();
			this.lblRec = new System.Windows.Forms.Label();
			this.lblRecCount = new System.Windows.Forms.Label();
			this.listFields = new System.Windows.Forms.ListBox();
			this.groupCheck.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picInfo)).BeginInit();
			this.groupFile.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupCheck
			// 
			this.groupCheck.Controls.Add(this.view);
			this.groupCheck.Location = new System.Drawing.Point(185, 42);
			this.groupCheck.Name = "groupCheck";
			this.groupCheck.Size = new System.Drawing.Size(340, 197);
			this.groupCheck.TabIndex = 5;
			this.groupCheck.TabStop = false;
			this.groupCheck.Text = "Поля в БД";
			// 
			// view
			// 
			this.view.HideSelection = false;
			this.view.Location = new System.Drawing.Point(6, 19);
			this.view.MultiSelect = false;
			this.view.Name = "view";
			this.view.Size = new System.Drawing.Size(328, 168);
			this.view.SmallImageList = this.imageList1;
			this.view.TabIndex = 6;
			this.view.UseCompatibleStateImageBehavior = false;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "no");
			this.imageList1.Images.SetKeyName(1, "yes");
			// 
			// toolStrip1
			// 
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolOpen,
            this.toolStripSeparator1,
            this.toolList,
            this.toolStripSeparator2,
            this.toolSave,
            this.toolStripSeparator3,
            this.toolHelp});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(535, 39);
			this.toolStrip1.TabIndex = 8;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolOpen
			// 
			this.toolOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolOpen.Image")));
			this.toolOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolOpen.Name = "toolOpen";
			this.toolOpen.Size = new System.Drawing.Size(36, 36);
			this.toolOpen.Text = "Открыть файл...";
			this.toolOpen.Click += new System.EventHandler(this.toolOpen_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
			// 
			// toolList
			// 
			this.toolList.AutoSize = false;
			this.toolList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolList.Name = "toolList";
			this.toolList.Size = new System.Drawing.Size(140, 23);
			this.toolList.ToolTipText = "Выбор типа данных";
			this.toolList.SelectedIndexChanged += new System.EventHandler(this.toolList_SelectedIndexChanged);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
			// 
			// toolSave
			// 
			this.toolSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolSave.Image = ((System.Drawing.Image)(resources.GetObject("toolSave.Image")));
			this.toolSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolSave.Name = "toolSave";
			this.toolSave.Size = new System.Drawing.Size(36, 36);
			this.toolSave.Text = "Сохранить в БД";
			this.toolSave.Click += new System.EventHandler(this.toolSave_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
			// 
			// toolHelp
			// 
			this.toolHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolHelp.Image = ((System.Drawing.Image)(resources.GetObject("toolHelp.Image")));
			this.toolHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolHelp.Name = "toolHelp";
			this.toolHelp.Size = new System.Drawing.Size(36, 36);
			this.toolHelp.Text = "Справка";
			this.toolHelp.Click += new System.EventHandler(this.toolHelp_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusInfo,
            this.statusCount});
			this.statusStrip1.Location = new System.Drawing.Point(0, 247);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(535, 22);
			this.statusStrip1.TabIndex = 12;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// statusInfo
			// 
			this.statusInfo.Name = "statusInfo";
			this.statusInfo.Size = new System.Drawing.Size(39, 17);
			this.statusInfo.Text = "Файл:";
			// 
			// statusCount
			// 
			this.statusCount.Name = "statusCount";
			this.statusCount.Size = new System.Drawing.Size(16, 17);
			this.statusCount.Text = "...";
			// 
			// picInfo
			// 
			this.picInfo.Image = ((System.Drawing.Image)(resources.GetObject("picInfo.Image")));
			this.picInfo.Location = new System.Drawing.Point(147, 119);
			this.picInfo.Name = "picInfo";
			this.picInfo.Size = new System.Drawing.Size(32, 32);
			this.picInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picInfo.TabIndex = 13;
			this.picInfo.TabStop = false;
			// 
			// groupFile
			// 
			this.groupFile.Controls.Add(this.lblRec);
			this.groupFile.Controls.Add(this.lblRecCount);
			this.groupFile.Controls.Add(this.listFields);
			this.groupFile.Location = new System.Drawing.Point(12, 42);
			this.groupFile.Name = "groupFile";
			this.groupFile.Size = new System.Drawing.Size(129, 197);
			this.groupFile.TabIndex = 14;
			this.groupFile.TabStop = false;
			this.groupFile.Text = "Поля в файле";
			// 
			// lblRec
			// 
			this.lblRec.AutoSize = true;
			this.lblRec.Location = new System.Drawing.Point(10, 174);
			this.lblRec.Name = "lblRec";
			this.lblRec.Size = new System.Drawing.Size(53, 13);
			this.lblRec.TabIndex = 17;
			this.lblRec.Text = "Записей:";
			// 
			// lblRecCount
			// 
			this.lblRecCount.AutoSize = true;
			this.lblRecCount.Location = new System.Drawing.Point(77, 174);
			this.lblRecCount.Name = "lblRecCount";
			this.lblRecCount.Size = new System.Drawing.Size(13, 13);
			this.lblRecCount.TabIndex = 16;
			this.lblRecCount.Text = "0";
			// 
			// listFields
			// 
			this.listFields.FormattingEnabled = true;
			this.listFields.Location = new System.Drawing.Point(9, 19);
			this.listFields.Name = "listFields";
			this.listFields.Size = new System.Drawing.Size(114, 147);
			this.listFields.TabIndex = 15;
			// 
			// FormImport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(535, 269);
			this.Controls.Add(this.groupFile);
			this.Controls.Add(this.picInfo);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.groupCheck);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormImport";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Импорт данных";
			this.Load += new System.EventHandler(this.FormImport_Load);
			this.groupCheck.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picInfo)).EndInit();
			this.groupFile.ResumeLayout(false);
			this.groupFile.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		
		public FormImport(ClassDB objDB, ClassConfig objConfig, string newEntityName) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Локализация
			this.Text                  = ClassLoc.St("Импорт данных|Import");
			// Each text passed to ClassLoc.St holds a Russian and an English variant separated by
			// "|".
			this.toolOpen.Text         = ClassLoc.St("Открыть файл|Open File") + "...";
			this.toolList.ToolTipText  = ClassLoc.St("Выбор типа данных|Select Data Type");
			this.toolSave.Text         = ClassLoc.St("Сохранить в БД|Save to DB");
			this.toolHelp.Text         = ClassLoc.St("Справка|Help");
			this.groupFile.Text        = ClassLoc.St("Поля в файле|Fields in the file");
			this.lblRec.Text           = ClassLoc.St("Записей|Records") + ":";
			this.groupCheck.Text       = ClassLoc.St("Поля в БД|Fileds in the database");
			
			DB          = objDB;
			Config      = objConfig;
			_EntityName = newEntityName;
			
			// The tooltip is built here and is attached to picInfo when the form loads.
			tipInfo                = new System.Windows.Forms.ToolTip();
			tipInfo.ToolTipTitle   = ClassLoc.St("Подсказка|Prompt");
			tipInfo.ToolTipIcon    = System.Windows.Forms.ToolTipIcon.Info;
			tipInfo.UseFading      = true;
			tipInfo.UseAnimation   = true;
			tipInfo.IsBalloon      = false;
			
			Import = new ClassImport();
		}
		
		/// <summary>
		/// As the later version's forms open it, with the object the imported rows belong to
		/// (an ESI, a process, a product). ClassImport knows none of those entities, so the
		/// object is not used and the data type list shows no choice.
		/// </summary>
		public FormImport(ClassDB objDB, ClassConfig objConfig, string newEntityName, object newOwner)
			: this(objDB, objConfig, newEntityName) {
		}
		
		// Инициализация
		private void FormImport_Load(object sender, System.EventArgs e) {
			// Saving stays off until a file is loaded and CheckFields accepts it for the chosen
			// type.
			toolSave.Enabled = false;
			
			// Подсказка тем, у кого не совпадает формат полей
			string strLabel = ClassLoc.St("Требуется соответствие полей данных|Required compliance with data fields");
			tipInfo.SetToolTip(this.picInfo, strLabel);
			
			// Заполняем список типов данных
			for (int i=0; i < Import.Entities.Count; i++) {
				// Items are added in the same order as Import.Entities, so toolList.SelectedIndex
				// also serves as the entity index in LoadDBFields, CheckReady and
				// GetEntityNameByIndex.
				this.toolList.Items.Add(Import.Entities[i].EntityText);
			}
			
			// Настройка представления
			view.View = View.Details;
			view.ShowGroups = true;
			// LoadDBFields looks these groups up by the keys "R" and "N".
			view.Groups.Add("R", ClassLoc.St("Обязательные поля|Required fields"));
			view.Groups.Add("N", ClassLoc.St("Необязательные поля|Optional fields"));
			view.Columns.Add(ClassLoc.St("Наименование атрибута|Field content"), 200);
			view.Columns.Add(ClassLoc.St("Имя поля|FieldName"), 90);
			
			// Задан тип данных?
			if (_EntityName != "") {
				// Setting SelectedIndex raises toolList_SelectedIndexChanged, so the properties
				// are listed and checked before any file is opened.
				this.toolList.SelectedIndex = Import.GetEntityIndexByName(_EntityName);
				this.toolList.Enabled = false;
			}
		}
		
		// Открыть файл
		private void toolOpen_Click(object sender, System.EventArgs e) {
			// Выбор файла
			OpenFileDialog opFile = new OpenFileDialog();
			opFile.Filter = ClassLoc.Str("AllFilesCsv");
			opFile.FilterIndex = 1;
			opFile.Multiselect = false;
			opFile.Title = ClassLoc.St("Выберите файл с данными для импорта|Select file with data for import");
			
			if(opFile.ShowDialog() == DialogResult.Cancel)
				return;
			if(opFile.FileName == null)
				return;
			
			// Проверка файла
			statusCount.Text = opFile.FileName;
			// Clearing the list first means a rejected file leaves no fields from the previous
			// file on screen.
			listFields.Items.Clear();
			lblRecCount.Text = "0";
			// The separator comes from the configuration. A passing check fills FieldNames and
			// RecCount, which are used below.
			bool blCheck = Import.CheckFile(opFile.FileName, Config.SymbolCSV);
			if (!blCheck) {
				toolSave.Enabled = false;
				MessageBox.Show( ClassLoc.St("Файл поврежден или имеет недопустимый формат|The file is corrupt or has invalid format"),
				               ClassLoc.St("Импорт|Import"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			
			// Список полей
			for (int i=0; i < Import.FieldNames.Count; i++)
				listFields.Items.Add( Import.FieldNames[i] );
			
			// Кол-во записей
			lblRecCount.Text = Import.RecCount.ToString();
			
			// Сравнение полей
			if(this.toolList.SelectedIndex >= 0)
				CheckFields();
		}
		
		// Выбор типа данных
		private void toolList_SelectedIndexChanged(object sender, System.EventArgs e) {
			// LoadDBFields must run first because CheckFields reads the property objects stored in
			// the view items' Tag.
			LoadDBFields();
			CheckFields();
		}
		
		// Сохранение данных
		private void toolSave_Click(object sender, System.EventArgs e) {
			DialogResult dr;
			dr = MessageBox.Show(ClassLoc.St("Загрузить данные из файла в базу данных?|Load data from the file into the database?"),
			                     ClassLoc.St("Импорт|Import"),
			                     MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2);
			if(dr == DialogResult.No)
				return;

			// Загрузить без учета, что не все поля заполнены
			if (Import.FlagNotAllFields) {
				dr = MessageBox.Show(ClassLoc.St("Файл содержит неполную информацию об объектах.|This file contains incomplete information about the objects.") +
				                     Environment.NewLine + ClassLoc.St("Загрузить в любом случае?|Save data to DB anyway?"), ClassLoc.St("Импорт|Import"),
				                     MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
				if(dr == DialogResult.No)
					return;
			}
			
			// Загрузка файлов
			bool blSave = false;
			// The switch uses the entity name for the selected index. A name not listed here
			// leaves blSave false, and the user sees the failure message.
			switch (Import.GetEntityNameByIndex(this.toolList.SelectedIndex)) {
					case "Packages":
						blSave = Import.ImportPackages(this.statusCount.Text, Config.SymbolCSV, DB);
						break;
					case "Manufacturers":
						blSave = Import.ImportManufacturers(this.statusCount.Text, Config.SymbolCSV, DB);
						break;
					case "Distributors":
						blSave = Import.ImportDistributors(this.statusCount.Text, Config.SymbolCSV, DB);
						break;
					case "Groups":
						blSave = Import.ImportGroups(this.statusCount.Text, Config.SymbolCSV, DB);
						break;
					case "Components":
						blSave = Import.ImportComponents(this.statusCount.Text, Config.SymbolCSV, DB);
						break;
					case "BOM":
						// Выбор изделия
						MessageBox.Show( ClassLoc.St("Для импорта перечня элементов выберите изделие|Select the Product to import the BOM"), ClassLoc.St("Импорт данных|Import"),
						               MessageBoxButtons.OK, MessageBoxIcon.Information);
					    // A BOM import needs a target product. Cancelling the product dialog
					    // returns without any result message.
					    FormProduct frmProduct = new FormProduct(DB, FormMain.Conf);
					    DialogResult dr2 = frmProduct.ShowDialog(this);
					    if (dr2 != System.Windows.Forms.DialogResult.OK)
					    	return;
					    ClassProduct product = frmProduct.SelectedProduct;
						blSave = Import.ImportBOM(this.statusCount.Text, Config.SymbolCSV, DB, product);
						break;
			}
			
			// Результаты работы
			string msg = "";
			// RecSaved is the count reported by the import call that just ran.
			if (blSave)
				msg = ClassLoc.St("Сохранено объектов|Records saved") + ": " + Import.RecSaved;
			else
				msg = ClassLoc.St("Сбой импорта|Import failure");
			MessageBox.Show(msg, ClassLoc.St("Импорт|Import"),
			                MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		
		// Справка
		private void toolHelp_Click(object sender, System.EventArgs e) {
			string strMsg = ClassLoc.St("Файл формата CSV|CSV file") + " (RFC 4180)" + Environment.NewLine + ClassLoc.St("Заголовки полей в первой строке|First row with field names");
			MessageBox.Show(strMsg, ClassLoc.St("Справка|Help"),
			                MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		
		// --------------
		// Доп.функции
		// --------------
		
		// Содержимое таблицы в БД
		private void LoadDBFields() {
			// Clearing the view makes a change of type replace the rows instead of adding to them.
			view.Items.Clear();
			int index               = this.toolList.SelectedIndex;
			ClassImportEntity entity = Import.Entities[index];
			
			for (int i=0; i < entity.Properties.Count; i++) {
				ListViewItem item = new ListViewItem();
				item.Text    = entity.Properties[i].Text;
				item.SubItems.Add(entity.Properties[i].Name);
				if ( entity.Properties[i].Request )
					item.Group = this.view.Groups["R"];
				else
					item.Group = this.view.Groups["N"];
				// The property object kept in Tag lets CheckFields read its SN value after
				// CheckReady runs.
				item.Tag     = entity.Properties[i];
				
				view.Items.Add(item);
			}
		}
		
		// Проверка полей
		private void CheckFields() {
			// Save is enabled exactly when CheckReady accepts the current type's fields.
			bool blCheck = Import.CheckReady(this.toolList.SelectedIndex);
			if (blCheck)
				toolSave.Enabled = true;
			else
				toolSave.Enabled = false;
			
			// Отображение совместимых полей
			for (int i=0; i < view.Items.Count; i++) {
				// The icon comes from SN as Import leaves it: 0 shows "no", a positive value such
				// as 3 shows "yes", and a negative value shows no icon.
				ClassImportProperty prop = (ClassImportProperty)view.Items[i].Tag;
				if ( prop.SN == 0 )
					view.Items[i].ImageKey = "no";
				else if ( prop.SN > 0)
					view.Items[i].ImageKey = "yes";
				else
					view.Items[i].ImageIndex = -1;
			}
			// Redraws the view so the changed icons appear at once.
			view.Refresh();
		}

	} // Форма
}
