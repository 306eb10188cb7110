using System.Drawing;
using System.Windows.Forms;

namespace Comp
{
	partial class FormServiceOrder
	{
		System.ComponentModel.IContainer components = null;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormServiceOrder));
			groupBox1 = new System.Windows.Forms.GroupBox();
			refContact = new TalleLia.ControlRef();
			label3 = new System.Windows.Forms.Label();
			refStore = new TalleLia.ControlRef();
			label1 = new System.Windows.Forms.Label();
			dtDatePlan = new System.Windows.Forms.DateTimePicker();
			lblDatePlan = new System.Windows.Forms.Label();
			refPerson = new TalleLia.ControlRef();
			label2 = new System.Windows.Forms.Label();
			cbState = new System.Windows.Forms.ComboBox();
			lblStatus = new System.Windows.Forms.Label();
			dtDateFact = new System.Windows.Forms.DateTimePicker();
			lblDateFact = new System.Windows.Forms.Label();
			objRefCustomer = new TalleLia.ControlRef();
			lblCustomer = new System.Windows.Forms.Label();
			txtNote = new System.Windows.Forms.TextBox();
			lblNote = new System.Windows.Forms.Label();
			dtData = new System.Windows.Forms.DateTimePicker();
			txtNumber = new System.Windows.Forms.TextBox();
			lblNumber = new System.Windows.Forms.Label();
			lblData = new System.Windows.Forms.Label();
			btnSave = new System.Windows.Forms.Button();
			groupBox1.SuspendLayout();
			SuspendLayout();
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(refContact);
			groupBox1.Controls.Add(label3);
			groupBox1.Controls.Add(refStore);
			groupBox1.Controls.Add(label1);
			groupBox1.Controls.Add(dtDatePlan);
			groupBox1.Controls.Add(lblDatePlan);
			groupBox1.Controls.Add(refPerson);
			groupBox1.Controls.Add(label2);
			groupBox1.Controls.Add(cbState);
			groupBox1.Controls.Add(lblStatus);
			groupBox1.Controls.Add(dtDateFact);
			groupBox1.Controls.Add(lblDateFact);
			groupBox1.Controls.Add(objRefCustomer);
			groupBox1.Controls.Add(lblCustomer);
			groupBox1.Controls.Add(txtNote);
			groupBox1.Controls.Add(lblNote);
			groupBox1.Controls.Add(dtData);
			groupBox1.Controls.Add(txtNumber);
			groupBox1.Controls.Add(lblNumber);
			groupBox1.Controls.Add(lblData);
			groupBox1.Location = new System.Drawing.Point(7, 5);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(510, 293);
			groupBox1.TabIndex = 0;
			groupBox1.TabStop = false;
			// 
			// refContact
			// 
			refContact.EmptyText = "...";
			refContact.Location = new System.Drawing.Point(118, 99);
			refContact.MaximumSize = new System.Drawing.Size(320, 22);
			refContact.MinimumSize = new System.Drawing.Size(100, 22);
			refContact.Name = "refContact";
			refContact.Obj = null;
			refContact.ObjText = "...";
			refContact.Size = new System.Drawing.Size(320, 22);
			refContact.TabIndex = 47;
			refContact.EventRefClick += refContact_EventRefClick;
			refContact.EventDelClick += refContact_EventDelClick;
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(11, 104);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(96, 13);
			label3.TabIndex = 48;
			label3.Text = "Контактное лицо:";
			// 
			// refStore
			// 
			refStore.EmptyText = "...";
			refStore.Location = new System.Drawing.Point(118, 206);
			refStore.MaximumSize = new System.Drawing.Size(320, 22);
			refStore.MinimumSize = new System.Drawing.Size(100, 22);
			refStore.Name = "refStore";
			refStore.Obj = null;
			refStore.ObjText = "...";
			refStore.Size = new System.Drawing.Size(320, 22);
			refStore.TabIndex = 45;
			refStore.EventRefClick += refStore_EventRefClick;
			refStore.EventDelClick += refStore_EventDelClick;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(11, 211);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(92, 13);
			label1.TabIndex = 46;
			label1.Text = "Место хранения:";
			// 
			// dtDatePlan
			// 
			dtDatePlan.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			dtDatePlan.Location = new System.Drawing.Point(118, 127);
			dtDatePlan.Name = "dtDatePlan";
			dtDatePlan.ShowCheckBox = true;
			dtDatePlan.Size = new System.Drawing.Size(109, 20);
			dtDatePlan.TabIndex = 43;
			// 
			// lblDatePlan
			// 
			lblDatePlan.AutoSize = true;
			lblDatePlan.Location = new System.Drawing.Point(11, 130);
			lblDatePlan.Name = "lblDatePlan";
			lblDatePlan.Size = new System.Drawing.Size(87, 13);
			lblDatePlan.TabIndex = 44;
			lblDatePlan.Text = "Дата плановая:";
			// 
			// refPerson
			// 
			refPerson.EmptyText = "...";
			refPerson.Location = new System.Drawing.Point(118, 178);
			refPerson.MaximumSize = new System.Drawing.Size(320, 22);
			refPerson.MinimumSize = new System.Drawing.Size(100, 22);
			refPerson.Name = "refPerson";
			refPerson.Obj = null;
			refPerson.ObjText = "...";
			refPerson.Size = new System.Drawing.Size(320, 22);
			refPerson.TabIndex = 41;
			refPerson.EventRefClick += refPerson_EventRefClick;
			refPerson.EventDelClick += refPerson_EventDelClick;
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(11, 183);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(63, 13);
			label2.TabIndex = 42;
			label2.Text = "Сотрудник:";
			// 
			// cbState
			// 
			cbState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbState.FormattingEnabled = true;
			cbState.Location = new System.Drawing.Point(118, 260);
			cbState.Name = "cbState";
			cbState.Size = new System.Drawing.Size(109, 21);
			cbState.TabIndex = 35;
			// 
			// lblStatus
			// 
			lblStatus.AutoSize = true;
			lblStatus.Location = new System.Drawing.Point(11, 263);
			lblStatus.Name = "lblStatus";
			lblStatus.Size = new System.Drawing.Size(83, 13);
			lblStatus.TabIndex = 36;
			lblStatus.Text = "Статус заказа:";
			// 
			// dtDateFact
			// 
			dtDateFact.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			dtDateFact.Location = new System.Drawing.Point(118, 153);
			dtDateFact.Name = "dtDateFact";
			dtDateFact.ShowCheckBox = true;
			dtDateFact.Size = new System.Drawing.Size(109, 20);
			dtDateFact.TabIndex = 2;
			// 
			// lblDateFact
			// 
			lblDateFact.AutoSize = true;
			lblDateFact.Location = new System.Drawing.Point(11, 156);
			lblDateFact.Name = "lblDateFact";
			lblDateFact.Size = new System.Drawing.Size(105, 13);
			lblDateFact.TabIndex = 33;
			lblDateFact.Text = "Дата фактическая:";
			// 
			// objRefCustomer
			// 
			objRefCustomer.EmptyText = "...";
			objRefCustomer.Location = new System.Drawing.Point(118, 71);
			objRefCustomer.MaximumSize = new System.Drawing.Size(320, 22);
			objRefCustomer.MinimumSize = new System.Drawing.Size(100, 22);
			objRefCustomer.Name = "objRefCustomer";
			objRefCustomer.Obj = null;
			objRefCustomer.ObjText = "...";
			objRefCustomer.Size = new System.Drawing.Size(320, 22);
			objRefCustomer.TabIndex = 31;
			objRefCustomer.EventRefClick += objRefCustomer_EventRefClick;
			objRefCustomer.EventDelClick += objRefCustomer_EventDelClick;
			// 
			// lblCustomer
			// 
			lblCustomer.AutoSize = true;
			lblCustomer.Location = new System.Drawing.Point(11, 76);
			lblCustomer.Name = "lblCustomer";
			lblCustomer.Size = new System.Drawing.Size(58, 13);
			lblCustomer.TabIndex = 32;
			lblCustomer.Text = "Заказчик:";
			// 
			// txtNote
			// 
			txtNote.Location = new System.Drawing.Point(118, 234);
			txtNote.MaxLength = 100;
			txtNote.Name = "txtNote";
			txtNote.Size = new System.Drawing.Size(383, 20);
			txtNote.TabIndex = 3;
			// 
			// lblNote
			// 
			lblNote.AutoSize = true;
			lblNote.Location = new System.Drawing.Point(11, 237);
			lblNote.Name = "lblNote";
			lblNote.Size = new System.Drawing.Size(73, 13);
			lblNote.TabIndex = 29;
			lblNote.Text = "Примечание:";
			// 
			// dtData
			// 
			dtData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			dtData.Location = new System.Drawing.Point(118, 19);
			dtData.Name = "dtData";
			dtData.Size = new System.Drawing.Size(109, 20);
			dtData.TabIndex = 0;
			// 
			// txtNumber
			// 
			txtNumber.Location = new System.Drawing.Point(118, 45);
			txtNumber.MaxLength = 20;
			txtNumber.Name = "txtNumber";
			txtNumber.Size = new System.Drawing.Size(168, 20);
			txtNumber.TabIndex = 0;
			// 
			// lblNumber
			// 
			lblNumber.AutoSize = true;
			lblNumber.Location = new System.Drawing.Point(11, 48);
			lblNumber.Name = "lblNumber";
			lblNumber.Size = new System.Drawing.Size(83, 13);
			lblNumber.TabIndex = 7;
			lblNumber.Text = "Номер заказа:";
			// 
			// lblData
			// 
			lblData.AutoSize = true;
			lblData.Location = new System.Drawing.Point(11, 22);
			lblData.Name = "lblData";
			lblData.Size = new System.Drawing.Size(75, 13);
			lblData.TabIndex = 6;
			lblData.Text = "Дата заказа:";
			// 
			// btnSave
			// 
			btnSave.Image = (System.Drawing.Image)resources.GetObject("btnSave.Image");
			btnSave.Location = new System.Drawing.Point(419, 304);
			btnSave.Name = "btnSave";
			btnSave.Size = new System.Drawing.Size(98, 30);
			btnSave.TabIndex = 2;
			btnSave.Text = "Сохранить";
			btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			btnSave.UseVisualStyleBackColor = true;
			btnSave.Click += btnSave_Click;
			// 
			// FormServiceOrder
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(528, 340);
			Controls.Add(btnSave);
			Controls.Add(groupBox1);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "FormServiceOrder";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			Text = "Сервисный заказ";
			Load += FormServiceOrder_Load;
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			ResumeLayout(false);
		}
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblData;
		private System.Windows.Forms.Label lblNumber;
		internal System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.TextBox txtNumber;
		private System.Windows.Forms.DateTimePicker dtData;
		private System.Windows.Forms.TextBox txtNote;
		private System.Windows.Forms.Label lblNote;
		private TalleLia.ControlRef objRefCustomer;
		private System.Windows.Forms.Label lblCustomer;
		private System.Windows.Forms.DateTimePicker dtDateFact;
		private System.Windows.Forms.Label lblDateFact;
		private System.Windows.Forms.ComboBox cbState;
		private System.Windows.Forms.Label lblStatus;
		private TalleLia.ControlRef refPerson;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DateTimePicker dtDatePlan;
		private System.Windows.Forms.Label lblDatePlan;
		private TalleLia.ControlRef refStore;
		private System.Windows.Forms.Label label1;
		private TalleLia.ControlRef refContact;
		private System.Windows.Forms.Label label3;
	}
}
