/*
 * Edits the date, number, note and linked product of an outgoing document in a dialog. The
 * constructor applies localized captions and keeps the database, config and document. Load fills
 * the controls from the document and creates an empty one if none was passed. The reference
 * control picks a product through FormProduct or clears it. Save writes the controls back into the
 * same ClassDoc, and the caller reads it through SelectedDoc after an OK result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Класс отвечает за окно "Детали документа о расходе".
    /// </summary>
    public class FormDocOut : Form
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label label1;
        private Label lblParam;
        private TextBox txtDoc;
        private Label label2;
        private DateTimePicker dtPicker;
        internal Button btnOK;
        private TextBox txtNote;
        private Label label3;
        private TalleLia.ControlRef objRef;

        // Поля для доступа к объектам и переменным
        private ClassDB DB;
        private ClassConfig Config;
        private ClassDoc _Doc;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDocOut));
            this.groupBox1 = new GroupBox();
            this.txtNote = new TextBox();
            this.label3 = new Label();
            this.label1 = new Label();
            this.lblParam = new Label();
            this.txtDoc = new TextBox();
            this.label2 = new Label();
            this.dtPicker = new DateTimePicker();
            this.btnOK = new Button();
            this.objRef = new TalleLia.ControlRef();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.objRef);
            this.groupBox1.Controls.Add(this.txtNote);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblParam);
            this.groupBox1.Controls.Add(this.txtDoc);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dtPicker);
            this.groupBox1.Location = new Point(11, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(386, 137);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // txtNote
            // 
            this.txtNote.Location = new Point(122, 101);
            this.txtNote.MaxLength = 30;
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new Size(210, 20);
            this.txtNote.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(15, 104);
            this.label3.Name = "label3";
            this.label3.Size = new Size(73, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Примечание:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(15, 27);
            this.label1.Name = "label1";
            this.label1.Size = new Size(93, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Дата накладной:";
            // 
            // lblParam
            // 
            this.lblParam.AutoSize = true;
            this.lblParam.Location = new Point(15, 78);
            this.lblParam.Name = "lblParam";
            this.lblParam.Size = new Size(68, 13);
            this.lblParam.TabIndex = 4;
            this.lblParam.Text = "Поставщик:";
            // 
            // txtDoc
            // 
            this.txtDoc.Location = new Point(122, 49);
            this.txtDoc.Name = "txtDoc";
            this.txtDoc.Size = new Size(90, 20);
            this.txtDoc.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(15, 52);
            this.label2.Name = "label2";
            this.label2.Size = new Size(101, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Номер накладной:";
            // 
            // dtPicker
            // 
            this.dtPicker.Location = new Point(122, 23);
            this.dtPicker.Name = "dtPicker";
            this.dtPicker.Size = new Size(210, 20);
            this.dtPicker.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Image = ((Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new Point(302, 148);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(95, 30);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Сохранить";
            this.btnOK.TextAlign = ContentAlignment.MiddleRight;
            this.btnOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // objRef
            // 
            this.objRef.EmptyText = "...";
            this.objRef.Location = new Point(122, 75);
            this.objRef.MaximumSize = new Size(320, 22);
            this.objRef.MinimumSize = new Size(100, 22);
            this.objRef.Name = "objRef";
            this.objRef.Obj = null;
            this.objRef.ObjText = "...";
            this.objRef.Size = new Size(246, 22);
            this.objRef.TabIndex = 3;
            this.objRef.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.objRef_EventRefClick);
            this.objRef.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.objRef_EventDelClick);
            // 
            // FormDocOut
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(410, 190);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDocOut";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Реквизиты накладной";
            this.Load += new EventHandler(this.FormDocOut_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        
        /// <summary>
        /// Свойство, возвращающее Объект Документа о расходе по которому были внесены изменения.
        /// </summary>
        public ClassDoc SelectedDoc { get { return _Doc; } }

        // Конструктор класса. В качестве аргументов получает информацию о базе данных и конфигурации 
        // также информацию о документах о расходе
        public FormDocOut(ClassDB objDB, ClassConfig objConfig, ClassDoc objDoc)
        {
            InitializeComponent();

            // These lines must come after InitializeComponent, which sets the fixed Russian
            // captions that they overwrite.
            this.Text = ClassLoc.Str("DocumentDetails");
            label1.Text = ClassLoc.Str("Date") + ":";
            label2.Text = ClassLoc.Str("Number") + ":";
            lblParam.Text = ClassLoc.Str("Product") + ":";
            label3.Text = ClassLoc.Str("Note") + ":";
            btnOK.Text = ClassLoc.Str("Save");

            DB = objDB;
            Config = objConfig;
            _Doc = objDoc;
        }
        
        private void FormDocOut_Load(object sender, EventArgs e)
        {
            // With a null document passed in, a new one is created here, and SelectedDoc returns
            // that object.
            if (_Doc == null) _Doc = new ClassDoc();
            dtPicker.Value = _Doc.Data;
            txtDoc.Text = _Doc.DocN;
            // An ID of 0 means no product, and the control keeps its "..." text.
            if (_Doc.Product.ID != 0)
            {
                objRef.ObjText = _Doc.ProductName;
            }
            txtNote.Text  = _Doc.Note;
        }

        private void objRef_EventRefClick()
        {
            FormProduct f = new FormProduct(DB, Config);
            DialogResult d = f.ShowDialog(this);
            // If the product choice is cancelled, the document is left as it was.
            if (d != DialogResult.OK) return;
            _Doc.Product.ID = f.SelectedProduct.ID;
            _Doc.ProductName = f.SelectedProduct.Name;
            objRef.ObjText = _Doc.ProductName;
        }

        private void objRef_EventDelClick()
        {
            // Only the ID is cleared. ProductName and the shown text are left as they are.
            _Doc.Product.ID = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty number keeps the dialog open and saves nothing.
            if (txtDoc.Text.Length == 0)
            {
                MessageBox.Show(ClassLoc.Str("NoDocument"), ClassLoc.Str("Save"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
 
            DialogResult = DialogResult.OK;

            // .Date drops the time part of the picker value.
            _Doc.Data = dtPicker.Value.Date;
            _Doc.DocN = txtDoc.Text;
            _Doc.Note = txtNote.Text;

            Close();
        }
    }
}
