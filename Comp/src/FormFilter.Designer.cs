namespace Comp
{
    partial class FormFilter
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

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbName = new System.Windows.Forms.CheckBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.cbGroup = new System.Windows.Forms.CheckBox();
            this.objRefGroup = new TalleLia.ControlRef();
            this.cbGroupSub = new System.Windows.Forms.CheckBox();
            this.cbStore = new System.Windows.Forms.CheckBox();
            this.objRefStore = new TalleLia.ControlRef();
            this.cbStoreSub = new System.Windows.Forms.CheckBox();
            this.cbSort = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbName);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.cbGroup);
            this.groupBox1.Controls.Add(this.objRefGroup);
            this.groupBox1.Controls.Add(this.cbGroupSub);
            this.groupBox1.Controls.Add(this.cbStore);
            this.groupBox1.Controls.Add(this.objRefStore);
            this.groupBox1.Controls.Add(this.cbStoreSub);
            this.groupBox1.Controls.Add(this.cbSort);
            this.groupBox1.Location = new System.Drawing.Point(7, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(375, 190);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // cbName
            // 
            this.cbName.AutoSize = true;
            this.cbName.Location = new System.Drawing.Point(12, 21);
            this.cbName.Name = "cbName";
            this.cbName.Size = new System.Drawing.Size(110, 17);
            this.cbName.TabIndex = 0;
            this.cbName.Text = "Наименование:";
            this.cbName.UseVisualStyleBackColor = true;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(130, 19);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(230, 20);
            this.txtName.TabIndex = 1;
            // 
            // cbGroup
            // 
            this.cbGroup.AutoSize = true;
            this.cbGroup.Location = new System.Drawing.Point(12, 51);
            this.cbGroup.Name = "cbGroup";
            this.cbGroup.Size = new System.Drawing.Size(110, 17);
            this.cbGroup.TabIndex = 2;
            this.cbGroup.Text = "Категория:";
            this.cbGroup.UseVisualStyleBackColor = true;
            // 
            // objRefGroup
            // 
            this.objRefGroup.EmptyText = "...";
            this.objRefGroup.Location = new System.Drawing.Point(130, 48);
            this.objRefGroup.MaximumSize = new System.Drawing.Size(320, 22);
            this.objRefGroup.MinimumSize = new System.Drawing.Size(100, 22);
            this.objRefGroup.Name = "objRefGroup";
            this.objRefGroup.Obj = null;
            this.objRefGroup.ObjText = "...";
            this.objRefGroup.Size = new System.Drawing.Size(230, 22);
            this.objRefGroup.TabIndex = 3;
            this.objRefGroup.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.objRefGroup_EventRefClick);
            this.objRefGroup.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.objRefGroup_EventDelClick);
            // 
            // cbGroupSub
            // 
            this.cbGroupSub.AutoSize = true;
            this.cbGroupSub.Location = new System.Drawing.Point(130, 76);
            this.cbGroupSub.Name = "cbGroupSub";
            this.cbGroupSub.Size = new System.Drawing.Size(220, 17);
            this.cbGroupSub.TabIndex = 4;
            this.cbGroupSub.Text = "Отображать компоненты подкатегорий";
            this.cbGroupSub.UseVisualStyleBackColor = true;
            // 
            // cbStore
            // 
            this.cbStore.AutoSize = true;
            this.cbStore.Location = new System.Drawing.Point(12, 106);
            this.cbStore.Name = "cbStore";
            this.cbStore.Size = new System.Drawing.Size(110, 17);
            this.cbStore.TabIndex = 5;
            this.cbStore.Text = "Секция:";
            this.cbStore.UseVisualStyleBackColor = true;
            // 
            // objRefStore
            // 
            this.objRefStore.EmptyText = "...";
            this.objRefStore.Location = new System.Drawing.Point(130, 103);
            this.objRefStore.MaximumSize = new System.Drawing.Size(320, 22);
            this.objRefStore.MinimumSize = new System.Drawing.Size(100, 22);
            this.objRefStore.Name = "objRefStore";
            this.objRefStore.Obj = null;
            this.objRefStore.ObjText = "...";
            this.objRefStore.Size = new System.Drawing.Size(230, 22);
            this.objRefStore.TabIndex = 6;
            this.objRefStore.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.objRefStore_EventRefClick);
            this.objRefStore.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.objRefStore_EventDelClick);
            // 
            // cbStoreSub
            // 
            this.cbStoreSub.AutoSize = true;
            this.cbStoreSub.Location = new System.Drawing.Point(130, 131);
            this.cbStoreSub.Name = "cbStoreSub";
            this.cbStoreSub.Size = new System.Drawing.Size(220, 17);
            this.cbStoreSub.TabIndex = 7;
            this.cbStoreSub.Text = "Отображать компоненты в подсекциях";
            this.cbStoreSub.UseVisualStyleBackColor = true;
            // 
            // cbSort
            // 
            this.cbSort.AutoSize = true;
            this.cbSort.Location = new System.Drawing.Point(12, 161);
            this.cbSort.Name = "cbSort";
            this.cbSort.Size = new System.Drawing.Size(180, 17);
            this.cbSort.TabIndex = 8;
            this.cbSort.Text = "Группировать по категориям";
            this.cbSort.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(287, 199);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 30);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Применить";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 238);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFilter";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Параметры фильтра";
            this.Load += new System.EventHandler(this.FormFilter_Load);
            this.Shown += new System.EventHandler(this.FormFilter_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.CheckBox cbGroup;
        private TalleLia.ControlRef objRefGroup;
        private System.Windows.Forms.CheckBox cbGroupSub;
        private System.Windows.Forms.CheckBox cbStore;
        private TalleLia.ControlRef objRefStore;
        private System.Windows.Forms.CheckBox cbStoreSub;
        private System.Windows.Forms.CheckBox cbSort;
        internal System.Windows.Forms.Button btnOK;
    }
}
