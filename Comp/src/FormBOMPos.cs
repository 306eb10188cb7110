/*
 * Dialog for editing one bill-of-materials position: its reference designation, component,
 * quantity and note, with unit and sequence number shown read-only. The constructor localizes the
 * labels and works on the passed ClassBOM, or on a new one when given null. The Load handler
 * copies its values into the controls. Save writes them back and closes with OK only when no other
 * position in the same Complect list has that designation and component. Callers read the result
 * through Complect.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using TalleLia;

namespace Comp
{
	public class FormBOMPos : Form
	{
		private ClassBOM _Complect;
		public ClassBOM Complect
		{
			get { return _Complect; }
		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblComp;
		private System.Windows.Forms.Label lblQty;
		private System.Windows.Forms.Label lblRefDes;
		internal System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.TextBox txtRefDes;
		private System.Windows.Forms.NumericUpDown numQty;
		private System.Windows.Forms.Label lblNote;
		private TalleLia.ControlRef objRefComp;
		private System.Windows.Forms.TextBox txtNote;
		private System.Windows.Forms.Label lblSN;
		private System.Windows.Forms.TextBox txtSN;
		private System.Windows.Forms.TextBox txtUnit;
		private System.Windows.Forms.Label lblUnit;

		#region ============  Конструктор и деструктор формы стандартные функции  ============
		public FormBOMPos(ClassBOM newComplect)
		{
			InitializeComponent();

			lblSN.Text = ClassLoc.S(152002)+":";
			lblRefDes.Text = ClassLoc.S(125002)+":";
			lblComp.Text = ClassLoc.S(112002)+":";
			lblUnit.Text = ClassLoc.S(401009)+":";
			lblQty.Text = ClassLoc.S(120003)+":";
			lblNote.Text = ClassLoc.S(345004)+":";
			btnSave.Text = ClassLoc.S("Сохранить");

			if (newComplect == null) _Complect = new ClassBOM();
			else _Complect = newComplect;

			ClassLoc.Translate(this);
		}

		private void FormBOMPos_Load(object sender, System.EventArgs e)
		{
			// SN 0 marks a new position, so the field stays blank.
			if (_Complect.SN != 0) txtSN.Text = _Complect.SN.ToString();
			txtRefDes.Text = _Complect.Position;
			// Saving stays disabled until a component is chosen, and the reference control's
			// delete button is turned off so the component cannot be cleared.
			if (_Complect.Comp.ID != 0) objRefComp.ObjText = _Complect.Comp.Name;
			else btnSave.Enabled = false;
			objRefComp.EnabledDel = false;
			txtUnit.Text = _Complect.sUnit;
			// Precision, step and minimum come from shared settings and configuration and are set
			// before Value, since NumericUpDown rejects a value below its Minimum.
			numQty.DecimalPlaces = FormMain.Settings.DecimalPlaces;
			numQty.Increment = FormMain.Conf.Increment;
			numQty.Minimum = FormMain.Conf.MinValue;
			numQty.Value = _Complect.Num;
			txtNote.Text = _Complect.Note;
		}
		#endregion

		private void objRefComp_EventRefClick()
		{
			FormComponents f = new FormComponents(FormMain.DBase, FormMain.Conf, 0, "");
			if (f.ShowDialog(this) == DialogResult.OK)
			{
				// A cancelled dialog or an empty selection leaves the current component unchanged.
				if (f.SelectedComponent == null) return;
				_Complect.Comp = f.SelectedComponent;
				objRefComp.ObjText = _Complect.Comp.Name;
				txtUnit.Text = _Complect.sUnit;
				btnSave.Enabled = true;
			}
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Values are copied into the edited object before the uniqueness check, so they remain
			// on it even when the warning keeps the dialog open.
			_Complect.Position = txtRefDes.Text;
			_Complect.Num = numQty.Value;
			_Complect.Note = txtNote.Text;

			foreach (ClassBOM position in _Complect.Complect)
			{
				// A duplicate is another entry (different SN) with the same component ID and
				// identical designation text. The comparison is exact and case-sensitive, so "R1"
				// and "r1" are different.
				if (position.Position == _Complect.Position && position.Comp.ID == _Complect.Comp.ID && position.SN != _Complect.SN)
				{
					MessageBox.Show(ClassLoc.S("Компонент и его позиционное обозначение должны быть уникальны"),
						ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		protected override void Dispose( bool disposing )
		{
			if(disposing) { if (components != null) components.Dispose(); }
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBOMPos));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtUnit = new System.Windows.Forms.TextBox();
			this.lblUnit = new System.Windows.Forms.Label();
			this.txtSN = new System.Windows.Forms.TextBox();
			this.lblSN = new System.Windows.Forms.Label();
			this.txtNote = new System.Windows.Forms.TextBox();
			this.objRefComp = new TalleLia.ControlRef();
			this.numQty = new System.Windows.Forms.NumericUpDown();
			this.lblNote = new System.Windows.Forms.Label();
			this.txtRefDes = new System.Windows.Forms.TextBox();
			this.lblQty = new System.Windows.Forms.Label();
			this.lblRefDes = new System.Windows.Forms.Label();
			this.lblComp = new System.Windows.Forms.Label();
			this.btnSave = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numQty)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.txtUnit);
			this.groupBox1.Controls.Add(this.lblUnit);
			this.groupBox1.Controls.Add(this.txtSN);
			this.groupBox1.Controls.Add(this.lblSN);
			this.groupBox1.Controls.Add(this.txtNote);
			this.groupBox1.Controls.Add(this.objRefComp);
			this.groupBox1.Controls.Add(this.numQty);
			this.groupBox1.Controls.Add(this.lblNote);
			this.groupBox1.Controls.Add(this.txtRefDes);
			this.groupBox1.Controls.Add(this.lblQty);
			this.groupBox1.Controls.Add(this.lblRefDes);
			this.groupBox1.Controls.Add(this.lblComp);
			this.groupBox1.Location = new System.Drawing.Point(7, 5);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(430, 229);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// txtUnit
			// 
			this.txtUnit.Location = new System.Drawing.Point(110, 133);
			this.txtUnit.Name = "txtUnit";
			this.txtUnit.ReadOnly = true;
			this.txtUnit.Size = new System.Drawing.Size(54, 20);
			this.txtUnit.TabIndex = 29;
			// 
			// lblUnit
			// 
			this.lblUnit.AutoSize = true;
			this.lblUnit.Location = new System.Drawing.Point(13, 136);
			this.lblUnit.Name = "lblUnit";
			this.lblUnit.Size = new System.Drawing.Size(52, 13);
			this.lblUnit.TabIndex = 28;
			this.lblUnit.Text = "Ед. изм.:";
			// 
			// txtSN
			// 
			this.txtSN.Location = new System.Drawing.Point(110, 16);
			this.txtSN.MaxLength = 8;
			this.txtSN.Name = "txtSN";
			this.txtSN.ReadOnly = true;
			this.txtSN.Size = new System.Drawing.Size(54, 20);
			this.txtSN.TabIndex = 27;
			this.txtSN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblSN
			// 
			this.lblSN.AutoSize = true;
			this.lblSN.Location = new System.Drawing.Point(13, 19);
			this.lblSN.Name = "lblSN";
			this.lblSN.Size = new System.Drawing.Size(41, 13);
			this.lblSN.TabIndex = 26;
			this.lblSN.Text = "№ п/п:";
			// 
			// txtNote
			// 
			this.txtNote.Location = new System.Drawing.Point(110, 183);
			this.txtNote.MaxLength = 100;
			this.txtNote.Multiline = true;
			this.txtNote.Name = "txtNote";
			this.txtNote.Size = new System.Drawing.Size(305, 35);
			this.txtNote.TabIndex = 2;
			// 
			// objRefComp
			// 
			this.objRefComp.EmptyText = "...";
			this.objRefComp.Location = new System.Drawing.Point(110, 106);
			this.objRefComp.MaximumSize = new System.Drawing.Size(320, 22);
			this.objRefComp.MinimumSize = new System.Drawing.Size(100, 22);
			this.objRefComp.Name = "objRefComp";
			this.objRefComp.Obj = null;
			this.objRefComp.ObjText = "...";
			this.objRefComp.Size = new System.Drawing.Size(305, 22);
			this.objRefComp.TabIndex = 25;
			this.objRefComp.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.objRefComp_EventRefClick);
			// 
			// numQty
			// 
			this.numQty.DecimalPlaces = 3;
			this.numQty.Location = new System.Drawing.Point(110, 157);
			this.numQty.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.numQty.Name = "numQty";
			this.numQty.Size = new System.Drawing.Size(71, 20);
			this.numQty.TabIndex = 0;
			this.numQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numQty.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// lblNote
			// 
			this.lblNote.AutoSize = true;
			this.lblNote.Location = new System.Drawing.Point(13, 186);
			this.lblNote.Name = "lblNote";
			this.lblNote.Size = new System.Drawing.Size(73, 13);
			this.lblNote.TabIndex = 24;
			this.lblNote.Text = "Примечание:";
			// 
			// txtRefDes
			// 
			this.txtRefDes.Location = new System.Drawing.Point(110, 41);
			this.txtRefDes.MaxLength = 2000;
			this.txtRefDes.Multiline = true;
			this.txtRefDes.Name = "txtRefDes";
			this.txtRefDes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtRefDes.Size = new System.Drawing.Size(305, 59);
			this.txtRefDes.TabIndex = 0;
			// 
			// lblQty
			// 
			this.lblQty.AutoSize = true;
			this.lblQty.Location = new System.Drawing.Point(13, 161);
			this.lblQty.Name = "lblQty";
			this.lblQty.Size = new System.Drawing.Size(44, 13);
			this.lblQty.TabIndex = 8;
			this.lblQty.Text = "Кол-во:";
			// 
			// lblRefDes
			// 
			this.lblRefDes.Location = new System.Drawing.Point(13, 44);
			this.lblRefDes.Name = "lblRefDes";
			this.lblRefDes.Size = new System.Drawing.Size(91, 36);
			this.lblRefDes.TabIndex = 7;
			this.lblRefDes.Text = "Позиционное обозначение:";
			// 
			// lblComp
			// 
			this.lblComp.AutoSize = true;
			this.lblComp.Location = new System.Drawing.Point(13, 110);
			this.lblComp.Name = "lblComp";
			this.lblComp.Size = new System.Drawing.Size(66, 13);
			this.lblComp.TabIndex = 6;
			this.lblComp.Text = "Компонент:";
			// 
			// btnSave
			// 
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.Location = new System.Drawing.Point(339, 240);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(98, 30);
			this.btnSave.TabIndex = 0;
			this.btnSave.Text = "Сохранить";
			this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// FormBOMPos
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(446, 277);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormBOMPos";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Позиция перечня элементов";
			this.Load += new System.EventHandler(this.FormBOMPos_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numQty)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
