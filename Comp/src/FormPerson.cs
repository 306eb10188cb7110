/*
 * Shows an employee card dialog for the ClassPerson passed to the constructor. On load the
 * person's fields and qualification list are copied into the controls, and Save copies the text
 * fields and checkbox back and closes with OK. Qualification add, edit and delete are written to
 * FormMain.DBase as soon as each sub-dialog is confirmed, independent of Save. Department choice
 * and clearing are also assigned straight to the person object, so the caller sees those changes
 * even if the dialog is cancelled.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Comp
{
	// Карточка Сотрудника

	public class FormPerson : Form
	{
		/// <summary>
		/// The caller's own object, modified in place rather than copied; the Person property
		/// returns this same reference.
		/// </summary>
		private ClassPerson _Person;
		/// <summary>
		/// When set, Add and Save stay disabled and the selection handler keeps Edit and Delete
		/// disabled.
		/// </summary>
		private bool FlagReadOnly;

		private IContainer components;
		private GroupBox groupBox1;
		private Label lblName;
		private TextBox txtLastName;
		private Label lblAlpha;
		internal Button btnOK;
		private TextBox txtFirstName;
		private TextBox txtSecondName;
		private Label label1;
		private GroupBox gbOrderCode;
		private ListBox lstQualifications;
		private Button btnEdit;
		private Button btnDel;
		private TextBox txtPosition;
		private Label label2;
		private Button btnAdd;
		private Label lblDept;
		private TalleLia.ControlRef refDept;
		private CheckBox cbHidden;
		private TextBox txtEmail;
		private Label label3;

		// Объект с данными
		public ClassPerson Person
		{
			get { return _Person; }
		}

		// Конструктор окна
		public FormPerson(ClassPerson objPerson, bool ReadOnly = false)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			ClassLoc.Translate(this);

			// Сохранить полученные параметры
			_Person = objPerson;
			FlagReadOnly = ReadOnly;
		}

		// Загрузка формы
		private void FormPerson_Load(object sender, EventArgs e)
		{
			refDept.EnabledDel = false;
			// A department ID of 0 is treated as no department, so the reference control keeps its
			// designer text.
			if(_Person.Dept.ID != 0)
			{
				refDept.ObjText = _Person.DeptFullName;
			}
			txtLastName.Text = _Person.LastName;
			txtFirstName.Text = _Person.FirstName;
			txtSecondName.Text = _Person.SecondName;
			txtPosition.Text = _Person.Position;
			txtEmail.Text = _Person.Email;
			cbHidden.Checked = _Person.Hidden;
			foreach(ClassPersonPosition x in _Person.PersonPositions)
			{
				// Only the PositionInfo text is stored in the list; Edit and Delete find the
				// record by matching this text, so two entries with equal text resolve to the
				// first one.
				lstQualifications.Items.Add(x.PositionInfo);
			}
			// Both stay off until the selection handler sees a valid index.
			btnEdit.Enabled = false;
			btnDel.Enabled = false;

			if(FlagReadOnly)
			{
				btnAdd.Enabled = false;
				btnOK.Enabled = false;
			}
		}

		// Сохранить
		private void btnOK_Click(object sender, EventArgs e)
		{
			_Person.LastName = txtLastName.Text;
			_Person.FirstName = txtFirstName.Text;
			_Person.SecondName = txtSecondName.Text;
			_Person.Position = txtPosition.Text;
			_Person.Email = txtEmail.Text;
			_Person.Hidden = cbHidden.Checked;

			// The caller checks this result to know that the text fields were copied back.
			DialogResult = DialogResult.OK;
			Close();
		}

		// Изменилась выбранная квалификация
		private void lstQualifications_SelectedIndexChanged(object sender, EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected.
			if(lstQualifications.SelectedIndex >= 0 && !FlagReadOnly)
			{
				btnEdit.Enabled = true;
				btnDel.Enabled = true;
			}
			else
			{
				btnEdit.Enabled = false;
				btnDel.Enabled = false;
			}
		}

		// Добавить квалификацию
		private void btnAdd_Click(object sender, EventArgs e)
		{
			ClassPersonPosition ppos = new ClassPersonPosition();
			// Linking the new record to this person before the dialog opens lets the qualification
			// form and the database call use it.
			ppos.Person = _Person;

			FormQualification Form = new FormQualification(ppos);
			if(Form.ShowDialog(this) == DialogResult.OK)
			{
				// Сохранить
				int id = FormMain.DBase.PersonPositionAdd(ppos);
				// An ID of 0 means the insert failed; then neither the list nor the person's
				// collection is changed.
				if(id != 0)
				{
					// Успешно
					ppos.ID = id;
					lstQualifications.Items.Add(ppos.PositionInfo);

					_Person.PersonPositions.Add(ppos);
				}
				else
				{
					MessageBox.Show(
						ClassLoc.S("Сбой при сохранении") + Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"),
						ClassLoc.S("Карточка квалификации"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning
					);
				}
			}
		}

		// Изменить квалификацию
		private void btnEdit_Click(object sender, EventArgs e)
		{
			// Assumes an item is selected, which the enabled state of this button ensures.
			ClassPersonPosition ppos = _Person.PersonPositions.FirstOrDefault(x => x.PositionInfo == lstQualifications.Items[lstQualifications.SelectedIndex].ToString());
			if(ppos == null)
			{
				return;
			}

			ppos.Person = _Person;
			FormQualification Form = new FormQualification(ppos);
			if(Form.ShowDialog(this) == DialogResult.OK)
			{
				// Сохранить
				if(FormMain.DBase.PersonPositionEdit(ppos))
				{
					// Успешно
					lstQualifications.Items.RemoveAt(lstQualifications.SelectedIndex);
					// The edited entry is re-added at the end of the list, so its position
					// changes.
					lstQualifications.Items.Add(ppos.PositionInfo);
				}
				else
				{
					MessageBox.Show(
						ClassLoc.S("Сбой при сохранении") + Environment.NewLine + ClassLoc.S("Проверьте уникальность данных"),
						ClassLoc.S("Карточка квалификации"),
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning
					);
				}
			}
		}

		// Удалить квалификацию
		private void btnDel_Click(object sender, EventArgs e)
		{
			// Button2 makes No the default, so pressing Enter cancels the deletion.
			if(MessageBox.Show(
				ClassLoc.S("Данные будут удалены без возможности восстановления") + Environment.NewLine + ClassLoc.S("Требуется подтверждение"),
				ClassLoc.S("Удалить"),
				MessageBoxButtons.YesNo,
				MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button2) == DialogResult.No)
			{
				return;
			}

			ClassPersonPosition ppos = _Person.PersonPositions.FirstOrDefault(x => x.PositionInfo == lstQualifications.Items[lstQualifications.SelectedIndex].ToString());
			if(ppos == null)
			{
				return;
			}

			// Удалить квалификацию
			if(!FormMain.DBase.PersonPositionDel(ppos.ID))
			{
				MessageBox.Show(
					ClassLoc.S("Сбой при выполнении"),
					ClassLoc.S("Удалить"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning
				);
			}
			else
			{
				// The list item and the collection entry are removed only after the database
				// delete succeeds.
				lstQualifications.Items.RemoveAt(lstQualifications.SelectedIndex);
				_Person.PersonPositions.Remove(ppos);
			}
		}

		// Выбор подразделения
		private void refDept_EventRefClick()
		{
			FormResources Form = new FormResources();
			if(Form.ShowDialog(this) == DialogResult.OK)
			{
				// Выбрано подразделение
				_Person.Dept = Form.SelectedDept;
				refDept.ObjText = _Person.DeptFullName;
			}
		}

		// Удалить подразделение
		private void refDept_EventDelClick()
		{
			// Replaces the department with a new empty ClassDept right away, independent of Save.
			_Person.Dept = new ClassDept();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets the input limits too: 20 characters for each name part, 30 for position and 50 for
		/// e-mail.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormPerson));
			this.groupBox1 = new GroupBox();
			this.txtEmail = new TextBox();
			this.label3 = new Label();
			this.txtPosition = new TextBox();
			this.label2 = new Label();
			this.txtSecondName = new TextBox();
			this.label1 = new Label();
			this.txtFirstName = new TextBox();
			this.lblName = new Label();
			this.txtLastName = new TextBox();
			this.lblAlpha = new Label();
			this.btnOK = new Button();
			this.gbOrderCode = new GroupBox();
			this.btnAdd = new Button();
			this.btnEdit = new Button();
			this.btnDel = new Button();
			this.lstQualifications = new ListBox();
			this.lblDept = new Label();
			this.refDept = new TalleLia.ControlRef();
			this.cbHidden = new CheckBox();
			this.groupBox1.SuspendLayout();
			this.gbOrderCode.SuspendLayout();
			this.SuspendLayout();
			//
			// groupBox1
			//
			this.groupBox1.Controls.Add(this.txtEmail);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.txtPosition);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txtSecondName);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.txtFirstName);
			this.groupBox1.Controls.Add(this.lblName);
			this.groupBox1.Controls.Add(this.txtLastName);
			this.groupBox1.Controls.Add(this.lblAlpha);
			this.groupBox1.Location = new Point(11, 40);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(276, 156);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			//
			// txtEmail
			//
			this.txtEmail.Location = new Point(91, 123);
			this.txtEmail.MaxLength = 50;
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new Size(170, 20);
			this.txtEmail.TabIndex = 10;
			//
			// label3
			//
			this.label3.AutoSize = true;
			this.label3.Location = new Point(13, 126);
			this.label3.Name = "label3";
			this.label3.Size = new Size(38, 13);
			this.label3.TabIndex = 11;
			this.label3.Text = "E-mail:";
			//
			// txtPosition
			//
			this.txtPosition.Location = new Point(91, 97);
			this.txtPosition.MaxLength = 30;
			this.txtPosition.Name = "txtPosition";
			this.txtPosition.Size = new Size(170, 20);
			this.txtPosition.TabIndex = 8;
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.Location = new Point(13, 100);
			this.label2.Name = "label2";
			this.label2.Size = new Size(68, 13);
			this.label2.TabIndex = 9;
			this.label2.Text = "Должность:";
			//
			// txtSecondName
			//
			this.txtSecondName.Location = new Point(91, 71);
			this.txtSecondName.MaxLength = 20;
			this.txtSecondName.Name = "txtSecondName";
			this.txtSecondName.Size = new Size(170, 20);
			this.txtSecondName.TabIndex = 6;
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new Point(13, 74);
			this.label1.Name = "label1";
			this.label1.Size = new Size(57, 13);
			this.label1.TabIndex = 7;
			this.label1.Text = "Отчество:";
			//
			// txtFirstName
			//
			this.txtFirstName.Location = new Point(91, 46);
			this.txtFirstName.MaxLength = 20;
			this.txtFirstName.Name = "txtFirstName";
			this.txtFirstName.Size = new Size(170, 20);
			this.txtFirstName.TabIndex = 1;
			//
			// lblName
			//
			this.lblName.AutoSize = true;
			this.lblName.Location = new Point(13, 49);
			this.lblName.Name = "lblName";
			this.lblName.Size = new Size(32, 13);
			this.lblName.TabIndex = 5;
			this.lblName.Text = "Имя:";
			//
			// txtLastName
			//
			this.txtLastName.Location = new Point(91, 20);
			this.txtLastName.MaxLength = 20;
			this.txtLastName.Name = "txtLastName";
			this.txtLastName.Size = new Size(170, 20);
			this.txtLastName.TabIndex = 0;
			//
			// lblAlpha
			//
			this.lblAlpha.AutoSize = true;
			this.lblAlpha.Location = new Point(13, 23);
			this.lblAlpha.Name = "lblAlpha";
			this.lblAlpha.Size = new Size(59, 13);
			this.lblAlpha.TabIndex = 2;
			this.lblAlpha.Text = "Фамилия:";
			//
			// btnOK
			//
			this.btnOK.Image = ((Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.Location = new Point(377, 189);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(95, 30);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "Сохранить";
			this.btnOK.TextAlign = ContentAlignment.MiddleRight;
			this.btnOK.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			//
			// gbOrderCode
			//
			this.gbOrderCode.Controls.Add(this.btnAdd);
			this.gbOrderCode.Controls.Add(this.btnEdit);
			this.gbOrderCode.Controls.Add(this.btnDel);
			this.gbOrderCode.Controls.Add(this.lstQualifications);
			this.gbOrderCode.Location = new Point(293, 40);
			this.gbOrderCode.Name = "gbOrderCode";
			this.gbOrderCode.Size = new Size(179, 128);
			this.gbOrderCode.TabIndex = 38;
			this.gbOrderCode.TabStop = false;
			this.gbOrderCode.Text = "Квалификация";
			//
			// btnAdd
			//
			this.btnAdd.Image = ((Image)(resources.GetObject("btnAdd.Image")));
			this.btnAdd.Location = new Point(79, 95);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new Size(30, 23);
			this.btnAdd.TabIndex = 17;
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
			//
			// btnEdit
			//
			this.btnEdit.Image = ((Image)(resources.GetObject("btnEdit.Image")));
			this.btnEdit.Location = new Point(111, 95);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new Size(30, 23);
			this.btnEdit.TabIndex = 15;
			this.btnEdit.UseVisualStyleBackColor = true;
			this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
			//
			// btnDel
			//
			this.btnDel.BackgroundImageLayout = ImageLayout.None;
			this.btnDel.Image = ((Image)(resources.GetObject("btnDel.Image")));
			this.btnDel.Location = new Point(143, 95);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new Size(30, 23);
			this.btnDel.TabIndex = 16;
			this.btnDel.UseVisualStyleBackColor = true;
			this.btnDel.Click += new EventHandler(this.btnDel_Click);
			//
			// lstQualifications
			//
			this.lstQualifications.FormattingEnabled = true;
			this.lstQualifications.Location = new Point(10, 19);
			this.lstQualifications.Name = "lstQualifications";
			this.lstQualifications.Size = new Size(163, 69);
			this.lstQualifications.TabIndex = 0;
			this.lstQualifications.SelectedIndexChanged += new EventHandler(this.lstQualifications_SelectedIndexChanged);
			//
			// lblDept
			//
			this.lblDept.AutoSize = true;
			this.lblDept.Location = new Point(16, 17);
			this.lblDept.Name = "lblDept";
			this.lblDept.Size = new Size(90, 13);
			this.lblDept.TabIndex = 40;
			this.lblDept.Text = "Подразделение:";
			//
			// refDept
			//
			this.refDept.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
			this.refDept.EmptyText = "...";
			this.refDept.ForeColor = SystemColors.ControlText;
			this.refDept.Location = new Point(113, 12);
			this.refDept.MaximumSize = new Size(330, 22);
			this.refDept.MinimumSize = new Size(100, 22);
			this.refDept.Name = "refDept";
			this.refDept.Obj = null;
			this.refDept.ObjText = "...";
			this.refDept.Size = new Size(330, 22);
			this.refDept.TabIndex = 39;
			this.refDept.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.refDept_EventRefClick);
			this.refDept.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.refDept_EventDelClick);
			//
			// cbHidden
			//
			this.cbHidden.AutoSize = true;
			this.cbHidden.Location = new Point(11, 202);
			this.cbHidden.Name = "cbHidden";
			this.cbHidden.Size = new Size(64, 17);
			this.cbHidden.TabIndex = 41;
			this.cbHidden.Text = "Уволен";
			this.cbHidden.UseVisualStyleBackColor = true;
			//
			// FormPerson
			//
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(481, 226);
			this.Controls.Add(this.cbHidden);
			this.Controls.Add(this.lblDept);
			this.Controls.Add(this.refDept);
			this.Controls.Add(this.gbOrderCode);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormPerson";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Карточка сотрудника";
			this.Load += new EventHandler(this.FormPerson_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.gbOrderCode.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
