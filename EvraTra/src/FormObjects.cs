/*
 * A modal picker for adding one object to a report section. The constructor stores the target
 * section and sets the captions. The Load handler enables only the radio buttons that section
 * allows and pre-checks a default. The Apply button turns the checked button into a new object
 * instance and closes the form. The caller reads SelectedObject after the dialog closes: it holds
 * an instance only when the dialog result is OK, and is null otherwise.
 */
using System;
using System.Windows.Forms;

namespace Torlafen
{
    public partial class FormObjects : Form
    {
        /// <summary>
        /// Null until Apply is pressed with some button checked; exposed read-only through
        /// SelectedObject.
        /// </summary>
        private ClassObject _Object;
        /// <summary>
        /// Set once in the constructor and read in FormObjects_Load, so the enabling rules take
        /// effect when the form is first shown, not at construction.
        /// </summary>
        private ClassFactory.EnumSection _Section;

        /// <summary>
        /// Выбранный объект
        /// </summary>
        public ClassObject SelectedObject
        {
            get { return _Object; }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="objSection">раздел для добавления объекта</param>
        public FormObjects(ClassFactory.EnumSection objSection)
        {
            // The controls must exist before their captions are replaced below.
            InitializeComponent();

            // Each caption is passed to ClassLoc.St as a Russian|English pair, replacing the
            // designer's Russian text.
            this.Text = ClassLoc.St("Добавить объект|Add object");
            gbObjects.Text = ClassLoc.St("Выберите объект|Select object");
            rbText.Text = ClassLoc.St("Текст|Text");
            rbLine.Text = ClassLoc.St("Линия|Line");
            rbImage.Text = ClassLoc.St("Изображение|Image");
            rbField.Text = ClassLoc.St("Поле данных|Data field");
            rbDate.Text = ClassLoc.St("Текущая дата|Current date");
            rbTime.Text = ClassLoc.St("Текущее время|Current time");
            rbNumber.Text = ClassLoc.St("Номер страницы|Page number");

            rbBarCode.Text = ClassLoc.St("Штрих-код|Barcode");
            rbQRcode.Text = ClassLoc.St("QR-код|QR code");

            btnOK.Text = ClassLoc.St("Применить|Apply");
            _Section = objSection;
        }

        private void FormObjects_Load(object sender, EventArgs e)
        {
            // Everything starts disabled so each case below lists only what it allows. A section
            // value that reaches default leaves all nine disabled and none checked, so Apply then
            // yields no object.
            rbText.Enabled = false;
            rbLine.Enabled = false;
            rbImage.Enabled = false;
            rbField.Enabled = false;
            rbDate.Enabled = false;
            rbTime.Enabled = false;
            rbNumber.Enabled = false;
            rbBarCode.Enabled = false;
            rbQRcode.Enabled = false;

            switch (_Section)
            {
                // Page and ReportFooter allow all nine object kinds.
                case ClassFactory.EnumSection.Page:
                    {
                        rbText.Enabled = true;
                        rbLine.Enabled = true;
                        rbImage.Enabled = true;
                        rbField.Enabled = true;
                        rbDate.Enabled = true;
                        rbTime.Enabled = true;
                        rbNumber.Enabled = true;
                        rbBarCode.Enabled = true;
                        rbQRcode.Enabled = true;

                        // The default is always one of the buttons just enabled, so pressing Apply
                        // at once creates an object.
                        rbText.Checked = true;

                        break;
                    }
                // Same as Page, except that the page number option stays disabled.
                case ClassFactory.EnumSection.ReportHeader:
                    {
                        rbText.Enabled = true;
                        rbLine.Enabled = true;
                        rbImage.Enabled = true;
                        rbField.Enabled = true;
                        rbDate.Enabled = true;
                        rbTime.Enabled = true;
                        rbBarCode.Enabled = true;
                        rbQRcode.Enabled = true;

                        rbText.Checked = true;

                        break;
                    }
                // Table headers accept only text and lines.
                case ClassFactory.EnumSection.TableHeader:
                    {
                        rbText.Enabled = true;
                        rbLine.Enabled = true;

                        rbText.Checked = true;
                        break;
                    }
                // Allows text, line and data field, and pre-checks the data field here instead of
                // text.
                case ClassFactory.EnumSection.GroupHeader:
                    {
                        rbText.Enabled = true;
                        rbLine.Enabled = true;
                        rbField.Enabled = true;

                        rbField.Checked = true;

                        break;
                    }
                // Same as the group header set plus barcode and QR code, again with the data field
                // checked by default.
                case ClassFactory.EnumSection.TableData:
                    {
                        rbText.Enabled = true;
                        rbLine.Enabled = true;
                        rbField.Enabled = true;
                        rbBarCode.Enabled = true;
                        rbQRcode.Enabled = true;

                        rbField.Checked = true;
                        break;
                    }
                case ClassFactory.EnumSection.ReportFooter:
                    {
                        rbText.Enabled = true;
                        rbLine.Enabled = true;
                        rbImage.Enabled = true;
                        rbField.Enabled = true;
                        rbDate.Enabled = true;
                        rbTime.Enabled = true;
                        rbNumber.Enabled = true;
                        rbBarCode.Enabled = true;
                        rbQRcode.Enabled = true;

                        rbText.Checked = true;

                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // All buttons sit in one group box, so at most one is checked. The checks are
            // independent ifs, not else-if, so if several were ever checked the last matching one
            // would win.
            if (rbText.Checked == true)
            {
                _Object = new ClassObjectText();
            }
            if (rbLine.Checked == true)
            {
                _Object = new ClassObjectLine();
            }
            if (rbImage.Checked == true)
            {
                _Object = new ClassObjectImage();
            }
            if (rbField.Checked == true)
            {
                _Object = new ClassObjectField();
            }
            if (rbDate.Checked == true)
            {
                _Object = new ClassObjectDate();
            }
            if (rbTime.Checked == true)
            {
                _Object = new ClassObjectTime();
            }
            if (rbNumber.Checked == true)
            {
                _Object = new ClassObjectNumber();
            }

            if (rbBarCode.Checked == true)
            {
                _Object = new ClassObjectBarcode();
            }
            if (rbQRcode.Checked == true)
            {
                _Object = new ClassObjectQRcode();
            }

            // With nothing checked, _Object stays null and DialogResult is left unset. Close then
            // ends the dialog without OK, so callers must check the result before using
            // SelectedObject.
            if (_Object != null)
            {
                this.DialogResult = DialogResult.OK;
            }

            this.Close();
        }

    }
}
