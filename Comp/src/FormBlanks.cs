/*
 * Lists the report template files, previews one in a print preview window, and points one template
 * or all of them at new files. The constructor builds _Reports from the paths currently held in
 * FormMain.Conf. The Load handler copies each entry into the ListView, using the entry's Name as
 * the item key. Selecting an item enables the toolbar. toolView_Click loads the selected file
 * through Torlafen.Report.Load, while ToolFile_Click and ToolFolder_Click pass the item key to
 * SaveConfigReport, which writes the path into the matching Conf property before
 * FormMain.Conf.Save(). The item key is the only link between a list row and its config property.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;

namespace Comp
{
	public class FormBlanks : System.Windows.Forms.Form
	{
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel statusInfo;
		private System.Windows.Forms.ToolStripStatusLabel statusData;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolView;
		private System.Windows.Forms.ListView view;
		private System.Windows.Forms.ImageList imageList1;
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripDropDownButton toolFiles;
        private System.Windows.Forms.ToolStripMenuItem toolFile;
        private System.Windows.Forms.ToolStripMenuItem toolFolder;

        // Список имен отчетов
        private List<StructReport> _Reports;

        // Структура одного отчета
        private struct StructReport
        {
            /// <summary>
            /// Running number shown as the item text in the first column; entries are numbered 1 to
            /// 44 in list order.
            /// </summary>
            public int SN;
            /// <summary>
            /// Becomes the ListViewItem key and is matched as an exact string in SaveConfigReport,
            /// so both places must spell it the same.
            /// </summary>
            public string Name;
            /// <summary>
            /// Russian caption that is passed through ClassLoc.S at load time before it fills the
            /// second column.
            /// </summary>
            public string Caption;
            /// <summary>
            /// Path read from FormMain.Conf when the form is built; later changes go only to the
            /// ListView sub-item and Conf, not back into this list.
            /// </summary>
            public string File;

            public StructReport(int SN, string Name, string Caption, string File)
            {
                this.SN = SN; this.Name = Name; this.Caption = Caption; this.File = File;
            }
        }

		/// <summary>
		/// InitializeComponent has to run first, because the lines after it set text on controls
		/// that it creates.
		/// </summary>
		public FormBlanks()
		{
			InitializeComponent();

			// Заголовок
			this.Text = ClassLoc.S(203034); // Шаблоны отчетов

			toolFile.Text		= ClassLoc.S(122001) + "...";   // Выбрать файл...
			toolView.Text		= ClassLoc.S(122002) + "...";   // Просмотр...
			statusInfo.Text		= ClassLoc.S(122003) + ":";     // Всего отчетов:

			// Установить шрифт и масштаб формы в соответствии с настройками в конфигурации
			ClassKeyPressed.ControlForm(FormMain.Conf, this);

			// Переводим на другие языки
			ClassLoc.Translate(this);

            // Подготовить список отчетов
            var C = FormMain.Conf;
            // Each entry's order sets its row order. Adding a report needs a new entry here, a
            // Conf property, and a branch with the same Name in SaveConfigReport; otherwise
            // choosing a file for it changes only the list.
            this._Reports = new List<StructReport>()
            {
                new StructReport(1, "InvoiceIn", "Приходная накладная", C.ReportInvIn),
                new StructReport(2, "InvoiceOut", "Расходная накладная", C.ReportInvOut),
                new StructReport(3, "InvoiceMove", "Накладная на перемещение", C.ReportInvMove),
                new StructReport(4, "InvoiceRestocking", "Накладная на возврат", C.ReportInvRestocking),
                new StructReport(5, "BOM", "Перечень элементов", C.ReportBOM),
                new StructReport(6, "StockSheet", "Ведомость наличия", C.ReportStockSheet),
                new StructReport(7, "PurchaseOrder", "Ведомость покупных", C.ReportPurchaseOrder),
                new StructReport(8, "MovementReport", "Оборотная ведомость", C.ReportMovementReport),
                new StructReport(9, "EventLog", "Журнал операций", C.ReportEventLog),
                new StructReport(10, "PriceDynamics", "Справка о динамике цен", C.ReportPriceDynamics),
                new StructReport(11, "ReceiptsSuppliers", "Справка о поступлениях от поставщиков", C.ReportReceiptsSuppliers),
                new StructReport(12, "ConsumptionProducts", "Справка о списаниях на изделия", C.ReportConsumptionProducts),
                new StructReport(13, "UsedComponents", "Справка о применяемых компонентах", C.ReportUsedComponents),
                new StructReport(14, "Applicability", "Справка о применяемости комплектующих", C.ReportApplicability),
                new StructReport(15, "RangeSupplies", "Справка о номенклатуре поставок", C.ReportRangeSupplies),
                new StructReport(16, "ComponentsCatalog", "Справочник компонентов", C.ReportComponentsCatalog),
                new StructReport(17, "ProductCosting", "Калькуляция изделия", C.ReportProductCosting),
                new StructReport(18, "KitCosting", "Калькуляция комплекта", C.ReportKitCosting),
                new StructReport(19, "TaskList", "Перечень задач", C.ReportTaskList),
                new StructReport(20, "Payments", "График платежей", C.ReportPayments),
                new StructReport(21, "Invoice", "Счет", C.ReportInvoice),
                new StructReport(22, "SupplyOrder", "Заказ поставщику", C.ReportSupplyOrder),
                new StructReport(23, "Barcode", "Этикетки со штрих-кодом", C.ReportBarcode),
                new StructReport(24, "Groups", "Справочник категорий", C.ReportGroups),
                new StructReport(25, "SN", "Этикетки с серийными номерами", C.ReportSN),
                new StructReport(26, "VedSpec", "Ведомость спецификаций", C.ReportVedSpec),
                new StructReport(27, "Spec", "Спецификация", C.ReportSpec),
                new StructReport(28, "ComponentCard", "Карточка компонента", C.ReportComponentCard),
                new StructReport(29, "StockAssembly", "Ведомость наличия сборочных единиц", C.ReportStockAssembly),
                new StructReport(30, "Production", "Выпуск продукции", C.ReportProduction),
                new StructReport(31, "Shipment", "Отпуск продукции", C.ReportShipment),
                new StructReport(32, "TimeProduction", "Трудоемкость изделия", C.ReportTimeProduction),
                new StructReport(33, "TimeSummary", "Сводная трудоемкость", C.ReportTimeSummary),
                new StructReport(34, "Products", "Этикетки хранения продукции", C.ReportProducts),
                new StructReport(35, "RouteMap", "Маршрутная карта", C.ReportRouteMap),
                new StructReport(36, "OperationCard", "Операционная карта", C.ReportOperationCard),
                new StructReport(37, "ProductionInvoice", "Накладная на выпуск продукции", C.ReportProductionInvoice),
                new StructReport(38, "CustomerOrder", "Заказ покупателя", C.ReportCustomerOrder),
                new StructReport(39, "CustomerOrderList", "Лист комплектации заказа покупателя", C.ReportCustomerOrderList),
                new StructReport(40, "SupplyOrderItems", "Состав заказа поставщику", C.ReportSupplyOrderItems),
                new StructReport(41, "CustomerOrders", "Отчет по заказам покупателей", C.ReportCustomerOrders),
                new StructReport(42, "ServiceOrder", "Сервисный заказ", C.ReportServiceOrder),
                new StructReport(43, "ProductionOrderLabel", "Этикетка производственного заказа", C.ReportProductionOrderLabel),
                new StructReport(44, "InventoryList", "Инвентаризационная опись", C.ReportInventoryList)
            };
		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components owns imageList1, which is created with this.components as its
				// container, so it is disposed here.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBlanks));
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusData = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolView = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolFiles = new System.Windows.Forms.ToolStripDropDownButton();
			this.toolFile = new System.Windows.Forms.ToolStripMenuItem();
			this.toolFolder = new System.Windows.Forms.ToolStripMenuItem();
			this.view = new System.Windows.Forms.ListView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.statusStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusInfo,
            this.statusData});
			this.statusStrip1.Location = new System.Drawing.Point(0, 399);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(874, 22);
			this.statusStrip1.TabIndex = 9;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// statusInfo
			// 
			this.statusInfo.Name = "statusInfo";
			this.statusInfo.Size = new System.Drawing.Size(87, 17);
			this.statusInfo.Text = "Всего отчетов:";
			// 
			// statusData
			// 
			this.statusData.Name = "statusData";
			this.statusData.Size = new System.Drawing.Size(13, 17);
			this.statusData.Text = "0";
			// 
			// toolStrip1
			// 
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolView,
            this.toolStripSeparator1,
            this.toolFiles});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(874, 39);
			this.toolStrip1.TabIndex = 10;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolView
			// 
			this.toolView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolView.Image = global::Comp.Properties.Resources.Document_2_Search;
			this.toolView.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolView.Name = "toolView";
			this.toolView.Size = new System.Drawing.Size(36, 36);
			this.toolView.Text = "Просмотр шаблона...";
			this.toolView.Click += new System.EventHandler(this.toolView_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
			// 
			// toolFiles
			// 
			this.toolFiles.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolFiles.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolFile,
            this.toolFolder});
			this.toolFiles.Image = ((System.Drawing.Image)(resources.GetObject("toolFiles.Image")));
			this.toolFiles.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolFiles.Name = "toolFiles";
			this.toolFiles.Size = new System.Drawing.Size(45, 36);
			this.toolFiles.Text = "Выбрать";
			// 
			// toolFile
			// 
			this.toolFile.Name = "toolFile";
			this.toolFile.Size = new System.Drawing.Size(288, 22);
			this.toolFile.Text = "Выбрать файл с бланком отчета...";
			this.toolFile.Click += new System.EventHandler(this.ToolFile_Click);
			// 
			// toolFolder
			// 
			this.toolFolder.Name = "toolFolder";
			this.toolFolder.Size = new System.Drawing.Size(288, 22);
			this.toolFolder.Text = "Выбрать каталог с бланками отчетов...";
			this.toolFolder.Click += new System.EventHandler(this.ToolFolder_Click);
			// 
			// view
			// 
			this.view.Dock = System.Windows.Forms.DockStyle.Fill;
			this.view.FullRowSelect = true;
			this.view.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.view.HideSelection = false;
			this.view.Location = new System.Drawing.Point(0, 39);
			this.view.MultiSelect = false;
			this.view.Name = "view";
			this.view.ShowGroups = false;
			this.view.ShowItemToolTips = true;
			this.view.Size = new System.Drawing.Size(874, 360);
			this.view.SmallImageList = this.imageList1;
			this.view.TabIndex = 13;
			this.view.UseCompatibleStateImageBehavior = false;
			this.view.View = System.Windows.Forms.View.Details;
			this.view.SelectedIndexChanged += new System.EventHandler(this.view_SelectedIndexChanged);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "page");
			// 
			// FormBlanks
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(874, 421);
			this.Controls.Add(this.view);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.statusStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormBlanks";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Шаблоны отчетов";
			this.Load += new System.EventHandler(this.FormBlanks_Load);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Both tools start disabled and are enabled only by the selection handler once a row is
		/// selected.
		/// </summary>
		private void FormBlanks_Load(object sender, System.EventArgs e)
		{
			this.toolFiles.Enabled	= false;
			this.toolView.Enabled	= false;

			this.view.Items.Clear();
			// Column order matches the sub-items added below: SN as item text, caption as
			// SubItems[1], file path as SubItems[2].
			this.view.Columns.Add(ClassLoc.S("№ п/п"), 45);
			this.view.Columns.Add(ClassLoc.S(122004), 280);
			this.view.Columns.Add(ClassLoc.S(122005), 520);
            
			// Все отчеты
            foreach (var R in this._Reports)
            {
                // Items.Add(key, text, imageKey) stores R.Name as the item's Name, which the file
                // handlers read back as selectedReport.Name; "page" is the only image key set in
                // imageList1.
                this.view.Items.Add(R.Name, R.SN.ToString(), "page");
                // Items[Count - 1] is the item added on the line above.
                this.view.Items[this.view.Items.Count - 1].SubItems.Add(ClassLoc.S(R.Caption));
                this.view.Items[this.view.Items.Count - 1].SubItems.Add(R.File);
            }

			// _Reports always holds 44 entries, so index 0 exists. Selecting it raises
			// SelectedIndexChanged, which enables the toolbar for the first report.
			this.view.Items[0].Selected = true;
			// Shows the row count next to the label set in the constructor, here 44.
			this.statusData.Text = this.view.Items.Count.ToString();
		}

		/// <summary>
		/// Both tools are disabled first, so clearing the selection leaves them disabled without
		/// extra branches.
		/// </summary>
		private void view_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.toolFiles.Enabled = false;
			this.toolView.Enabled = false;

			if (this.view.SelectedItems.Count == 0) return;
			// A caption whose first character is "<" leaves both tools disabled; a caption such as
			// "Счет" enables them.
			if (this.view.SelectedItems[0].SubItems[1].Text.Substring(0, 1) != "<") 
			{
				this.toolFiles.Enabled= true;
				this.toolView.Enabled = true;
			}		

		}

		/// <summary>
		/// Only runs with a selection, because toolView is enabled only while a row is selected.
		/// </summary>
		private void toolView_Click(object sender, System.EventArgs e)
		{
			Torlafen.Report Rep = new Torlafen.Report();
			// SubItems[2] holds the current path, including any change made through ToolFile_Click
			// or ToolFolder_Click.
			Rep = Torlafen.Report.Load(this.view.SelectedItems[0].SubItems[2].Text);
			// A null from Report.Load ends the click with a warning, and no preview window is
			// opened.
			if (Rep == null)
			{
				MessageBox.Show(this, ClassLoc.S(122022) + Environment.NewLine + ClassLoc.S(122023), ClassLoc.S("Просмотр"),  
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			// Doc.Rep must be set before Doc.Document is handed to the preview dialog.
			Torlafen.ClassDocument Doc = new Torlafen.ClassDocument();
			Doc.Rep = Rep;

			System.Windows.Forms.PrintPreviewDialog dialog = new PrintPreviewDialog();
			dialog.UseAntiAlias = true;
			dialog.Document = Doc.Document;

			// Landscape pages get a wider 950 x 670 window at 0.8 zoom; portrait pages get 860 x
			// 660 at full zoom.
			if (Rep.Page.Orientation == Torlafen.ClassPage.ePage.Landscape )
			{
				dialog.Width  = 950;
				dialog.Height = 670;
				dialog.PrintPreviewControl.Zoom = 0.8;
			}
			else
			{
				dialog.Width  = 860;
				dialog.Height = 660;
				dialog.PrintPreviewControl.Zoom = 1.0;
			}

			// The preview opens only when the printer settings are valid. The empty catch means
			// any exception while showing it ends the click with no message.
			try {
				if (dialog.Document.PrinterSettings.IsValid)
				{
					dialog.ShowDialog();
				}
			}
			catch {}
		}

        /// <summary>
        /// Moves every template to one folder while keeping each file name. For example,
        /// "C:\Old\Spec.xml" with "D:\Blanks" chosen becomes "D:\Blanks\Spec.xml"; the new file's
        /// existence is not checked.
        /// </summary>
        private void ToolFolder_Click(object sender, EventArgs e)
        {
            var FolderDialog = new FolderBrowserDialog();
            FolderDialog.Description = ClassLoc.S("Выберите каталог с бланками отчетов");
            FolderDialog.ShowNewFolderButton = false;
            // The dialog opens at the application's startup folder, not at the folder of any
            // current template.
            FolderDialog.SelectedPath = Application.StartupPath;
            if (FolderDialog.ShowDialog() == DialogResult.Cancel)
                return;

            // Перепишем файлы отчетов
            for (int i = 0; i < this.view.Items.Count; i++)
            {
                string path = Path.GetFileName(this.view.Items[i].SubItems[2].Text);
                // Joined with a backslash, so a path whose file name is empty becomes the folder
                // followed by "\".
                string newFile = FolderDialog.SelectedPath + "\\" + path;

                // Сохранить новое имя файла в конфиг
                this.SaveConfigReport(this.view.Items[i].Name, newFile);

                // Обновить список отчетов
                this.view.Items[i].SubItems[2].Text = newFile;
            }

            // Config is saved once after the loop; the list rows have already been updated
            // whatever Save returns.
            FormMain.Conf.Save();
        }
        /// <summary>
        /// Replaces the path of the selected report only; the dialog offers XML files first and any
        /// file second.
        /// </summary>
        private void ToolFile_Click(object sender, EventArgs e)
        {
            var FileDialog = new OpenFileDialog();
            FileDialog.Filter = "XML Files (*.xml)|*.xml|All Files (*.*)|*.*";
            FileDialog.FilterIndex = 1;
            FileDialog.Multiselect = false;
            FileDialog.Title = ClassLoc.S(122024); // Выберите файл с бланком отчета
            if (FileDialog.ShowDialog() == DialogResult.Cancel)
                return;
            if (FileDialog.FileName == null)
                return;

            // A selection exists here, since toolFiles is enabled only while a row is selected.
            var selectedReport = this.view.SelectedItems[0];
            // Сохранить новое имя файла в конфиг
            this.SaveConfigReport(selectedReport.Name, FileDialog.FileName);
            // The list row shows the new path only when FormMain.Conf.Save() reports success.
            if (FormMain.Conf.Save())
            {
                // Обновить список отчетов
                selectedReport.SubItems[2].Text = FileDialog.FileName;
            }
        }
        /// <summary>
        /// Сохранить новое имя файла в конфиг
        /// </summary>
        /// <param name="ReportName">Наименование отчета</param>
        /// <param name="FileName">Полный путь к файлу</param>
        private void SaveConfigReport(string ReportName, string FileName)
        {
            // Each branch compares against one Name from _Reports and sets one Conf property in
            // memory; callers must call FormMain.Conf.Save(). A name with no branch changes
            // nothing.
            if (ReportName == "InvoiceIn") FormMain.Conf.ReportInvIn = FileName;
            if (ReportName == "InvoiceOut") FormMain.Conf.ReportInvOut = FileName;
            if (ReportName == "InvoiceMove") FormMain.Conf.ReportInvMove = FileName;
            if (ReportName == "InvoiceRestocking") FormMain.Conf.ReportInvRestocking = FileName;
            if (ReportName == "BOM") FormMain.Conf.ReportBOM = FileName;
            if (ReportName == "StockSheet") FormMain.Conf.ReportStockSheet = FileName;
            if (ReportName == "PurchaseOrder") FormMain.Conf.ReportPurchaseOrder = FileName;
            if (ReportName == "MovementReport") FormMain.Conf.ReportMovementReport = FileName;
            if (ReportName == "EventLog") FormMain.Conf.ReportEventLog = FileName;
            if (ReportName == "PriceDynamics") FormMain.Conf.ReportPriceDynamics = FileName;
            if (ReportName == "ReceiptsSuppliers") FormMain.Conf.ReportReceiptsSuppliers = FileName;
            if (ReportName == "ConsumptionProducts") FormMain.Conf.ReportConsumptionProducts = FileName;
            if (ReportName == "UsedComponents") FormMain.Conf.ReportUsedComponents = FileName;
            if (ReportName == "Applicability") FormMain.Conf.ReportApplicability = FileName;
            if (ReportName == "RangeSupplies") FormMain.Conf.ReportRangeSupplies = FileName;
            if (ReportName == "ComponentsCatalog") FormMain.Conf.ReportComponentsCatalog = FileName;
            if (ReportName == "ProductCosting") FormMain.Conf.ReportProductCosting = FileName;
            if (ReportName == "KitCosting") FormMain.Conf.ReportKitCosting = FileName;
            if (ReportName == "TaskList") FormMain.Conf.ReportTaskList = FileName;
            if (ReportName == "Payments") FormMain.Conf.ReportPayments = FileName;
            if (ReportName == "Invoice") FormMain.Conf.ReportInvoice = FileName;
            if (ReportName == "SupplyOrder") FormMain.Conf.ReportSupplyOrder = FileName;
            if (ReportName == "Barcode") FormMain.Conf.ReportBarcode = FileName;
            if (ReportName == "Groups") FormMain.Conf.ReportGroups = FileName;
            if (ReportName == "SN") FormMain.Conf.ReportSN = FileName;
            if (ReportName == "VedSpec") FormMain.Conf.ReportVedSpec = FileName;
            if (ReportName == "Spec") FormMain.Conf.ReportSpec = FileName;
            if (ReportName == "ComponentCard") FormMain.Conf.ReportComponentCard = FileName;
            if (ReportName == "StockAssembly") FormMain.Conf.ReportStockAssembly = FileName;
            if (ReportName == "Production") FormMain.Conf.ReportProduction = FileName;
            if (ReportName == "Shipment") FormMain.Conf.ReportShipment = FileName;
            if (ReportName == "TimeProduction") FormMain.Conf.ReportTimeProduction = FileName;
            if (ReportName == "TimeSummary") FormMain.Conf.ReportTimeSummary = FileName;
            if (ReportName == "Products") FormMain.Conf.ReportProducts = FileName;
            if (ReportName == "RouteMap") FormMain.Conf.ReportRouteMap = FileName;
            if (ReportName == "OperationCard") FormMain.Conf.ReportOperationCard = FileName;
            if (ReportName == "ProductionInvoice") FormMain.Conf.ReportProductionInvoice = FileName;
            if (ReportName == "CustomerOrder") FormMain.Conf.ReportCustomerOrder = FileName;
            if (ReportName == "CustomerOrderList") FormMain.Conf.ReportCustomerOrderList = FileName;
            if (ReportName == "SupplyOrderItems") FormMain.Conf.ReportSupplyOrderItems = FileName;
            if (ReportName == "CustomerOrders") FormMain.Conf.ReportCustomerOrders = FileName;
            if (ReportName == "ServiceOrder") FormMain.Conf.ReportServiceOrder = FileName;
            if (ReportName == "ProductionOrderLabel") FormMain.Conf.ReportProductionOrderLabel = FileName;
            // The last entry of _Reports (SN 44); a new report needs its own line like this one.
            if (ReportName == "InventoryList") FormMain.Conf.ReportInventoryList = FileName;
        }
	}
}
