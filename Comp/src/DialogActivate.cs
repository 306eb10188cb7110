/*
 * Shows a small fixed-size dialog with an icon and three read-only text boxes stacked vertically.
 * The constructor builds two numbered instruction texts from ClassLoc.S strings into s1 and s2.
 * The Load handler then puts s1 and s2 into the top and bottom boxes and ClassLic.ActivationCode_2
 * into the centred middle box.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Comp
{
	public class DialogActivate : System.Windows.Forms.Form
	{
		/// <summary>
		/// Heading plus steps 1 and 2; it is built in the constructor and only shown in
		/// DialogActivate_Load.
		/// </summary>
		string s1;
		/// <summary>
		/// Steps 3 to 6; the last step has no trailing newline, so the bottom box ends without a
		/// blank line.
		/// </summary>
		string s2;
	#region Construct
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.TextBox txt1;
		private System.Windows.Forms.TextBox txt2;
		private System.Windows.Forms.TextBox txtCode;
		private System.ComponentModel.Container components = null;

		public DialogActivate()
		{			
			InitializeComponent();


			this.Text = ClassLoc.S(102001); 
			s1 = ClassLoc.S(102002) + ":" + Environment.NewLine;
			s1 = s1 + "1. " + ClassLoc.S(102003) + Environment.NewLine;
			// Step 2 ends with ": " and a newline because txtCode sits directly below txt1 (y 65,
			// between 12 and 95), so the code reads as the value that step introduces.
			s1 = s1 + "2. " + ClassLoc.S(102004) + ": " +System.Environment.NewLine; 
			s2=  "";
			s2 = s2 + "3. " + ClassLoc.S(102005) + Environment.NewLine;
			s2 = s2 + "4. " + ClassLoc.S(102006) + Environment.NewLine;
			s2 = s2 + "5. " + ClassLoc.S(102007) + Environment.NewLine;
			s2 = s2 + "6. " + ClassLoc.S(102008);


		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogActivate));
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.txt1 = new System.Windows.Forms.TextBox();
			this.txt2 = new System.Windows.Forms.TextBox();
			this.txtCode = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(12, 12);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(32, 32);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 2;
			this.pictureBox2.TabStop = false;
			// 
			// txt1
			// 
			this.txt1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txt1.Location = new System.Drawing.Point(63, 12);
			this.txt1.Multiline = true;
			this.txt1.Name = "txt1";
			this.txt1.ReadOnly = true;
			this.txt1.Size = new System.Drawing.Size(462, 51);
			this.txt1.TabIndex = 3;
			this.txt1.TabStop = false;
			this.txt1.Text = "...";
			// 
			// txt2
			// 
			this.txt2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txt2.Location = new System.Drawing.Point(63, 95);
			this.txt2.Multiline = true;
			this.txt2.Name = "txt2";
			this.txt2.ReadOnly = true;
			this.txt2.Size = new System.Drawing.Size(462, 66);
			this.txt2.TabIndex = 4;
			this.txt2.TabStop = false;
			this.txt2.Text = "...";
			// 
			// txtCode
			// 
			this.txtCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.txtCode.Location = new System.Drawing.Point(63, 65);
			this.txtCode.Multiline = true;
			this.txtCode.Name = "txtCode";
			this.txtCode.ReadOnly = true;
			this.txtCode.Size = new System.Drawing.Size(462, 28);
			this.txtCode.TabIndex = 5;
			this.txtCode.TabStop = false;
			this.txtCode.Text = "xxx";
			this.txtCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// DialogActivate
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(540, 175);
			this.Controls.Add(this.txtCode);
			this.Controls.Add(this.txt2);
			this.Controls.Add(this.txt1);
			this.Controls.Add(this.pictureBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormActivate";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Активировать";
			this.Load += new System.EventHandler(this.DialogActivate_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	#endregion

		private void DialogActivate_Load(object sender, System.EventArgs e)
		{
			// Removing the borders lets the read-only boxes read as plain text around the bordered
			// code box.
			this.txt1.BorderStyle = BorderStyle.None;
			this.txt2.BorderStyle = BorderStyle.None;
			this.txt1.Text = s1;
			this.txt2.Text = s2;
			this.txtCode.Text = ClassLic.ActivationCode_2;

		}
	}
}
