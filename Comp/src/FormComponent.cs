/*
 * Edits one component record in a dialog. The constructor localizes the labels and stores the
 * database, configuration and component. The Load handler copies the component's fields into the
 * controls and loads its photo. The Save handler copies them back, checks uniqueness, adds or
 * updates the record, then saves the photo. The photo bytes live in Img, which loading, file
 * picking, deleting and saving all share. The body and store pickers write straight into the
 * component object, so their changes reach it even when the dialog is closed without saving.
 */
namespace Comp
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.IO;
  using System.Windows.Forms;

  public class FormComponent : Form
  {
    /// <summary>
    /// Database access used for the manufacturer list, the pickers, the uniqueness check and all
    /// saving.
    /// </summary>
    private ClassDB DB = null;
    /// <summary>
    /// Raw bytes of the current photo, or null when there is none; btnSave_Click writes this array,
    /// not picPhoto.Image.
    /// </summary>
    private byte[] Img = null;
    /// <summary>
    /// Supplies the default markup percent and whether new component IDs are generated
    /// automatically.
    /// </summary>
    private ClassConfig Config = null;
    /// <summary>
    /// The component being edited; Save and the pickers change this object in place.
    /// </summary>
    private ClassComponent Comp = null;
    private ToolTip tipInfo = null;

    private IContainer components = null;
    private GroupBox groupBox1;
    private Label label2;
    private TextBox txtName;
    private TextBox txtGroup;
    private Label label1;
    internal Button btnSave;
    internal Button btnClose;
    private Label label4;
    private TextBox txtDesc;
    private Label label3;
    private Label label5;
    private ComboBox comboManufact;
    private Label label6;
    private ComboBox cbPriceMethod;
    private Label label7;
    private NumericUpDown numPriceValue;
    private GroupBox grImage;
    private PictureBox picPhoto;
    private Button btnPhoto;
    private Button btnPhotoDel;
    private TextBox txtPartNumber;
    private Label lblPartNumber;
    private Label lblCode;
    private TextBox txtCode;
    private Label lblOrderCode;
    private TextBox txtOrderCode;
    private Button btnZoom;
    private Label lblNo;
    private Label lblMinQty;
    private NumericUpDown numMinQty;
    private NumericUpDown numMultiple;
    private Label lblMultiple;
    private TalleLia.ControlRef objRefStore;
    private TalleLia.ControlRef objRefBody;
    private PictureBox picInfo;

    /// <summary>
    /// Labels are set after InitializeComponent so localized text replaces the designer's fixed
    /// strings; the data objects are only stored here, and the controls are filled in
    /// FormComponent_Load.
    /// </summary>
    public FormComponent(ClassDB objDB, ClassConfig objConfig, ClassComponent newComp)
    {
      InitializeComponent();

      this.Text = ClassLoc.Str("Component");
      this.groupBox1.Text = ClassLoc.Str("ComponentDetails");  //"Атрибуты компонента";
      this.label1.Text = ClassLoc.Str("Category")+":";
      this.label2.Text = ClassLoc.Str("ComponentName")+":";
      this.lblCode.Text = ClassLoc.Str("ComponentID") + ":";    //"Идентификатор компонента:";
      this.label5.Text = ClassLoc.Str("Manufacturer")+":";     //"Производитель:";
      this.lblPartNumber.Text = ClassLoc.Str("ManufacturerPartNumber")+":";  //"Номер по каталогу:";

      this.label3.Text = ClassLoc.Str("Package")+":";
      this.lblOrderCode.Text = ClassLoc.Str("OrderCode")+":";  //"Код для заказа:";
      this.lblMultiple.Text = ClassLoc.St("Кратность заказа|Multiple for order")+":";
      this.label6.Text = ClassLoc.Str("DefaultStoreSection")+":";  //"Секция для хранения:";
      this.lblMinQty.Text = ClassLoc.St("Минимальный остаток (запас)|Minimum stock")+":";
      this.label7.Text = ClassLoc.Str("SellingPrice")+":";     //"Формирование отпускной цены:";
      this.label4.Text = ClassLoc.Str("Description")+":";      //"Описание компонента:";
      this.grImage.Text = ClassLoc.Str("Image");               //"Фото";
      this.lblNo.Text = ClassLoc.St("Нет изображения|No Image"); //"Нет изображения";
      this.btnSave.Text = ClassLoc.Str("Save");                //"Сохранить";
      this.btnClose.Text = ClassLoc.Str("Close");              //"Закрыть";

      this.DB = objDB;
      this.Config = objConfig;
      this.Comp = newComp;

      this.tipInfo = new ToolTip();
      this.tipInfo.ToolTipTitle = ClassLoc.St("Подсказка|Prompt");
      this.tipInfo.ToolTipIcon = ToolTipIcon.Info;
      this.tipInfo.UseFading = true;
      this.tipInfo.UseAnimation = true;
      this.tipInfo.IsBalloon = false;
    }

    /// <summary>
    /// Карточка компонента, как ее открывают формы поздней версии (база и настройки из FormMain);
    /// с ReadOnly компонент только показывается.
    /// </summary>
    public FormComponent(ClassComponent newComp, bool ReadOnly)
      : this(FormMain.DBase, FormMain.Conf, newComp)
    {
      // Only Save is disabled; the fields and pickers stay usable, and the pickers still change
      // the component object.
      this.btnSave.Enabled = !ReadOnly;
    }

    /// <summary>
    /// Fills the controls from Comp and loads its photo; it relies on DB, Config and Comp set by
    /// the constructor.
    /// </summary>
    private void FormComponent_Load(object sender, EventArgs e)
    {
      Application.DoEvents();

      string s =
        ClassLoc.St("Минимальная кратность заказа компонента|Minimum multiplicity for order of the component") + Environment.NewLine +
        ClassLoc.St("Используется при формировании ведомости покупных|It is used in the formation of the purchase order");
      this.tipInfo.SetToolTip(this.picInfo, s);

      // The empty first item stands for no manufacturer, so item N corresponds to
      // DB.Manufacturers[N-1]; btnSave_Click depends on this offset.
      this.comboManufact.Items.Add("");
      for (int Idx = 0; Idx < DB.Manufacturers.Count; Idx++)
      {
        this.comboManufact.Items.Add(DB.Manufacturers[Idx].Name);
      }

      // These three items must stay in ePriceMethod order, because the selected index is cast to
      // and from that enum.
      this.cbPriceMethod.Items.Add(ClassLoc.Str("StandardMarkupPercentage"));
      this.cbPriceMethod.Items.Add(ClassLoc.Str("SpecialMarkupPercentage"));
      this.cbPriceMethod.Items.Add(ClassLoc.Str("FixedPrice"));

      this.txtGroup.Text = this.Comp.Group.Name;
      this.txtName.Text = this.Comp.Name;
      this.txtCode.Text = this.Comp.Code;
      this.comboManufact.Text = this.Comp.ManufactName;
      this.txtPartNumber.Text = this.Comp.PartNumber;
      this.objRefBody.ObjText = this.Comp.BodyName;
      this.txtOrderCode.Text = this.Comp.OrderCode;
      this.numMultiple.Value = this.Comp.Multiple;
      this.objRefStore.ObjText = this.Comp.StoreName;
      this.numMinQty.Value = this.Comp.MinQty;
      // Setting SelectedIndex raises cbPriceMethod_SelectedIndexChanged, which sets up and fills
      // numPriceValue, so the items must be added first.
      this.cbPriceMethod.SelectedIndex = (int)this.Comp.PriceMethod;
      this.txtDesc.Text = this.Comp.Description;

      this.btnZoom.Enabled = false;

      // A non-zero ID means a stored component whose photo comes from the database; ID 0 means a
      // new one whose photo, if any, is already in Comp.Img.
      if (this.Comp.ID != 0)
      {
        // Img may stay null when there is no photo; a false result is treated as a load failure
        // and ends the handler.
        bool res = DB.ComponentPhotoLoad(this.Comp.ID, ref Img);
        if (!res)
        {
          MessageBox.Show(ClassLoc.Str("FailedLoad"), this.grImage.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return;
        }

        if (Img != null)
        {
          // Image.FromStream needs its stream to stay open for as long as the image is used.
          MemoryStream ms = new MemoryStream(Img);
          this.picPhoto.Image = Image.FromStream(ms);
          this.lblNo.Visible = false;
          this.btnZoom.Enabled = true;
        }
      }
      else
      {
        if (this.Comp.Img.Photo != null)
        {
          // Img receives the raw bytes while the box shows the decoded Photo, so a later Save
          // stores the same picture.
          Img = this.Comp.Img.olePhoto;
          this.picPhoto.Image = Comp.Img.Photo;
          this.lblNo.Visible = false;
          this.btnZoom.Enabled = true;
        }

        // For a new component, the next ID from the database is proposed; the code field stays
        // editable.
        if (Config.CompIDAuto == true)
        {
          this.txtCode.Text = Convert.ToString(DB.ComponentsGetAutoCompID());
        }
      }
    }

    /// <summary>
    /// Maximum is set before Value in each case because NumericUpDown rejects a Value above its
    /// Maximum.
    /// </summary>
    private void cbPriceMethod_SelectedIndexChanged(object sender, EventArgs e)
    {
      switch (this.cbPriceMethod.SelectedIndex)
      {
        // The global percent is shown read-only, and on save it is still stored into PriceValue.
        case (int)ClassComponent.ePriceMethod.GlobalMarkupPercent:
          this.numPriceValue.Enabled = false;
          this.numPriceValue.Maximum = 100;
          this.numPriceValue.DecimalPlaces = 0;
          this.numPriceValue.Value = Config.PriceProcent;
          break;
        case (int)ClassComponent.ePriceMethod.SpecialMarkupPercent:
          this.numPriceValue.Enabled = true;
          this.numPriceValue.Maximum = 100;
          this.numPriceValue.DecimalPlaces = 0;
          // A stored value above 100, such as a fixed price of 250 kept from another method, shows
          // as 0; the int cast drops fractions, so 12.7 shows as 12.
          if ((int)this.Comp.PriceValue <= numPriceValue.Maximum)
            this.numPriceValue.Value = (int)this.Comp.PriceValue;
          else
            this.numPriceValue.Value = 0;
          break;
        // A fixed price allows two decimals, up to 10000.
        case (int)ClassComponent.ePriceMethod.FixedPrice:
          this.numPriceValue.Enabled = true;
          this.numPriceValue.Maximum = 10000;
          this.numPriceValue.DecimalPlaces = 2;
          this.numPriceValue.Value = (decimal)this.Comp.PriceValue;
          break;
      }
    }

    /// <summary>
    /// Reads the chosen file whole into Img and shows it; nothing reaches the database until Save.
    /// </summary>
    private void btnPhoto_Click(object sender, EventArgs e)
    {
      OpenFileDialog dialog = new OpenFileDialog();
      dialog.FileName = "";
      dialog.Filter = ClassLoc.Str("AllFilesImg");
      dialog.ShowDialog(this);

      string fnImg = dialog.FileName;
      // FileName remains empty when the dialog is cancelled.
      if (fnImg == "")
      return;

      FileInfo fi = new FileInfo(fnImg);
      int Size = Convert.ToInt32(fi.Length);
      this.Img = new byte[Size];

      FileStream objFs = new FileStream(fnImg, FileMode.Open, FileAccess.Read, FileShare.Read);
      objFs.Read(this.Img, 0, Size);

      // The picture is decoded from a separate MemoryStream over Img, so closing the file
      // afterwards does not affect the shown image.
      this.picPhoto.Image = Image.FromStream(new MemoryStream(this.Img));
      objFs.Close();

      this.lblNo.Visible = false;
      this.btnZoom.Enabled = true;
    }

    /// <summary>
    /// With Img cleared, the next Save passes null to ComponentPhotoSave.
    /// </summary>
    private void btnPhotoDel_Click(object sender, EventArgs e)
    {
      this.picPhoto.Image = null;

      this.Img = null;
      this.lblNo.Visible = true;
      this.btnZoom.Enabled = false;
    }

    /// <summary>
    /// The controls are copied into Comp before any check, so Comp holds the edits even when the
    /// uniqueness check or a save fails and the dialog stays open.
    /// </summary>
    private void btnSave_Click(object sender, EventArgs e)
    {
      this.Comp.Name = this.txtName.Text;
      this.Comp.Code = this.txtCode.Text;

      // Index 0 is the empty item and -1 means no selection, and both store manufacturer 0; for
      // example, index 3 maps to DB.Manufacturers[2].
      if (this.comboManufact.SelectedIndex <= 0)
        this.Comp.ManufacturerID = 0;
      else
        this.Comp.ManufacturerID = DB.Manufacturers[comboManufact.SelectedIndex - 1].ID;

      this.Comp.ManufactName = this.comboManufact.Text;
      this.Comp.PartNumber = this.txtPartNumber.Text;
      this.Comp.OrderCode = this.txtOrderCode.Text;
      this.Comp.Multiple = (int)this.numMultiple.Value;
      this.Comp.MinQty = (int)this.numMinQty.Value;
      // This cast is valid only because the combo items were added in enum order.
      this.Comp.PriceMethod = (ClassComponent.ePriceMethod)this.cbPriceMethod.SelectedIndex;
      this.Comp.PriceValue = (float)this.numPriceValue.Value;
      this.Comp.Description = this.txtDesc.Text;

      // A true result counts as a duplicate and stops the save before anything is written.
      bool res = DB.ComponentFind(this.Comp);
      if (res == true)
      {
        MessageBox.Show(ClassLoc.Str("CheckUnique"), ClassLoc.Str("Save"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }

      // ID 0 inserts the record; ComponentAdd returns the new ID, and 0 counts as failure. Any
      // other ID updates the existing record.
      if (this.Comp.ID == 0)
      {
        this.Comp.ID = DB.ComponentAdd(this.Comp);
        if (this.Comp.ID != 0)
          res = true;
      }
      else
      {
        res = DB.ComponentEdit(this.Comp);
      }

      if (!res)
      {
        MessageBox.Show(ClassLoc.Str("FailedSaveData"), ClassLoc.Str("Save"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }

      // The photo is saved only after the record has an ID, since it is stored against Comp.ID.
      res = DB.ComponentPhotoSave(this.Comp.ID, Img);
      if (!res)
      {
        MessageBox.Show(ClassLoc.Str("FailedSaveImage"), ClassLoc.Str("Save"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }

      // Keeps the in-memory component's photo bytes in step with what was just saved.
      this.Comp.Img.olePhoto = Img;

      // An OK result lets the caller of ShowDialog tell a successful save apart from closing with
      // btnClose.
      this.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.Close();
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Shows the current picture in a 600 by 400 modal window, centred at its natural size rather
    /// than scaled.
    /// </summary>
    private void btnZoom_Click(object sender, EventArgs e)
    {
      Form formPhoto = new Form();
      formPhoto.Text = this.Comp.Name;
      formPhoto.BackColor = System.Drawing.Color.White;
      formPhoto.Width = 600;
      formPhoto.Height = 400;
      formPhoto.ShowIcon = false;
      formPhoto.MinimizeBox = false;
      formPhoto.StartPosition = FormStartPosition.CenterScreen;

      PictureBox pb = new PictureBox();
      pb.Parent = formPhoto;
      pb.Dock = DockStyle.Fill;
      pb.SizeMode = PictureBoxSizeMode.CenterImage;
      pb.Image = this.picPhoto.Image;

      formPhoto.ShowDialog(this);
    }

    /// <summary>
    /// Opens the body picker; a cancel or an empty selection leaves the body unchanged. The display
    /// text is read back through Comp.BodyName after the ID and Name are set.
    /// </summary>
    private void objRefBody_EventRefClick()
    {
      FormBody frmB = new FormBody(DB);
      DialogResult res = frmB.ShowDialog(this);
      if (res != DialogResult.OK)
        return;

      if (frmB.SelectedBody == null)
        return;

      this.Comp.Body.ID = frmB.SelectedBody.ID;
      this.Comp.Body.Name = frmB.SelectedBody.Name;
      this.objRefBody.ObjText = this.Comp.BodyName;
    }

    /// <summary>
    /// Clears the body on Comp at once, before any Save.
    /// </summary>
    private void objRefBody_EventDelClick()
    {
      this.Comp.Body.ID = 0;
      this.Comp.Body.Name = "";
    }

    /// <summary>
    /// Assigns the picker's store object to Comp whole, whereas the body picker copies ID and Name
    /// into the existing Body.
    /// </summary>
    private void objRefStore_EventRefClick()
    {
      FormStore frmS = new FormStore(DB);
      DialogResult res = frmS.ShowDialog(this);
      if (res != DialogResult.OK)
        return;

      this.Comp.Store = frmS.SelectedStore;
      this.objRefStore.ObjText = frmS.SelectedStore.Name;
    }

    /// <summary>
    /// Replaces the store with a new, empty ClassStore instance.
    /// </summary>
    private void objRefStore_EventDelClick()
    {
      this.Comp.Store = new ClassStore();
    }

    /// <summary>
    /// Disposes the components held by the designer container when disposing explicitly.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and lays out the controls and wires their events; the constructor must call it
    /// before touching any control.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormComponent));
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.objRefStore = new TalleLia.ControlRef();
      this.objRefBody = new TalleLia.ControlRef();
      this.numMultiple = new System.Windows.Forms.NumericUpDown();
      this.lblMultiple = new System.Windows.Forms.Label();
      this.lblMinQty = new System.Windows.Forms.Label();
      this.numMinQty = new System.Windows.Forms.NumericUpDown();
      this.lblOrderCode = new System.Windows.Forms.Label();
      this.txtOrderCode = new System.Windows.Forms.TextBox();
      this.lblCode = new System.Windows.Forms.Label();
      this.txtCode = new System.Windows.Forms.TextBox();
      this.lblPartNumber = new System.Windows.Forms.Label();
      this.txtPartNumber = new System.Windows.Forms.TextBox();
      this.grImage = new System.Windows.Forms.GroupBox();
      this.lblNo = new System.Windows.Forms.Label();
      this.btnZoom = new System.Windows.Forms.Button();
      this.btnPhoto = new System.Windows.Forms.Button();
      this.btnPhotoDel = new System.Windows.Forms.Button();
      this.picPhoto = new System.Windows.Forms.PictureBox();
      this.numPriceValue = new System.Windows.Forms.NumericUpDown();
      this.cbPriceMethod = new System.Windows.Forms.ComboBox();
      this.label7 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.comboManufact = new System.Windows.Forms.ComboBox();
      this.label4 = new System.Windows.Forms.Label();
      this.txtDesc = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.txtName = new System.Windows.Forms.TextBox();
      this.txtGroup = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.btnSave = new System.Windows.Forms.Button();
      this.btnClose = new System.Windows.Forms.Button();
      this.picInfo = new System.Windows.Forms.PictureBox();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numMultiple)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numMinQty)).BeginInit();
      this.grImage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numPriceValue)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picInfo)).BeginInit();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.picInfo);
      this.groupBox1.Controls.Add(this.objRefStore);
      this.groupBox1.Controls.Add(this.objRefBody);
      this.groupBox1.Controls.Add(this.numMultiple);
      this.groupBox1.Controls.Add(this.lblMultiple);
      this.groupBox1.Controls.Add(this.lblMinQty);
      this.groupBox1.Controls.Add(this.numMinQty);
      this.groupBox1.Controls.Add(this.lblOrderCode);
      this.groupBox1.Controls.Add(this.txtOrderCode);
      this.groupBox1.Controls.Add(this.lblCode);
      this.groupBox1.Controls.Add(this.txtCode);
      this.groupBox1.Controls.Add(this.lblPartNumber);
      this.groupBox1.Controls.Add(this.txtPartNumber);
      this.groupBox1.Controls.Add(this.grImage);
      this.groupBox1.Controls.Add(this.numPriceValue);
      this.groupBox1.Controls.Add(this.cbPriceMethod);
      this.groupBox1.Controls.Add(this.label7);
      this.groupBox1.Controls.Add(this.label6);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Controls.Add(this.label5);
      this.groupBox1.Controls.Add(this.comboManufact);
      this.groupBox1.Controls.Add(this.label4);
      this.groupBox1.Controls.Add(this.txtDesc);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.txtName);
      this.groupBox1.Controls.Add(this.txtGroup);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Location = new System.Drawing.Point(12, 12);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(635, 332);
      this.groupBox1.TabIndex = 109;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Атрибуты компонента";
      // 
      // objRefStore
      // 
      this.objRefStore.EmptyText = "...";
      this.objRefStore.Location = new System.Drawing.Point(196, 225);
      this.objRefStore.MaximumSize = new System.Drawing.Size(320, 22);
      this.objRefStore.MinimumSize = new System.Drawing.Size(100, 22);
      this.objRefStore.Name = "objRefStore";
      this.objRefStore.Obj = null;
      this.objRefStore.ObjText = "...";
      this.objRefStore.Size = new System.Drawing.Size(226, 22);
      this.objRefStore.TabIndex = 7;
      this.objRefStore.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.objRefStore_EventRefClick);
      this.objRefStore.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.objRefStore_EventDelClick);
      // 
      // objRefBody
      // 
      this.objRefBody.EmptyText = "...";
      this.objRefBody.Location = new System.Drawing.Point(196, 149);
      this.objRefBody.MaximumSize = new System.Drawing.Size(320, 22);
      this.objRefBody.MinimumSize = new System.Drawing.Size(100, 22);
      this.objRefBody.Name = "objRefBody";
      this.objRefBody.Obj = null;
      this.objRefBody.ObjText = "...";
      this.objRefBody.Size = new System.Drawing.Size(226, 22);
      this.objRefBody.TabIndex = 4;
      this.objRefBody.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.objRefBody_EventRefClick);
      this.objRefBody.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.objRefBody_EventDelClick);
      // 
      // numMultiple
      // 
      this.numMultiple.Location = new System.Drawing.Point(196, 201);
      this.numMultiple.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
      this.numMultiple.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numMultiple.Name = "numMultiple";
      this.numMultiple.Size = new System.Drawing.Size(69, 20);
      this.numMultiple.TabIndex = 6;
      this.numMultiple.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.numMultiple.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      // 
      // lblMultiple
      // 
      this.lblMultiple.AutoSize = true;
      this.lblMultiple.Location = new System.Drawing.Point(15, 203);
      this.lblMultiple.Name = "lblMultiple";
      this.lblMultiple.Size = new System.Drawing.Size(102, 13);
      this.lblMultiple.TabIndex = 35;
      this.lblMultiple.Text = "Кратность заказа:";
      // 
      // lblMinQty
      // 
      this.lblMinQty.AutoSize = true;
      this.lblMinQty.Location = new System.Drawing.Point(15, 253);
      this.lblMinQty.Name = "lblMinQty";
      this.lblMinQty.Size = new System.Drawing.Size(165, 13);
      this.lblMinQty.TabIndex = 34;
      this.lblMinQty.Text = "Минимальный остаток (запас):";
      // 
      // numMinQty
      // 
      this.numMinQty.Location = new System.Drawing.Point(196, 250);
      this.numMinQty.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
      this.numMinQty.Name = "numMinQty";
      this.numMinQty.Size = new System.Drawing.Size(69, 20);
      this.numMinQty.TabIndex = 8;
      this.numMinQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // lblOrderCode
      // 
      this.lblOrderCode.AutoSize = true;
      this.lblOrderCode.Location = new System.Drawing.Point(15, 178);
      this.lblOrderCode.Name = "lblOrderCode";
      this.lblOrderCode.Size = new System.Drawing.Size(89, 13);
      this.lblOrderCode.TabIndex = 32;
      this.lblOrderCode.Text = "Код для заказа:";
      // 
      // txtOrderCode
      // 
      this.txtOrderCode.Location = new System.Drawing.Point(196, 175);
      this.txtOrderCode.MaxLength = 8;
      this.txtOrderCode.Name = "txtOrderCode";
      this.txtOrderCode.Size = new System.Drawing.Size(138, 20);
      this.txtOrderCode.TabIndex = 5;
      // 
      // lblCode
      // 
      this.lblCode.AutoSize = true;
      this.lblCode.Location = new System.Drawing.Point(15, 78);
      this.lblCode.Name = "lblCode";
      this.lblCode.Size = new System.Drawing.Size(154, 13);
      this.lblCode.TabIndex = 30;
      this.lblCode.Text = "Идентификатор компонента:";
      // 
      // txtCode
      // 
      this.txtCode.Location = new System.Drawing.Point(196, 75);
      this.txtCode.MaxLength = 15;
      this.txtCode.Name = "txtCode";
      this.txtCode.Size = new System.Drawing.Size(138, 20);
      this.txtCode.TabIndex = 1;
      // 
      // lblPartNumber
      // 
      this.lblPartNumber.AutoSize = true;
      this.lblPartNumber.Location = new System.Drawing.Point(15, 128);
      this.lblPartNumber.Name = "lblPartNumber";
      this.lblPartNumber.Size = new System.Drawing.Size(107, 13);
      this.lblPartNumber.TabIndex = 28;
      this.lblPartNumber.Text = "Номер по каталогу:";
      // 
      // txtPartNumber
      // 
      this.txtPartNumber.Location = new System.Drawing.Point(196, 125);
      this.txtPartNumber.MaxLength = 22;
      this.txtPartNumber.Name = "txtPartNumber";
      this.txtPartNumber.Size = new System.Drawing.Size(171, 20);
      this.txtPartNumber.TabIndex = 3;
      // 
      // grImage
      // 
      this.grImage.Controls.Add(this.lblNo);
      this.grImage.Controls.Add(this.btnZoom);
      this.grImage.Controls.Add(this.btnPhoto);
      this.grImage.Controls.Add(this.btnPhotoDel);
      this.grImage.Controls.Add(this.picPhoto);
      this.grImage.Location = new System.Drawing.Point(465, 19);
      this.grImage.Name = "grImage";
      this.grImage.Size = new System.Drawing.Size(155, 186);
      this.grImage.TabIndex = 24;
      this.grImage.TabStop = false;
      this.grImage.Text = "Фото";
      // 
      // lblNo
      // 
      this.lblNo.BackColor = System.Drawing.Color.White;
      this.lblNo.Location = new System.Drawing.Point(38, 67);
      this.lblNo.Name = "lblNo";
      this.lblNo.Size = new System.Drawing.Size(80, 32);
      this.lblNo.TabIndex = 15;
      this.lblNo.Text = "Нет изображения";
      this.lblNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // btnZoom
      // 
      this.btnZoom.Image = ((System.Drawing.Image)(resources.GetObject("btnZoom.Image")));
      this.btnZoom.Location = new System.Drawing.Point(13, 152);
      this.btnZoom.Name = "btnZoom";
      this.btnZoom.Size = new System.Drawing.Size(40, 26);
      this.btnZoom.TabIndex = 12;
      this.btnZoom.UseVisualStyleBackColor = true;
      this.btnZoom.Click += new System.EventHandler(this.btnZoom_Click);
      // 
      // btnPhoto
      // 
      this.btnPhoto.Image = ((System.Drawing.Image)(resources.GetObject("btnPhoto.Image")));
      this.btnPhoto.Location = new System.Drawing.Point(57, 152);
      this.btnPhoto.Name = "btnPhoto";
      this.btnPhoto.Size = new System.Drawing.Size(40, 26);
      this.btnPhoto.TabIndex = 13;
      this.btnPhoto.UseVisualStyleBackColor = true;
      this.btnPhoto.Click += new System.EventHandler(this.btnPhoto_Click);
      // 
      // btnPhotoDel
      // 
      this.btnPhotoDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.btnPhotoDel.Image = ((System.Drawing.Image)(resources.GetObject("btnPhotoDel.Image")));
      this.btnPhotoDel.Location = new System.Drawing.Point(101, 152);
      this.btnPhotoDel.Name = "btnPhotoDel";
      this.btnPhotoDel.Size = new System.Drawing.Size(40, 26);
      this.btnPhotoDel.TabIndex = 14;
      this.btnPhotoDel.UseVisualStyleBackColor = true;
      this.btnPhotoDel.Click += new System.EventHandler(this.btnPhotoDel_Click);
      // 
      // picPhoto
      // 
      this.picPhoto.BackColor = System.Drawing.Color.White;
      this.picPhoto.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.picPhoto.Location = new System.Drawing.Point(13, 18);
      this.picPhoto.Name = "picPhoto";
      this.picPhoto.Size = new System.Drawing.Size(128, 128);
      this.picPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
      this.picPhoto.TabIndex = 0;
      this.picPhoto.TabStop = false;
      // 
      // numPriceValue
      // 
      this.numPriceValue.Location = new System.Drawing.Point(382, 276);
      this.numPriceValue.Name = "numPriceValue";
      this.numPriceValue.Size = new System.Drawing.Size(69, 20);
      this.numPriceValue.TabIndex = 10;
      this.numPriceValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // cbPriceMethod
      // 
      this.cbPriceMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbPriceMethod.FormattingEnabled = true;
      this.cbPriceMethod.Location = new System.Drawing.Point(196, 275);
      this.cbPriceMethod.Name = "cbPriceMethod";
      this.cbPriceMethod.Size = new System.Drawing.Size(180, 21);
      this.cbPriceMethod.TabIndex = 9;
      this.cbPriceMethod.SelectedIndexChanged += new System.EventHandler(this.cbPriceMethod_SelectedIndexChanged);
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(15, 278);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(173, 13);
      this.label7.TabIndex = 22;
      this.label7.Text = "Формирование отпускной цены:";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(15, 228);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(118, 13);
      this.label6.TabIndex = 19;
      this.label6.Text = "Секция для хранения:";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(15, 153);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(117, 13);
      this.label3.TabIndex = 17;
      this.label3.Text = "Типоразмер корпуса:";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(15, 103);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(89, 13);
      this.label5.TabIndex = 16;
      this.label5.Text = "Производитель:";
      // 
      // comboManufact
      // 
      this.comboManufact.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboManufact.FormattingEnabled = true;
      this.comboManufact.Location = new System.Drawing.Point(196, 100);
      this.comboManufact.Name = "comboManufact";
      this.comboManufact.Size = new System.Drawing.Size(138, 21);
      this.comboManufact.TabIndex = 2;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(16, 303);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(124, 13);
      this.label4.TabIndex = 14;
      this.label4.Text = "Описание компонента:";
      // 
      // txtDesc
      // 
      this.txtDesc.Location = new System.Drawing.Point(196, 300);
      this.txtDesc.MaxLength = 60;
      this.txtDesc.Name = "txtDesc";
      this.txtDesc.Size = new System.Drawing.Size(366, 20);
      this.txtDesc.TabIndex = 11;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(15, 53);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(150, 13);
      this.label2.TabIndex = 5;
      this.label2.Text = "Наименование компонента:";
      // 
      // txtName
      // 
      this.txtName.Location = new System.Drawing.Point(196, 50);
      this.txtName.MaxLength = 40;
      this.txtName.Name = "txtName";
      this.txtName.Size = new System.Drawing.Size(255, 20);
      this.txtName.TabIndex = 0;
      // 
      // txtGroup
      // 
      this.txtGroup.Location = new System.Drawing.Point(196, 25);
      this.txtGroup.Name = "txtGroup";
      this.txtGroup.ReadOnly = true;
      this.txtGroup.Size = new System.Drawing.Size(217, 20);
      this.txtGroup.TabIndex = 1;
      this.txtGroup.TabStop = false;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(15, 28);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(127, 13);
      this.label1.TabIndex = 3;
      this.label1.Text = "Категория компонента:";
      // 
      // btnSave
      // 
      this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
      this.btnSave.Location = new System.Drawing.Point(443, 350);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(95, 30);
      this.btnSave.TabIndex = 15;
      this.btnSave.Text = "Сохранить";
      this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnSave.UseVisualStyleBackColor = true;
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // btnClose
      // 
      this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
      this.btnClose.Location = new System.Drawing.Point(552, 350);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(95, 30);
      this.btnClose.TabIndex = 16;
      this.btnClose.Text = "Закрыть";
      this.btnClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // picInfo
      // 
      this.picInfo.Image = ((System.Drawing.Image)(resources.GetObject("picInfo.Image")));
      this.picInfo.Location = new System.Drawing.Point(271, 203);
      this.picInfo.Name = "picInfo";
      this.picInfo.Size = new System.Drawing.Size(16, 16);
      this.picInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.picInfo.TabIndex = 36;
      this.picInfo.TabStop = false;
      // 
      // FormComponent
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(658, 388);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.btnSave);
      this.Controls.Add(this.btnClose);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FormComponent";
      this.ShowIcon = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Электронный компонент";
      this.Load += new System.EventHandler(this.FormComponent_Load);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numMultiple)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numMinQty)).EndInit();
      this.grImage.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.picPhoto)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numPriceValue)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picInfo)).EndInit();
      this.ResumeLayout(false);

    }
  }
}
