/*
 * Edits one technological card position in a modal dialog. The constructor takes the position, or
 * creates an empty one when given null. The Load handler copies the position's fields into the
 * controls, and the Save handler writes them back and closes with DialogResult.OK. Operation and
 * equipment picked from the lookup dialogs are held in a separate scratch object and reach the
 * position only on Save, so closing the form any other way leaves every field of the position as
 * it was. Save stays disabled until the position has an operation with a nonzero ID.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Класс формы для отображения/ввода информации о позиции технологической карты
    /// </summary>
    public class FormTechCardPos : Form
    {
        #region Поля

        /// <summary>
        /// Position being edited; when the caller passed one, this is that same instance, so Save
        /// changes it in place.
        /// </summary>
        private ClassTechCardPos _TechCardPos;
        private ClassTechCardPos _Temp;     // выбранные операция и оборудование до сохранения
        private System.ComponentModel.IContainer components=null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblEquipment;
        private System.Windows.Forms.Label lblDuration;
        private System.Windows.Forms.Label lblContent;
        internal System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtContent;
        private System.Windows.Forms.NumericUpDown numDuration;
        private TalleLia.ControlRef objRefEquipment;
        private System.Windows.Forms.Label lblSN;
        private System.Windows.Forms.TextBox txtSN;
        private TalleLia.ControlRef objRefOperation;
        private System.Windows.Forms.Label lblOperation;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.LinkLabel linkPath;
        internal System.Windows.Forms.Button btnPath;
        private Label label1;
        private TextBox txtNum;
        private Label label2;
        private TextBox txtDocDes;

        #endregion Поля

        #region Свойства

        /// <summary>
        /// Returns the edited position, including the new one created for a null argument; it holds
        /// the user's input only after Save was pressed.
        /// </summary>
        public ClassTechCardPos TechCardPos
        {
            get { return _TechCardPos; }
        }

        #endregion Свойства

        #region Конструктор
        /// <summary>
        /// Конструктор формы
        /// </summary>
        /// <param name="newTechCardPos">Позиция технологической карты</param>
        public FormTechCardPos(ClassTechCardPos newTechCardPos)
        {
            InitializeComponent();
            this.Text = ClassLoc.S(339001);
            lblSN.Text = ClassLoc.S(152002) + ":";
            lblDuration.Text = ClassLoc.S(401037)+ ":";//Трудоемкость
            btnSave.Text = ClassLoc.S("Сохранить");

            // With no position given, a new empty one is edited and handed back through
            // TechCardPos.
            if (newTechCardPos == null)
            {
                _TechCardPos = new ClassTechCardPos();
            }
            else
                _TechCardPos = newTechCardPos;
            // Copies only the operation and equipment references into _Temp; the lookup handlers
            // replace these references rather than altering the objects, so the position keeps its
            // originals until Save.
            _Temp = new ClassTechCardPos { Operation = _TechCardPos.Operation, RefEquipment = _TechCardPos.RefEquipment };

            ClassLoc.Translate(this);
        }
        #endregion Конструктор

        #region Методы
        /// <summary>
        /// Обработчик события загрузки формы
        /// </summary>
        private void FormTechCardPos_Load(object sender, System.EventArgs e)
        {
            txtSN.Text = _TechCardPos.Position.ToString();
            txtNum.Text = _TechCardPos.Num;
            // An operation ID of 0 means no operation is set; Save then stays disabled until
            // ObjRefOperation_EventRefClick gets a selection.
            if (_TechCardPos.Operation.ID != 0)
                objRefOperation.ObjText = _TechCardPos.Operation.Name;
            else
                btnSave.Enabled = false;
            // The operation link cannot be cleared, so the operation stays required; only the
            // equipment link has a delete handler.
            objRefOperation.EnabledDel = false;

            if (_TechCardPos.RefEquipment.ID != 0)
                 objRefEquipment.ObjText = _TechCardPos.RefEquipment.Name;
            txtDocDes.Text = _TechCardPos.DocDes;
            // The control accepts 0 to 1000 with three decimals, and assigning a duration outside
            // that range throws ArgumentOutOfRangeException.
            numDuration.Value = (decimal)_TechCardPos.Duration;
            txtContent.Text = _TechCardPos.Content;
            txtPath.Text=_TechCardPos.Path;
        }
        // ---------------------------------------------------------		
        /// <summary>
        /// Обработчик события нажатия кнопки Сохранить
        /// </summary>   
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            _TechCardPos.Num = txtNum.Text;
            _TechCardPos.DocDes = txtDocDes.Text;
            // The decimal is stored back as float, so a value such as 0.001 becomes the nearest
            // float rather than exactly 0.001.
            _TechCardPos.Duration = (float)numDuration.Value;
            _TechCardPos.Content = txtContent.Text;
            _TechCardPos.Path=txtPath.Text;
            // Only here do the lookup selections reach the position; closing without Save discards
            // them.
            _TechCardPos.Operation = _Temp.Operation;
            _TechCardPos.RefEquipment = _Temp.RefEquipment;
            DialogResult = DialogResult.OK;
            Close();
        }
        // ---------------------------------------------------------		
        /// <summary>
        /// Обработчик события нажатия кнопки перехода к файлу
        /// </summary>   
        private void BtnPath_Click(object sender, System.EventArgs e)
        {
            // Cancel or a null file name leaves the path unchanged; a chosen name is put in the
            // box even if longer than its MaxLength of 100, since that limit applies only to typed
            // input.
            OpenFileDialog openFileDialog = new OpenFileDialog ();
            if (openFileDialog.ShowDialog () == DialogResult.Cancel)
                return;
            if (openFileDialog.FileName == null)
                return;
            txtPath.Text = openFileDialog.FileName ;
        }
        // ---------------------------------------------------------		
        /// <summary>
        /// Обработчик события перехода по гиперссылке
        /// </summary>   
        private void LinkPath_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            string path = txtPath.Text;
            // Checks run in order, empty path and then missing file, each with its own message;
            // the path is opened only if it names an existing file.
            if (path == "")
            {
                MessageBox.Show(ClassLoc.S(338002) ,ClassLoc.S(338004));
                return;
            }
            if(!System.IO.File.Exists (path))
            {
                MessageBox.Show(ClassLoc.S(338003) ,ClassLoc.S(338004));
                return;
            }
            try
            {
                // Any exception from Process.Start is swallowed, so a failed start shows the user
                // nothing.
                System.Diagnostics.Process.Start(path);
            }
            catch {return;}
        }
        // ---------------------------------------------------------		
        /// <summary>
        /// Обработчик события при нажатии кнопки очистить ссылку на оборудовании
        /// </summary>   
        private void ObjRefEquipment_EventDelClick()
        {
            // Clearing stores a new ClassRefEquipment in _Temp, which Save then writes to the
            // position in place of the old equipment.
            _Temp.RefEquipment = new ClassRefEquipment();
        }
        // ---------------------------------------------------------		
        /// <summary>
        /// Обработчик события при выборе объекта из справочника
        /// </summary>   
        private void ObjRefOperation_EventRefClick()
        {
            FormOperations FrmOper = new FormOperations();
            // Only an OK result with a non-null selection replaces the operation and enables Save;
            // otherwise the earlier choice and button state stay.
            if (FrmOper.ShowDialog(this) != DialogResult.OK)
                return;
            if (FrmOper.SelectedOperation == null)
                return;
            _Temp.Operation = FrmOper.SelectedOperation;
            objRefOperation.ObjText = _Temp.Operation.Name;
            btnSave.Enabled = true;
        }
// ---------------------------------------------------------		
        /// <summary>
        /// Обработчик события при выборе объекта из справочника
        /// </summary>   
        private void ObjRefEquipment_EventRefClick()
        {
            FormRefEquipments FrmRefEquipments = new FormRefEquipments(null);
            // Same rule as for the operation, but equipment is optional, so the state of Save is
            // not touched.
            if (FrmRefEquipments.ShowDialog(this) != DialogResult.OK)
                return;
            if (FrmRefEquipments.SelectedEquipment == null)
                return;
            _Temp.RefEquipment = FrmRefEquipments.SelectedEquipment;
            objRefEquipment.ObjText = _Temp.RefEquipment.Name ;
        }
        #endregion Методы

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Designer components are disposed only on an explicit Dispose, not from the
            // finalizer.
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }
        #region Code generated by the Windows Form Designer

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTechCardPos));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.linkPath = new System.Windows.Forms.LinkLabel();
            this.btnPath = new System.Windows.Forms.Button();
            this.lblOperation = new System.Windows.Forms.Label();
            this.txtSN = new System.Windows.Forms.TextBox();
            this.lblSN = new System.Windows.Forms.Label();
            this.numDuration = new System.Windows.Forms.NumericUpDown();
            this.txtContent = new System.Windows.Forms.TextBox();
            this.lblDuration = new System.Windows.Forms.Label();
            this.lblContent = new System.Windows.Forms.Label();
            this.lblEquipment = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtNum = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDocDes = new System.Windows.Forms.TextBox();
            this.objRefOperation = new TalleLia.ControlRef();
            this.objRefEquipment = new TalleLia.ControlRef();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDuration)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtDocDes);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtNum);
            this.groupBox1.Controls.Add(this.txtPath);
            this.groupBox1.Controls.Add(this.linkPath);
            this.groupBox1.Controls.Add(this.btnPath);
            this.groupBox1.Controls.Add(this.objRefOperation);
            this.groupBox1.Controls.Add(this.lblOperation);
            this.groupBox1.Controls.Add(this.txtSN);
            this.groupBox1.Controls.Add(this.lblSN);
            this.groupBox1.Controls.Add(this.objRefEquipment);
            this.groupBox1.Controls.Add(this.numDuration);
            this.groupBox1.Controls.Add(this.txtContent);
            this.groupBox1.Controls.Add(this.lblDuration);
            this.groupBox1.Controls.Add(this.lblContent);
            this.groupBox1.Controls.Add(this.lblEquipment);
            this.groupBox1.Location = new System.Drawing.Point(7, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(430, 273);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(110, 241);
            this.txtPath.MaxLength = 100;
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(269, 20);
            this.txtPath.TabIndex = 6;
            // 
            // linkPath
            // 
            this.linkPath.AutoSize = true;
            this.linkPath.Location = new System.Drawing.Point(9, 244);
            this.linkPath.Name = "linkPath";
            this.linkPath.Size = new System.Drawing.Size(70, 13);
            this.linkPath.TabIndex = 113;
            this.linkPath.TabStop = true;
            this.linkPath.Text = "Инструкция:";
            this.linkPath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkPath_LinkClicked);
            // 
            // btnPath
            // 
            this.btnPath.Image = ((System.Drawing.Image)(resources.GetObject("btnPath.Image")));
            this.btnPath.Location = new System.Drawing.Point(385, 239);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(30, 23);
            this.btnPath.TabIndex = 7;
            this.btnPath.UseVisualStyleBackColor = true;
            this.btnPath.Click += new System.EventHandler(this.BtnPath_Click);
            // 
            // lblOperation
            // 
            this.lblOperation.AutoSize = true;
            this.lblOperation.Location = new System.Drawing.Point(9, 72);
            this.lblOperation.Name = "lblOperation";
            this.lblOperation.Size = new System.Drawing.Size(60, 13);
            this.lblOperation.TabIndex = 30;
            this.lblOperation.Text = "Операция:";
            // 
            // txtSN
            // 
            this.txtSN.Location = new System.Drawing.Point(110, 16);
            this.txtSN.MaxLength = 8;
            this.txtSN.Name = "txtSN";
            this.txtSN.ReadOnly = true;
            this.txtSN.Size = new System.Drawing.Size(54, 20);
            this.txtSN.TabIndex = 27;
            this.txtSN.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblSN
            // 
            this.lblSN.AutoSize = true;
            this.lblSN.Location = new System.Drawing.Point(9, 19);
            this.lblSN.Name = "lblSN";
            this.lblSN.Size = new System.Drawing.Size(41, 13);
            this.lblSN.TabIndex = 26;
            this.lblSN.Text = "№ п/п:";
            // 
            // numDuration
            // 
            this.numDuration.DecimalPlaces = 3;
            this.numDuration.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.numDuration.Location = new System.Drawing.Point(110, 150);
            this.numDuration.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.numDuration.Name = "numDuration";
            this.numDuration.Size = new System.Drawing.Size(67, 20);
            this.numDuration.TabIndex = 4;
            this.numDuration.TabStop = false;
            this.numDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtContent
            // 
            this.txtContent.Location = new System.Drawing.Point(110, 176);
            this.txtContent.MaxLength = 255;
            this.txtContent.Multiline = true;
            this.txtContent.Name = "txtContent";
            this.txtContent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtContent.Size = new System.Drawing.Size(305, 59);
            this.txtContent.TabIndex = 5;
            // 
            // lblDuration
            // 
            this.lblDuration.AutoSize = true;
            this.lblDuration.Location = new System.Drawing.Point(9, 152);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Size = new System.Drawing.Size(83, 13);
            this.lblDuration.TabIndex = 8;
            this.lblDuration.Text = "Трудоемкость:";
            // 
            // lblContent
            // 
            this.lblContent.Location = new System.Drawing.Point(9, 179);
            this.lblContent.Name = "lblContent";
            this.lblContent.Size = new System.Drawing.Size(91, 36);
            this.lblContent.TabIndex = 7;
            this.lblContent.Text = "Содержание работ:";
            // 
            // lblEquipment
            // 
            this.lblEquipment.AutoSize = true;
            this.lblEquipment.Location = new System.Drawing.Point(9, 100);
            this.lblEquipment.Name = "lblEquipment";
            this.lblEquipment.Size = new System.Drawing.Size(83, 13);
            this.lblEquipment.TabIndex = 6;
            this.lblEquipment.Text = "Оборудование:";
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(339, 284);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(98, 30);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Сохранить";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtNum
            // 
            this.txtNum.Location = new System.Drawing.Point(110, 42);
            this.txtNum.MaxLength = 4;
            this.txtNum.Name = "txtNum";
            this.txtNum.Size = new System.Drawing.Size(54, 20);
            this.txtNum.TabIndex = 0;
            this.txtNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 13);
            this.label1.TabIndex = 116;
            this.label1.Text = "Номер операции:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 127);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 13);
            this.label2.TabIndex = 118;
            this.label2.Text = "Обозначение ТД:";
            // 
            // txtDocDes
            // 
            this.txtDocDes.Location = new System.Drawing.Point(110, 124);
            this.txtDocDes.MaxLength = 20;
            this.txtDocDes.Name = "txtDocDes";
            this.txtDocDes.Size = new System.Drawing.Size(152, 20);
            this.txtDocDes.TabIndex = 3;
            // 
            // objRefOperation
            // 
            this.objRefOperation.EmptyText = "...";
            this.objRefOperation.Location = new System.Drawing.Point(110, 68);
            this.objRefOperation.MaximumSize = new System.Drawing.Size(320, 22);
            this.objRefOperation.MinimumSize = new System.Drawing.Size(100, 22);
            this.objRefOperation.Name = "objRefOperation";
            this.objRefOperation.Obj = null;
            this.objRefOperation.ObjText = "...";
            this.objRefOperation.Size = new System.Drawing.Size(305, 22);
            this.objRefOperation.TabIndex = 1;
            this.objRefOperation.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.ObjRefOperation_EventRefClick);
            // 
            // objRefEquipment
            // 
            this.objRefEquipment.EmptyText = "...";
            this.objRefEquipment.Location = new System.Drawing.Point(110, 96);
            this.objRefEquipment.MaximumSize = new System.Drawing.Size(320, 22);
            this.objRefEquipment.MinimumSize = new System.Drawing.Size(100, 22);
            this.objRefEquipment.Name = "objRefEquipment";
            this.objRefEquipment.Obj = null;
            this.objRefEquipment.ObjText = "...";
            this.objRefEquipment.Size = new System.Drawing.Size(305, 22);
            this.objRefEquipment.TabIndex = 2;
            this.objRefEquipment.EventRefClick += new TalleLia.ControlRef.DelegateRefClick(this.ObjRefEquipment_EventRefClick);
            this.objRefEquipment.EventDelClick += new TalleLia.ControlRef.DelegateDelClick(this.ObjRefEquipment_EventDelClick);
            // 
            // FormTechCardPos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 321);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormTechCardPos";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Позиция технологической карты";
            this.Load += new System.EventHandler(this.FormTechCardPos_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDuration)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
