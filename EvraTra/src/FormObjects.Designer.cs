using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Torlafen
{
    partial class FormObjects
    {
        private IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormObjects));
            this.btnOK = new System.Windows.Forms.Button();
            this.gbObjects = new System.Windows.Forms.GroupBox();
            this.rbBarCode = new System.Windows.Forms.RadioButton();
            this.rbImage = new System.Windows.Forms.RadioButton();
            this.rbNumber = new System.Windows.Forms.RadioButton();
            this.rbTime = new System.Windows.Forms.RadioButton();
            this.rbDate = new System.Windows.Forms.RadioButton();
            this.rbField = new System.Windows.Forms.RadioButton();
            this.rbLine = new System.Windows.Forms.RadioButton();
            this.rbText = new System.Windows.Forms.RadioButton();
            this.rbQRcode = new System.Windows.Forms.RadioButton();
            this.gbObjects.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.Location = new System.Drawing.Point(73, 247);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 30);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "Применить";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gbObjects
            // 
            this.gbObjects.Controls.Add(this.rbQRcode);
            this.gbObjects.Controls.Add(this.rbBarCode);
            this.gbObjects.Controls.Add(this.rbImage);
            this.gbObjects.Controls.Add(this.rbNumber);
            this.gbObjects.Controls.Add(this.rbTime);
            this.gbObjects.Controls.Add(this.rbDate);
            this.gbObjects.Controls.Add(this.rbField);
            this.gbObjects.Controls.Add(this.rbLine);
            this.gbObjects.Controls.Add(this.rbText);
            this.gbObjects.Location = new System.Drawing.Point(12, 12);
            this.gbObjects.Name = "gbObjects";
            this.gbObjects.Size = new System.Drawing.Size(156, 229);
            this.gbObjects.TabIndex = 4;
            this.gbObjects.TabStop = false;
            this.gbObjects.Text = "Выберите объект";
            // 
            // rbBarCode
            // 
            this.rbBarCode.AutoSize = true;
            this.rbBarCode.Location = new System.Drawing.Point(20, 177);
            this.rbBarCode.Name = "rbBarCode";
            this.rbBarCode.Size = new System.Drawing.Size(77, 17);
            this.rbBarCode.TabIndex = 13;
            this.rbBarCode.TabStop = true;
            this.rbBarCode.Text = "Штрих-код";
            this.rbBarCode.UseVisualStyleBackColor = true;
            // 
            // rbImage
            // 
            this.rbImage.AutoSize = true;
            this.rbImage.Location = new System.Drawing.Point(20, 64);
            this.rbImage.Name = "rbImage";
            this.rbImage.Size = new System.Drawing.Size(95, 17);
            this.rbImage.TabIndex = 12;
            this.rbImage.TabStop = true;
            this.rbImage.Text = "Изображение";
            this.rbImage.UseVisualStyleBackColor = true;
            // 
            // rbNumber
            // 
            this.rbNumber.AutoSize = true;
            this.rbNumber.Location = new System.Drawing.Point(20, 154);
            this.rbNumber.Name = "rbNumber";
            this.rbNumber.Size = new System.Drawing.Size(111, 17);
            this.rbNumber.TabIndex = 11;
            this.rbNumber.TabStop = true;
            this.rbNumber.Text = "Номер страницы";
            this.rbNumber.UseVisualStyleBackColor = true;
            // 
            // rbTime
            // 
            this.rbTime.AutoSize = true;
            this.rbTime.Location = new System.Drawing.Point(20, 132);
            this.rbTime.Name = "rbTime";
            this.rbTime.Size = new System.Drawing.Size(105, 17);
            this.rbTime.TabIndex = 10;
            this.rbTime.TabStop = true;
            this.rbTime.Text = "Текущее время";
            this.rbTime.UseVisualStyleBackColor = true;
            // 
            // rbDate
            // 
            this.rbDate.AutoSize = true;
            this.rbDate.Location = new System.Drawing.Point(20, 110);
            this.rbDate.Name = "rbDate";
            this.rbDate.Size = new System.Drawing.Size(96, 17);
            this.rbDate.TabIndex = 9;
            this.rbDate.TabStop = true;
            this.rbDate.Text = "Текущая дата";
            this.rbDate.UseVisualStyleBackColor = true;
            // 
            // rbField
            // 
            this.rbField.AutoSize = true;
            this.rbField.Location = new System.Drawing.Point(20, 88);
            this.rbField.Name = "rbField";
            this.rbField.Size = new System.Drawing.Size(91, 17);
            this.rbField.TabIndex = 7;
            this.rbField.TabStop = true;
            this.rbField.Text = "Поле данных";
            this.rbField.UseVisualStyleBackColor = true;
            // 
            // rbLine
            // 
            this.rbLine.AutoSize = true;
            this.rbLine.Location = new System.Drawing.Point(20, 42);
            this.rbLine.Name = "rbLine";
            this.rbLine.Size = new System.Drawing.Size(57, 17);
            this.rbLine.TabIndex = 6;
            this.rbLine.TabStop = true;
            this.rbLine.Text = "Линия";
            this.rbLine.UseVisualStyleBackColor = true;
            // 
            // rbText
            // 
            this.rbText.AutoSize = true;
            this.rbText.Location = new System.Drawing.Point(20, 20);
            this.rbText.Name = "rbText";
            this.rbText.Size = new System.Drawing.Size(55, 17);
            this.rbText.TabIndex = 5;
            this.rbText.TabStop = true;
            this.rbText.Text = "Текст";
            this.rbText.UseVisualStyleBackColor = true;
            // 
            // rbQRcode
            // 
            this.rbQRcode.AutoSize = true;
            this.rbQRcode.Location = new System.Drawing.Point(20, 200);
            this.rbQRcode.Name = "rbQRcode";
            this.rbQRcode.Size = new System.Drawing.Size(62, 17);
            this.rbQRcode.TabIndex = 14;
            this.rbQRcode.TabStop = true;
            this.rbQRcode.Text = "QR-код";
            this.rbQRcode.UseVisualStyleBackColor = true;
            // 
            // FormObjects
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(180, 285);
            this.Controls.Add(this.gbObjects);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormObjects";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Добавить объект";
            this.Load += new System.EventHandler(this.FormObjects_Load);
            this.gbObjects.ResumeLayout(false);
            this.gbObjects.PerformLayout();
            this.ResumeLayout(false);

        }

        internal Button btnOK;
        private GroupBox gbObjects;
        private RadioButton rbText;
        private RadioButton rbNumber;
        private RadioButton rbTime;
        private RadioButton rbDate;
        private RadioButton rbField;
        private RadioButton rbLine;
        private RadioButton rbImage;
        private RadioButton rbBarCode;
        private RadioButton rbQRcode;
    }
}
