/*
 * Shows codes received from a scanner in a read-only text box, newest on top, with a
 * received-packet count in the status bar. On load the form subscribes to the static ClassScanner
 * data event and replays the codes already stored in ClassScanner.Messages. On close it
 * unsubscribes. The toolbar clears the shared list, shows help text, or feeds a typed code into
 * ClassScanner.TestCode.
 */
namespace Comp
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Microsoft.VisualBasic;

    public class FormScanner : Form
    {
        private IContainer components;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel statusInfo;
        private ToolStripStatusLabel statusData;
        private ToolStrip toolStrip1;
        private ToolStripButton toolInfo;
        private TextBox txtInfo;
        private ToolStripButton toolTest;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolClear;
        private ToolStripSeparator toolStripSeparator2;

        public FormScanner()
        {
            // ClassUI, ClassKeyPressed and ClassLoc get the form only after InitializeComponent
            // has created its controls.
            this.InitializeComponent();
            ClassUI.AdjustForm(this);
            ClassKeyPressed.ControlForm(FormMain.Conf, this);
            ClassLoc.Translate(this);
        }

        /// <summary>
        /// Each new code is stamped with the current clock time, not a stored one, and prepended as
        /// a line such as "[10:15:00]: ABC". The counter is reread from Messages.Count.
        /// </summary>
        private void ClassScanner_EventScannerData(string Code)
        {
            string line = "[" + DateTime.Now.ToLongTimeString() + "]: " + Code;
            this.txtInfo.Text = line + Environment.NewLine + this.txtInfo.Text;
            this.statusData.Text = ClassScanner.Messages.Count.ToString();
        }

        private void FormScanner_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The event is reached through the class, so without this ClassScanner would keep
            // calling a handler on a closed form.
            ClassScanner.EventScannerData -= new ClassScanner.DelegateScannerData(this.ClassScanner_EventScannerData);
        }

        private void FormScanner_Load(object sender, EventArgs e)
        {
            ClassScanner.EventScannerData += new ClassScanner.DelegateScannerData(this.ClassScanner_EventScannerData);
            Application.DoEvents();
            string line = "";
            // Each stored line is prepended, so messages A, B, C read C, B, A from the top,
            // matching how new codes appear.
            for (int index = 0; index < ClassScanner.Messages.Count; index++)
            {
                string prefix = "[";
                ClassScanner.TMessage message = ClassScanner.Messages[index];
                line = prefix + message.DT.ToLongTimeString() + "]: " + ClassScanner.Messages[index].Code;
                this.txtInfo.Text = line + Environment.NewLine + this.txtInfo.Text;
            }
            this.statusData.Text = ClassScanner.Messages.Count.ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormScanner));
            this.statusStrip1 = new StatusStrip();
            this.statusInfo = new ToolStripStatusLabel();
            this.statusData = new ToolStripStatusLabel();
            this.toolStrip1 = new ToolStrip();
            this.toolTest = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolClear = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolInfo = new ToolStripButton();
            this.txtInfo = new TextBox();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            base.SuspendLayout();
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.statusInfo, this.statusData });
            this.statusStrip1.Location = new Point(0, 0xde);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(0x144, 0x16);
            this.statusStrip1.TabIndex = 9;
            this.statusStrip1.Text = "statusStrip1";
            this.statusInfo.Name = "statusInfo";
            this.statusInfo.Size = new Size(0x70, 0x11);
            this.statusInfo.Text = "Получено пакетов:";
            this.statusData.Name = "statusData";
            this.statusData.Size = new Size(13, 0x11);
            this.statusData.Text = "0";
            this.toolStrip1.ImageScalingSize = new Size(0x20, 0x20);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolTest, this.toolStripSeparator1, this.toolClear, this.toolStripSeparator2, this.toolInfo });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(0x144, 0x27);
            this.toolStrip1.TabIndex = 10;
            this.toolStrip1.Text = "toolStrip1";
            this.toolTest.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolTest.Image = (Image) resources.GetObject("toolTest.Image");
            this.toolTest.ImageTransparentColor = Color.Magenta;
            this.toolTest.Name = "toolTest";
            this.toolTest.Size = new Size(0x24, 0x24);
            this.toolTest.Text = "Новый код...";
            this.toolTest.Click += new EventHandler(this.toolTest_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 0x27);
            this.toolClear.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolClear.Image = (Image) resources.GetObject("toolClear.Image");
            this.toolClear.ImageTransparentColor = Color.Magenta;
            this.toolClear.Name = "toolClear";
            this.toolClear.Size = new Size(0x24, 0x24);
            this.toolClear.Text = "Очистить...";
            this.toolClear.Click += new EventHandler(this.toolClear_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 0x27);
            this.toolInfo.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolInfo.Image = (Image) resources.GetObject("toolInfo.Image");
            this.toolInfo.ImageTransparentColor = Color.Magenta;
            this.toolInfo.Name = "toolInfo";
            this.toolInfo.Size = new Size(0x24, 0x24);
            this.toolInfo.Text = "Информация о подключении...";
            this.toolInfo.Click += new EventHandler(this.toolInfo_Click);
            this.txtInfo.Dock = DockStyle.Fill;
            this.txtInfo.Location = new Point(0, 0x27);
            this.txtInfo.Multiline = true;
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.ReadOnly = true;
            this.txtInfo.ScrollBars = ScrollBars.Vertical;
            this.txtInfo.Size = new Size(0x144, 0xb7);
            this.txtInfo.TabIndex = 11;
            this.txtInfo.TabStop = false;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x144, 0xf4);
            base.Controls.Add(this.txtInfo);
            base.Controls.Add(this.toolStrip1);
            base.Controls.Add(this.statusStrip1);
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FormScanner";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Связь со сканером";
            base.FormClosed += new FormClosedEventHandler(this.FormScanner_FormClosed);
            base.Load += new EventHandler(this.FormScanner_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void toolClear_Click(object sender, EventArgs e)
        {
            // This empties the shared list itself, not just this view, so the counter drops to 0.
            ClassScanner.Messages.Clear();
            this.txtInfo.Text = "";
            this.statusData.Text = ClassScanner.Messages.Count.ToString();
        }

        private void toolInfo_Click(object sender, EventArgs e)
        {
            string text = ClassLoc.S("В качестве сканера используется смартфон с ОС Андроид");
            text = text + Environment.NewLine + ClassLoc.S("и установленным приложением Компонент 2020 Сканер");
            MessageBox.Show(this, text, ClassLoc.S("Информация о сканере"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void toolTest_Click(object sender, EventArgs e)
        {
            string text = Interaction.InputBox(ClassLoc.S("Введите считанный сканером код:"), "Новый код", "", -1, -1);
            // Blank input or Cancel, where InputBox returns an empty string, is ignored. Otherwise
            // the untrimmed text is passed on.
            if (text.Trim() != "")
            {
                ClassScanner.TestCode(text);
            }
        }
    }
}
