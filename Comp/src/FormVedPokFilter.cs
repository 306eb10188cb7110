/*
 * The form shows report criteria for the purchased-goods statement and returns them through
 * Criteria. The constructor stores the incoming criteria, and Load copies them into the controls.
 * The radio-button handlers switch which controls are enabled, and the picker handlers fill
 * objProduct, objKit, objCustomerOrder and the store and group references. btnOK_Click writes
 * every control back into _Criteria, sets DialogResult.OK and closes, so the caller should read
 * Criteria only after an OK result.
 */
using TalleLia;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Comp
{
    // Настройка параметров для расчета ведомоти покупных
    public class FormVedPokFilter : Form
    {
        /// <summary>
        /// Taken from FormMain.DBase in the constructor; supplies the provider list and is passed
        /// to every picker dialog.
        /// </summary>
        private ClassDB DB;
        private ClassConfig Config;            // Конфиг
        private ClassProduct objProduct;       // Изделие отчета
        private ClassKit objKit;               // Производственный заказ отчета
        private ClassCustomerOrder objCustomerOrder; // Заказ клиента
        /// <summary>
        /// Holds the incoming criteria until OK is pressed, then is overwritten field by field from
        /// the controls.
        /// </summary>
        private ClassVedPok.structCriteria _Criteria;
        public ClassVedPok.structCriteria Criteria { get { return _Criteria; } }

        private IContainer components;
        private GroupBox gbObject;
        private Label lblObject;
        private GroupBox gbComps;
        private RadioButton rbOnly;
        private RadioButton rbAll;
        private GroupBox groupBox3;
        private ComboBox cbProviders;
        private Label lblCount;
        private NumericUpDown numCount;
        private GroupBox groupBox4;
        private RadioButton rbKit;
        private RadioButton rbProduct;
        private RadioButton rbMinQty;
        private CheckBox cbOrderCode;
        private RadioButton rbPlan;
        private ControlRefT objRef;
        private CheckBox cbReserve;
        private CheckBox cbOrdered;
        private CheckBox cbSemi;
        internal Button btnOK;
        private CheckBox cbAlt;
        private GroupBox groupBox1;
        private ControlRef refGroup;
        private GroupBox groupStore;
        private ControlRef refStore;
        private RadioButton rbClientOrder;
        private CheckBox cbAllLevels;
        private ComboBox comboDSE;
        private Label label1;

        // Конструктор
        public FormVedPokFilter(ClassVedPok.structCriteria newCriteria)
        {
            // необходимая инициализация
            InitializeComponent();

            // Captions are assigned through ClassLoc.S first, and the whole form is then passed to
            // ClassLoc.Translate.
            gbObject.Text = ClassLoc.S("Изделие");
            rbProduct.Text = ClassLoc.S("Изделие");
            rbKit.Text = ClassLoc.S(157001);
            rbMinQty.Text = ClassLoc.S(348003);
            rbPlan.Text = ClassLoc.S(348004);
            rbOnly.Text = ClassLoc.S(349002);
            groupBox3.Text = ClassLoc.S(401005);
            cbOrderCode.Text = ClassLoc.S(349003);
            cbReserve.Text = ClassLoc.S(349004);
            cbOrdered.Text = ClassLoc.S(349005);
            cbSemi.Text = ClassLoc.S(349006);

            // DB must be non-null here because Load reads DB.Providers.
            DB = FormMain.DBase;
            Config = FormMain.Conf;
            // Подключение стандартных клавиатурных сокращений
            ClassKeyPressed.ControlForm(Config, this);
            // Перевод формы
            ClassLoc.Translate(this);

            _Criteria = newCriteria;
        }

        // Загрузка формы
        private void FormVedPokFilter_Load(object sender, EventArgs e)
        {
            System.Windows.Forms.Application.DoEvents();
            // Each switch case below re-enables OK, so an unmatched VedType leaves the button
            // disabled.
            btnOK.Enabled = false;
            objRef.EnabledDel = false;

            refGroup.ObjText = ClassLoc.S("Все");
            refGroup.EmptyText = ClassLoc.S("Все");
            refStore.EmptyText = "<" + ClassLoc.S(120001) + ">";

            // Index 0 means all providers, and provider i sits at index i + 1; the restore loop
            // and btnOK_Click both rely on this offset of one.
            cbProviders.Items.Add(ClassLoc.S("Все"));
            for (int i = 0; i < DB.Providers.Count; i++)
            {
                cbProviders.Items.Add(DB.Providers[i].Name);
            }

            // Setting Checked can fire rbAny_CheckedChanged, which resets objRef.ObjText to "..."
            // and numCount to 1 and may disable OK. For that reason ObjText and btnOK.Enabled are
            // assigned after Checked in each case, and Qty is restored only after the switch.
            switch (_Criteria.VedType)
            {
                case ClassVedPok.eVedType.Product:
                    rbProduct.Checked = true;
                    objProduct = _Criteria.Product;
                    objRef.ObjText = objProduct.Name;
                    btnOK.Enabled = true;
                    break;
                case ClassVedPok.eVedType.Order:
                    rbKit.Checked = true;
                    objKit = _Criteria.Kit;
                    objRef.ObjText = objKit.Name;
                    btnOK.Enabled = true;
                    break;
                case ClassVedPok.eVedType.ClientOrder:
                    rbClientOrder.Checked = true;
                    objCustomerOrder = _Criteria.CustomerOrder;
                    objRef.ObjText = objCustomerOrder.FullName;
                    btnOK.Enabled = true;
                    break;
                case ClassVedPok.eVedType.MinQty:
                    rbMinQty.Checked = true;
                    btnOK.Enabled = true;
                    break;
                case ClassVedPok.eVedType.Plan:
                    rbPlan.Checked = true;
                    btnOK.Enabled = true;
                    break;
            }

            // Zero or a negative value keeps the current count, because numCount's minimum is 1.
            if (_Criteria.Qty > 0) numCount.Value = _Criteria.Qty;

            // Checking rbOnly fires rbOption_CheckedChanged, which enables the four option boxes
            // before their values are restored. Checking rbAll clears and disables them.
            if (_Criteria.OnlyAbsent)
            {
                rbOnly.Checked = true;
                cbReserve.Checked = _Criteria.ReservedNotAvailable;
                cbOrdered.Checked = _Criteria.OrderedAvailable;
                cbSemi.Checked = _Criteria.WithSemiGoods;
                cbAlt.Checked = _Criteria.WithAlt;
            }
            else rbAll.Checked = true;

            // Providers are matched by Name, so with duplicate names the last match wins. If
            // nothing matches, SelectedIndex stays unset and OK later stores a null Provider.
            if (_Criteria.Provider == null) cbProviders.SelectedIndex = 0;
            else
            {
                for (int i = 0; i < DB.Providers.Count; i++)
                {
                    if (_Criteria.Provider.Name == DB.Providers[i].Name) cbProviders.SelectedIndex = i + 1;
                }
                // OnlyCode is restored only when a provider was given.
                cbOrderCode.Checked = _Criteria.OnlyCode;
            }

            if (_Criteria.Group != null)
            {
                refGroup.Obj = _Criteria.Group;
                refGroup.ObjText = _Criteria.Group.Name;
            }

            if (_Criteria.Store != null)
            {
                refStore.Obj = _Criteria.Store;
                refStore.ObjText = _Criteria.Store.FullName;
            }

            cbAllLevels.Checked = _Criteria.AllLevels;
            // DSE is an index into the three items that the designer adds to comboDSE.
            comboDSE.SelectedIndex = _Criteria.DSE;
        }

        // Изменение режима
        private void rbAny_CheckedChanged(object sender, EventArgs e)
        {
            // Fires for both the button being unchecked and the one being checked. Every branch
            // reads the current state, so running twice per switch gives the same result.
            if (rbProduct.Checked)
            {
                gbObject.Text = ClassLoc.S("Изделие");
                lblObject.Text = ClassLoc.S("Выберите изделие") + ":";
                objRef.EnabledTree = true;
                lblCount.Enabled = true;
                numCount.Enabled = true;
            }

            if (rbKit.Checked)
            {
                gbObject.Text = ClassLoc.S(157001);
                lblObject.Text = ClassLoc.S(349007) + ":";
                // The tree picker is offered only in product mode, which matches
                // objRef_EventTreeClick always filling objProduct.
                objRef.EnabledTree = false;
                lblCount.Enabled = false;
                numCount.Enabled = false;
            }

            if (rbClientOrder.Checked)
            {
                gbObject.Text = ClassLoc.S("Заказ клиента");
                lblObject.Text = ClassLoc.S("Выберите заказ клиента") + ":";
                objRef.EnabledTree = false;
                lblCount.Enabled = false;
                numCount.Enabled = false;
            }

            // MinQty and Plan need no object, so the object and component groups are disabled and
            // OK is available at once. Every other mode disables OK until an object is picked.
            if ((rbMinQty.Checked) || (rbPlan.Checked))
            {
                gbObject.Enabled = false;
                gbComps.Enabled = false;
                btnOK.Enabled = true;
            }
            else
            {
                gbObject.Enabled = true;
                gbComps.Enabled = true;
                btnOK.Enabled = false;
            }

            // Only the displayed text and the batch size are reset. objProduct, objKit and
            // objCustomerOrder keep earlier picks and are still copied into the criteria on OK.
            objRef.ObjText = "...";
            numCount.Value = 1;
        }

        // Выбор изделия по кнопке "..."
        private void objRef_EventRefClick()
        {
            // Opens the picker for the active mode. Cancelling returns before OK is enabled.
            if (rbProduct.Checked)
            {
                FormProducts frm = new FormProducts(DB, false, 0);
                if (frm.ShowDialog(this) != DialogResult.OK) return;
                objProduct = frm.SelectedProduct;
                objRef.ObjText = objProduct.Name;
            }

            if (rbKit.Checked)
            {
                FormKits frm = new FormKits(DB, Config);
                if (frm.ShowDialog(this) != DialogResult.OK) return;
                if (frm.SelectedKit == null) return;
                objKit = frm.SelectedKit;
                objRef.ObjText = objKit.Name;
            }

            if (rbClientOrder.Checked)
            {
                FormCustomerOrders frm = new FormCustomerOrders();
                if (frm.ShowDialog(this) != DialogResult.OK) return;
                if (frm.SelectedOrder == null) return;
                objCustomerOrder = frm.SelectedOrder;
                objRef.ObjText = objCustomerOrder.FullName;
            }

            // Reached after a successful pick in the active branch.
            btnOK.Enabled = true;
        }

        // Выбор изделия по кнопке дерева
        private void objRef_EventTreeClick()
        {
            // The structure dialog is opened with a null third argument. Only an OK result
            // replaces objProduct.
            FormProductStruct frm = new FormProductStruct(DB, Config, null);
            if (frm.ShowDialog(this) != DialogResult.OK) return;
            objProduct = frm.SelectedProduct;
            objRef.ObjText = objProduct.Name;
            btnOK.Enabled = true;
        }

        // Выбор критерия отчета
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The designer places these five radio buttons in one group box, so only one of these
            // assignments takes effect.
            if (rbProduct.Checked) _Criteria.VedType = ClassVedPok.eVedType.Product;
            if (rbKit.Checked) _Criteria.VedType = ClassVedPok.eVedType.Order;
            if (rbClientOrder.Checked) _Criteria.VedType = ClassVedPok.eVedType.ClientOrder;
            if (rbMinQty.Checked) _Criteria.VedType = ClassVedPok.eVedType.MinQty;
            if (rbPlan.Checked) _Criteria.VedType = ClassVedPok.eVedType.Plan;
            // All three object fields are written whatever the mode, so consumers must select by
            // VedType.
            _Criteria.Product = objProduct;
            _Criteria.Kit = objKit;
            _Criteria.CustomerOrder = objCustomerOrder;
            _Criteria.Qty = (int)numCount.Value;
            _Criteria.OnlyAbsent = rbOnly.Checked;
            _Criteria.ReservedNotAvailable = cbReserve.Checked;
            _Criteria.OrderedAvailable = cbOrdered.Checked;
            _Criteria.WithSemiGoods = cbSemi.Checked;
            _Criteria.WithAlt = cbAlt.Checked;
            // Subtracting one undoes the leading entry for all providers. Index 0 gives a null
            // Provider.
            if (cbProviders.SelectedIndex > 0)
                _Criteria.Provider = DB.Providers[cbProviders.SelectedIndex - 1];
            else _Criteria.Provider = null;
            _Criteria.OnlyCode = cbOrderCode.Checked;

            // Obj is set only by the store and group pickers, so the casts match the types those
            // dialogs return.
            if (refStore.Obj != null) _Criteria.Store = (ClassStore)refStore.Obj;
            else _Criteria.Store = null;

            if (refGroup.Obj != null) _Criteria.Group = (ClassGroup)refGroup.Obj;
            else _Criteria.Group = null;

            // cbAllLevels and comboDSE are saved regardless of the rbAll or rbOnly choice.
            _Criteria.AllLevels = cbAllLevels.Checked;
            _Criteria.DSE = comboDSE.SelectedIndex;

            DialogResult = DialogResult.OK;
            Close();
        }

        // Смена опции
        private void rbOption_CheckedChanged(object sender, EventArgs e)
        {
            // Choosing all components clears and disables the four sub-options, so they are saved
            // as false. Choosing rbOnly only re-enables them and keeps their values.
            if (rbAll.Checked)
            {
                cbReserve.Checked = false;
                cbOrdered.Checked = false;
                cbSemi.Checked = false;
                cbAlt.Checked = false;

                cbReserve.Enabled = false;
                cbOrdered.Enabled = false;
                cbSemi.Enabled = false;
                cbAlt.Enabled = false;
            }
            else
            {
                cbReserve.Enabled = true;
                cbOrdered.Enabled = true;
                cbSemi.Enabled = true;
                cbAlt.Enabled = true;
            }
        }

        private void refGroup_EventRefClick()
        {
            // An OK result stores the chosen group and shows its Name.
            FormGroup frm = new FormGroup(DB);
            if (frm.ShowDialog(this) != DialogResult.OK) return;
            refGroup.Obj = frm.SelectedGroup;
            refGroup.ObjText = frm.SelectedGroup.Name;
        }

        private void refGroup_EventDelClick()
        {
            // A null Obj makes OK save a null Group. The control then shows the EmptyText that
            // Load set.
            refGroup.Obj = null;
        }

        // Выбор места
        private void refStore_EventRefClick()
        {
            // A null SelectedStore after OK leaves the current store unchanged.
            FormStore frm = new FormStore(DB);
            if (frm.ShowDialog(this) != DialogResult.OK) return;
            if (frm.SelectedStore == null) return;
            refStore.Obj = frm.SelectedStore;
            refStore.ObjText = frm.SelectedStore.FullName;
        }

        // Удалить место
        private void refStore_EventDelClick()
        {
            // A null Obj makes OK save a null Store.
            refStore.Obj = null;
        }

        /// <summary>
        /// Disposes the designer container when called from Dispose(), then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires every event handler. The constructor calls it before
        /// touching any control. rbProduct starts checked, and numCount is limited to 1 through
        /// 9999.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormVedPokFilter));
            this.gbObject = new GroupBox();
            this.objRef = new ControlRefT();
            this.numCount = new NumericUpDown();
            this.lblCount = new Label();
            this.lblObject = new Label();
            this.gbComps = new GroupBox();
            this.comboDSE = new ComboBox();
            this.label1 = new Label();
            this.cbAllLevels = new CheckBox();
            this.cbAlt = new CheckBox();
            this.cbSemi = new CheckBox();
            this.cbOrdered = new CheckBox();
            this.cbReserve = new CheckBox();
            this.rbOnly = new RadioButton();
            this.rbAll = new RadioButton();
            this.groupBox3 = new GroupBox();
            this.cbOrderCode = new CheckBox();
            this.cbProviders = new ComboBox();
            this.groupBox4 = new GroupBox();
            this.rbClientOrder = new RadioButton();
            this.rbPlan = new RadioButton();
            this.rbMinQty = new RadioButton();
            this.rbKit = new RadioButton();
            this.rbProduct = new RadioButton();
            this.btnOK = new Button();
            this.groupBox1 = new GroupBox();
            this.refGroup = new ControlRef();
            this.groupStore = new GroupBox();
            this.refStore = new ControlRef();
            this.gbObject.SuspendLayout();
            ((ISupportInitialize)(this.numCount)).BeginInit();
            this.gbComps.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupStore.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbObject
            // 
            this.gbObject.Controls.Add(this.objRef);
            this.gbObject.Controls.Add(this.numCount);
            this.gbObject.Controls.Add(this.lblCount);
            this.gbObject.Controls.Add(this.lblObject);
            this.gbObject.Location = new Point(13, 150);
            this.gbObject.Name = "gbObject";
            this.gbObject.Size = new Size(305, 100);
            this.gbObject.TabIndex = 9;
            this.gbObject.TabStop = false;
            this.gbObject.Text = "Изделие";
            // 
            // objRef
            // 
            this.objRef.EmptyText = "...";
            this.objRef.Location = new Point(15, 38);
            this.objRef.MaximumSize = new Size(350, 22);
            this.objRef.MinimumSize = new Size(120, 22);
            this.objRef.Name = "objRef";
            this.objRef.Obj = null;
            this.objRef.ObjText = "...";
            this.objRef.Size = new Size(279, 22);
            this.objRef.TabIndex = 4;
            this.objRef.EventRefClick += new ControlRefT.DelegateRefClick(this.objRef_EventRefClick);
            this.objRef.EventTreeClick += new ControlRefT.DelegateTreeClick(this.objRef_EventTreeClick);
            // 
            // numCount
            // 
            this.numCount.Location = new Point(161, 68);
            this.numCount.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numCount.Name = "numCount";
            this.numCount.Size = new Size(51, 20);
            this.numCount.TabIndex = 3;
            this.numCount.TextAlign = HorizontalAlignment.Right;
            this.numCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new Point(12, 70);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new Size(87, 13);
            this.lblCount.TabIndex = 2;
            this.lblCount.Text = "Размер партии:";
            // 
            // lblObject
            // 
            this.lblObject.AutoSize = true;
            this.lblObject.Location = new Point(12, 22);
            this.lblObject.Name = "lblObject";
            this.lblObject.Size = new Size(105, 13);
            this.lblObject.TabIndex = 0;
            this.lblObject.Text = "Выберите изделие:";
            // 
            // gbComps
            // 
            this.gbComps.Controls.Add(this.comboDSE);
            this.gbComps.Controls.Add(this.label1);
            this.gbComps.Controls.Add(this.cbAllLevels);
            this.gbComps.Controls.Add(this.cbAlt);
            this.gbComps.Controls.Add(this.cbSemi);
            this.gbComps.Controls.Add(this.cbOrdered);
            this.gbComps.Controls.Add(this.cbReserve);
            this.gbComps.Controls.Add(this.rbOnly);
            this.gbComps.Controls.Add(this.rbAll);
            this.gbComps.Location = new Point(328, 12);
            this.gbComps.Name = "gbComps";
            this.gbComps.Size = new Size(304, 204);
            this.gbComps.TabIndex = 10;
            this.gbComps.TabStop = false;
            this.gbComps.Text = "Комплектующие";
            // 
            // comboDSE
            // 
            this.comboDSE.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboDSE.FormattingEnabled = true;
            this.comboDSE.Items.AddRange(new object[] {
            "Только компоненты",
            "Только ДСЕ",
            "ДСЕ и компоненты"});
            this.comboDSE.Location = new Point(133, 150);
            this.comboDSE.Name = "comboDSE";
            this.comboDSE.Size = new Size(146, 21);
            this.comboDSE.TabIndex = 22;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(13, 153);
            this.label1.Name = "label1";
            this.label1.Size = new Size(114, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Вид комплектующих:";
            // 
            // cbAllLevels
            // 
            this.cbAllLevels.AutoSize = true;
            this.cbAllLevels.Location = new Point(25, 177);
            this.cbAllLevels.Name = "cbAllLevels";
            this.cbAllLevels.Size = new Size(195, 17);
            this.cbAllLevels.TabIndex = 19;
            this.cbAllLevels.Text = "Все уровни вхождения в изделие";
            this.cbAllLevels.UseVisualStyleBackColor = true;
            // 
            // cbAlt
            // 
            this.cbAlt.AutoSize = true;
            this.cbAlt.Location = new Point(25, 127);
            this.cbAlt.Name = "cbAlt";
            this.cbAlt.Size = new Size(263, 17);
            this.cbAlt.TabIndex = 16;
            this.cbAlt.Text = "Учитывать наличие заменяемых компонентов";
            this.cbAlt.UseVisualStyleBackColor = true;
            // 
            // cbSemi
            // 
            this.cbSemi.AutoSize = true;
            this.cbSemi.Location = new Point(25, 106);
            this.cbSemi.Name = "cbSemi";
            this.cbSemi.Size = new Size(266, 17);
            this.cbSemi.TabIndex = 15;
            this.cbSemi.Text = "Учитывать наличие полуфабрикатов на складе";
            this.cbSemi.UseVisualStyleBackColor = true;
            // 
            // cbOrdered
            // 
            this.cbOrdered.AutoSize = true;
            this.cbOrdered.Location = new Point(25, 85);
            this.cbOrdered.Name = "cbOrdered";
            this.cbOrdered.Size = new Size(262, 17);
            this.cbOrdered.TabIndex = 14;
            this.cbOrdered.Text = "Заказанные компоненты считать доступными";
            this.cbOrdered.UseVisualStyleBackColor = true;
            // 
            // cbReserve
            // 
            this.cbReserve.AutoSize = true;
            this.cbReserve.Location = new Point(25, 65);
            this.cbReserve.Name = "cbReserve";
            this.cbReserve.Size = new Size(263, 17);
            this.cbReserve.TabIndex = 13;
            this.cbReserve.Text = "Компоненты в резерве считать недоступными";
            this.cbReserve.UseVisualStyleBackColor = true;
            // 
            // rbOnly
            // 
            this.rbOnly.AutoSize = true;
            this.rbOnly.Location = new Point(16, 41);
            this.rbOnly.Name = "rbOnly";
            this.rbOnly.Size = new Size(278, 17);
            this.rbOnly.TabIndex = 1;
            this.rbOnly.Text = "Только отсутствующие / недостающие на складе";
            this.rbOnly.UseVisualStyleBackColor = true;
            this.rbOnly.CheckedChanged += new EventHandler(this.rbOption_CheckedChanged);
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Location = new Point(16, 20);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new Size(196, 17);
            this.rbAll.TabIndex = 0;
            this.rbAll.Text = "Все неоходимые комплектующие";
            this.rbAll.UseVisualStyleBackColor = true;
            this.rbAll.CheckedChanged += new EventHandler(this.rbOption_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbOrderCode);
            this.groupBox3.Controls.Add(this.cbProviders);
            this.groupBox3.Location = new Point(13, 256);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(305, 74);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Поставщики";
            // 
            // cbOrderCode
            // 
            this.cbOrderCode.AutoSize = true;
            this.cbOrderCode.Location = new Point(13, 46);
            this.cbOrderCode.Name = "cbOrderCode";
            this.cbOrderCode.Size = new Size(233, 17);
            this.cbOrderCode.TabIndex = 1;
            this.cbOrderCode.Text = "Только компоненты с кодом для заказа";
            this.cbOrderCode.UseVisualStyleBackColor = true;
            // 
            // cbProviders
            // 
            this.cbProviders.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbProviders.FormattingEnabled = true;
            this.cbProviders.Location = new Point(13, 19);
            this.cbProviders.Name = "cbProviders";
            this.cbProviders.Size = new Size(245, 21);
            this.cbProviders.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rbClientOrder);
            this.groupBox4.Controls.Add(this.rbPlan);
            this.groupBox4.Controls.Add(this.rbMinQty);
            this.groupBox4.Controls.Add(this.rbKit);
            this.groupBox4.Controls.Add(this.rbProduct);
            this.groupBox4.Location = new Point(12, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(305, 130);
            this.groupBox4.TabIndex = 12;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Критерий отчета";
            // 
            // rbClientOrder
            // 
            this.rbClientOrder.AutoSize = true;
            this.rbClientOrder.Location = new Point(17, 61);
            this.rbClientOrder.Name = "rbClientOrder";
            this.rbClientOrder.Size = new Size(100, 17);
            this.rbClientOrder.TabIndex = 5;
            this.rbClientOrder.Text = "Заказ клиента";
            this.rbClientOrder.UseVisualStyleBackColor = true;
            this.rbClientOrder.CheckedChanged += new EventHandler(this.rbAny_CheckedChanged);
            // 
            // rbPlan
            // 
            this.rbPlan.AutoSize = true;
            this.rbPlan.Location = new Point(17, 103);
            this.rbPlan.Name = "rbPlan";
            this.rbPlan.Size = new Size(220, 17);
            this.rbPlan.TabIndex = 4;
            this.rbPlan.Text = "Пополнение до плановой потребности";
            this.rbPlan.UseVisualStyleBackColor = true;
            this.rbPlan.CheckedChanged += new EventHandler(this.rbAny_CheckedChanged);
            // 
            // rbMinQty
            // 
            this.rbMinQty.AutoSize = true;
            this.rbMinQty.Location = new Point(17, 82);
            this.rbMinQty.Name = "rbMinQty";
            this.rbMinQty.Size = new Size(219, 17);
            this.rbMinQty.TabIndex = 3;
            this.rbMinQty.Text = "Пополнение до минимального запаса";
            this.rbMinQty.UseVisualStyleBackColor = true;
            this.rbMinQty.CheckedChanged += new EventHandler(this.rbAny_CheckedChanged);
            // 
            // rbKit
            // 
            this.rbKit.AutoSize = true;
            this.rbKit.Location = new Point(17, 40);
            this.rbKit.Name = "rbKit";
            this.rbKit.Size = new Size(157, 17);
            this.rbKit.TabIndex = 2;
            this.rbKit.Text = "Производственный заказ";
            this.rbKit.UseVisualStyleBackColor = true;
            this.rbKit.CheckedChanged += new EventHandler(this.rbAny_CheckedChanged);
            // 
            // rbProduct
            // 
            this.rbProduct.AutoSize = true;
            this.rbProduct.Checked = true;
            this.rbProduct.Location = new Point(17, 19);
            this.rbProduct.Name = "rbProduct";
            this.rbProduct.Size = new Size(69, 17);
            this.rbProduct.TabIndex = 1;
            this.rbProduct.TabStop = true;
            this.rbProduct.Text = "Изделие";
            this.rbProduct.UseVisualStyleBackColor = true;
            this.rbProduct.CheckedChanged += new EventHandler(this.rbAny_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.Image = ((Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new Point(537, 336);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(96, 28);
            this.btnOK.TabIndex = 31;
            this.btnOK.Text = "Применить";
            this.btnOK.TextAlign = ContentAlignment.MiddleRight;
            this.btnOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.refGroup);
            this.groupBox1.Location = new Point(328, 275);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(305, 55);
            this.groupBox1.TabIndex = 32;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Категория";
            // 
            // refGroup
            // 
            this.refGroup.EmptyText = "...";
            this.refGroup.Location = new Point(15, 19);
            this.refGroup.MaximumSize = new Size(320, 22);
            this.refGroup.MinimumSize = new Size(100, 22);
            this.refGroup.Name = "refGroup";
            this.refGroup.Obj = null;
            this.refGroup.ObjText = "...";
            this.refGroup.Size = new Size(276, 22);
            this.refGroup.TabIndex = 38;
            this.refGroup.EventRefClick += new ControlRef.DelegateRefClick(this.refGroup_EventRefClick);
            this.refGroup.EventDelClick += new ControlRef.DelegateDelClick(this.refGroup_EventDelClick);
            // 
            // groupStore
            // 
            this.groupStore.Controls.Add(this.refStore);
            this.groupStore.Location = new Point(328, 218);
            this.groupStore.Name = "groupStore";
            this.groupStore.Size = new Size(305, 55);
            this.groupStore.TabIndex = 33;
            this.groupStore.TabStop = false;
            this.groupStore.Text = "Место хранения";
            // 
            // refStore
            // 
            this.refStore.EmptyText = "...";
            this.refStore.Location = new Point(15, 19);
            this.refStore.MaximumSize = new Size(320, 22);
            this.refStore.MinimumSize = new Size(100, 22);
            this.refStore.Name = "refStore";
            this.refStore.Obj = null;
            this.refStore.ObjText = "...";
            this.refStore.Size = new Size(276, 22);
            this.refStore.TabIndex = 38;
            this.refStore.EventRefClick += new ControlRef.DelegateRefClick(this.refStore_EventRefClick);
            this.refStore.EventDelClick += new ControlRef.DelegateDelClick(this.refStore_EventDelClick);
            // 
            // FormVedPokFilter
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(644, 371);
            this.Controls.Add(this.groupStore);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.gbComps);
            this.Controls.Add(this.gbObject);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormVedPokFilter";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Критерии ведомости покупных";
            this.Load += new EventHandler(this.FormVedPokFilter_Load);
            this.gbObject.ResumeLayout(false);
            this.gbObject.PerformLayout();
            ((ISupportInitialize)(this.numCount)).EndInit();
            this.gbComps.ResumeLayout(false);
            this.gbComps.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupStore.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
