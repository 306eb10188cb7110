namespace Comp
{
	partial class FormImportTable
	{
		/// <summary>
		/// Требуется переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором форм Windows

		/// <summary>
		/// Обязательный метод для поддержки конструктора.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImportTable));
			this.view = new System.Windows.Forms.ListView();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolOpen = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolSave = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolHelp = new System.Windows.Forms.ToolStripButton();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.statusInfo = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusCount = new System.Windows.Forms.ToolStripStatusLabel();
			this.txtFile = new System.Windows.Forms.TextBox();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.gbPrice = new System.Windows.Forms.GroupBox();
			this.picPrice = new System.Windows.Forms.PictureBox();
			this.cbPrice = new System.Windows.Forms.ComboBox();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.cbVendor = new System.Windows.Forms.ComboBox();
			this.picVendor = new System.Windows.Forms.PictureBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.cbPrices = new System.Windows.Forms.CheckBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.cbStocks = new System.Windows.Forms.CheckBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.rbBOM = new System.Windows.Forms.RadioButton();
			this.rbNom = new System.Windows.Forms.RadioButton();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label21 = new System.Windows.Forms.Label();
			this.picCode = new System.Windows.Forms.PictureBox();
			this.cbCode = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtSymbol = new System.Windows.Forms.TextBox();
			this.label13 = new System.Windows.Forms.Label();
			this.picGroup = new System.Windows.Forms.PictureBox();
			this.label12 = new System.Windows.Forms.Label();
			this.cbGroup = new System.Windows.Forms.ComboBox();
			this.picSymbol = new System.Windows.Forms.PictureBox();
			this.cbSymbol = new System.Windows.Forms.ComboBox();
			this.label16 = new System.Windows.Forms.Label();
			this.picBody = new System.Windows.Forms.PictureBox();
			this.cbBody = new System.Windows.Forms.ComboBox();
			this.label15 = new System.Windows.Forms.Label();
			this.picManufact = new System.Windows.Forms.PictureBox();
			this.cbManufact = new System.Windows.Forms.ComboBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.picDataSheet = new System.Windows.Forms.PictureBox();
			this.cbDataSheet = new System.Windows.Forms.ComboBox();
			this.picDescription = new System.Windows.Forms.PictureBox();
			this.label7 = new System.Windows.Forms.Label();
			this.cbDescription = new System.Windows.Forms.ComboBox();
			this.picPartNumber = new System.Windows.Forms.PictureBox();
			this.label9 = new System.Windows.Forms.Label();
			this.cbPartNumber = new System.Windows.Forms.ComboBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.picNom = new System.Windows.Forms.PictureBox();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.cbNomBegin = new System.Windows.Forms.ComboBox();
			this.cbNomEnd = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.numRowEnd = new System.Windows.Forms.NumericUpDown();
			this.numRowBegin = new System.Windows.Forms.NumericUpDown();
			this.label10 = new System.Windows.Forms.Label();
			this.gbStocks = new System.Windows.Forms.GroupBox();
			this.txtSymbolS = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.picQty = new System.Windows.Forms.PictureBox();
			this.cbQty = new System.Windows.Forms.ComboBox();
			this.label19 = new System.Windows.Forms.Label();
			this.picStock = new System.Windows.Forms.PictureBox();
			this.cbStock = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.gbBOM = new System.Windows.Forms.GroupBox();
			this.picProduct = new System.Windows.Forms.PictureBox();
			this.cbProductEnd = new System.Windows.Forms.ComboBox();
			this.cbProductBegin = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.numProduct = new System.Windows.Forms.NumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.report = new System.Windows.Forms.ListView();
			this.picUnit = new System.Windows.Forms.PictureBox();
			this.cbUnit = new System.Windows.Forms.ComboBox();
			this.label22 = new System.Windows.Forms.Label();
			this.toolStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.gbPrice.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picPrice)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picVendor)).BeginInit();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picCode)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picSymbol)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picBody)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picManufact)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picDataSheet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picDescription)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picPartNumber)).BeginInit();
			this.groupBox5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picNom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numRowEnd)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numRowBegin)).BeginInit();
			this.gbStocks.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picQty)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picStock)).BeginInit();
			this.gbBOM.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picProduct)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numProduct)).BeginInit();
			this.tabPage5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picUnit)).BeginInit();
			this.SuspendLayout();
			// 
			// view
			// 
			this.view.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.view.HideSelection = false;
			this.view.Location = new System.Drawing.Point(15, 19);
			this.view.MultiSelect = false;
			this.view.Name = "view";
			this.view.Size = new System.Drawing.Size(798, 394);
			this.view.SmallImageList = this.imageList1;
			this.view.TabIndex = 6;
			this.view.UseCompatibleStateImageBehavior = false;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "folder_table");
			this.imageList1.Images.SetKeyName(1, "table_select");
			this.imageList1.Images.SetKeyName(2, "table_select_column");
			this.imageList1.Images.SetKeyName(3, "table_tab_search");
			// 
			// toolStrip1
			// 
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolOpen,
			this.toolStripSeparator1,
			this.toolSave,
			this.toolStripSeparator2,
			this.toolHelp});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(864, 39);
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
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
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
			this.statusStrip1.Location = new System.Drawing.Point(0, 492);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(864, 22);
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
			// txtFile
			// 
			this.txtFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.txtFile.Location = new System.Drawing.Point(9, 17);
			this.txtFile.Multiline = true;
			this.txtFile.Name = "txtFile";
			this.txtFile.ReadOnly = true;
			this.txtFile.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtFile.Size = new System.Drawing.Size(807, 396);
			this.txtFile.TabIndex = 33;
			this.txtFile.WordWrap = false;
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.ImageList = this.imageList1;
			this.tabControl1.Location = new System.Drawing.Point(12, 42);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(840, 440);
			this.tabControl1.TabIndex = 15;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.txtFile);
			this.tabPage1.ImageKey = "folder_table";
			this.tabPage1.Location = new System.Drawing.Point(4, 23);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(832, 413);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Этап 1 - Файл";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.view);
			this.tabPage3.ImageKey = "table_select";
			this.tabPage3.Location = new System.Drawing.Point(4, 23);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(832, 413);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Этап 2 - Данные";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.gbPrice);
			this.tabPage4.Controls.Add(this.groupBox4);
			this.tabPage4.Controls.Add(this.groupBox3);
			this.tabPage4.Controls.Add(this.gbStocks);
			this.tabPage4.Controls.Add(this.gbBOM);
			this.tabPage4.ImageKey = "table_select_column";
			this.tabPage4.Location = new System.Drawing.Point(4, 23);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(832, 413);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Этап 3 - Настройки";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// gbPrice
			// 
			this.gbPrice.Controls.Add(this.picPrice);
			this.gbPrice.Controls.Add(this.cbPrice);
			this.gbPrice.Controls.Add(this.label17);
			this.gbPrice.Controls.Add(this.label18);
			this.gbPrice.Controls.Add(this.cbVendor);
			this.gbPrice.Controls.Add(this.picVendor);
			this.gbPrice.Enabled = false;
			this.gbPrice.Location = new System.Drawing.Point(601, 299);
			this.gbPrice.Name = "gbPrice";
			this.gbPrice.Size = new System.Drawing.Size(214, 105);
			this.gbPrice.TabIndex = 4;
			this.gbPrice.TabStop = false;
			this.gbPrice.Text = "Цены";
			// 
			// picPrice
			// 
			this.picPrice.BackColor = System.Drawing.Color.Magenta;
			this.picPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picPrice.Location = new System.Drawing.Point(163, 53);
			this.picPrice.Name = "picPrice";
			this.picPrice.Size = new System.Drawing.Size(35, 19);
			this.picPrice.TabIndex = 47;
			this.picPrice.TabStop = false;
			// 
			// cbPrice
			// 
			this.cbPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPrice.FormattingEnabled = true;
			this.cbPrice.Location = new System.Drawing.Point(94, 52);
			this.cbPrice.Name = "cbPrice";
			this.cbPrice.Size = new System.Drawing.Size(49, 21);
			this.cbPrice.TabIndex = 46;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(18, 29);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(68, 13);
			this.label17.TabIndex = 42;
			this.label17.Text = "Поставщик:";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(18, 55);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(36, 13);
			this.label18.TabIndex = 45;
			this.label18.Text = "Цена:";
			// 
			// cbVendor
			// 
			this.cbVendor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbVendor.FormattingEnabled = true;
			this.cbVendor.Location = new System.Drawing.Point(94, 25);
			this.cbVendor.Name = "cbVendor";
			this.cbVendor.Size = new System.Drawing.Size(49, 21);
			this.cbVendor.TabIndex = 43;
			// 
			// picVendor
			// 
			this.picVendor.BackColor = System.Drawing.Color.Pink;
			this.picVendor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picVendor.Location = new System.Drawing.Point(163, 25);
			this.picVendor.Name = "picVendor";
			this.picVendor.Size = new System.Drawing.Size(35, 19);
			this.picVendor.TabIndex = 44;
			this.picVendor.TabStop = false;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.cbPrices);
			this.groupBox4.Controls.Add(this.pictureBox4);
			this.groupBox4.Controls.Add(this.cbStocks);
			this.groupBox4.Controls.Add(this.pictureBox3);
			this.groupBox4.Controls.Add(this.rbBOM);
			this.groupBox4.Controls.Add(this.rbNom);
			this.groupBox4.Controls.Add(this.pictureBox2);
			this.groupBox4.Controls.Add(this.pictureBox1);
			this.groupBox4.Location = new System.Drawing.Point(24, 13);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(791, 62);
			this.groupBox4.TabIndex = 3;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Объем загружаемых из файла данных";
			// 
			// cbPrices
			// 
			this.cbPrices.AutoSize = true;
			this.cbPrices.Location = new System.Drawing.Point(711, 26);
			this.cbPrices.Name = "cbPrices";
			this.cbPrices.Size = new System.Drawing.Size(54, 17);
			this.cbPrices.TabIndex = 7;
			this.cbPrices.Text = "Цены";
			this.cbPrices.UseVisualStyleBackColor = true;
			this.cbPrices.CheckedChanged += new System.EventHandler(this.cbPrices_CheckedChanged);
			// 
			// pictureBox4
			// 
			this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
			this.pictureBox4.Location = new System.Drawing.Point(668, 19);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(32, 32);
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox4.TabIndex = 6;
			this.pictureBox4.TabStop = false;
			// 
			// cbStocks
			// 
			this.cbStocks.AutoSize = true;
			this.cbStocks.Location = new System.Drawing.Point(514, 26);
			this.cbStocks.Name = "cbStocks";
			this.cbStocks.Size = new System.Drawing.Size(122, 17);
			this.cbStocks.TabIndex = 5;
			this.cbStocks.Text = "Остатки на складе";
			this.cbStocks.UseVisualStyleBackColor = true;
			this.cbStocks.CheckedChanged += new System.EventHandler(this.cbStocks_CheckedChanged);
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new System.Drawing.Point(471, 19);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(32, 32);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox3.TabIndex = 4;
			this.pictureBox3.TabStop = false;
			// 
			// rbBOM
			// 
			this.rbBOM.AutoSize = true;
			this.rbBOM.Location = new System.Drawing.Point(240, 23);
			this.rbBOM.Name = "rbBOM";
			this.rbBOM.Size = new System.Drawing.Size(185, 17);
			this.rbBOM.TabIndex = 3;
			this.rbBOM.Text = "Номенклатура и спецификации";
			this.rbBOM.UseVisualStyleBackColor = true;
			this.rbBOM.CheckedChanged += new System.EventHandler(this.rbBOM_CheckedChanged);
			// 
			// rbNom
			// 
			this.rbNom.AutoSize = true;
			this.rbNom.Checked = true;
			this.rbNom.Location = new System.Drawing.Point(65, 23);
			this.rbNom.Name = "rbNom";
			this.rbNom.Size = new System.Drawing.Size(99, 17);
			this.rbNom.TabIndex = 2;
			this.rbNom.TabStop = true;
			this.rbNom.Text = "Номенклатура";
			this.rbNom.UseVisualStyleBackColor = true;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(23, 19);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(32, 32);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 1;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(202, 19);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 32);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.picUnit);
			this.groupBox3.Controls.Add(this.cbUnit);
			this.groupBox3.Controls.Add(this.label22);
			this.groupBox3.Controls.Add(this.label21);
			this.groupBox3.Controls.Add(this.picCode);
			this.groupBox3.Controls.Add(this.cbCode);
			this.groupBox3.Controls.Add(this.groupBox1);
			this.groupBox3.Controls.Add(this.picSymbol);
			this.groupBox3.Controls.Add(this.cbSymbol);
			this.groupBox3.Controls.Add(this.label16);
			this.groupBox3.Controls.Add(this.picBody);
			this.groupBox3.Controls.Add(this.cbBody);
			this.groupBox3.Controls.Add(this.label15);
			this.groupBox3.Controls.Add(this.picManufact);
			this.groupBox3.Controls.Add(this.cbManufact);
			this.groupBox3.Controls.Add(this.label14);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Controls.Add(this.picDataSheet);
			this.groupBox3.Controls.Add(this.cbDataSheet);
			this.groupBox3.Controls.Add(this.picDescription);
			this.groupBox3.Controls.Add(this.label7);
			this.groupBox3.Controls.Add(this.cbDescription);
			this.groupBox3.Controls.Add(this.picPartNumber);
			this.groupBox3.Controls.Add(this.label9);
			this.groupBox3.Controls.Add(this.cbPartNumber);
			this.groupBox3.Controls.Add(this.groupBox5);
			this.groupBox3.Controls.Add(this.label11);
			this.groupBox3.Controls.Add(this.numRowEnd);
			this.groupBox3.Controls.Add(this.numRowBegin);
			this.groupBox3.Controls.Add(this.label10);
			this.groupBox3.Location = new System.Drawing.Point(24, 81);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(791, 212);
			this.groupBox3.TabIndex = 2;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Номенклатура";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(24, 188);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(133, 13);
			this.label21.TabIndex = 44;
			this.label21.Text = "Номенклатурный номер:";
			// 
			// picCode
			// 
			this.picCode.BackColor = System.Drawing.Color.Coral;
			this.picCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picCode.Location = new System.Drawing.Point(297, 186);
			this.picCode.Name = "picCode";
			this.picCode.Size = new System.Drawing.Size(35, 19);
			this.picCode.TabIndex = 43;
			this.picCode.TabStop = false;
			// 
			// cbCode
			// 
			this.cbCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCode.FormattingEnabled = true;
			this.cbCode.Location = new System.Drawing.Point(209, 185);
			this.cbCode.Name = "cbCode";
			this.cbCode.Size = new System.Drawing.Size(60, 21);
			this.cbCode.TabIndex = 42;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtSymbol);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.picGroup);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.cbGroup);
			this.groupBox1.Location = new System.Drawing.Point(418, 15);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(357, 82);
			this.groupBox1.TabIndex = 41;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Категория компонента";
			// 
			// txtSymbol
			// 
			this.txtSymbol.Location = new System.Drawing.Point(251, 19);
			this.txtSymbol.MaxLength = 1;
			this.txtSymbol.Name = "txtSymbol";
			this.txtSymbol.Size = new System.Drawing.Size(29, 20);
			this.txtSymbol.TabIndex = 31;
			this.txtSymbol.Text = "\\";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(22, 22);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(161, 13);
			this.label13.TabIndex = 30;
			this.label13.Text = "Символ-разделитель уровней:";
			// 
			// picGroup
			// 
			this.picGroup.BackColor = System.Drawing.Color.PaleGreen;
			this.picGroup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picGroup.Location = new System.Drawing.Point(304, 50);
			this.picGroup.Name = "picGroup";
			this.picGroup.Size = new System.Drawing.Size(35, 19);
			this.picGroup.TabIndex = 29;
			this.picGroup.TabStop = false;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(22, 52);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(141, 13);
			this.label12.TabIndex = 27;
			this.label12.Text = "Наименование категории:";
			// 
			// cbGroup
			// 
			this.cbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbGroup.FormattingEnabled = true;
			this.cbGroup.Location = new System.Drawing.Point(220, 49);
			this.cbGroup.Name = "cbGroup";
			this.cbGroup.Size = new System.Drawing.Size(60, 21);
			this.cbGroup.TabIndex = 28;
			// 
			// picSymbol
			// 
			this.picSymbol.BackColor = System.Drawing.Color.GreenYellow;
			this.picSymbol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picSymbol.Location = new System.Drawing.Point(722, 108);
			this.picSymbol.Name = "picSymbol";
			this.picSymbol.Size = new System.Drawing.Size(35, 19);
			this.picSymbol.TabIndex = 40;
			this.picSymbol.TabStop = false;
			// 
			// cbSymbol
			// 
			this.cbSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSymbol.FormattingEnabled = true;
			this.cbSymbol.Location = new System.Drawing.Point(638, 107);
			this.cbSymbol.Name = "cbSymbol";
			this.cbSymbol.Size = new System.Drawing.Size(60, 21);
			this.cbSymbol.TabIndex = 39;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(440, 110);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(176, 13);
			this.label16.TabIndex = 38;
			this.label16.Text = "Графическое обозначение (УГО):";
			// 
			// picBody
			// 
			this.picBody.BackColor = System.Drawing.Color.Lime;
			this.picBody.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picBody.Location = new System.Drawing.Point(722, 134);
			this.picBody.Name = "picBody";
			this.picBody.Size = new System.Drawing.Size(35, 19);
			this.picBody.TabIndex = 37;
			this.picBody.TabStop = false;
			// 
			// cbBody
			// 
			this.cbBody.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbBody.FormattingEnabled = true;
			this.cbBody.Location = new System.Drawing.Point(638, 133);
			this.cbBody.Name = "cbBody";
			this.cbBody.Size = new System.Drawing.Size(60, 21);
			this.cbBody.TabIndex = 36;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(440, 136);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(175, 13);
			this.label15.TabIndex = 35;
			this.label15.Text = "Типоразмер (посадочное место):";
			// 
			// picManufact
			// 
			this.picManufact.BackColor = System.Drawing.Color.Orange;
			this.picManufact.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picManufact.Location = new System.Drawing.Point(297, 134);
			this.picManufact.Name = "picManufact";
			this.picManufact.Size = new System.Drawing.Size(35, 19);
			this.picManufact.TabIndex = 34;
			this.picManufact.TabStop = false;
			// 
			// cbManufact
			// 
			this.cbManufact.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbManufact.FormattingEnabled = true;
			this.cbManufact.Location = new System.Drawing.Point(209, 133);
			this.cbManufact.Name = "cbManufact";
			this.cbManufact.Size = new System.Drawing.Size(60, 21);
			this.cbManufact.TabIndex = 33;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(23, 136);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(89, 13);
			this.label14.TabIndex = 32;
			this.label14.Text = "Производитель:";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(440, 188);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(85, 13);
			this.label8.TabIndex = 26;
			this.label8.Text = "Документация:";
			// 
			// picDataSheet
			// 
			this.picDataSheet.BackColor = System.Drawing.Color.MediumSeaGreen;
			this.picDataSheet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picDataSheet.Location = new System.Drawing.Point(722, 186);
			this.picDataSheet.Name = "picDataSheet";
			this.picDataSheet.Size = new System.Drawing.Size(35, 19);
			this.picDataSheet.TabIndex = 25;
			this.picDataSheet.TabStop = false;
			// 
			// cbDataSheet
			// 
			this.cbDataSheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDataSheet.FormattingEnabled = true;
			this.cbDataSheet.Location = new System.Drawing.Point(638, 185);
			this.cbDataSheet.Name = "cbDataSheet";
			this.cbDataSheet.Size = new System.Drawing.Size(60, 21);
			this.cbDataSheet.TabIndex = 24;
			// 
			// picDescription
			// 
			this.picDescription.BackColor = System.Drawing.Color.Gold;
			this.picDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picDescription.Location = new System.Drawing.Point(297, 108);
			this.picDescription.Name = "picDescription";
			this.picDescription.Size = new System.Drawing.Size(35, 19);
			this.picDescription.TabIndex = 23;
			this.picDescription.TabStop = false;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(24, 162);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(107, 13);
			this.label7.TabIndex = 21;
			this.label7.Text = "Номер по каталогу:";
			// 
			// cbDescription
			// 
			this.cbDescription.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDescription.FormattingEnabled = true;
			this.cbDescription.Location = new System.Drawing.Point(209, 107);
			this.cbDescription.Name = "cbDescription";
			this.cbDescription.Size = new System.Drawing.Size(60, 21);
			this.cbDescription.TabIndex = 22;
			// 
			// picPartNumber
			// 
			this.picPartNumber.BackColor = System.Drawing.Color.Chocolate;
			this.picPartNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picPartNumber.Location = new System.Drawing.Point(297, 160);
			this.picPartNumber.Name = "picPartNumber";
			this.picPartNumber.Size = new System.Drawing.Size(35, 19);
			this.picPartNumber.TabIndex = 14;
			this.picPartNumber.TabStop = false;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(24, 110);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(124, 13);
			this.label9.TabIndex = 12;
			this.label9.Text = "Описание компонента:";
			// 
			// cbPartNumber
			// 
			this.cbPartNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPartNumber.FormattingEnabled = true;
			this.cbPartNumber.Location = new System.Drawing.Point(209, 159);
			this.cbPartNumber.Name = "cbPartNumber";
			this.cbPartNumber.Size = new System.Drawing.Size(60, 21);
			this.cbPartNumber.TabIndex = 13;
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.picNom);
			this.groupBox5.Controls.Add(this.label6);
			this.groupBox5.Controls.Add(this.label5);
			this.groupBox5.Controls.Add(this.cbNomBegin);
			this.groupBox5.Controls.Add(this.cbNomEnd);
			this.groupBox5.Location = new System.Drawing.Point(23, 48);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(334, 52);
			this.groupBox5.TabIndex = 20;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Наименование компонента";
			// 
			// picNom
			// 
			this.picNom.BackColor = System.Drawing.Color.Yellow;
			this.picNom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picNom.Location = new System.Drawing.Point(274, 22);
			this.picNom.Name = "picNom";
			this.picNom.Size = new System.Drawing.Size(35, 19);
			this.picNom.TabIndex = 10;
			this.picNom.TabStop = false;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(7, 23);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(63, 13);
			this.label6.TabIndex = 6;
			this.label6.Text = "Столбцы с:";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(158, 23);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(22, 13);
			this.label5.TabIndex = 7;
			this.label5.Text = "по:";
			// 
			// cbNomBegin
			// 
			this.cbNomBegin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbNomBegin.FormattingEnabled = true;
			this.cbNomBegin.Location = new System.Drawing.Point(85, 20);
			this.cbNomBegin.Name = "cbNomBegin";
			this.cbNomBegin.Size = new System.Drawing.Size(60, 21);
			this.cbNomBegin.TabIndex = 8;
			// 
			// cbNomEnd
			// 
			this.cbNomEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbNomEnd.FormattingEnabled = true;
			this.cbNomEnd.Location = new System.Drawing.Point(186, 20);
			this.cbNomEnd.Name = "cbNomEnd";
			this.cbNomEnd.Size = new System.Drawing.Size(60, 21);
			this.cbNomEnd.TabIndex = 9;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(172, 22);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(22, 13);
			this.label11.TabIndex = 19;
			this.label11.Text = "по:";
			// 
			// numRowEnd
			// 
			this.numRowEnd.Location = new System.Drawing.Point(203, 20);
			this.numRowEnd.Name = "numRowEnd";
			this.numRowEnd.Size = new System.Drawing.Size(62, 20);
			this.numRowEnd.TabIndex = 18;
			// 
			// numRowBegin
			// 
			this.numRowBegin.Location = new System.Drawing.Point(91, 20);
			this.numRowBegin.Name = "numRowBegin";
			this.numRowBegin.Size = new System.Drawing.Size(62, 20);
			this.numRowBegin.TabIndex = 17;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(23, 22);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(55, 13);
			this.label10.TabIndex = 16;
			this.label10.Text = "Строки с:";
			// 
			// gbStocks
			// 
			this.gbStocks.Controls.Add(this.txtSymbolS);
			this.gbStocks.Controls.Add(this.label20);
			this.gbStocks.Controls.Add(this.picQty);
			this.gbStocks.Controls.Add(this.cbQty);
			this.gbStocks.Controls.Add(this.label19);
			this.gbStocks.Controls.Add(this.picStock);
			this.gbStocks.Controls.Add(this.cbStock);
			this.gbStocks.Controls.Add(this.label4);
			this.gbStocks.Enabled = false;
			this.gbStocks.Location = new System.Drawing.Point(341, 299);
			this.gbStocks.Name = "gbStocks";
			this.gbStocks.Size = new System.Drawing.Size(254, 105);
			this.gbStocks.TabIndex = 1;
			this.gbStocks.TabStop = false;
			this.gbStocks.Text = "Остатки на складе";
			// 
			// txtSymbolS
			// 
			this.txtSymbolS.Location = new System.Drawing.Point(182, 16);
			this.txtSymbolS.MaxLength = 1;
			this.txtSymbolS.Name = "txtSymbolS";
			this.txtSymbolS.Size = new System.Drawing.Size(29, 20);
			this.txtSymbolS.TabIndex = 32;
			this.txtSymbolS.Text = "\\";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(15, 19);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(161, 13);
			this.label20.TabIndex = 11;
			this.label20.Text = "Символ-разделитель уровней:";
			// 
			// picQty
			// 
			this.picQty.BackColor = System.Drawing.Color.LightSkyBlue;
			this.picQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picQty.Location = new System.Drawing.Point(195, 70);
			this.picQty.Name = "picQty";
			this.picQty.Size = new System.Drawing.Size(35, 19);
			this.picQty.TabIndex = 10;
			this.picQty.TabStop = false;
			// 
			// cbQty
			// 
			this.cbQty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbQty.FormattingEnabled = true;
			this.cbQty.Location = new System.Drawing.Point(113, 70);
			this.cbQty.Name = "cbQty";
			this.cbQty.Size = new System.Drawing.Size(60, 21);
			this.cbQty.TabIndex = 9;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(15, 73);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(69, 13);
			this.label19.TabIndex = 8;
			this.label19.Text = "Количество:";
			// 
			// picStock
			// 
			this.picStock.BackColor = System.Drawing.Color.LightCyan;
			this.picStock.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picStock.Location = new System.Drawing.Point(195, 43);
			this.picStock.Name = "picStock";
			this.picStock.Size = new System.Drawing.Size(35, 19);
			this.picStock.TabIndex = 7;
			this.picStock.TabStop = false;
			// 
			// cbStock
			// 
			this.cbStock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbStock.FormattingEnabled = true;
			this.cbStock.Location = new System.Drawing.Point(113, 43);
			this.cbStock.Name = "cbStock";
			this.cbStock.Size = new System.Drawing.Size(60, 21);
			this.cbStock.TabIndex = 6;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(15, 46);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(92, 13);
			this.label4.TabIndex = 5;
			this.label4.Text = "Место хранения:";
			// 
			// gbBOM
			// 
			this.gbBOM.Controls.Add(this.picProduct);
			this.gbBOM.Controls.Add(this.cbProductEnd);
			this.gbBOM.Controls.Add(this.cbProductBegin);
			this.gbBOM.Controls.Add(this.label3);
			this.gbBOM.Controls.Add(this.label2);
			this.gbBOM.Controls.Add(this.numProduct);
			this.gbBOM.Controls.Add(this.label1);
			this.gbBOM.Enabled = false;
			this.gbBOM.Location = new System.Drawing.Point(24, 299);
			this.gbBOM.Name = "gbBOM";
			this.gbBOM.Size = new System.Drawing.Size(311, 105);
			this.gbBOM.TabIndex = 0;
			this.gbBOM.TabStop = false;
			this.gbBOM.Text = "Спецификации";
			// 
			// picProduct
			// 
			this.picProduct.BackColor = System.Drawing.Color.Aqua;
			this.picProduct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picProduct.Location = new System.Drawing.Point(259, 58);
			this.picProduct.Name = "picProduct";
			this.picProduct.Size = new System.Drawing.Size(35, 19);
			this.picProduct.TabIndex = 6;
			this.picProduct.TabStop = false;
			// 
			// cbProductEnd
			// 
			this.cbProductEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbProductEnd.FormattingEnabled = true;
			this.cbProductEnd.Location = new System.Drawing.Point(185, 57);
			this.cbProductEnd.Name = "cbProductEnd";
			this.cbProductEnd.Size = new System.Drawing.Size(49, 21);
			this.cbProductEnd.TabIndex = 5;
			// 
			// cbProductBegin
			// 
			this.cbProductBegin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbProductBegin.FormattingEnabled = true;
			this.cbProductBegin.Location = new System.Drawing.Point(90, 57);
			this.cbProductBegin.Name = "cbProductBegin";
			this.cbProductBegin.Size = new System.Drawing.Size(49, 21);
			this.cbProductBegin.TabIndex = 4;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(155, 61);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(22, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "по:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(19, 60);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(63, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Столбцы с:";
			// 
			// numProduct
			// 
			this.numProduct.Location = new System.Drawing.Point(204, 27);
			this.numProduct.Name = "numProduct";
			this.numProduct.Size = new System.Drawing.Size(62, 20);
			this.numProduct.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(20, 29);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(168, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Строка наименований изделий:";
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.report);
			this.tabPage5.ImageKey = "table_tab_search";
			this.tabPage5.Location = new System.Drawing.Point(4, 23);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(832, 413);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "Этап 4 - Отчет";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// report
			// 
			this.report.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.report.HideSelection = false;
			this.report.Location = new System.Drawing.Point(17, 17);
			this.report.MultiSelect = false;
			this.report.Name = "report";
			this.report.Size = new System.Drawing.Size(798, 392);
			this.report.SmallImageList = this.imageList1;
			this.report.TabIndex = 7;
			this.report.UseCompatibleStateImageBehavior = false;
			// 
			// picUnit
			// 
			this.picUnit.BackColor = System.Drawing.Color.LimeGreen;
			this.picUnit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picUnit.Location = new System.Drawing.Point(722, 160);
			this.picUnit.Name = "picUnit";
			this.picUnit.Size = new System.Drawing.Size(35, 19);
			this.picUnit.TabIndex = 47;
			this.picUnit.TabStop = false;
			// 
			// cbUnit
			// 
			this.cbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbUnit.FormattingEnabled = true;
			this.cbUnit.Location = new System.Drawing.Point(638, 159);
			this.cbUnit.Name = "cbUnit";
			this.cbUnit.Size = new System.Drawing.Size(60, 21);
			this.cbUnit.TabIndex = 46;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(440, 162);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(112, 13);
			this.label22.TabIndex = 45;
			this.label22.Text = "Единица измерения:";
			// 
			// FormImportTable
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(864, 514);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.toolStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormImportTable";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Импорт таблицы";
			this.Load += new System.EventHandler(this.FormImportTable_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.gbPrice.ResumeLayout(false);
			this.gbPrice.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picPrice)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picVendor)).EndInit();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picCode)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picSymbol)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picBody)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picManufact)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picDataSheet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picDescription)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picPartNumber)).EndInit();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picNom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numRowEnd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numRowBegin)).EndInit();
			this.gbStocks.ResumeLayout(false);
			this.gbStocks.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picQty)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picStock)).EndInit();
			this.gbBOM.ResumeLayout(false);
			this.gbBOM.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picProduct)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numProduct)).EndInit();
			this.tabPage5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picUnit)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.ListView view;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolOpen;
		private System.Windows.Forms.ToolStripButton toolSave;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel statusInfo;
		private System.Windows.Forms.ToolStripStatusLabel statusCount;
		private System.Windows.Forms.ToolStripButton toolHelp;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.TextBox txtFile;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.GroupBox gbBOM;
		private System.Windows.Forms.ComboBox cbProductEnd;
		private System.Windows.Forms.ComboBox cbProductBegin;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown numProduct;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox gbStocks;
		private System.Windows.Forms.ComboBox cbStock;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.ComboBox cbNomEnd;
		private System.Windows.Forms.ComboBox cbNomBegin;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.PictureBox picProduct;
		private System.Windows.Forms.PictureBox picNom;
		private System.Windows.Forms.PictureBox picStock;
		private System.Windows.Forms.PictureBox picPartNumber;
		private System.Windows.Forms.ComboBox cbPartNumber;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.RadioButton rbBOM;
		private System.Windows.Forms.RadioButton rbNom;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.NumericUpDown numRowEnd;
		private System.Windows.Forms.NumericUpDown numRowBegin;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ListView report;
		private System.Windows.Forms.CheckBox cbStocks;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox picDescription;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox cbDescription;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.PictureBox picDataSheet;
		private System.Windows.Forms.ComboBox cbDataSheet;
		private System.Windows.Forms.TextBox txtSymbol;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.PictureBox picGroup;
		private System.Windows.Forms.ComboBox cbGroup;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.PictureBox picManufact;
		private System.Windows.Forms.ComboBox cbManufact;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.PictureBox picBody;
		private System.Windows.Forms.ComboBox cbBody;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.PictureBox picSymbol;
		private System.Windows.Forms.ComboBox cbSymbol;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.PictureBox picVendor;
		private System.Windows.Forms.ComboBox cbVendor;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.PictureBox picPrice;
		private System.Windows.Forms.ComboBox cbPrice;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.CheckBox cbPrices;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.GroupBox gbPrice;
		private System.Windows.Forms.TextBox txtSymbolS;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.PictureBox picQty;
		private System.Windows.Forms.ComboBox cbQty;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.PictureBox picCode;
		private System.Windows.Forms.ComboBox cbCode;
		private System.Windows.Forms.PictureBox picUnit;
		private System.Windows.Forms.ComboBox cbUnit;
		private System.Windows.Forms.Label label22;
	}
}
