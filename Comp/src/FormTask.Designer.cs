namespace Comp
{
    partial class FormTask
    {
        private System.ComponentModel.IContainer components = null;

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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblTopic = new System.Windows.Forms.Label();
            this.txtTopic = new System.Windows.Forms.TextBox();
            this.lblKind = new System.Windows.Forms.Label();
            this.cbKind = new System.Windows.Forms.ComboBox();
            this.lblPerson = new System.Windows.Forms.Label();
            this.refPerson = new TalleLia.ControlRef();
            this.lblData = new System.Windows.Forms.Label();
            this.dtData = new System.Windows.Forms.DateTimePicker();
            this.lblDataEnd = new System.Windows.Forms.Label();
            this.dtDataEnd = new System.Windows.Forms.DateTimePicker();
            this.lblPriority = new System.Windows.Forms.Label();
            this.numPriority = new System.Windows.Forms.NumericUpDown();
            this.lblNote = new System.Windows.Forms.Label();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPriority)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.lblTopic);
            this.groupBox1.Controls.Add(this.txtTopic);
            this.groupBox1.Controls.Add(this.lblKind);
            this.groupBox1.Controls.Add(this.cbKind);
            this.groupBox1.Controls.Add(this.lblPerson);
            this.groupBox1.Controls.Add(this.refPerson);
            this.groupBox1.Controls.Add(this.lblData);
            this.groupBox1.Controls.Add(this.dtData);
            this.groupBox1.Controls.Add(this.lblDataEnd);
            this.groupBox1.Controls.Add(this.dtDataEnd);
            this.groupBox1.Controls.Add(this.lblPriority);
            this.groupBox1.Controls.Add(this.numPriority);
            this.groupBox1.Controls.Add(this.lblNote);
            this.groupBox1.Controls.Add(this.txtNote);
            this.groupBox1.Location = new System.Drawing.Point(7, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(414, 273);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 22);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(98, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Наименование:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(122, 19);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(280, 20);
            this.txtName.TabIndex = 1;
            // 
            // lblTopic
            // 
            this.lblTopic.AutoSize = true;
            this.lblTopic.Location = new System.Drawing.Point(12, 48);
            this.lblTopic.Name = "lblTopic";
            this.lblTopic.Size = new System.Drawing.Size(98, 13);
            this.lblTopic.TabIndex = 2;
            this.lblTopic.Text = "Тема:";
            // 
            // txtTopic
            // 
            this.txtTopic.Location = new System.Drawing.Point(122, 45);
            this.txtTopic.Name = "txtTopic";
            this.txtTopic.Size = new System.Drawing.Size(280, 20);
            this.txtTopic.TabIndex = 3;
            // 
            // lblKind
            // 
            this.lblKind.AutoSize = true;
            this.lblKind.Location = new System.Drawing.Point(12, 74);
            this.lblKind.Name = "lblKind";
            this.lblKind.Size = new System.Drawing.Size(98, 13);
            this.lblKind.TabIndex = 4;
            this.lblKind.Text = "Вид:";
            // 
            // cbKind
            // 
            this.cbKind.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbKind.FormattingEnabled = true;
            this.cbKind.Location = new System.Drawing.Point(122, 71);
            this.cbKind.Name = "cbKind";
            this.cbKind.Size = new System.Drawing.Size(280, 20);
            this.cbKind.TabIndex = 5;
            // 
            // lblPerson
            // 
            this.lblPerson.AutoSize = true;
            this.lblPerson.Location = new System.Drawing.Point(12, 100);
            this.lblPerson.Name = "lblPerson";
            this.lblPerson.Size = new System.Drawing.Size(98, 13);
            this.lblPerson.TabIndex = 6;
            this.lblPerson.Text = "Исполнитель:";
            // 
            // refPerson
            // 
            this.refPerson.EmptyText = "...";
            this.refPerson.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refPerson.MinimumSize = new System.Drawing.Size(100, 22);
            this.refPerson.Obj = null;
            this.refPerson.ObjText = "...";
            this.refPerson.EventRefClick += refPerson_EventRefClick;
            this.refPerson.EventDelClick += refPerson_EventDelClick;
            this.refPerson.Location = new System.Drawing.Point(122, 97);
            this.refPerson.Name = "refPerson";
            this.refPerson.Size = new System.Drawing.Size(280, 22);
            this.refPerson.TabIndex = 7;
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(12, 128);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(98, 13);
            this.lblData.TabIndex = 8;
            this.lblData.Text = "Дата:";
            // 
            // dtData
            // 
            this.dtData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtData.Location = new System.Drawing.Point(122, 125);
            this.dtData.Name = "dtData";
            this.dtData.Size = new System.Drawing.Size(100, 20);
            this.dtData.TabIndex = 9;
            // 
            // lblDataEnd
            // 
            this.lblDataEnd.AutoSize = true;
            this.lblDataEnd.Location = new System.Drawing.Point(12, 154);
            this.lblDataEnd.Name = "lblDataEnd";
            this.lblDataEnd.Size = new System.Drawing.Size(98, 13);
            this.lblDataEnd.TabIndex = 10;
            this.lblDataEnd.Text = "Срок:";
            // 
            // dtDataEnd
            // 
            this.dtDataEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtDataEnd.Location = new System.Drawing.Point(122, 151);
            this.dtDataEnd.Name = "dtDataEnd";
            this.dtDataEnd.Size = new System.Drawing.Size(100, 20);
            this.dtDataEnd.TabIndex = 11;
            // 
            // lblPriority
            // 
            this.lblPriority.AutoSize = true;
            this.lblPriority.Location = new System.Drawing.Point(12, 180);
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.Size = new System.Drawing.Size(98, 13);
            this.lblPriority.TabIndex = 12;
            this.lblPriority.Text = "Приоритет:";
            // 
            // numPriority
            // 
            this.numPriority.Maximum = new decimal(new int[] { 10, 0, 0, 0});
            this.numPriority.Minimum = new decimal(new int[] { 1, 0, 0, 0});
            this.numPriority.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPriority.Location = new System.Drawing.Point(122, 177);
            this.numPriority.Name = "numPriority";
            this.numPriority.Size = new System.Drawing.Size(60, 20);
            this.numPriority.TabIndex = 13;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(12, 206);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(98, 13);
            this.lblNote.TabIndex = 14;
            this.lblNote.Text = "Примечание:";
            // 
            // txtNote
            // 
            this.txtNote.Multiline = true;
            this.txtNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtNote.Location = new System.Drawing.Point(122, 203);
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(280, 60);
            this.txtNote.TabIndex = 15;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(326, 282);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Сохранить";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(428, 320);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTask";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Задание";
            this.Load += new System.EventHandler(this.FormTask_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numPriority)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblTopic;
        private System.Windows.Forms.TextBox txtTopic;
        private System.Windows.Forms.Label lblKind;
        private System.Windows.Forms.ComboBox cbKind;
        private System.Windows.Forms.Label lblPerson;
        private TalleLia.ControlRef refPerson;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.DateTimePicker dtData;
        private System.Windows.Forms.Label lblDataEnd;
        private System.Windows.Forms.DateTimePicker dtDataEnd;
        private System.Windows.Forms.Label lblPriority;
        private System.Windows.Forms.NumericUpDown numPriority;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.Button btnOK;
    }
}
