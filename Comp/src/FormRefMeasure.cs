/*
 * Dialog for editing the name and check interval of a ClassRefMeasure that the caller passes in.
 * The Load handler copies the object's values into the controls. OK writes them back into that
 * same object and closes with OK, so closing any other way leaves the object unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Comp
{
	public class FormRefMeasure : Form
	{
		private ClassRefMeasure _RefMeasure;

		private IContainer components;
		private GroupBox groupBox1;
		private Label lblName;
		internal Button btnOK;
		private TextBox txtName;
		private Label label1;
		private NumericUpDown numPeriod;

		public ClassRefMeasure RefMeasure
		{
		  get{ return _RefMeasure; }
		}

		public FormRefMeasure(ClassRefMeasure objRefMeasure)
		{
		  InitializeComponent();
		  lblName.Text = ClassLoc.S(114001, "") + ":";
		  btnOK.Text = ClassLoc.S(184005, "");
		  ClassLoc.Translate( this );

		  _RefMeasure = objRefMeasure;
		}

		private void FormRefMeasure_Load(object sender, EventArgs e)
		{
		  txtName.Text = _RefMeasure.Name;
		  // Period must lie between numPeriod's Minimum of 1 and its default Maximum of 100, or
		  // assigning Value throws.
		  numPeriod.Value = _RefMeasure.Period;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
		  _RefMeasure.Name = txtName.Text;
		  // The decimal from the spinner is cast to int; it is always a whole number because
		  // DecimalPlaces is not set and defaults to 0.
		  _RefMeasure.Period = (int)numPeriod.Value;

		  DialogResult = DialogResult.OK;
		  Close();
		}

		protected override void Dispose(bool disposing)
		{
		  if( disposing && components != null )
		  {
		    components.Dispose();
		  }
		  base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
		  var resources = new ComponentResourceManager( typeof( FormRefMeasure ) );
		  this.groupBox1 = new GroupBox();
		  this.numPeriod = new NumericUpDown();
		  this.label1 = new Label();
		  this.txtName = new TextBox();
		  this.lblName = new Label();
		  this.btnOK = new Button();
		  this.groupBox1.SuspendLayout();
		  ((ISupportInitialize)this.numPeriod).BeginInit();
		  this.SuspendLayout();
		  //
		  // groupBox1
		  //
		  this.groupBox1.Controls.Add( this.numPeriod );
		  this.groupBox1.Controls.Add( this.label1 );
		  this.groupBox1.Controls.Add( this.txtName );
		  this.groupBox1.Controls.Add( this.lblName );
		  this.groupBox1.Location = new Point( 11, 5 );
		  this.groupBox1.Name = "groupBox1";
		  this.groupBox1.Size = new Size( 375, 78 );
		  this.groupBox1.TabIndex = 1;
		  this.groupBox1.TabStop = false;
		  //
		  // numPeriod
		  //
		  this.numPeriod.Location = new Point( 313, 45 );
		  this.numPeriod.Minimum = new decimal( new int[] { 1, 0, 0, 0 } );
		  this.numPeriod.Name = "numPeriod";
		  this.numPeriod.Size = new Size( 48, 20 );
		  this.numPeriod.TabIndex = 8;
		  this.numPeriod.TextAlign = HorizontalAlignment.Right;
		  this.numPeriod.Value = new decimal( new int[] { 1, 0, 0, 0 } );
		  //
		  // label1
		  //
		  this.label1.AutoSize = true;
		  this.label1.Location = new Point( 13, 47 );
		  this.label1.Name = "label1";
		  this.label1.Size = new Size( 144, 13 );
		  this.label1.TabIndex = 7;
		  this.label1.Text = "Межповерочный интервал:";
		  //
		  // txtName
		  //
		  this.txtName.Location = new Point( 117, 19 );
		  this.txtName.MaxLength = 40;
		  this.txtName.Name = "txtName";
		  this.txtName.Size = new Size( 244, 20 );
		  this.txtName.TabIndex = 1;
		  //
		  // lblName
		  //
		  this.lblName.AutoSize = true;
		  this.lblName.Location = new Point( 13, 22 );
		  this.lblName.Name = "lblName";
		  this.lblName.Size = new Size( 86, 13 );
		  this.lblName.TabIndex = 5;
		  this.lblName.Text = "Наименование:";
		  //
		  // btnOK
		  //
		  this.btnOK.Image = (Image)resources.GetObject( "btnOK.Image" );
		  this.btnOK.Location = new Point( 291, 89 );
		  this.btnOK.Name = "btnOK";
		  this.btnOK.Size = new Size( 95, 30 );
		  this.btnOK.TabIndex = 2;
		  this.btnOK.Text = "Сохранить";
		  this.btnOK.TextAlign = ContentAlignment.MiddleRight;
		  this.btnOK.TextImageRelation = TextImageRelation.ImageBeforeText;
		  this.btnOK.UseVisualStyleBackColor = true;
		  this.btnOK.Click += new EventHandler( this.btnOK_Click );
		  //
		  // FormRefMeasure
		  //
		  this.AutoScaleDimensions = new SizeF( 6F, 13F );
		  this.AutoScaleMode = AutoScaleMode.Font;
		  this.ClientSize = new Size( 395, 125 );
		  this.Controls.Add( this.btnOK );
		  this.Controls.Add( this.groupBox1 );
		  this.FormBorderStyle = FormBorderStyle.FixedSingle;
		  this.MaximizeBox = false;
		  this.MinimizeBox = false;
		  this.Name = "FormRefMeasure";
		  this.ShowIcon = false;
		  this.ShowInTaskbar = false;
		  this.StartPosition = FormStartPosition.CenterScreen;
		  this.Text = "Средство измерения";
		  this.Load += new EventHandler( this.FormRefMeasure_Load );
		  this.groupBox1.ResumeLayout( false );
		  this.groupBox1.PerformLayout();
		  ((ISupportInitialize)this.numPeriod).EndInit();
		  this.ResumeLayout( false );
		}
	}
}
