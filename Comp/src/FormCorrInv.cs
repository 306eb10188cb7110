/*
 * Edits the ClassCorrInv passed to the constructor in a modal dialog. On load the item's number,
 * date and document fill the controls. Picking a document opens FormNaclIn and stores the result
 * on the item at once. OK checks the fields, writes the number and date back and closes with
 * DialogResult.OK, after which callers read SelectedItem.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Comp
{
    public class FormCorrInv : Form
    {
        private ClassCorrInv _Item = null;
        private IContainer components = null;
        private GroupBox groupBox1;
        private Label lblDate;
        private TextBox txtNum;
        private Label lblNumber;
        private DateTimePicker dtData;
        internal Button btnOK;
        private Label lblOrder;
        private TalleLia.ControlRef refDoc;
        public ClassCorrInv SelectedItem { get { return _Item; } }
        public FormCorrInv(ClassCorrInv newItem)
        {
            InitializeComponent();
            _Item = newItem;
            ClassLoc.Translate(this);
        }
        private void FormCorrInv_Load(object sender, EventArgs e)
        {
            txtNum.Text = _Item.Num;
            dtData.Value = _Item.Data;
            // Without a positive document ID the reference keeps its "..." placeholder.
            if (_Item.Doc.ID > 0) refDoc.ObjText = _Item.DocNum;
            // A nonzero item ID locks the document choice; deleting the reference is always
            // disabled.
            if (_Item.ID != 0) refDoc.EnabledBtn = false;
            refDoc.EnabledDel = false;
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            // A whitespace-only number or an unset document shows a warning and keeps the dialog
            // open.
            if (txtNum.Text.Trim() == "" || _Item.Doc.ID == 0)
            {
                MessageBox.Show(ClassLoc.S("Не заполнены обязательные реквизиты"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            _Item.Num = txtNum.Text;
            // Date drops the time of day.
            _Item.Data = dtData.Value.Date;
            DialogResult = DialogResult.OK;
            Close();
        }

#region Обработка ссылок в объекте

        private void refDoc_EventRefClick()
        {
            FormNaclIn Obj = new FormNaclIn(FormMain.DBase, FormMain.Conf, true, null);
            if (Obj.ShowDialog(this) != DialogResult.OK) return;
            _Item.Doc = Obj.SelectedDoc;
            refDoc.ObjText = _Item.Doc.DocN;
        }
#endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormCorrInv));
            groupBox1 = new GroupBox();
            lblOrder = new Label();
            refDoc = new TalleLia.ControlRef();
            lblDate = new Label();
            txtNum = new TextBox();
            lblNumber = new Label();
            dtData = new DateTimePicker();
            btnOK = new Button();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // groupBox1
            groupBox1.Controls.Add(lblOrder);
            groupBox1.Controls.Add(refDoc);
            groupBox1.Controls.Add(lblDate);
            groupBox1.Controls.Add(txtNum);
            groupBox1.Controls.Add(lblNumber);
            groupBox1.Controls.Add(dtData);
            groupBox1.Location = new Point(11, 5);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(332, 111);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            // lblOrder
            lblOrder.AutoSize = true;
            lblOrder.Location = new Point(15, 79);
            lblOrder.Name = "lblOrder";
            lblOrder.Size = new Size(61, 13);
            lblOrder.TabIndex = 42;
            lblOrder.Text = "Документ:";
            // refDoc
            refDoc.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            refDoc.EmptyText = "...";
            refDoc.ForeColor = SystemColors.ControlText;
            refDoc.Location = new Point(88, 75);
            refDoc.MaximumSize = new Size(330, 22);
            refDoc.MinimumSize = new Size(100, 22);
            refDoc.Name = "refDoc";
            refDoc.Obj = null;
            refDoc.ObjText = "...";
            refDoc.Size = new Size(225, 22);
            refDoc.TabIndex = 4;
            refDoc.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(refDoc_EventRefClick);
            // lblDate
            lblDate.AutoSize = true;
            lblDate.Location = new Point(15, 52);
            lblDate.Name = "lblDate";
            lblDate.Size = new Size(36, 13);
            lblDate.TabIndex = 5;
            lblDate.Text = "Дата:";
            // txtNum
            txtNum.Location = new Point(88, 23);
            txtNum.MaxLength = 20;
            txtNum.Name = "txtNum";
            txtNum.Size = new Size(118, 20);
            txtNum.TabIndex = 0;
            // lblNumber
            lblNumber.AutoSize = true;
            lblNumber.Location = new Point(15, 26);
            lblNumber.Name = "lblNumber";
            lblNumber.Size = new Size(44, 13);
            lblNumber.TabIndex = 2;
            lblNumber.Text = "Номер:";
            // dtData
            dtData.Format = DateTimePickerFormat.Short;
            dtData.Location = new Point(88, 49);
            dtData.Name = "dtData";
            dtData.Size = new Size(118, 20);
            dtData.TabIndex = 1;
            // btnOK
            btnOK.Image = (Image)resources.GetObject("btnOK.Image");
            btnOK.Location = new Point(248, 122);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(95, 30);
            btnOK.TabIndex = 2;
            btnOK.Text = "Сохранить";
            btnOK.TextAlign = ContentAlignment.MiddleRight;
            btnOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            // FormCorrInv
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(353, 159);
            Controls.Add(btnOK);
            Controls.Add(groupBox1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormCorrInv";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Корректировочная счет-фактура";
            Load += new EventHandler(FormCorrInv_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
