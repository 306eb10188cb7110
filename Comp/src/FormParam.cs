/*
 * A settings dialog that edits a ClassConfig instance handed to its constructor. The constructor
 * localizes the designer captions and keeps the config. Load fills the two drop-down lists and
 * copies each setting into its control. Save copies every control back into the same object, calls
 * Config.Save and closes. Close shuts the form without touching Config, so unsaved edits are
 * dropped.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Comp
	{
	public partial class FormParam : Form
		{
		/// <summary>
		/// Set at the end of the constructor and read by both Load and Save; the form never
		/// replaces it.
		/// </summary>
		ClassConfig Config;
		public FormParam(ClassConfig objConfig)
			{
			InitializeComponent();

			// These captions replace the Russian texts set in the designer. Some are looked up by
			// key through Str; others pass both language variants inline through St.
			this.Text = ClassLoc.Str("Settings");
			tabPage1.Text = ClassLoc.Str("General");
			tabPage2.Text = ClassLoc.Str("Documents");
			tabPage3.Text = ClassLoc.St("Дополнительно|Other");
			btnSave.Text = ClassLoc.Str("Save");
			btnClose.Text = ClassLoc.Str("Close");

			groupBox2.Text = ClassLoc.Str("Store");
			gbAddComp.Text = ClassLoc.Str("AddComponents");
			cbStoreDefault.Text = ClassLoc.Str("MoveComponentsDefaultStorageSections");
			cbStoreEx.Text = ClassLoc.Str("ShowAssignmentOfSections");

			groupBox4.Text = ClassLoc.Str("SellingPrice");
			label4.Text = ClassLoc.Str("StandardMarkup") + ":";
			label6.Text = ClassLoc.Str("PricingPolicy") + ":";

			gbExport.Text = ClassLoc.Str("Export");
			labelSymbol.Text = ClassLoc.Str("SeparatorCharacter") + ":";
			cbExportColNames.Text = ClassLoc.St("Сохранять имена полей в первой строке CSV файла|Save the field names in the first line of the CSV file");

			groupBox3.Text = ClassLoc.Str("Interface");
			cbBannerOff.Text = ClassLoc.Str("ShowBanners");

			groupBox1.Text = ClassLoc.Str("AutoCompleteDocuments");
			label1.Text = ClassLoc.Str("PageHeader") + ":";
			label2.Text = ClassLoc.Str("ReportHeader") + ":";
			label3.Text = ClassLoc.Str("ReportFooter") + ":";

			groupBox5.Text = ClassLoc.Str("BOM");
			cbGOST.Text = ClassLoc.Str("FormWithStamp");

			labelStartup.Text = ClassLoc.Str("FormParam_LabelStartup") + ":";
			gbDocs.Text = ClassLoc.Str("FormParam_gbDocs") + ":";
			cbAutoNo.Text = ClassLoc.Str("FormParam_cbAutoNo");
			cbBOMBody.Text = ClassLoc.Str("DisplayPackageWithComponent");
			gbCost.Text = ClassLoc.Str("CostCalculation");
			lblCostPlate.Text = ClassLoc.Str("PCBCost");
			lblCostDIP.Text = ClassLoc.Str("PriceSolderingDIP");
			lblCostSMD.Text = ClassLoc.Str("PriceSolderingSMD");

			gbImage.Text = ClassLoc.St("Предпросмотр изображений в таблицах|Preview images in tables");
			lblImgH.Text = ClassLoc.St("Высота строки|Row Height") + ":";
			lblImgW.Text = ClassLoc.St("Ширина столбца|Column Width") + ":";
			lblImgPxH.Text = ClassLoc.St("пиксел|pixels");
			lblImgPxW.Text = ClassLoc.St("пиксел|pixels");

			gbOther.Text = ClassLoc.St("Разное|Other");
			cbCompIDAuto.Text = ClassLoc.St("Автонумерация идентификаторов компонентов|Automatic numbering of ID component in the catalog");

			gbLic.Text = ClassLoc.St("Контроль лицензии|License Control");
			lblAdapter.Text = ClassLoc.St("Порядковый номер сетевого адаптера|Network adapter serial number") + ":";

			// Assigned after InitializeComponent but before the form is shown, so Config is
			// already set when FormParam_Load reads it.
			Config = objConfig;
			}

		private void FormParam_Load(object sender, EventArgs e)
			{
			// выбор ценовой политики
			cbPriceMethod.Items.Add("FIFO");
			// The position of each entry is what gets stored: Config.PriceMethod is used as an
			// index into this list. For example, 1 selects LIFO, so reordering these lines changes
			// the meaning of saved values.
			cbPriceMethod.Items.Add("LIFO");
			cbPriceMethod.Items.Add(ClassLoc.Str("ItemPrice")); //Из карточки
			cbPriceMethod.Items.Add(ClassLoc.Str("AveragePrice")); //Средняя закупочная
			cbPriceMethod.Items.Add(ClassLoc.Str("LastPrice")); //Последняя закупочная

			cbStoreEx.Checked = Config.StoreEx;
			cbStoreDefault.Checked = Config.StoreDefault;
			// NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum. The
			// designer ranges are: markup 0–1000, row height 20–100, column width 30–200, adapter
			// 0–7, plate 0–10000, DIP/SMD 0–1000.
			numPriceProcent.Value = Config.PriceProcent;
			// SelectedIndex accepts only -1 through 4 here, because the list holds five entries.
			cbPriceMethod.SelectedIndex = Config.PriceMethod;
			// A checked box means BannerShow is true. The box is disabled below, so Save writes
			// back the value loaded here.
			cbBannerOff.Checked = Config.BannerShow;
			comboSymbol.Text = Config.SymbolCSV;
			cbExportColNames.Checked = Config.ExportColNames;
			txtColon.Text = Config.DocColon;
			txtTop.Text = Config.DocTop;
			txtBottom.Text = Config.DocBottom;
			cbAutoNo.Checked = Config.AutoNo;
			cbBOMBody.Checked = Config.BOMBody;
			cbGOST.Checked = Config.GOST;

			cbBannerOff.Enabled = false;

			// On English the standard-form option is locked at its loaded value but is still
			// saved.
			if (ClassLoc.Lang == "en")
				{
				cbGOST.Enabled = false;
				}

			cbStartupForm.Items.Add(ClassLoc.Str("FormParam_cbStartup_1"));
			cbStartupForm.Items.Add(ClassLoc.Str("FormParam_cbStartup_2"));
			// As with the pricing list, the stored value is the entry's position, so StartupForm
			// must be 0 or 1.
			cbStartupForm.SelectedIndex = Config.StartupForm;

			// Prices are stored as float and shown with two decimal places; Save casts them back
			// to float.
			numPricePlate.Value = (decimal)Config.PricePlate;
			numPriceDIP.Value = (decimal)Config.PriceDIP;
			numPriceSMD.Value = (decimal)Config.PriceSMD;

			numRowH.Value = Config.RowH;
			numRowW.Value = Config.RowW;

			cbCompIDAuto.Checked = Config.CompIDAuto;

			numAdapter.Value = Config.Adapter;
			}

		private void btnSave_Click(object sender, EventArgs e)
			{
			Config.StoreEx = cbStoreEx.Checked;
			Config.StoreDefault = cbStoreDefault.Checked;
			// The cast drops any fraction, but this control has no decimal places, so the value is
			// already whole.
			Config.PriceProcent = (int)numPriceProcent.Value;
			Config.PriceMethod = cbPriceMethod.SelectedIndex;
			Config.BannerShow = cbBannerOff.Checked;
			Config.SymbolCSV = comboSymbol.Text;
			Config.ExportColNames = cbExportColNames.Checked;

			Config.DocColon = txtColon.Text;
			Config.DocTop = txtTop.Text;
			Config.DocBottom = txtBottom.Text;
			Config.AutoNo = cbAutoNo.Checked;
			Config.BOMBody = cbBOMBody.Checked;
			Config.GOST = cbGOST.Checked;
			Config.StartupForm = cbStartupForm.SelectedIndex;

			Config.PricePlate = (float)numPricePlate.Value;
			Config.PriceDIP = (float)numPriceDIP.Value;
			Config.PriceSMD = (float)numPriceSMD.Value;

			Config.RowH = (int)numRowH.Value;
			Config.RowW = (int)numRowW.Value;

			Config.CompIDAuto = cbCompIDAuto.Checked;

			Config.Adapter = (int)numAdapter.Value;

			// Config is persisted only here; closing by any other path leaves the settings file
			// unchanged.
			Config.Save();

			Close();     
			}

		private void btnClose_Click(object sender, EventArgs e)
			{
			Close();
			}

		/// <summary>
		/// Releases the designer's component container along with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
			{
			if (disposing && (components != null))
				{
				components.Dispose();
				}
			base.Dispose(disposing);
			}

		}
	}
