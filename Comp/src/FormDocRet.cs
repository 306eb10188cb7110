/*
 * Shows a modal dialog for editing one ClassDoc: its date, number and note, plus references to a
 * production order, a batch, a product, five persons and a set of customer orders. The constructor
 * stores the document and the shared DB and Config, and the Load handler copies the document's
 * values into the controls. Each reference control's pick handler opens a chooser and writes the
 * result into _Doc at once, and its delete handler resets that reference to a new empty object.
 * The date, number and note are copied back only when the OK button passes its check, after which
 * the caller reads SelectedDoc.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    public class FormDocRet : System.Windows.Forms.Form
    {
        /// <summary>
        /// Passed on to the product, product-structure and kit choosers, which need it to build
        /// their lists.
        /// </summary>
        private ClassDB DB;
        private ClassConfig Config;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtDoc;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtPicker;
        private System.Windows.Forms.Label lblParam;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Button btnOK;
        private TalleLia.ControlRef objRefBatch;
        private System.Windows.Forms.Label lblBatch;
        private System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.Label label3;
        private TalleLia.ControlRefT objRefProduct;
        private TalleLia.ControlRef objRefReceived;
        private System.Windows.Forms.Label label5;
        private TalleLia.ControlRef objRefReleased;
        private System.Windows.Forms.Label label4;
        private TalleLia.ControlRef objRefOrder;
        private System.Windows.Forms.Label lblOrder;
        private TalleLia.ControlRef objRefAllowed;
        private System.Windows.Forms.Label label6;
        private TalleLia.ControlRef objRefRequested;
        private System.Windows.Forms.Label label7;
        private TalleLia.ControlRef objRefWhom;
        private System.Windows.Forms.Label label8;
        private TalleLia.ControlRef refCustOrder;
        private System.Windows.Forms.Label label9;

        /// <summary>
        /// Returns the instance that was edited: the one given to the constructor, or the new one
        /// made on Load when that was null.
        /// </summary>
        public ClassDoc SelectedDoc { get { return _Doc; } }
        private ClassDoc _Doc;

        /// <summary>
        /// objDoc may be null; a blank ClassDoc is then made in FormDocRet_Load. ClassLoc.Translate
        /// runs last, after the three texts set here.
        /// </summary>
        public FormDocRet(ClassDB objDB, ClassConfig objConfig, ClassDoc objDoc)
        {
            InitializeComponent();
            label1.Text = ClassLoc.S("Дата") + ":";
            lblBatch.Text = ClassLoc.S(119001, "") + ":";
            btnOK.Text = ClassLoc.S("Сохранить");

            DB = objDB;
            Config = objConfig;
            _Doc = objDoc;

            ClassLoc.Translate(this);
        }

        private void FormDocRet_Load(object sender, EventArgs e)
        {
            // The handlers below all read and write _Doc, so it must not be null once the form is
            // shown.
            if (_Doc == null)
            {
                _Doc = new ClassDoc();
            }

            // Without this flag the picker keeps its default long format.
            if (Config.DateMonthDigit) dtPicker.Format = DateTimePickerFormat.Short;
            dtPicker.Value = _Doc.Data;
            txtDoc.Text = _Doc.DocN;
            txtNote.Text = _Doc.Note;

            // An ID of 0 counts as no reference, so the control keeps its "..." text from
            // InitializeComponent.
            if (_Doc.ProdOrder.ID != 0) objRefOrder.ObjText = _Doc.ProdOrder.Name;
            if (_Doc.Batch.ID != 0) objRefBatch.ObjText = _Doc.Batch.Num;
            // The product is shown here by ProductName, while both product pickers show
            // ProductDisplayName after a choice.
            if (_Doc.Product.ID != 0) objRefProduct.ObjText = _Doc.ProductName;
            if (_Doc.ReleasedPerson.ID != 0) objRefReleased.ObjText = _Doc.ReleasedPersonFIO;
            if (_Doc.ReceivedPerson.ID != 0) objRefReceived.ObjText = _Doc.ReceivedPersonFIO;
            if (_Doc.WhomPerson.ID != 0) objRefWhom.ObjText = _Doc.WhomPersonFIO;
            if (_Doc.RequestedPerson.ID != 0) objRefRequested.ObjText = _Doc.RequestedPersonFIO;
            if (_Doc.AllowedPerson.ID != 0) objRefAllowed.ObjText = _Doc.AllowedPersonFIO;
            // Numbers are joined with ";", so orders numbered 12 and 15 show as "12;15".
            if (_Doc.ClientOrders.Count > 0)
            {
                refCustOrder.ObjText = "";
                foreach (ClassCustomerOrder deal in _Doc.ClientOrders)
                {
                    if (refCustOrder.ObjText != "")
                    {
                        refCustOrder.ObjText += ";";
                    }
                    refCustOrder.ObjText += deal.Number;
                }
            }
        }

        /// <summary>
        /// Flat product list; the selection replaces _Doc.Product straight away, before the form is
        /// saved.
        /// </summary>
        private void objRef_EventRefClick()
        {
            FormProducts frm = new FormProducts(DB, false, 0);
            if (frm.ShowDialog(this) != DialogResult.OK) return;

            _Doc.Product = frm.SelectedProduct;
            objRefProduct.ObjText = _Doc.ProductDisplayName;
        }

        /// <summary>
        /// Tree chooser for the same product field; it gives the same result as the list chooser.
        /// </summary>
        private void objRefProduct_EventTreeClick()
        {
            FormProductStruct frm = new FormProductStruct(DB, Config, null);
            if (frm.ShowDialog(this) != System.Windows.Forms.DialogResult.OK) return;
            _Doc.Product = frm.SelectedProduct;
            objRefProduct.ObjText = _Doc.ProductDisplayName;
        }

        /// <summary>
        /// Resets the document's product only; the control's text is not changed by this handler.
        /// </summary>
        private void objRef_EventDelClick()
        {
            _Doc.Product = new ClassProduct();
        }

        /// <summary>
        /// An empty number stops the save with a warning, leaving the form open and _Doc unchanged
        /// by this handler.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtDoc.Text.Length == 0)
            {
                MessageBox.Show(ClassLoc.S("Не указан номер накладной"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            // Closing a modal form with DialogResult OK lets the caller tell a save from a cancel.
            DialogResult = DialogResult.OK;

            // .Date drops the time part, so 14:30 on a given day is stored as midnight of that
            // day.
            _Doc.Data = dtPicker.Value.Date;
            _Doc.DocN = txtDoc.Text;
            _Doc.Note = txtNote.Text;

            Close();
        }

        /// <summary>
        /// Choosing a batch also replaces the production order and the product with the batch's
        /// own, overwriting any earlier picks.
        /// </summary>
        private void objRefBatch_EventRefClick()
        {
            FormBatches frm = new FormBatches();
            if (frm.ShowDialog(this) != DialogResult.OK) return;

            _Doc.Batch = frm.SelectedBatch;
            _Doc.ProdOrder = _Doc.Batch.ProdOrder;
            _Doc.Product = _Doc.Batch.Product;
            objRefBatch.ObjText = _Doc.Batch.Num;
            // The order text is set only when the batch has a nonzero order ID.
            if (_Doc.ProdOrder.ID != 0) objRefOrder.ObjText = _Doc.ProdOrder.Name;
            objRefProduct.ObjText = _Doc.ProductDisplayName;
        }

        private void objRefBatch_EventDelClick()
        {
            _Doc.Batch = new ClassBatch();
        }

        private void objRefReleased_EventRefClick()
        {
            // The five person fields use the same pattern: pick a person, store it at once and
            // show its FIO text.
            FormPersons frm = new FormPersons();
            if (frm.ShowDialog(this) != DialogResult.OK) return;

            _Doc.ReleasedPerson = frm.SelectedPerson;
            objRefReleased.ObjText = _Doc.ReleasedPersonFIO;
        }

        private void objRefReleased_EventDelClick()
        {
            _Doc.ReleasedPerson = new ClassPerson();
        }

        private void objRefReceived_EventRefClick()
        {
            FormPersons frm = new FormPersons();
            if (frm.ShowDialog(this) != DialogResult.OK) return;

            _Doc.ReceivedPerson = frm.SelectedPerson;
            objRefReceived.ObjText = _Doc.ReceivedPersonFIO;
        }

        private void objRefReceived_EventDelClick()
        {
            _Doc.ReceivedPerson = new ClassPerson();
        }

        private void ObjRefOrder_EventDelClick()
        {
            _Doc.ProdOrder = new ClassKit();
        }

        private void ObjRefOrder_EventRefClick()
        {
            // The kit chooser supplies the value stored as the production order.
            FormKits frm = new FormKits(DB, Config);
            if (frm.ShowDialog(this) != DialogResult.OK) return;

            _Doc.ProdOrder = frm.SelectedKit;
            objRefOrder.ObjText = _Doc.ProdOrder.Name;
        }

        private void objRefAllowed_EventDelClick()
        {
            _Doc.AllowedPerson = new ClassPerson();
        }

        private void objRefAllowed_EventRefClick()
        {
            FormPersons frm = new FormPersons();
            if (frm.ShowDialog(this) != DialogResult.OK) return;

            _Doc.AllowedPerson = frm.SelectedPerson;
            objRefAllowed.ObjText = _Doc.AllowedPersonFIO;
        }

        private void objRefRequested_EventDelClick()
        {
            _Doc.RequestedPerson = new ClassPerson();
        }

        private void objRefRequested_EventRefClick()
        {
            FormPersons frm = new FormPersons();
            if (frm.ShowDialog(this) != DialogResult.OK) return;

            _Doc.RequestedPerson = frm.SelectedPerson;
            objRefRequested.ObjText = _Doc.RequestedPersonFIO;
        }

        private void objRefWhom_EventDelClick()
        {
            _Doc.WhomPerson = new ClassPerson();
        }

        private void objRefWhom_EventRefClick()
        {
            FormPersons frm = new FormPersons();
            if (frm.ShowDialog(this) != DialogResult.OK) return;

            _Doc.WhomPerson = frm.SelectedPerson;
            objRefWhom.ObjText = _Doc.WhomPersonFIO;
        }

        /// <summary>
        /// A confirmed choice replaces the whole list; cancelling the chooser leaves the current
        /// orders as they are.
        /// </summary>
        private void refCustOrder_EventRefClick()
        {
            FormCustomerOrders frm = new FormCustomerOrders();
            if (frm.ShowDialog(this) != DialogResult.OK) return;

            _Doc.ClientOrders.Clear();
            refCustOrder.ObjText = "";

            // The list and the ";"-joined text are rebuilt together in the same loop, so they stay
            // in step.
            foreach (ClassCustomerOrder deal in frm.SelectedOrders)
            {
                _Doc.ClientOrders.Add(deal);
                if (refCustOrder.ObjText != "")
                {
                    refCustOrder.ObjText += ";";
                }
                refCustOrder.ObjText += deal.Number;
            }
        }

        /// <summary>
        /// Empties the document's list of customer orders.
        /// </summary>
        private void refCustOrder_EventDelClick()
        {
            _Doc.ClientOrders.Clear();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the components container when the form is disposed, then lets the base Form do
        /// its own cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and wires each reference control's pick and delete events
        /// to the handlers above. The number box is limited to 20 characters and the note box to
        /// 100. The product control alone also has a tree event.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDocRet));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.refCustOrder = new TalleLia.ControlRef();
            this.label9 = new System.Windows.Forms.Label();
            this.objRefWhom = new TalleLia.ControlRef();
            this.label8 = new System.Windows.Forms.Label();
            this.objRefRequested = new TalleLia.ControlRef();
            this.label7 = new System.Windows.Forms.Label();
            this.objRefAllowed = new TalleLia.ControlRef();
            this.label6 = new System.Windows.Forms.Label();
            this.objRefOrder = new TalleLia.ControlRef();
            this.lblOrder = new System.Windows.Forms.Label();
            this.objRefReceived = new TalleLia.ControlRef();
            this.label5 = new System.Windows.Forms.Label();
            this.objRefReleased = new TalleLia.ControlRef();
            this.label4 = new System.Windows.Forms.Label();
            this.objRefProduct = new TalleLia.ControlRefT();
            this.objRefBatch = new TalleLia.ControlRef();
            this.lblBatch = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblParam = new System.Windows.Forms.Label();
            this.txtDoc = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtPicker = new System.Windows.Forms.DateTimePicker();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.refCustOrder);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.objRefWhom);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.objRefRequested);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.objRefAllowed);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.objRefOrder);
            this.groupBox1.Controls.Add(this.lblOrder);
            this.groupBox1.Controls.Add(this.objRefReceived);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.objRefReleased);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.objRefProduct);
            this.groupBox1.Controls.Add(this.objRefBatch);
            this.groupBox1.Controls.Add(this.lblBatch);
            this.groupBox1.Controls.Add(this.txtNote);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblParam);
            this.groupBox1.Controls.Add(this.txtDoc);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dtPicker);
            this.groupBox1.Location = new System.Drawing.Point(11, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(467, 363);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // refCustOrder
            // 
            this.refCustOrder.EmptyText = "...";
            this.refCustOrder.Location = new System.Drawing.Point(159, 329);
            this.refCustOrder.MaximumSize = new System.Drawing.Size(320, 22);
            this.refCustOrder.MinimumSize = new System.Drawing.Size(100, 22);
            this.refCustOrder.Name = "refCustOrder";
            this.refCustOrder.Obj = null;
            this.refCustOrder.ObjText = "...";
            this.refCustOrder.Size = new System.Drawing.Size(292, 22);
            this.refCustOrder.TabIndex = 46;
            this.refCustOrder.EventRefClick += refCustOrder_EventRefClick;
            this.refCustOrder.EventDelClick += refCustOrder_EventDelClick;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 332);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(116, 13);
            this.label9.TabIndex = 47;
            this.label9.Text = "Заказ(ы) покупателя:";
            // 
            // objRefWhom
            // 
            this.objRefWhom.EmptyText = "...";
            this.objRefWhom.Location = new System.Drawing.Point(159, 245);
            this.objRefWhom.MaximumSize = new System.Drawing.Size(320, 22);
            this.objRefWhom.MinimumSize = new System.Drawing.Size(100, 22);
            this.objRefWhom.Name = "objRefWhom";
            this.objRefWhom.Obj = null;
            this.objRefWhom.ObjText = "...";
            this.objRefWhom.Size = new System.Drawing.Size(264, 22);
            this.objRefWhom.TabIndex = 44;
            this.objRefWhom.EventRefClick += objRefWhom_EventRefClick;
            this.objRefWhom.EventDelClick += objRefWhom_EventDelClick;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 248);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 13);
            this.label8.TabIndex = 45;
            this.label8.Text = "Через кого:";
            // 
            // objRefRequested
            // 
            this.objRefRequested.EmptyText = "...";
            this.objRefRequested.Location = new System.Drawing.Point(159, 273);
            this.objRefRequested.MaximumSize = new System.Drawing.Size(320, 22);
            this.objRefRequested.MinimumSize = new System.Drawing.Size(100, 22);
            this.objRefRequested.Name = "objRefRequested";
            this.objRefRequested.Obj = null;
            this.objRefRequested.ObjText = "...";
            this.objRefRequested.Size = new System.Drawing.Size(264, 22);
            this.objRefRequested.TabIndex = 42;
            this.objRefRequested.EventRefClick += objRefRequested_EventRefClick;
            this.objRefRequested.EventDelClick += objRefRequested_EventDelClick;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 276);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 13);
            this.label7.TabIndex = 43;
            this.label7.Text = "Затребовал:";
            // 
            // objRefAllowed
            // 
            this.objRefAllowed.EmptyText = "...";
            this.objRefAllowed.Location = new System.Drawing.Point(159, 301);
            this.objRefAllowed.MaximumSize = new System.Drawing.Size(320, 22);
            this.objRefAllowed.MinimumSize = new System.Drawing.Size(100, 22);
            this.objRefAllowed.Name = "objRefAllowed";
            this.objRefAllowed.Obj = null;
            this.objRefAllowed.ObjText = "...";
            this.objRefAllowed.Size = new System.Drawing.Size(264, 22);
            this.objRefAllowed.TabIndex = 40;
            this.objRefAllowed.EventRefClick += objRefAllowed_EventRefClick;
            this.objRefAllowed.EventDelClick += objRefAllowed_EventDelClick;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 304);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 13);
            this.label6.TabIndex = 41;
            this.label6.Text = "Разрешил:";
            // 
            // objRefOrder
            // 
            this.objRefOrder.EmptyText = "...";
            this.objRefOrder.Location = new System.Drawing.Point(159, 108);
            this.objRefOrder.MaximumSize = new System.Drawing.Size(320, 22);
            this.objRefOrder.MinimumSize = new System.Drawing.Size(100, 22);
            this.objRefOrder.Name = "objRefOrder";
            this.objRefOrder.Obj = null;
            this.objRefOrder.ObjText = "...";
            this.objRefOrder.Size = new System.Drawing.Size(264, 22);
            this.objRefOrder.TabIndex = 3;
            this.objRefOrder.EventRefClick += ObjRefOrder_EventRefClick;
            this.objRefOrder.EventDelClick += ObjRefOrder_EventDelClick;
            // 
            // lblOrder
            // 
            this.lblOrder.AutoSize = true;
            this.lblOrder.Location = new System.Drawing.Point(15, 111);
            this.lblOrder.Name = "lblOrder";
            this.lblOrder.Size = new System.Drawing.Size(142, 13);
            this.lblOrder.TabIndex = 39;
            this.lblOrder.Text = "Производственный заказ:";
            // 
            // objRefReceived
            // 
            this.objRefReceived.EmptyText = "...";
            this.objRefReceived.Location = new System.Drawing.Point(159, 217);
            this.objRefReceived.MaximumSize = new System.Drawing.Size(320, 22);
            this.objRefReceived.MinimumSize = new System.Drawing.Size(100, 22);
            this.objRefReceived.Name = "objRefReceived";
            this.objRefReceived.Obj = null;
            this.objRefReceived.ObjText = "...";
            this.objRefReceived.Size = new System.Drawing.Size(264, 22);
            this.objRefReceived.TabIndex = 7;
            this.objRefReceived.EventRefClick += objRefReceived_EventRefClick;
            this.objRefReceived.EventDelClick += objRefReceived_EventDelClick;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 220);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 13);
            this.label5.TabIndex = 37;
            this.label5.Text = "Получил:";
            // 
            // objRefReleased
            // 
            this.objRefReleased.EmptyText = "...";
            this.objRefReleased.Location = new System.Drawing.Point(159, 189);
            this.objRefReleased.MaximumSize = new System.Drawing.Size(320, 22);
            this.objRefReleased.MinimumSize = new System.Drawing.Size(100, 22);
            this.objRefReleased.Name = "objRefReleased";
            this.objRefReleased.Obj = null;
            this.objRefReleased.ObjText = "...";
            this.objRefReleased.Size = new System.Drawing.Size(264, 22);
            this.objRefReleased.TabIndex = 6;
            this.objRefReleased.EventRefClick += objRefReleased_EventRefClick;
            this.objRefReleased.EventDelClick += objRefReleased_EventDelClick;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 193);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 13);
            this.label4.TabIndex = 35;
            this.label4.Text = "Отпустил:";
            // 
            // objRefProduct
            // 
            this.objRefProduct.EmptyText = "...";
            this.objRefProduct.Location = new System.Drawing.Point(159, 162);
            this.objRefProduct.MaximumSize = new System.Drawing.Size(350, 22);
            this.objRefProduct.MinimumSize = new System.Drawing.Size(120, 22);
            this.objRefProduct.Name = "objRefProduct";
            this.objRefProduct.Obj = null;
            this.objRefProduct.ObjText = "...";
            this.objRefProduct.Size = new System.Drawing.Size(292, 22);
            this.objRefProduct.TabIndex = 5;
            this.objRefProduct.EventRefClick += objRef_EventRefClick;
            this.objRefProduct.EventTreeClick += objRefProduct_EventTreeClick;
            this.objRefProduct.EventDelClick += objRef_EventDelClick;
            // 
            // objRefBatch
            // 
            this.objRefBatch.EmptyText = "...";
            this.objRefBatch.Location = new System.Drawing.Point(159, 134);
            this.objRefBatch.MaximumSize = new System.Drawing.Size(320, 22);
            this.objRefBatch.MinimumSize = new System.Drawing.Size(100, 22);
            this.objRefBatch.Name = "objRefBatch";
            this.objRefBatch.Obj = null;
            this.objRefBatch.ObjText = "...";
            this.objRefBatch.Size = new System.Drawing.Size(264, 22);
            this.objRefBatch.TabIndex = 4;
            this.objRefBatch.EventRefClick += objRefBatch_EventRefClick;
            this.objRefBatch.EventDelClick += objRefBatch_EventDelClick;
            // 
            // lblBatch
            // 
            this.lblBatch.AutoSize = true;
            this.lblBatch.Location = new System.Drawing.Point(15, 138);
            this.lblBatch.Name = "lblBatch";
            this.lblBatch.Size = new System.Drawing.Size(47, 13);
            this.lblBatch.TabIndex = 10;
            this.lblBatch.Text = "Партия:";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(159, 71);
            this.txtNote.MaxLength = 100;
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(292, 31);
            this.txtNote.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Основание:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Дата накладной:";
            // 
            // lblParam
            // 
            this.lblParam.AutoSize = true;
            this.lblParam.Location = new System.Drawing.Point(15, 165);
            this.lblParam.Name = "lblParam";
            this.lblParam.Size = new System.Drawing.Size(54, 13);
            this.lblParam.TabIndex = 4;
            this.lblParam.Text = "Изделие:";
            // 
            // txtDoc
            // 
            this.txtDoc.Location = new System.Drawing.Point(159, 44);
            this.txtDoc.MaxLength = 20;
            this.txtDoc.Name = "txtDoc";
            this.txtDoc.Size = new System.Drawing.Size(146, 20);
            this.txtDoc.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Номер накладной:";
            // 
            // dtPicker
            // 
            this.dtPicker.Location = new System.Drawing.Point(159, 18);
            this.dtPicker.Name = "dtPicker";
            this.dtPicker.Size = new System.Drawing.Size(210, 20);
            this.dtPicker.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(383, 374);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 30);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Сохранить";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormDocRet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(486, 410);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDocRet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Реквизиты возвратной накладной";
            this.Load += new System.EventHandler(this.FormDocRet_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
