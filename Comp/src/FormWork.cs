/*
 * A small dialog for editing the name of a work-type object passed in by the caller. Load copies
 * its Name into the text box. The save button writes the text back to the same object and closes
 * with OK, so the caller reads the change from that object or from Work.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Comp
	{
	/// <summary>
	/// Вид работ
	///</summary>
	public class FormWork : Form
		{
		// ДАННЫЕ
		private ClassWork _Work; // вид работ

		// КОМПОНЕНТЫ
		private IContainer components;
		private GroupBox groupBox1;
		private Label lblName;
		internal Button btnOK;
		private TextBox txtName;

		// СВОЙСТВА
		public ClassWork Work { get { return _Work; } }

		// КОНСТРУКТОР
		public FormWork(ClassWork objWork)
			{
			InitializeComponent();
			_Work=objWork;
			ClassLoc.Translate(this);
			}

		// ПРОЦЕДУРЫ
		private void FormWork_Load(object sender, EventArgs e)
			{ // загрузка формы
			txtName.Text=_Work.Name;
			}

		private void btnOK_Click(object sender, EventArgs e)
			{ // сохранить и закрыть
			// The text box caps input at 30 characters, and empty text is stored as it is.
			_Work.Name=txtName.Text;
			DialogResult=DialogResult.OK;
			Close();
			}

		protected override void Dispose(bool disposing)
			{ // освобождение ресурсов
			if(disposing && components!=null) components.Dispose();
			base.Dispose(disposing);
			}

		private void InitializeComponent()
			{ // размещение компонентов формы
			ComponentResourceManager resources=new ComponentResourceManager(typeof(FormWork));
			groupBox1=new GroupBox();
			txtName=new TextBox();
			lblName=new Label();
			btnOK=new Button();
			groupBox1.SuspendLayout();
			SuspendLayout();
			// groupBox1
			groupBox1.Controls.Add(txtName);
			groupBox1.Controls.Add(lblName);
			groupBox1.Location=new Point(11,5);
			groupBox1.Name="groupBox1";
			groupBox1.Size=new Size(357,45);
			groupBox1.TabIndex=1;
			groupBox1.TabStop=false;
			// txtName
			txtName.Location=new Point(117,15);
			txtName.MaxLength=30;
			txtName.Name="txtName";
			txtName.Size=new Size(230,20);
			txtName.TabIndex=1;
			// lblName
			lblName.AutoSize=true;
			lblName.Location=new Point(13,18);
			lblName.Name="lblName";
			lblName.Size=new Size(86,13);
			lblName.TabIndex=5;
			lblName.Text="Наименование:";
			// btnOK
			btnOK.Image=(Image)resources.GetObject("btnOK.Image");
			btnOK.Location=new Point(273,56);
			btnOK.Name="btnOK";
			btnOK.Size=new Size(95,30);
			btnOK.TabIndex=2;
			btnOK.Text="Сохранить";
			btnOK.TextAlign=ContentAlignment.MiddleRight;
			btnOK.TextImageRelation=TextImageRelation.ImageBeforeText;
			btnOK.UseVisualStyleBackColor=true;
			btnOK.Click+=new EventHandler(btnOK_Click);
			// FormWork
			AutoScaleDimensions=new SizeF(6F,13F);
			AutoScaleMode=AutoScaleMode.Font;
			ClientSize=new Size(380,94);
			Controls.Add(btnOK);
			Controls.Add(groupBox1);
			FormBorderStyle=FormBorderStyle.FixedSingle;
			MaximizeBox=false;
			MinimizeBox=false;
			Name="FormWork";
			ShowIcon=false;
			ShowInTaskbar=false;
			StartPosition=FormStartPosition.CenterScreen;
			Text="Вид работ";
			Load+=new EventHandler(FormWork_Load);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			ResumeLayout(false);
			}
		}
	}
