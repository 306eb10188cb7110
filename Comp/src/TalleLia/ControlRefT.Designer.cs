namespace TalleLia
{
    partial class ControlRefT
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlRefT));
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnTree = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnRef = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtName
            // 
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtName.ForeColor = System.Drawing.SystemColors.ControlText;
            this.txtName.Location = new System.Drawing.Point(0, 1);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(98, 20);
            this.txtName.TabIndex = 0;
            this.txtName.TabStop = false;
            // 
            // btnTree
            // 
            this.btnTree.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnTree.Image = ((System.Drawing.Image)(resources.GetObject("btnTree.Image")));
            this.btnTree.Location = new System.Drawing.Point(126, -1);
            this.btnTree.Name = "btnTree";
            this.btnTree.Size = new System.Drawing.Size(28, 23);
            this.btnTree.TabIndex = 1;
            this.btnTree.UseVisualStyleBackColor = true;
            this.btnTree.Click += new System.EventHandler(this.btnTree_Click);
            // 
            // btnDel
            // 
            this.btnDel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnDel.Image = ((System.Drawing.Image)(resources.GetObject("btnDel.Image")));
            this.btnDel.Location = new System.Drawing.Point(153, -1);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(28, 23);
            this.btnDel.TabIndex = 2;
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnRef
            // 
            this.btnRef.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnRef.Image = ((System.Drawing.Image)(resources.GetObject("btnRef.Image")));
            this.btnRef.Location = new System.Drawing.Point(99, -1);
            this.btnRef.Name = "btnRef";
            this.btnRef.Size = new System.Drawing.Size(28, 23);
            this.btnRef.TabIndex = 3;
            this.btnRef.UseVisualStyleBackColor = true;
            this.btnRef.Click += new System.EventHandler(this.btnRef_Click);
            // 
            // ControlRefT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRef);
            this.Controls.Add(this.btnDel);
            this.Controls.Add(this.btnTree);
            this.Controls.Add(this.txtName);
            this.MaximumSize = new System.Drawing.Size(350, 22);
            this.MinimumSize = new System.Drawing.Size(120, 22);
            this.Name = "ControlRefT";
            this.Size = new System.Drawing.Size(180, 22);
            this.Load += new System.EventHandler(this.ControlRefT_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public delegate void DelegateRefClick();
        [System.ComponentModel.Category("Special")]
        [System.ComponentModel.Description("Event raised when the Reference button is clicked")]
        public event DelegateRefClick EventRefClick;

        public delegate void DelegateTreeClick();
        [System.ComponentModel.Category("Special")]
        [System.ComponentModel.Description("Event raised when the Tree button is clicked")]
        public event DelegateTreeClick EventTreeClick;

        public delegate void DelegateDelClick();
        [System.ComponentModel.Category("Special")]
        [System.ComponentModel.Description("Event raised when the Delete button is clicked")]
        public event DelegateDelClick EventDelClick;



        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Button btnTree;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnRef;
        private object _Obj;
        private string _EmptyText = "...";

    }
}
