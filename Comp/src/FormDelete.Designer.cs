namespace Comp
{
    partial class FormDelete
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
            this.gbAct = new System.Windows.Forms.GroupBox();
            this.lstAct = new System.Windows.Forms.CheckedListBox();
            this.gbRef = new System.Windows.Forms.GroupBox();
            this.lstRef = new System.Windows.Forms.CheckedListBox();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.gbAct.SuspendLayout();
            this.gbRef.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbAct
            // 
            this.gbAct.Controls.Add(this.lstAct);
            this.gbAct.Location = new System.Drawing.Point(7, 3);
            this.gbAct.Name = "gbAct";
            this.gbAct.Size = new System.Drawing.Size(300, 70);
            this.gbAct.TabIndex = 0;
            this.gbAct.TabStop = false;
            this.gbAct.Text = "Актуальные данные";
            // 
            // lstAct
            // 
            this.lstAct.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstAct.CheckOnClick = true;
            this.lstAct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstAct.Name = "lstAct";
            this.lstAct.TabIndex = 0;
            // 
            // gbRef
            // 
            this.gbRef.Controls.Add(this.lstRef);
            this.gbRef.Location = new System.Drawing.Point(7, 79);
            this.gbRef.Name = "gbRef";
            this.gbRef.Size = new System.Drawing.Size(300, 170);
            this.gbRef.TabIndex = 1;
            this.gbRef.TabStop = false;
            this.gbRef.Text = "Справочные данные";
            // 
            // lstRef
            // 
            this.lstRef.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstRef.CheckOnClick = true;
            this.lstRef.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstRef.Name = "lstRef";
            this.lstRef.TabIndex = 0;
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(7, 255);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(95, 30);
            this.btnSelectAll.TabIndex = 2;
            this.btnSelectAll.Text = "Выбрать все";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnClearAll
            // 
            this.btnClearAll.Location = new System.Drawing.Point(108, 255);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(95, 30);
            this.btnClearAll.TabIndex = 3;
            this.btnClearAll.Text = "Очистить";
            this.btnClearAll.UseVisualStyleBackColor = true;
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(212, 255);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(95, 30);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "Удалить";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // FormDelete
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 292);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClearAll);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.gbRef);
            this.Controls.Add(this.gbAct);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDelete";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Удаление данных";
            this.gbAct.ResumeLayout(false);
            this.gbRef.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gbAct;
        private System.Windows.Forms.CheckedListBox lstAct;
        private System.Windows.Forms.GroupBox gbRef;
        private System.Windows.Forms.CheckedListBox lstRef;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnClearAll;
        private System.Windows.Forms.Button btnDelete;
    }
}
