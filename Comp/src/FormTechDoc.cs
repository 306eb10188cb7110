/*
 * Shows a technical document in a modal dialog for editing. Load copies the document's fields into
 * the controls. Save checks that a product, a designation and a name are present, then writes the
 * text fields back and closes with DialogResult.OK. The lookup handlers set the product link
 * directly on the document, so unlike the text fields, a product chosen or cleared stays on the
 * object even if the dialog is closed without saving.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
	/// <summary>
	/// Форма для отображения/ввода конструкторского документа
	/// </summary>
	public class FormTechDoc : Form
	{
        #region Поля

		/// <summary>
		/// Document passed to the constructor and edited in place; SelectedTechDoc returns this
		/// same instance.
		/// </summary>
		private ClassTechDoc _TechDoc;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtDes;
		private System.Windows.Forms.Label lblDes;
        internal Button btnOK;
		private System.Windows.Forms.TextBox txtNote;
		private System.Windows.Forms.Label lblNote;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblProduct;
		private TalleLia.ControlRef refProduct;
        internal Button btnFile;
		private System.Windows.Forms.TextBox txtFile;
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.TextBox txtFormat;
		private System.Windows.Forms.Label lblFormat;

        #endregion Поля

        #region Свойства

        public ClassTechDoc SelectedTechDoc
		{
			get {return _TechDoc;}
		}

        #endregion Свойства

        #region Конструктор

        /// <summary>
        /// objTechDoc is stored without a check, and Load reads objTechDoc.Product.ID, so the
        /// document and its Product must both be non-null before the form is shown.
        /// </summary>
        public FormTechDoc(ClassTechDoc objTechDoc)
		{
			InitializeComponent();
			this.btnOK.Text = ClassLoc.S("Сохранить");
			ClassLoc.Translate(this);
			_TechDoc = objTechDoc;
		}

        #endregion Конструктор

        #region Методы

        /// <summary>
		/// Обработчик события загрузки формы
		/// </summary>
		private void FormTechDoc_Load(object sender, System.EventArgs e)
		{
			// Product ID 0 means no product, and the link then keeps its empty text "...".
			if (_TechDoc.Product.ID != 0)
				refProduct.ObjText = _TechDoc.Product.DisplayName;			
			txtDes.Text = _TechDoc.Des;
			txtName.Text = _TechDoc.Name;
			txtFormat.Text = _TechDoc.Format;			
			txtNote.Text = _TechDoc.Note;
			txtFile.Text = _TechDoc.Path;
		}
		// ---------------------------------------------------------		
		/// <summary>
		/// Обработчик нажатия кнопки Сохранить
		/// </summary>   
		private void btnOK_Click(object sender, System.EventArgs e)
		{
            // Validation stops at the first failure, shows one warning and keeps the form open
            // with nothing written; for example, a missing product is reported even when the
            // designation is also blank.
            if (_TechDoc.Product.ID == 0)
            {
                MessageBox.Show(ClassLoc.S("Не выбрано изделие"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Only empty text fails, so a designation made of spaces passes; format, note and file
            // path are not checked at all.
            if (txtDes.Text.Length == 0)
            {
                MessageBox.Show(ClassLoc.S("Не указано обозначение документа"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (txtName.Text.Length == 0)
            {
                MessageBox.Show(ClassLoc.S("Не указано наименование документа"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Text fields are copied only after all three checks pass.
            _TechDoc.Des = txtDes.Text;
            _TechDoc.Name = txtName.Text;
            _TechDoc.Format = txtFormat.Text;
            _TechDoc.Note = txtNote.Text;
            _TechDoc.Path = txtFile.Text;
            DialogResult = DialogResult.OK;
			Close();
		}
		// ---------------------------------------------------------		
		/// <summary>
		/// Обработчик со справочника с изделиями
		/// </summary>   
		private void refProduct_EventRefClick()
		{
			FormProducts FrmProducts=new FormProducts(FormMain.DBase, false, 0);
			// Any result other than OK leaves the current product unchanged.
			if(FrmProducts.ShowDialog(this)!=DialogResult.OK)
				return;
			_TechDoc.Product=FrmProducts.SelectedProduct;
			refProduct.ObjText=_TechDoc.Product.DisplayName;			
		}
		// ---------------------------------------------------------		
		/// <summary>
		/// Обработчик очистки ссылки со справочника с изделиями
		/// </summary>   
		private void refProduct_EventDelClick()
		{
			// Clearing replaces the document's product with a new ClassProduct right away; Save
			// then accepts the document only if that object's ID is nonzero.
			_TechDoc.Product = new ClassProduct();
		}
		// ---------------------------------------------------------		
		/// <summary>
		/// Обработчик события нажатия на кнопку диалога для выбора файла
		/// </summary>   
		private void btnFile_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog fOpen=new OpenFileDialog();
			// Cancel or a null file name leaves the path unchanged; otherwise the full selected
			// path replaces the text box contents.
			if( fOpen.ShowDialog()==DialogResult.Cancel)
                return;
			if(fOpen.FileName==null)
				return;
			txtFile.Text=fOpen.FileName;
		}

        #endregion Методы

        #region

        /// <summary>
		/// Освобождаем ресурсы
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only when Dispose is called explicitly, not from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

        #endregion Методы
		
		#region Код, автоматически созданный Конструктором форм Windows
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTechDoc));
            groupBox1 = new GroupBox();
            txtName = new TextBox();
            txtFormat = new TextBox();
            lblFormat = new Label();
            btnFile = new Button();
            txtFile = new TextBox();
            lblFile = new Label();
            lblProduct = new Label();
            refProduct = new TalleLia.ControlRef();
            lblName = new Label();
            txtNote = new TextBox();
            lblNote = new Label();
            txtDes = new TextBox();
            lblDes = new Label();
            btnOK = new Button();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(txtName);
            groupBox1.Controls.Add(txtFormat);
            groupBox1.Controls.Add(lblFormat);
            groupBox1.Controls.Add(btnFile);
            groupBox1.Controls.Add(txtFile);
            groupBox1.Controls.Add(lblFile);
            groupBox1.Controls.Add(lblProduct);
            groupBox1.Controls.Add(refProduct);
            groupBox1.Controls.Add(lblName);
            groupBox1.Controls.Add(txtNote);
            groupBox1.Controls.Add(lblNote);
            groupBox1.Controls.Add(txtDes);
            groupBox1.Controls.Add(lblDes);
            groupBox1.Location = new System.Drawing.Point(11, 5);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(451, 190);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            // 
            // txtName
            // 
            txtName.Location = new System.Drawing.Point(109, 73);
            txtName.MaxLength = 50;
            txtName.Name = "txtName";
            txtName.Size = new System.Drawing.Size(275, 20);
            txtName.TabIndex = 1;
            // 
            // txtFormat
            // 
            txtFormat.Location = new System.Drawing.Point(109, 99);
            txtFormat.MaxLength = 4;
            txtFormat.Name = "txtFormat";
            txtFormat.Size = new System.Drawing.Size(61, 20);
            txtFormat.TabIndex = 2;
            // 
            // lblFormat
            // 
            lblFormat.AutoSize = true;
            lblFormat.Location = new System.Drawing.Point(15, 102);
            lblFormat.Name = "lblFormat";
            lblFormat.Size = new System.Drawing.Size(52, 13);
            lblFormat.TabIndex = 47;
            lblFormat.Text = "Формат:";
            // 
            // btnFile
            // 
            btnFile.Image = ((System.Drawing.Image)(resources.GetObject("btnFile.Image")));
            btnFile.Location = new System.Drawing.Point(408, 151);
            btnFile.Name = "btnFile";
            btnFile.Size = new System.Drawing.Size(30, 23);
            btnFile.TabIndex = 5;
            btnFile.UseVisualStyleBackColor = true;
            btnFile.Click += new System.EventHandler(btnFile_Click);
            // 
            // txtFile
            // 
            txtFile.Location = new System.Drawing.Point(109, 153);
            txtFile.MaxLength = 255;
            txtFile.Name = "txtFile";
            txtFile.Size = new System.Drawing.Size(293, 20);
            txtFile.TabIndex = 4;
            // 
            // lblFile
            // 
            lblFile.AutoSize = true;
            lblFile.Location = new System.Drawing.Point(15, 156);
            lblFile.Name = "lblFile";
            lblFile.Size = new System.Drawing.Size(39, 13);
            lblFile.TabIndex = 45;
            lblFile.Text = "Файл:";
            // 
            // lblProduct
            // 
            lblProduct.AutoSize = true;
            lblProduct.Location = new System.Drawing.Point(15, 25);
            lblProduct.Name = "lblProduct";
            lblProduct.Size = new System.Drawing.Size(54, 13);
            lblProduct.TabIndex = 42;
            lblProduct.Text = "Изделие:";
            // 
            // refProduct
            // 
            refProduct.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            refProduct.EmptyText = "...";
            refProduct.ForeColor = System.Drawing.SystemColors.ControlText;
            refProduct.Location = new System.Drawing.Point(109, 20);
            refProduct.MaximumSize = new System.Drawing.Size(330, 22);
            refProduct.MinimumSize = new System.Drawing.Size(100, 22);
            refProduct.Name = "refProduct";
            refProduct.Obj = null;
            refProduct.ObjText = "...";
            refProduct.Size = new System.Drawing.Size(329, 22);
            refProduct.TabIndex = 4;
            refProduct.EventRefClick += refProduct_EventRefClick;
            refProduct.EventDelClick += refProduct_EventDelClick;
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.Location = new System.Drawing.Point(15, 76);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(86, 13);
            lblName.TabIndex = 10;
            lblName.Text = "Наименование:";
            // 
            // txtNote
            // 
            txtNote.Location = new System.Drawing.Point(109, 125);
            txtNote.MaxLength = 20;
            txtNote.Name = "txtNote";
            txtNote.Size = new System.Drawing.Size(123, 20);
            txtNote.TabIndex = 3;
            // 
            // lblNote
            // 
            lblNote.AutoSize = true;
            lblNote.Location = new System.Drawing.Point(15, 128);
            lblNote.Name = "lblNote";
            lblNote.Size = new System.Drawing.Size(73, 13);
            lblNote.TabIndex = 8;
            lblNote.Text = "Примечание:";
            // 
            // txtDes
            // 
            txtDes.Location = new System.Drawing.Point(109, 48);
            txtDes.MaxLength = 30;
            txtDes.Name = "txtDes";
            txtDes.Size = new System.Drawing.Size(184, 20);
            txtDes.TabIndex = 0;
            // 
            // lblDes
            // 
            lblDes.AutoSize = true;
            lblDes.Location = new System.Drawing.Point(15, 52);
            lblDes.Name = "lblDes";
            lblDes.Size = new System.Drawing.Size(77, 13);
            lblDes.TabIndex = 2;
            lblDes.Text = "Обозначение:";
            // 
            // btnOK
            // 
            btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            btnOK.Location = new System.Drawing.Point(367, 201);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(95, 30);
            btnOK.TabIndex = 6;
            btnOK.Text = "Сохранить";
            btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // 
            // FormTechDoc
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(469, 238);
            Controls.Add(btnOK);
            Controls.Add(groupBox1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormTechDoc";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Конструкторский документ";
            Load += FormTechDoc_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);

		}
		#endregion
	}
}
