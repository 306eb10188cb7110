/*
 * A dialog for editing a labor resource of an operation, where the caller passes in the object to
 * edit. The constructor stores it. Load copies the position name, level, worker count, percentage
 * and time into the controls. The save button writes them back and closes with OK. The position
 * changes separately: the reference control's click opens a positions dialog and assigns the
 * chosen position to the object at once, so that change stays even if the form closes without
 * saving.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Comp
	{
	/// <summary>
	/// Трудовой ресурс на операцию (вспомогательная форма).
	/// Один из ресурсов, используемых в операции ТП.
	/// Указывается специальность и квалификационная группа (разряд) работника,
	///   а так же количество работников и трудоемкость.
	///</summary>
	public class FormLabor : Form
		{
		// ДАННЫЕ
		private ClassTechProcOp.ClassLabor _Labor; // трудовой ресурс операции

		// КОМПОНЕНТЫ
		private IContainer components;
		private GroupBox groupBox1;
		private Label lblName;
		private Label lblAlpha;
		internal Button btnOK;
		private TextBox txtLevel;
		private TalleLia.ControlRef refPosition;
		private NumericUpDown numQty;
		private Label lblMod;
		private Label label1;
		private Label label2;
		private NumericUpDown numT;
		private Label label9;
		private NumericUpDown numProc;

		// СВОЙСТВА
		public ClassTechProcOp.ClassLabor Labor { get { return _Labor; } }

		// КОНСТРУКТОР
		public FormLabor(ClassTechProcOp.ClassLabor objLabor)
			{
			InitializeComponent();
			ClassLoc.Translate(this);
			_Labor=objLabor;
			}

		// ПРОЦЕДУРЫ
		private void FormLabor_Load(object sender, EventArgs e)
			{ // загрузка формы
			// специальность
			refPosition.EnabledDel=false;
			refPosition.EmptyText="...";
			// _Labor.Position must be non-null when the form loads, since its Name is read here.
			refPosition.ObjText=_Labor.Position.Name;
			txtLevel.Text=_Labor.Level;
			// Setting a NumericUpDown value outside its Minimum..Maximum throws. numQty and
			// numProc keep the default range of 0 to 100 and numT allows 0 to 10000, so the stored
			// values must fall within these ranges.
			numQty.Value=_Labor.Qty;
			numProc.Value=_Labor.Proc;
			numT.Value=_Labor.T;
			}

		private void btnOK_Click(object sender, EventArgs e)
			{ // сохранить и закрыть
			_Labor.Level=txtLevel.Text;
			// The int casts drop any fractional part of the spinner values.
			_Labor.Qty=(int)numQty.Value;
			_Labor.Proc=(int)numProc.Value;
			_Labor.T=numT.Value;
			DialogResult=DialogResult.OK;
			Close();
			}

		private void refPosition_EventRefClick()
			{ // вызов справочника
			FormPositions frm= new FormPositions();
			if(frm.ShowDialog(this)!=DialogResult.OK) return;
			// A null selection leaves the current position untouched, even after an OK result.
			if(frm.SelectedPosition==null) return;
			_Labor.Position=frm.SelectedPosition;
			refPosition.ObjText=_Labor.Position.Name;
			}

		protected override void Dispose(bool disposing)
			{ // освобождение ресурсов
			if(disposing && components!=null) components.Dispose();
			base.Dispose(disposing);
			}

		private void InitializeComponent()
			{ // размещение компонентов формы
			ComponentResourceManager resources=new ComponentResourceManager(typeof(FormLabor));
			groupBox1=new GroupBox();
			numProc=new NumericUpDown();
			label2=new Label();
			numT=new NumericUpDown();
			label9=new Label();
			label1=new Label();
			numQty=new NumericUpDown();
			lblMod=new Label();
			refPosition=new TalleLia.ControlRef();
			txtLevel=new TextBox();
			lblName=new Label();
			lblAlpha=new Label();
			btnOK=new Button();
			groupBox1.SuspendLayout();
			((ISupportInitialize)numProc).BeginInit();
			((ISupportInitialize)numT).BeginInit();
			((ISupportInitialize)numQty).BeginInit();
			SuspendLayout();
			// groupBox1
			groupBox1.Controls.Add(numProc);
			groupBox1.Controls.Add(label2);
			groupBox1.Controls.Add(numT);
			groupBox1.Controls.Add(label9);
			groupBox1.Controls.Add(label1);
			groupBox1.Controls.Add(numQty);
			groupBox1.Controls.Add(lblMod);
			groupBox1.Controls.Add(refPosition);
			groupBox1.Controls.Add(txtLevel);
			groupBox1.Controls.Add(lblName);
			groupBox1.Controls.Add(lblAlpha);
			groupBox1.Location=new Point(11,5);
			groupBox1.Name="groupBox1";
			groupBox1.Size=new Size(491,132);
			groupBox1.TabIndex=1;
			groupBox1.TabStop=false;
			// numProc
			numProc.Increment=0.001M;
			numProc.Location=new Point(173,98);
			numProc.Name="numProc";
			numProc.Size=new Size(48,20);
			numProc.TabIndex=155;
			numProc.TabStop=false;
			numProc.TextAlign=HorizontalAlignment.Right;
			// label2
			label2.AutoSize=true;
			label2.Location=new Point(227,100);
			label2.Name="label2";
			label2.Size=new Size(15,13);
			label2.TabIndex=154;
			label2.Text="%";
			// numT
			numT.DecimalPlaces=3;
			numT.Increment=0.001M;
			numT.Location=new Point(347,98);
			numT.Maximum=10000M;
			numT.Name="numT";
			numT.Size=new Size(77,20);
			numT.TabIndex=150;
			numT.TabStop=false;
			numT.TextAlign=HorizontalAlignment.Right;
			// label9
			label9.AutoSize=true;
			label9.Location=new Point(297,100);
			label9.Name="label9";
			label9.Size=new Size(46,13);
			label9.TabIndex=151;
			label9.Text="Тосн, ч:";
			// label1
			label1.AutoSize=true;
			label1.Location=new Point(13,100);
			label1.Name="label1";
			label1.Size=new Size(154,13);
			label1.TabIndex=27;
			label1.Text="Трудоемкость на работника:";
			// numQty
			numQty.Location=new Point(173,71);
			numQty.Name="numQty";
			numQty.Size=new Size(48,20);
			numQty.TabIndex=24;
			numQty.TextAlign=HorizontalAlignment.Right;
			numQty.Value=1M;
			// lblMod
			lblMod.AutoSize=true;
			lblMod.Location=new Point(13,73);
			lblMod.Name="lblMod";
			lblMod.Size=new Size(131,13);
			lblMod.TabIndex=25;
			lblMod.Text="Количество работников:";
			// refPosition
			refPosition.EmptyText="...";
			refPosition.Location=new Point(173,19);
			refPosition.MaximumSize=new Size(320,22);
			refPosition.MinimumSize=new Size(100,22);
			refPosition.Name="refPosition";
			refPosition.Obj=null;
			refPosition.ObjText="...";
			refPosition.Size=new Size(305,22);
			refPosition.TabIndex=6;
			refPosition.EventRefClick+=new TalleLia.ControlRef.DelegateRefClick(refPosition_EventRefClick);
			// txtLevel
			txtLevel.Location=new Point(173,45);
			txtLevel.MaxLength=10;
			txtLevel.Name="txtLevel";
			txtLevel.Size=new Size(48,20);
			txtLevel.TabIndex=1;
			// lblName
			lblName.AutoSize=true;
			lblName.Location=new Point(13,48);
			lblName.Name="lblName";
			lblName.Size=new Size(124,13);
			lblName.TabIndex=5;
			lblName.Text="Требования к разряду:";
			// lblAlpha
			lblAlpha.AutoSize=true;
			lblAlpha.Location=new Point(13,23);
			lblAlpha.Name="lblAlpha";
			lblAlpha.Size=new Size(153,13);
			lblAlpha.TabIndex=2;
			lblAlpha.Text="Специальность (профессия):";
			// btnOK
			btnOK.Image=(Image)resources.GetObject("btnOK.Image");
			btnOK.Location=new Point(407,143);
			btnOK.Name="btnOK";
			btnOK.Size=new Size(95,30);
			btnOK.TabIndex=2;
			btnOK.Text="Сохранить";
			btnOK.TextAlign=ContentAlignment.MiddleRight;
			btnOK.TextImageRelation=TextImageRelation.ImageBeforeText;
			btnOK.UseVisualStyleBackColor=true;
			btnOK.Click+=new EventHandler(btnOK_Click);
			// FormLabor
			AutoScaleDimensions=new SizeF(6F,13F);
			AutoScaleMode=AutoScaleMode.Font;
			ClientSize=new Size(511,180);
			Controls.Add(btnOK);
			Controls.Add(groupBox1);
			FormBorderStyle=FormBorderStyle.FixedSingle;
			MaximizeBox=false;
			MinimizeBox=false;
			Name="FormLabor";
			ShowIcon=false;
			ShowInTaskbar=false;
			StartPosition=FormStartPosition.CenterScreen;
			Text="Трудовой ресурс на операцию";
			Load+=new EventHandler(FormLabor_Load);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			((ISupportInitialize)numProc).EndInit();
			((ISupportInitialize)numT).EndInit();
			((ISupportInitialize)numQty).EndInit();
			ResumeLayout(false);
			}
		}
	}
