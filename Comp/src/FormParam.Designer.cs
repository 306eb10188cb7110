namespace Comp
	{
	partial class FormParam
		{
		private System.ComponentModel.IContainer components = null;
		internal System.Windows.Forms.Button btnSave;
		internal System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.CheckBox cbStoreEx;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox cbBannerOff;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.ComboBox cbPriceMethod;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown numPriceProcent;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.CheckBox cbGOST;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtBottom;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtTop;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtColon;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox gbExport;
		private System.Windows.Forms.ComboBox comboSymbol;
		private System.Windows.Forms.Label labelSymbol;
		private System.Windows.Forms.GroupBox gbDocs;
		private System.Windows.Forms.CheckBox cbAutoNo;
		private System.Windows.Forms.ComboBox cbStartupForm;
		private System.Windows.Forms.Label labelStartup;
		private System.Windows.Forms.GroupBox gbAddComp;
		private System.Windows.Forms.CheckBox cbStoreDefault;
		private System.Windows.Forms.CheckBox cbBOMBody;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.GroupBox gbCost;
		private System.Windows.Forms.Label lblCostDIP;
		private System.Windows.Forms.NumericUpDown numPricePlate;
		private System.Windows.Forms.Label lblCostPlate;
		private System.Windows.Forms.NumericUpDown numPriceDIP;
		private System.Windows.Forms.NumericUpDown numPriceSMD;
		private System.Windows.Forms.Label lblCostSMD;
		private System.Windows.Forms.GroupBox gbImage;
		private System.Windows.Forms.Label lblImgPxW;
		private System.Windows.Forms.NumericUpDown numRowW;
		private System.Windows.Forms.Label lblImgW;
		private System.Windows.Forms.Label lblImgPxH;
		private System.Windows.Forms.NumericUpDown numRowH;
		private System.Windows.Forms.Label lblImgH;
		private System.Windows.Forms.CheckBox cbExportColNames;
		private System.Windows.Forms.GroupBox gbOther;
		private System.Windows.Forms.CheckBox cbCompIDAuto;
		private System.Windows.Forms.GroupBox gbLic;
		private System.Windows.Forms.NumericUpDown numAdapter;
		private System.Windows.Forms.Label lblAdapter;

		private void InitializeComponent()
			{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormParam));
			this.btnSave = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.gbAddComp = new System.Windows.Forms.GroupBox();
			this.cbStoreDefault = new System.Windows.Forms.CheckBox();
			this.gbExport = new System.Windows.Forms.GroupBox();
			this.cbExportColNames = new System.Windows.Forms.CheckBox();
			this.comboSymbol = new System.Windows.Forms.ComboBox();
			this.labelSymbol = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.cbStartupForm = new System.Windows.Forms.ComboBox();
			this.labelStartup = new System.Windows.Forms.Label();
			this.cbBannerOff = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.cbPriceMethod = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.numPriceProcent = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cbStoreEx = new System.Windows.Forms.CheckBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.gbDocs = new System.Windows.Forms.GroupBox();
			this.cbAutoNo = new System.Windows.Forms.CheckBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.cbBOMBody = new System.Windows.Forms.CheckBox();
			this.cbGOST = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtBottom = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtTop = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtColon = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.gbOther = new System.Windows.Forms.GroupBox();
			this.cbCompIDAuto = new System.Windows.Forms.CheckBox();
			this.gbImage = new System.Windows.Forms.GroupBox();
			this.lblImgPxW = new System.Windows.Forms.Label();
			this.numRowW = new System.Windows.Forms.NumericUpDown();
			this.lblImgW = new System.Windows.Forms.Label();
			this.lblImgPxH = new System.Windows.Forms.Label();
			this.numRowH = new System.Windows.Forms.NumericUpDown();
			this.lblImgH = new System.Windows.Forms.Label();
			this.gbCost = new System.Windows.Forms.GroupBox();
			this.numPriceSMD = new System.Windows.Forms.NumericUpDown();
			this.lblCostSMD = new System.Windows.Forms.Label();
			this.numPriceDIP = new System.Windows.Forms.NumericUpDown();
			this.lblCostDIP = new System.Windows.Forms.Label();
			this.numPricePlate = new System.Windows.Forms.NumericUpDown();
			this.lblCostPlate = new System.Windows.Forms.Label();
			this.gbLic = new System.Windows.Forms.GroupBox();
			this.numAdapter = new System.Windows.Forms.NumericUpDown();
			this.lblAdapter = new System.Windows.Forms.Label();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.gbAddComp.SuspendLayout();
			this.gbExport.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPriceProcent)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.gbDocs.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.gbOther.SuspendLayout();
			this.gbImage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRowW)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numRowH)).BeginInit();
			this.gbCost.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPriceSMD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numPriceDIP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numPricePlate)).BeginInit();
			this.gbLic.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numAdapter)).BeginInit();
			this.SuspendLayout();
			// 
			// btnSave
			// 
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.Location = new System.Drawing.Point(186, 404);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(95, 30);
			this.btnSave.TabIndex = 105;
			this.btnSave.Text = "Сохранить";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnClose
			// 
			this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
			this.btnClose.Location = new System.Drawing.Point(287, 404);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(95, 30);
			this.btnClose.TabIndex = 104;
			this.btnClose.Text = "Закрыть";
			this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Location = new System.Drawing.Point(5, 6);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(377, 392);
			this.tabControl1.TabIndex = 110;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.gbAddComp);
			this.tabPage1.Controls.Add(this.gbExport);
			this.tabPage1.Controls.Add(this.groupBox3);
			this.tabPage1.Controls.Add(this.groupBox4);
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(369, 366);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Общие";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// gbAddComp
			// 
			this.gbAddComp.Controls.Add(this.cbStoreDefault);
			this.gbAddComp.Location = new System.Drawing.Point(6, 62);
			this.gbAddComp.Name = "gbAddComp";
			this.gbAddComp.Size = new System.Drawing.Size(355, 50);
			this.gbAddComp.TabIndex = 113;
			this.gbAddComp.TabStop = false;
			this.gbAddComp.Text = "Поступление компонентов";
			// 
			// cbStoreDefault
			// 
			this.cbStoreDefault.AutoSize = true;
			this.cbStoreDefault.Location = new System.Drawing.Point(19, 21);
			this.cbStoreDefault.Name = "cbStoreDefault";
			this.cbStoreDefault.Size = new System.Drawing.Size(333, 17);
			this.cbStoreDefault.TabIndex = 0;
			this.cbStoreDefault.Text = "Помещать компонент в секцию для хранения по умолчанию";
			this.cbStoreDefault.UseVisualStyleBackColor = true;
			// 
			// gbExport
			// 
			this.gbExport.Controls.Add(this.cbExportColNames);
			this.gbExport.Controls.Add(this.comboSymbol);
			this.gbExport.Controls.Add(this.labelSymbol);
			this.gbExport.Location = new System.Drawing.Point(6, 204);
			this.gbExport.Name = "gbExport";
			this.gbExport.Size = new System.Drawing.Size(355, 73);
			this.gbExport.TabIndex = 112;
			this.gbExport.TabStop = false;
			this.gbExport.Text = "Экспорт";
			// 
			// cbExportColNames
			// 
			this.cbExportColNames.AutoSize = true;
			this.cbExportColNames.Location = new System.Drawing.Point(15, 43);
			this.cbExportColNames.Name = "cbExportColNames";
			this.cbExportColNames.Size = new System.Drawing.Size(292, 17);
			this.cbExportColNames.TabIndex = 14;
			this.cbExportColNames.Text = "Сохранять имена полей в первой строке CSV файла";
			this.cbExportColNames.UseVisualStyleBackColor = true;
			// 
			// comboSymbol
			// 
			this.comboSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSymbol.FormattingEnabled = true;
			this.comboSymbol.Items.AddRange(new object[] {
			";",
			","});
			this.comboSymbol.Location = new System.Drawing.Point(194, 16);
			this.comboSymbol.MaxLength = 1;
			this.comboSymbol.Name = "comboSymbol";
			this.comboSymbol.Size = new System.Drawing.Size(41, 21);
			this.comboSymbol.TabIndex = 13;
			// 
			// labelSymbol
			// 
			this.labelSymbol.AutoSize = true;
			this.labelSymbol.Location = new System.Drawing.Point(12, 19);
			this.labelSymbol.Name = "labelSymbol";
			this.labelSymbol.Size = new System.Drawing.Size(176, 13);
			this.labelSymbol.TabIndex = 12;
			this.labelSymbol.Text = "Символ разделитель CSV файла:";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.cbStartupForm);
			this.groupBox3.Controls.Add(this.labelStartup);
			this.groupBox3.Controls.Add(this.cbBannerOff);
			this.groupBox3.Location = new System.Drawing.Point(6, 283);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(355, 76);
			this.groupBox3.TabIndex = 111;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Интерфейс";
			// 
			// cbStartupForm
			// 
			this.cbStartupForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbStartupForm.FormattingEnabled = true;
			this.cbStartupForm.Location = new System.Drawing.Point(149, 19);
			this.cbStartupForm.Name = "cbStartupForm";
			this.cbStartupForm.Size = new System.Drawing.Size(174, 21);
			this.cbStartupForm.TabIndex = 14;
			// 
			// labelStartup
			// 
			this.labelStartup.AutoSize = true;
			this.labelStartup.Location = new System.Drawing.Point(12, 22);
			this.labelStartup.Name = "labelStartup";
			this.labelStartup.Size = new System.Drawing.Size(131, 13);
			this.labelStartup.TabIndex = 13;
			this.labelStartup.Text = "Открывать при запуске:";
			// 
			// cbBannerOff
			// 
			this.cbBannerOff.AutoSize = true;
			this.cbBannerOff.Location = new System.Drawing.Point(15, 46);
			this.cbBannerOff.Name = "cbBannerOff";
			this.cbBannerOff.Size = new System.Drawing.Size(187, 17);
			this.cbBannerOff.TabIndex = 0;
			this.cbBannerOff.Text = "Отображать рекламную панель";
			this.cbBannerOff.UseVisualStyleBackColor = true;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.cbPriceMethod);
			this.groupBox4.Controls.Add(this.label6);
			this.groupBox4.Controls.Add(this.label5);
			this.groupBox4.Controls.Add(this.numPriceProcent);
			this.groupBox4.Controls.Add(this.label4);
			this.groupBox4.Location = new System.Drawing.Point(6, 118);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(355, 82);
			this.groupBox4.TabIndex = 110;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Формирование отпускных цен";
			// 
			// cbPriceMethod
			// 
			this.cbPriceMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPriceMethod.FormattingEnabled = true;
			this.cbPriceMethod.Location = new System.Drawing.Point(172, 48);
			this.cbPriceMethod.Name = "cbPriceMethod";
			this.cbPriceMethod.Size = new System.Drawing.Size(151, 21);
			this.cbPriceMethod.TabIndex = 12;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 51);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(147, 13);
			this.label6.TabIndex = 11;
			this.label6.Text = "Вариант ценовой политики:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(220, 25);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(15, 13);
			this.label5.TabIndex = 10;
			this.label5.Text = "%";
			// 
			// numPriceProcent
			// 
			this.numPriceProcent.Location = new System.Drawing.Point(172, 23);
			this.numPriceProcent.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.numPriceProcent.Name = "numPriceProcent";
			this.numPriceProcent.Size = new System.Drawing.Size(44, 20);
			this.numPriceProcent.TabIndex = 9;
			this.numPriceProcent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 25);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(151, 13);
			this.label4.TabIndex = 8;
			this.label4.Text = "Наценка к закупочной цене:";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cbStoreEx);
			this.groupBox2.Location = new System.Drawing.Point(6, 6);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(355, 50);
			this.groupBox2.TabIndex = 108;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Склад";
			// 
			// cbStoreEx
			// 
			this.cbStoreEx.AutoSize = true;
			this.cbStoreEx.Location = new System.Drawing.Point(19, 21);
			this.cbStoreEx.Name = "cbStoreEx";
			this.cbStoreEx.Size = new System.Drawing.Size(228, 17);
			this.cbStoreEx.TabIndex = 0;
			this.cbStoreEx.Text = "Отображать назначение секций склада";
			this.cbStoreEx.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.gbDocs);
			this.tabPage2.Controls.Add(this.groupBox5);
			this.tabPage2.Controls.Add(this.groupBox1);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(369, 366);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Документы";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// gbDocs
			// 
			this.gbDocs.Controls.Add(this.cbAutoNo);
			this.gbDocs.Location = new System.Drawing.Point(6, 173);
			this.gbDocs.Name = "gbDocs";
			this.gbDocs.Size = new System.Drawing.Size(340, 50);
			this.gbDocs.TabIndex = 113;
			this.gbDocs.TabStop = false;
			this.gbDocs.Text = "Накладные";
			// 
			// cbAutoNo
			// 
			this.cbAutoNo.AutoSize = true;
			this.cbAutoNo.Location = new System.Drawing.Point(19, 21);
			this.cbAutoNo.Name = "cbAutoNo";
			this.cbAutoNo.Size = new System.Drawing.Size(163, 17);
			this.cbAutoNo.TabIndex = 0;
			this.cbAutoNo.Text = "Автонумерация накладных";
			this.cbAutoNo.UseVisualStyleBackColor = true;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.cbBOMBody);
			this.groupBox5.Controls.Add(this.cbGOST);
			this.groupBox5.Location = new System.Drawing.Point(6, 229);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(340, 71);
			this.groupBox5.TabIndex = 112;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Перечень элементов";
			// 
			// cbBOMBody
			// 
			this.cbBOMBody.AutoSize = true;
			this.cbBOMBody.Location = new System.Drawing.Point(19, 21);
			this.cbBOMBody.Name = "cbBOMBody";
			this.cbBOMBody.Size = new System.Drawing.Size(281, 17);
			this.cbBOMBody.TabIndex = 114;
			this.cbBOMBody.Text = "Отображать типоразмер в обозначении элемента";
			this.cbBOMBody.UseVisualStyleBackColor = true;
			// 
			// cbGOST
			// 
			this.cbGOST.AutoSize = true;
			this.cbGOST.Location = new System.Drawing.Point(19, 44);
			this.cbGOST.Name = "cbGOST";
			this.cbGOST.Size = new System.Drawing.Size(250, 17);
			this.cbGOST.TabIndex = 0;
			this.cbGOST.Text = "Бланк перечня элементов по ГОСТ 2.701-84";
			this.cbGOST.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtBottom);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.txtTop);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txtColon);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(6, 6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(340, 161);
			this.groupBox1.TabIndex = 107;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Автозаполнение документов";
			// 
			// txtBottom
			// 
			this.txtBottom.Location = new System.Drawing.Point(15, 121);
			this.txtBottom.Name = "txtBottom";
			this.txtBottom.Size = new System.Drawing.Size(308, 20);
			this.txtBottom.TabIndex = 10;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 105);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(105, 13);
			this.label3.TabIndex = 9;
			this.label3.Text = "Подвал документа:";
			// 
			// txtTop
			// 
			this.txtTop.Location = new System.Drawing.Point(15, 79);
			this.txtTop.Name = "txtTop";
			this.txtTop.Size = new System.Drawing.Size(308, 20);
			this.txtTop.TabIndex = 8;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 63);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 13);
			this.label2.TabIndex = 7;
			this.label2.Text = "Шапка документа:";
			// 
			// txtColon
			// 
			this.txtColon.Location = new System.Drawing.Point(15, 38);
			this.txtColon.Name = "txtColon";
			this.txtColon.Size = new System.Drawing.Size(308, 20);
			this.txtColon.TabIndex = 6;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 22);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(112, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Верхний колонтитул:";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.gbLic);
			this.tabPage3.Controls.Add(this.gbOther);
			this.tabPage3.Controls.Add(this.gbImage);
			this.tabPage3.Controls.Add(this.gbCost);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(369, 366);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Дополнительно";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// gbOther
			// 
			this.gbOther.Controls.Add(this.cbCompIDAuto);
			this.gbOther.Location = new System.Drawing.Point(11, 219);
			this.gbOther.Name = "gbOther";
			this.gbOther.Size = new System.Drawing.Size(341, 55);
			this.gbOther.TabIndex = 115;
			this.gbOther.TabStop = false;
			this.gbOther.Text = "Разное";
			// 
			// cbCompIDAuto
			// 
			this.cbCompIDAuto.AutoSize = true;
			this.cbCompIDAuto.Location = new System.Drawing.Point(15, 23);
			this.cbCompIDAuto.Name = "cbCompIDAuto";
			this.cbCompIDAuto.Size = new System.Drawing.Size(268, 17);
			this.cbCompIDAuto.TabIndex = 115;
			this.cbCompIDAuto.Text = "Автонумерация идентификаторов компонентов";
			this.cbCompIDAuto.UseVisualStyleBackColor = true;
			// 
			// gbImage
			// 
			this.gbImage.Controls.Add(this.lblImgPxW);
			this.gbImage.Controls.Add(this.numRowW);
			this.gbImage.Controls.Add(this.lblImgW);
			this.gbImage.Controls.Add(this.lblImgPxH);
			this.gbImage.Controls.Add(this.numRowH);
			this.gbImage.Controls.Add(this.lblImgH);
			this.gbImage.Location = new System.Drawing.Point(11, 120);
			this.gbImage.Name = "gbImage";
			this.gbImage.Size = new System.Drawing.Size(341, 93);
			this.gbImage.TabIndex = 113;
			this.gbImage.TabStop = false;
			this.gbImage.Text = "Предпросмотр изображений в таблицах";
			// 
			// lblImgPxW
			// 
			this.lblImgPxW.AutoSize = true;
			this.lblImgPxW.Location = new System.Drawing.Point(187, 54);
			this.lblImgPxW.Name = "lblImgPxW";
			this.lblImgPxW.Size = new System.Drawing.Size(43, 13);
			this.lblImgPxW.TabIndex = 16;
			this.lblImgPxW.Text = "пиксел";
			// 
			// numRowW
			// 
			this.numRowW.Location = new System.Drawing.Point(135, 52);
			this.numRowW.Maximum = new decimal(new int[] {
			200,
			0,
			0,
			0});
			this.numRowW.Minimum = new decimal(new int[] {
			30,
			0,
			0,
			0});
			this.numRowW.Name = "numRowW";
			this.numRowW.Size = new System.Drawing.Size(44, 20);
			this.numRowW.TabIndex = 15;
			this.numRowW.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numRowW.Value = new decimal(new int[] {
			40,
			0,
			0,
			0});
			// 
			// lblImgW
			// 
			this.lblImgW.AutoSize = true;
			this.lblImgW.Location = new System.Drawing.Point(24, 54);
			this.lblImgW.Name = "lblImgW";
			this.lblImgW.Size = new System.Drawing.Size(93, 13);
			this.lblImgW.TabIndex = 14;
			this.lblImgW.Text = "Ширина столбца:";
			// 
			// lblImgPxH
			// 
			this.lblImgPxH.AutoSize = true;
			this.lblImgPxH.Location = new System.Drawing.Point(187, 28);
			this.lblImgPxH.Name = "lblImgPxH";
			this.lblImgPxH.Size = new System.Drawing.Size(43, 13);
			this.lblImgPxH.TabIndex = 13;
			this.lblImgPxH.Text = "пиксел";
			// 
			// numRowH
			// 
			this.numRowH.Location = new System.Drawing.Point(135, 26);
			this.numRowH.Minimum = new decimal(new int[] {
			20,
			0,
			0,
			0});
			this.numRowH.Name = "numRowH";
			this.numRowH.Size = new System.Drawing.Size(44, 20);
			this.numRowH.TabIndex = 12;
			this.numRowH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numRowH.Value = new decimal(new int[] {
			22,
			0,
			0,
			0});
			// 
			// lblImgH
			// 
			this.lblImgH.AutoSize = true;
			this.lblImgH.Location = new System.Drawing.Point(24, 28);
			this.lblImgH.Name = "lblImgH";
			this.lblImgH.Size = new System.Drawing.Size(86, 13);
			this.lblImgH.TabIndex = 11;
			this.lblImgH.Text = "Высота строки:";
			// 
			// gbCost
			// 
			this.gbCost.Controls.Add(this.numPriceSMD);
			this.gbCost.Controls.Add(this.lblCostSMD);
			this.gbCost.Controls.Add(this.numPriceDIP);
			this.gbCost.Controls.Add(this.lblCostDIP);
			this.gbCost.Controls.Add(this.numPricePlate);
			this.gbCost.Controls.Add(this.lblCostPlate);
			this.gbCost.Location = new System.Drawing.Point(11, 5);
			this.gbCost.Name = "gbCost";
			this.gbCost.Size = new System.Drawing.Size(341, 109);
			this.gbCost.TabIndex = 111;
			this.gbCost.TabStop = false;
			this.gbCost.Text = "Стоимость";
			// 
			// numPriceSMD
			// 
			this.numPriceSMD.DecimalPlaces = 2;
			this.numPriceSMD.Location = new System.Drawing.Point(234, 75);
			this.numPriceSMD.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.numPriceSMD.Name = "numPriceSMD";
			this.numPriceSMD.Size = new System.Drawing.Size(63, 20);
			this.numPriceSMD.TabIndex = 14;
			this.numPriceSMD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblCostSMD
			// 
			this.lblCostSMD.AutoSize = true;
			this.lblCostSMD.Location = new System.Drawing.Point(12, 77);
			this.lblCostSMD.Name = "lblCostSMD";
			this.lblCostSMD.Size = new System.Drawing.Size(141, 13);
			this.lblCostSMD.TabIndex = 13;
			this.lblCostSMD.Text = "Монтаж точки пайки SMD:";
			// 
			// numPriceDIP
			// 
			this.numPriceDIP.DecimalPlaces = 2;
			this.numPriceDIP.Location = new System.Drawing.Point(234, 49);
			this.numPriceDIP.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.numPriceDIP.Name = "numPriceDIP";
			this.numPriceDIP.Size = new System.Drawing.Size(63, 20);
			this.numPriceDIP.TabIndex = 12;
			this.numPriceDIP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblCostDIP
			// 
			this.lblCostDIP.AutoSize = true;
			this.lblCostDIP.Location = new System.Drawing.Point(12, 51);
			this.lblCostDIP.Name = "lblCostDIP";
			this.lblCostDIP.Size = new System.Drawing.Size(135, 13);
			this.lblCostDIP.TabIndex = 11;
			this.lblCostDIP.Text = "Монтаж точки пайки DIP:";
			// 
			// numPricePlate
			// 
			this.numPricePlate.DecimalPlaces = 2;
			this.numPricePlate.Location = new System.Drawing.Point(234, 23);
			this.numPricePlate.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.numPricePlate.Name = "numPricePlate";
			this.numPricePlate.Size = new System.Drawing.Size(63, 20);
			this.numPricePlate.TabIndex = 9;
			this.numPricePlate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblCostPlate
			// 
			this.lblCostPlate.AutoSize = true;
			this.lblCostPlate.Location = new System.Drawing.Point(12, 25);
			this.lblCostPlate.Name = "lblCostPlate";
			this.lblCostPlate.Size = new System.Drawing.Size(213, 13);
			this.lblCostPlate.TabIndex = 8;
			this.lblCostPlate.Text = "Производство 1 кв. дм. печатной платы:";
			// 
			// gbLic
			// 
			this.gbLic.Controls.Add(this.numAdapter);
			this.gbLic.Controls.Add(this.lblAdapter);
			this.gbLic.Location = new System.Drawing.Point(11, 280);
			this.gbLic.Name = "gbLic";
			this.gbLic.Size = new System.Drawing.Size(341, 55);
			this.gbLic.TabIndex = 116;
			this.gbLic.TabStop = false;
			this.gbLic.Text = "Контроль лицензии";
			// 
			// numAdapter
			// 
			this.numAdapter.Location = new System.Drawing.Point(234, 22);
			this.numAdapter.Maximum = new decimal(new int[] {
			7,
			0,
			0,
			0});
			this.numAdapter.Name = "numAdapter";
			this.numAdapter.Size = new System.Drawing.Size(44, 20);
			this.numAdapter.TabIndex = 119;
			this.numAdapter.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblAdapter
			// 
			this.lblAdapter.AutoSize = true;
			this.lblAdapter.Location = new System.Drawing.Point(12, 24);
			this.lblAdapter.Name = "lblAdapter";
			this.lblAdapter.Size = new System.Drawing.Size(208, 13);
			this.lblAdapter.TabIndex = 118;
			this.lblAdapter.Text = "Порядковый номер сетевого адаптера:";
			// 
			// FormParam
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(389, 442);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormParam";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Параметры";
			this.Load += new System.EventHandler(this.FormParam_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.gbAddComp.ResumeLayout(false);
			this.gbAddComp.PerformLayout();
			this.gbExport.ResumeLayout(false);
			this.gbExport.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPriceProcent)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.gbDocs.ResumeLayout(false);
			this.gbDocs.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.gbOther.ResumeLayout(false);
			this.gbOther.PerformLayout();
			this.gbImage.ResumeLayout(false);
			this.gbImage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRowW)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numRowH)).EndInit();
			this.gbCost.ResumeLayout(false);
			this.gbCost.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPriceSMD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numPriceDIP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numPricePlate)).EndInit();
			this.gbLic.ResumeLayout(false);
			this.gbLic.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numAdapter)).EndInit();
			this.ResumeLayout(false);
			}
		}
	}
