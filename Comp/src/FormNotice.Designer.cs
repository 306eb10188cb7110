namespace Comp
{
    partial class FormNotice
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
            this.lblEvent = new System.Windows.Forms.Label();
            this.cbEvent = new System.Windows.Forms.ComboBox();
            this.lblTopic = new System.Windows.Forms.Label();
            this.txtTopic = new System.Windows.Forms.TextBox();
            this.lblBody = new System.Windows.Forms.Label();
            this.txtBody = new System.Windows.Forms.TextBox();
            this.lblTo = new System.Windows.Forms.Label();
            this.refTo = new TalleLia.ControlRef();
            this.lblCc = new System.Windows.Forms.Label();
            this.refCc = new TalleLia.ControlRef();
            this.lblBcc = new System.Windows.Forms.Label();
            this.refBcc = new TalleLia.ControlRef();
            this.lblAttachment = new System.Windows.Forms.Label();
            this.refAttachment = new TalleLia.ControlRef();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblEvent);
            this.groupBox1.Controls.Add(this.cbEvent);
            this.groupBox1.Controls.Add(this.lblTopic);
            this.groupBox1.Controls.Add(this.txtTopic);
            this.groupBox1.Controls.Add(this.lblBody);
            this.groupBox1.Controls.Add(this.txtBody);
            this.groupBox1.Controls.Add(this.lblTo);
            this.groupBox1.Controls.Add(this.refTo);
            this.groupBox1.Controls.Add(this.lblCc);
            this.groupBox1.Controls.Add(this.refCc);
            this.groupBox1.Controls.Add(this.lblBcc);
            this.groupBox1.Controls.Add(this.refBcc);
            this.groupBox1.Controls.Add(this.lblAttachment);
            this.groupBox1.Controls.Add(this.refAttachment);
            this.groupBox1.Location = new System.Drawing.Point(7, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(434, 273);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lblEvent
            // 
            this.lblEvent.AutoSize = true;
            this.lblEvent.Location = new System.Drawing.Point(12, 22);
            this.lblEvent.Name = "lblEvent";
            this.lblEvent.Size = new System.Drawing.Size(98, 13);
            this.lblEvent.TabIndex = 0;
            this.lblEvent.Text = "Событие:";
            // 
            // cbEvent
            // 
            this.cbEvent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEvent.FormattingEnabled = true;
            this.cbEvent.Location = new System.Drawing.Point(122, 19);
            this.cbEvent.Name = "cbEvent";
            this.cbEvent.Size = new System.Drawing.Size(300, 20);
            this.cbEvent.TabIndex = 1;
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
            this.txtTopic.Size = new System.Drawing.Size(300, 20);
            this.txtTopic.TabIndex = 3;
            // 
            // lblBody
            // 
            this.lblBody.AutoSize = true;
            this.lblBody.Location = new System.Drawing.Point(12, 74);
            this.lblBody.Name = "lblBody";
            this.lblBody.Size = new System.Drawing.Size(98, 13);
            this.lblBody.TabIndex = 4;
            this.lblBody.Text = "Текст:";
            // 
            // txtBody
            // 
            this.txtBody.Multiline = true;
            this.txtBody.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBody.Location = new System.Drawing.Point(122, 71);
            this.txtBody.Name = "txtBody";
            this.txtBody.Size = new System.Drawing.Size(300, 80);
            this.txtBody.TabIndex = 5;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(12, 160);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(98, 13);
            this.lblTo.TabIndex = 6;
            this.lblTo.Text = "Кому:";
            // 
            // refTo
            // 
            this.refTo.EmptyText = "...";
            this.refTo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refTo.MinimumSize = new System.Drawing.Size(100, 22);
            this.refTo.Obj = null;
            this.refTo.ObjText = "...";
            this.refTo.EventRefClick += refTo_EventRefClick;
            this.refTo.EventDelClick += refTo_EventDelClick;
            this.refTo.Location = new System.Drawing.Point(122, 157);
            this.refTo.Name = "refTo";
            this.refTo.Size = new System.Drawing.Size(300, 22);
            this.refTo.TabIndex = 7;
            // 
            // lblCc
            // 
            this.lblCc.AutoSize = true;
            this.lblCc.Location = new System.Drawing.Point(12, 188);
            this.lblCc.Name = "lblCc";
            this.lblCc.Size = new System.Drawing.Size(98, 13);
            this.lblCc.TabIndex = 8;
            this.lblCc.Text = "Копия:";
            // 
            // refCc
            // 
            this.refCc.EmptyText = "...";
            this.refCc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refCc.MinimumSize = new System.Drawing.Size(100, 22);
            this.refCc.Obj = null;
            this.refCc.ObjText = "...";
            this.refCc.EventRefClick += refCc_EventRefClick;
            this.refCc.EventDelClick += refCc_EventDelClick;
            this.refCc.Location = new System.Drawing.Point(122, 185);
            this.refCc.Name = "refCc";
            this.refCc.Size = new System.Drawing.Size(300, 22);
            this.refCc.TabIndex = 9;
            // 
            // lblBcc
            // 
            this.lblBcc.AutoSize = true;
            this.lblBcc.Location = new System.Drawing.Point(12, 216);
            this.lblBcc.Name = "lblBcc";
            this.lblBcc.Size = new System.Drawing.Size(98, 13);
            this.lblBcc.TabIndex = 10;
            this.lblBcc.Text = "Скрытая копия:";
            // 
            // refBcc
            // 
            this.refBcc.EmptyText = "...";
            this.refBcc.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refBcc.MinimumSize = new System.Drawing.Size(100, 22);
            this.refBcc.Obj = null;
            this.refBcc.ObjText = "...";
            this.refBcc.EventRefClick += refBcc_EventRefClick;
            this.refBcc.EventDelClick += refBcc_EventDelClick;
            this.refBcc.Location = new System.Drawing.Point(122, 213);
            this.refBcc.Name = "refBcc";
            this.refBcc.Size = new System.Drawing.Size(300, 22);
            this.refBcc.TabIndex = 11;
            // 
            // lblAttachment
            // 
            this.lblAttachment.AutoSize = true;
            this.lblAttachment.Location = new System.Drawing.Point(12, 244);
            this.lblAttachment.Name = "lblAttachment";
            this.lblAttachment.Size = new System.Drawing.Size(98, 13);
            this.lblAttachment.TabIndex = 12;
            this.lblAttachment.Text = "Вложение:";
            // 
            // refAttachment
            // 
            this.refAttachment.EmptyText = "...";
            this.refAttachment.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refAttachment.MinimumSize = new System.Drawing.Size(100, 22);
            this.refAttachment.Obj = null;
            this.refAttachment.ObjText = "...";
            this.refAttachment.EventRefClick += refAttachment_EventRefClick;
            this.refAttachment.EventDelClick += refAttachment_EventDelClick;
            this.refAttachment.Location = new System.Drawing.Point(122, 241);
            this.refAttachment.Name = "refAttachment";
            this.refAttachment.Size = new System.Drawing.Size(300, 22);
            this.refAttachment.TabIndex = 13;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(346, 282);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "Сохранить";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FormNotice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 320);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNotice";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Уведомление";
            this.Load += new System.EventHandler(this.FormNotice_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblEvent;
        private System.Windows.Forms.ComboBox cbEvent;
        private System.Windows.Forms.Label lblTopic;
        private System.Windows.Forms.TextBox txtTopic;
        private System.Windows.Forms.Label lblBody;
        private System.Windows.Forms.TextBox txtBody;
        private System.Windows.Forms.Label lblTo;
        private TalleLia.ControlRef refTo;
        private System.Windows.Forms.Label lblCc;
        private TalleLia.ControlRef refCc;
        private System.Windows.Forms.Label lblBcc;
        private TalleLia.ControlRef refBcc;
        private System.Windows.Forms.Label lblAttachment;
        private TalleLia.ControlRef refAttachment;
        private System.Windows.Forms.Button btnOK;
    }
}
