namespace Comp
{
    partial class FormLogFind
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLogFind));
            this.gbPeriod = new System.Windows.Forms.GroupBox();
            this.dtEnd = new System.Windows.Forms.DateTimePicker();
            this.dtBegin = new System.Windows.Forms.DateTimePicker();
            this.lblEnd = new System.Windows.Forms.Label();
            this.lblBegin = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.gbCriteria = new System.Windows.Forms.GroupBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblEvent = new System.Windows.Forms.Label();
            this.lblComp = new System.Windows.Forms.Label();
            this.comboEvent = new System.Windows.Forms.ComboBox();
            this.lblStore = new System.Windows.Forms.Label();
            this.objRefStore = new TalleLia.ControlRef();
            this.objRefUser = new TalleLia.ControlRef();
            this.objRefComp = new TalleLia.ControlRef();
            this.lblDoc = new System.Windows.Forms.Label();
            this.comboDoc = new System.Windows.Forms.ComboBox();
            this.gbPeriod.SuspendLayout();
            this.gbCriteria.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbPeriod
            // 
            this.gbPeriod.Controls.Add(this.dtEnd);
            this.gbPeriod.Controls.Add(this.dtBegin);
            this.gbPeriod.Controls.Add(this.lblEnd);
            this.gbPeriod.Controls.Add(this.lblBegin);
            this.gbPeriod.Location = new System.Drawing.Point(12, 12);
            this.gbPeriod.Name = "gbPeriod";
            this.gbPeriod.Size = new System.Drawing.Size(334, 83);
            this.gbPeriod.TabIndex = 7;
            this.gbPeriod.TabStop = false;
            this.gbPeriod.Text = "Период";
            // 
            // dtEnd
            // 
            this.dtEnd.Location = new System.Drawing.Point(144, 53);
            this.dtEnd.Name = "dtEnd";
            this.dtEnd.Size = new System.Drawing.Size(151, 20);
            this.dtEnd.TabIndex = 1;
            // 
            // dtBegin
            // 
            this.dtBegin.Location = new System.Drawing.Point(144, 27);
            this.dtBegin.Name = "dtBegin";
            this.dtBegin.Size = new System.Drawing.Size(151, 20);
            this.dtBegin.TabIndex = 0;
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new System.Drawing.Point(19, 53);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(110, 13);
            this.lblEnd.TabIndex = 4;
            this.lblEnd.Text = "Окончание периода:";
            // 
            // lblBegin
            // 
            this.lblBegin.AutoSize = true;
            this.lblBegin.Location = new System.Drawing.Point(19, 27);
            this.lblBegin.Name = "lblBegin";
            this.lblBegin.Size = new System.Drawing.Size(92, 13);
            this.lblBegin.TabIndex = 3;
            this.lblBegin.Text = "Начало периода:";
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(251, 277);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(95, 30);
            this.btnSave.TabIndex = 109;
            this.btnSave.Text = "Применить";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // gbCriteria
            // 
            this.gbCriteria.Controls.Add(this.lblDoc);
            this.gbCriteria.Controls.Add(this.comboDoc);
            this.gbCriteria.Controls.Add(this.objRefStore);
            this.gbCriteria.Controls.Add(this.lblStore);
            this.gbCriteria.Controls.Add(this.objRefUser);
            this.gbCriteria.Controls.Add(this.lblUser);
            this.gbCriteria.Controls.Add(this.lblEvent);
            this.gbCriteria.Controls.Add(this.lblComp);
            this.gbCriteria.Controls.Add(this.comboEvent);
            this.gbCriteria.Controls.Add(this.objRefComp);
            this.gbCriteria.Location = new System.Drawing.Point(12, 101);
            this.gbCriteria.Name = "gbCriteria";
            this.gbCriteria.Size = new System.Drawing.Size(334, 170);
            this.gbCriteria.TabIndex = 111;
            this.gbCriteria.TabStop = false;
            this.gbCriteria.Text = "Критерии поиска";
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(12, 136);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(83, 13);
            this.lblUser.TabIndex = 114;
            this.lblUser.Text = "Пользователь:";
            // 
            // lblEvent
            // 
            this.lblEvent.AutoSize = true;
            this.lblEvent.Location = new System.Drawing.Point(12, 26);
            this.lblEvent.Name = "lblEvent";
            this.lblEvent.Size = new System.Drawing.Size(60, 13);
            this.lblEvent.TabIndex = 5;
            this.lblEvent.Text = "Операция:";
            // 
            // lblComp
            // 
            this.lblComp.AutoSize = true;
            this.lblComp.Location = new System.Drawing.Point(11, 81);
            this.lblComp.Name = "lblComp";
            this.lblComp.Size = new System.Drawing.Size(66, 13);
            this.lblComp.TabIndex = 113;
            this.lblComp.Text = "Компонент:";
            // 
            // comboEvent
            // 
            this.comboEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboEvent.FormattingEnabled = true;
            this.comboEvent.Location = new System.Drawing.Point(101, 23);
            this.comboEvent.Name = "comboEvent";
            this.comboEvent.Size = new System.Drawing.Size(166, 21);
            this.comboEvent.TabIndex = 6;
            // 
            // lblStore
            // 
            this.lblStore.AutoSize = true;
            this.lblStore.Location = new System.Drawing.Point(12, 108);
            this.lblStore.Name = "lblStore";
            this.lblStore.Size = new System.Drawing.Size(47, 13);
            this.lblStore.TabIndex = 116;
            this.lblStore.Text = "Секция:";
            // 
            // objRefStore
            // 
            this.objRefStore.EmptyText = "...";
            this.objRefStore.Location = new System.Drawing.Point(101, 105);
            this.objRefStore.MaximumSize = new System.Drawing.Size(320, 22);
            this.objRefStore.MinimumSize = new System.Drawing.Size(100, 22);
            this.objRefStore.Name = "objRefStore";
            this.objRefStore.Obj = null;
            this.objRefStore.ObjText = "...";
            this.objRefStore.Size = new System.Drawing.Size(219, 22);
            this.objRefStore.TabIndex = 117;
            this.objRefStore.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.objRefStore_EventRefClick);
            this.objRefStore.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.objRefStore_EventDelClick);
            // 
            // objRefUser
            // 
            this.objRefUser.EmptyText = "...";
            this.objRefUser.Location = new System.Drawing.Point(101, 133);
            this.objRefUser.MaximumSize = new System.Drawing.Size(320, 22);
            this.objRefUser.MinimumSize = new System.Drawing.Size(100, 22);
            this.objRefUser.Name = "objRefUser";
            this.objRefUser.Obj = null;
            this.objRefUser.ObjText = "...";
            this.objRefUser.Size = new System.Drawing.Size(219, 22);
            this.objRefUser.TabIndex = 115;
            this.objRefUser.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.objRefUser_EventRefClick);
            this.objRefUser.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.objRefUser_EventDelClick);
            // 
            // objRefComp
            // 
            this.objRefComp.EmptyText = "...";
            this.objRefComp.Location = new System.Drawing.Point(101, 77);
            this.objRefComp.MaximumSize = new System.Drawing.Size(320, 22);
            this.objRefComp.MinimumSize = new System.Drawing.Size(100, 22);
            this.objRefComp.Name = "objRefComp";
            this.objRefComp.Obj = null;
            this.objRefComp.ObjText = "...";
            this.objRefComp.Size = new System.Drawing.Size(219, 22);
            this.objRefComp.TabIndex = 112;
            this.objRefComp.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.objRefComp_EventRefClick);
            this.objRefComp.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.objRefComp_EventDelClick);
            // 
            // lblDoc
            // 
            this.lblDoc.AutoSize = true;
            this.lblDoc.Location = new System.Drawing.Point(12, 53);
            this.lblDoc.Name = "lblDoc";
            this.lblDoc.Size = new System.Drawing.Size(61, 13);
            this.lblDoc.TabIndex = 118;
            this.lblDoc.Text = "Документ:";
            // 
            // comboDoc
            // 
            this.comboDoc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDoc.FormattingEnabled = true;
            this.comboDoc.Location = new System.Drawing.Point(101, 50);
            this.comboDoc.Name = "comboDoc";
            this.comboDoc.Size = new System.Drawing.Size(166, 21);
            this.comboDoc.TabIndex = 119;
            // 
            // FormLogFind
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(358, 319);
            this.Controls.Add(this.gbCriteria);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.gbPeriod);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLogFind";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Фильтр выборки";
            this.Load += new System.EventHandler(this.FormLogFind_Load);
            this.gbPeriod.ResumeLayout(false);
            this.gbPeriod.PerformLayout();
            this.gbCriteria.ResumeLayout(false);
            this.gbCriteria.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbPeriod;
        private System.Windows.Forms.DateTimePicker dtEnd;
        private System.Windows.Forms.DateTimePicker dtBegin;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.Label lblBegin;
        internal System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.GroupBox gbCriteria;
        private System.Windows.Forms.Label lblEvent;
        private System.Windows.Forms.ComboBox comboEvent;
        private TalleLia.ControlRef objRefComp;
        private System.Windows.Forms.Label lblComp;
        private System.Windows.Forms.Label lblUser;
        private TalleLia.ControlRef objRefUser;
        private TalleLia.ControlRef objRefStore;
        private System.Windows.Forms.Label lblStore;
        private System.Windows.Forms.Label lblDoc;
        private System.Windows.Forms.ComboBox comboDoc;
    }
}
