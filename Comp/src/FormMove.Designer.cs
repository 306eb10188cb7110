using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace Comp
{
    public partial class FormMove : System.Windows.Forms.Form
    {
        // Форма переопределяет dispose для очистки списка компонентов.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components is object)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Является обязательной для конструктора форм Windows Form
        private System.ComponentModel.IContainer components = null;


        // ПРИМЕЧАНИЕ: Процедура ниже является обязательной для конструктора форм Windows Form
        // Для ее изменения используйте конструктор форм Windows Form.  
        // Не изменяйте её в редакторе исходного кода.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMove));
            btnSave = new System.Windows.Forms.Button();
            groupBox1 = new System.Windows.Forms.GroupBox();
            cbUnit = new System.Windows.Forms.ComboBox();
            txtAvailable = new System.Windows.Forms.TextBox();
            lblAvailable = new System.Windows.Forms.Label();
            txtReserved = new System.Windows.Forms.TextBox();
            lblReserved = new System.Windows.Forms.Label();
            lblUnit = new System.Windows.Forms.Label();
            txtManufact = new System.Windows.Forms.TextBox();
            label5 = new System.Windows.Forms.Label();
            numOstatok = new System.Windows.Forms.NumericUpDown();
            lblResult = new System.Windows.Forms.Label();
            lblSelected = new System.Windows.Forms.Label();
            txtCount = new System.Windows.Forms.TextBox();
            lblStorage = new System.Windows.Forms.Label();
            txtStore = new System.Windows.Forms.TextBox();
            numNum = new System.Windows.Forms.NumericUpDown();
            txtName = new System.Windows.Forms.TextBox();
            lblQuantity = new System.Windows.Forms.Label();
            lblComp = new System.Windows.Forms.Label();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numOstatok).BeginInit();
            ((System.ComponentModel.ISupportInitialize)numNum).BeginInit();
            SuspendLayout();
            // 
            // btnSave
            // 
            btnSave.Image = (System.Drawing.Image)resources.GetObject("btnSave.Image");
            btnSave.Location = new System.Drawing.Point(363, 269);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(98, 30);
            btnSave.TabIndex = 111;
            btnSave.Text = "Сохранить";
            btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new System.EventHandler(btnSave_Click);
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(cbUnit);
            groupBox1.Controls.Add(txtAvailable);
            groupBox1.Controls.Add(lblAvailable);
            groupBox1.Controls.Add(txtReserved);
            groupBox1.Controls.Add(lblReserved);
            groupBox1.Controls.Add(lblUnit);
            groupBox1.Controls.Add(txtManufact);
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(numOstatok);
            groupBox1.Controls.Add(lblResult);
            groupBox1.Controls.Add(lblSelected);
            groupBox1.Controls.Add(txtCount);
            groupBox1.Controls.Add(lblStorage);
            groupBox1.Controls.Add(txtStore);
            groupBox1.Controls.Add(numNum);
            groupBox1.Controls.Add(txtName);
            groupBox1.Controls.Add(lblQuantity);
            groupBox1.Controls.Add(lblComp);
            groupBox1.Location = new System.Drawing.Point(7, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(454, 260);
            groupBox1.TabIndex = 108;
            groupBox1.TabStop = false;
            // 
            // cbUnit
            // 
            cbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbUnit.FormattingEnabled = true;
            cbUnit.Location = new System.Drawing.Point(177, 96);
            cbUnit.Name = "cbUnit";
            cbUnit.Size = new System.Drawing.Size(86, 21);
            cbUnit.TabIndex = 129;
            cbUnit.SelectedIndexChanged += new System.EventHandler(cbUnit_SelectedIndexChanged);
            // 
            // txtAvailable
            // 
            txtAvailable.Location = new System.Drawing.Point(177, 174);
            txtAvailable.Name = "txtAvailable";
            txtAvailable.ReadOnly = true;
            txtAvailable.Size = new System.Drawing.Size(71, 20);
            txtAvailable.TabIndex = 67;
            txtAvailable.TabStop = false;
            txtAvailable.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAvailable
            // 
            lblAvailable.AutoSize = true;
            lblAvailable.Location = new System.Drawing.Point(12, 177);
            lblAvailable.Name = "lblAvailable";
            lblAvailable.Size = new System.Drawing.Size(118, 13);
            lblAvailable.TabIndex = 66;
            lblAvailable.Text = "Количество доступно:";
            // 
            // txtReserved
            // 
            txtReserved.Location = new System.Drawing.Point(177, 148);
            txtReserved.Name = "txtReserved";
            txtReserved.ReadOnly = true;
            txtReserved.Size = new System.Drawing.Size(71, 20);
            txtReserved.TabIndex = 65;
            txtReserved.TabStop = false;
            txtReserved.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblReserved
            // 
            lblReserved.AutoSize = true;
            lblReserved.Location = new System.Drawing.Point(12, 151);
            lblReserved.Name = "lblReserved";
            lblReserved.Size = new System.Drawing.Size(123, 13);
            lblReserved.TabIndex = 64;
            lblReserved.Text = "Количество в резерве:";
            // 
            // lblUnit
            // 
            lblUnit.AutoSize = true;
            lblUnit.Location = new System.Drawing.Point(12, 99);
            lblUnit.Name = "lblUnit";
            lblUnit.Size = new System.Drawing.Size(52, 13);
            lblUnit.TabIndex = 62;
            lblUnit.Text = "Ед. изм.:";
            // 
            // txtManufact
            // 
            txtManufact.Location = new System.Drawing.Point(177, 44);
            txtManufact.Name = "txtManufact";
            txtManufact.ReadOnly = true;
            txtManufact.Size = new System.Drawing.Size(120, 20);
            txtManufact.TabIndex = 61;
            txtManufact.TabStop = false;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(12, 47);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(89, 13);
            label5.TabIndex = 60;
            label5.Text = "Производитель:";
            // 
            // numOstatok
            // 
            numOstatok.DecimalPlaces = 3;
            numOstatok.ForeColor = System.Drawing.Color.Blue;
            numOstatok.Location = new System.Drawing.Point(177, 226);
            numOstatok.Name = "numOstatok";
            numOstatok.Size = new System.Drawing.Size(71, 20);
            numOstatok.TabIndex = 59;
            numOstatok.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            numOstatok.Value = new decimal(new int[] { 1, 0, 0, 0 });
            numOstatok.ValueChanged += new System.EventHandler(numOstatok_ValueChanged);
            // 
            // lblResult
            // 
            lblResult.AutoSize = true;
            lblResult.Location = new System.Drawing.Point(12, 228);
            lblResult.Name = "lblResult";
            lblResult.Size = new System.Drawing.Size(159, 13);
            lblResult.TabIndex = 57;
            lblResult.Text = "Остаток после перемещения:";
            // 
            // lblSelected
            // 
            lblSelected.AutoSize = true;
            lblSelected.Location = new System.Drawing.Point(12, 202);
            lblSelected.Name = "lblSelected";
            lblSelected.Size = new System.Drawing.Size(152, 13);
            lblSelected.TabIndex = 54;
            lblSelected.Text = "Перемещаемое количество:";
            // 
            // txtCount
            // 
            txtCount.Location = new System.Drawing.Point(177, 122);
            txtCount.Name = "txtCount";
            txtCount.ReadOnly = true;
            txtCount.Size = new System.Drawing.Size(71, 20);
            txtCount.TabIndex = 52;
            txtCount.TabStop = false;
            txtCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblStorage
            // 
            lblStorage.AutoSize = true;
            lblStorage.Location = new System.Drawing.Point(12, 73);
            lblStorage.Name = "lblStorage";
            lblStorage.Size = new System.Drawing.Size(92, 13);
            lblStorage.TabIndex = 36;
            lblStorage.Text = "Место хранения:";
            // 
            // txtStore
            // 
            txtStore.Location = new System.Drawing.Point(177, 70);
            txtStore.Name = "txtStore";
            txtStore.ReadOnly = true;
            txtStore.Size = new System.Drawing.Size(180, 20);
            txtStore.TabIndex = 35;
            // 
            // numNum
            // 
            numNum.DecimalPlaces = 3;
            numNum.ForeColor = System.Drawing.Color.Blue;
            numNum.Location = new System.Drawing.Point(177, 200);
            numNum.Name = "numNum";
            numNum.Size = new System.Drawing.Size(71, 20);
            numNum.TabIndex = 0;
            numNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            numNum.Value = new decimal(new int[] { 1, 0, 0, 0 });
            numNum.ValueChanged += new System.EventHandler(numNum_ValueChanged);
            // 
            // txtName
            // 
            txtName.ForeColor = System.Drawing.Color.Blue;
            txtName.Location = new System.Drawing.Point(177, 19);
            txtName.Name = "txtName";
            txtName.ReadOnly = true;
            txtName.Size = new System.Drawing.Size(264, 20);
            txtName.TabIndex = 18;
            txtName.TabStop = false;
            // 
            // lblQuantity
            // 
            lblQuantity.AutoSize = true;
            lblQuantity.Location = new System.Drawing.Point(12, 125);
            lblQuantity.Name = "lblQuantity";
            lblQuantity.Size = new System.Drawing.Size(122, 13);
            lblQuantity.TabIndex = 17;
            lblQuantity.Text = "Количество в наличии:";
            // 
            // lblComp
            // 
            lblComp.AutoSize = true;
            lblComp.Location = new System.Drawing.Point(12, 22);
            lblComp.Name = "lblComp";
            lblComp.Size = new System.Drawing.Size(66, 13);
            lblComp.TabIndex = 5;
            lblComp.Text = "Компонент:";
            // 
            // FormMove
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(468, 307);
            this.Controls.Add(btnSave);
            this.Controls.Add(groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMove";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Перемещение компонента";
            this.Load += new System.EventHandler(this.FormMove_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numOstatok).EndInit();
            ((System.ComponentModel.ISupportInitialize)numNum).EndInit();
            ResumeLayout(false);
        }

        internal Button btnSave;
        private GroupBox groupBox1;
        private Label lblStorage;
        private TextBox txtStore;
        private NumericUpDown numNum;
        private TextBox txtName;
        private Label lblQuantity;
        private Label lblComp;
        private TextBox txtCount;
        private Label lblSelected;
        private Label lblResult;
        private NumericUpDown numOstatok;
        private TextBox txtManufact;
        private Label label5;
        private Label lblUnit;
        private TextBox txtReserved;
        private Label lblReserved;
        private TextBox txtAvailable;
        private Label lblAvailable;
        private ComboBox cbUnit;
    }
}
