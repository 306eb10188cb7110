/*
 * Edits one operation of a technological process in a dialog. The constructor picks the object to
 * edit, the load handler copies its fields into the controls, and each reference picker opens a
 * chooser dialog and writes the pick straight into that object at once. The number, work content,
 * attachment path and outsourcing flag reach the object only on save. Save rejects a number
 * already used by another operation in the list passed in, and otherwise closes with OK.
 */
namespace Comp
{
    #region Ссылки

    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
   
    #endregion

    public partial class FormTPOp : Form
    {
        #region Свойства

        /// <summary>
        /// The object being edited and exposed through TechProcOp. It is either the caller's
        /// instance or a fresh one, so it is never null after construction.
        /// </summary>
        ClassTechProcOp _TechProcOp;
        /// <summary>
        /// Set once in the constructor and read only on load, where it disables the operation
        /// picker and the save button.
        /// </summary>
        bool FlagReadOnly;
        /// <summary>
        /// Sibling operations, used only for the uniqueness check on the operation number. Null or
        /// empty skips the check.
        /// </summary>
        ClassList<ClassTechProcOp> _Ops;

        public ClassTechProcOp TechProcOp { get { return _TechProcOp; } }

        #endregion

        #region Конструктор

        public FormTPOp(ClassTechProcOp newTechProcOp, bool ReadOnly = false, ClassList<ClassTechProcOp> Ops = null)
        {
            // AdjustForm and Translate below are called after this, when the controls already
            // exist.
            InitializeComponent();
            // A null argument means a new operation, so an empty object is created to be filled
            // in.
            if (newTechProcOp == null)
            {
                _TechProcOp = new ClassTechProcOp();
            }
            else
            {
                _TechProcOp = newTechProcOp;
            }
            FlagReadOnly = ReadOnly;
            _Ops = Ops;
            ClassUI.AdjustForm(this);
            ClassLoc.Translate(this);
        }
        #endregion

        #region Загрузка формы

        private void FormTPOp_Load(object sender, EventArgs e)
        {
            ClassLog.WriteEx(this.Name + " Loading");
            txtSN.Text = _TechProcOp.SN.ToString();
            txtNum.Text = _TechProcOp.Num;

            // An ID of 0 means no operation is chosen yet. Save stays disabled until
            // ObjRefOperation_EventRefClick sets one.
            if (_TechProcOp.Operation.ID != 0)
            {
                objRefOperation.ObjText = _TechProcOp.Operation.Name;
            }
            else
            {
                btnSave.Enabled = false;
            }
            // The operation can be replaced but not cleared. No delete handler is wired for this
            // control either.
            objRefOperation.EnabledDel = false;
             // The multi-valued lists show the names text that the object builds. The single
             // references below show a name only when their ID is nonzero; otherwise they keep the
             // designer's "..." text.
             refEquipment.ObjText = _TechProcOp.EquipmentNames;
            refTools.ObjText = _TechProcOp.ToolsNames;
            refFixtures.ObjText = _TechProcOp.FixturesNames;
            refMeasures.ObjText = _TechProcOp.MeasuresNames;
            txtContent.Text = _TechProcOp.Content;       
            if (_TechProcOp.Dept.ID != 0)
            {
                refDept.ObjText = _TechProcOp.DeptName;
            }
            if (_TechProcOp.Work.ID != 0)
            {
                refWork.ObjText = _TechProcOp.WorkName;
            }
            txtPath.Text = _TechProcOp.Path;
            cbCoop.Checked = _TechProcOp.Coop;
         if (_TechProcOp.Partner.ID != 0)
                        {
                            refPartner.ObjText = _TechProcOp.Partner.Name;
                        }

            // Read-only disables only the operation picker and save. The other pickers still
            // change the object in memory.
            if (FlagReadOnly)
            {
                objRefOperation.EnabledBtn = false;
                btnSave.Enabled = false;
            }
            ClassLog.WriteEx(this.Name + " Loaded");
        }

        #endregion

        #region Сохранить

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The number is trimmed before the uniqueness check, so " 10" and "10" count as the
            // same number.
            _TechProcOp.Num = txtNum.Text.Trim();
            _TechProcOp.Content = txtContent.Text;
            _TechProcOp.Path = txtPath.Text;
            _TechProcOp.Coop =cbCoop.Checked;
            
             if ( _Ops!=null  && _Ops.Count != 0)
             {
               // The operation's own ID is excluded so it does not clash with itself. Example:
               // editing ID 5 with number "10" while ID 7 already has "10" shows the warning, and
               // the dialog stays open.
               ClassTechProcOp  Op = _Ops.FirstOrDefault(x => x.Num == _TechProcOp.Num && x.ID != _TechProcOp.ID);
                if (Op != null)
                {
                MessageBox.Show(ClassLoc.S("Номер операции должен быть уникален"), ClassLoc.S("Добавить"),
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }
             // Setting DialogResult before Close lets the caller of ShowDialog see OK and read
             // TechProcOp.
             DialogResult = DialogResult.OK;
            Close();
        }

        #endregion

        #region Операция

        private void ObjRefOperation_EventRefClick()
        {
            FormOperations frm = new FormOperations() ;
            // A cancel or an empty pick leaves the operation and the save button as they were.
            if (frm.ShowDialog(this) != DialogResult.OK) return;
            if (frm.SelectedOperation == null) return;
            _TechProcOp.Operation = frm.SelectedOperation;
            objRefOperation.ObjText = _TechProcOp.Operation.Name;
            // This handler runs only when the form is not read-only, because the picker button is
            // disabled otherwise.
            btnSave.Enabled = true;
        }

        #endregion

        #region Оборудование

        private void refEquipment_EventRefClick()
        {
            // The current list is handed to the chooser. An accepted pick replaces the whole list
            // rather than adding to it.
            FormRefEquipments frm = new FormRefEquipments(_TechProcOp.Equipments);
            if (frm.ShowDialog(this) != DialogResult.OK) return;
            // The check uses the single selection, but the loop reads the plural
            // SelectedEquipments.
            if (frm.SelectedEquipment == null) return;
            _TechProcOp.Equipments.Clear();
            refEquipment.ObjText = "";
            // The separator is added only once text exists. Example: picking A then B gives "A;
            // B", with no leading "; ".
            foreach (ClassRefEquipment re in frm.SelectedEquipments)
            {
                _TechProcOp.Equipments.Add(re);
                if (refEquipment.ObjText != "")
                {
                    refEquipment.ObjText += "; ";
                }
                refEquipment.ObjText +=re.Name;
            }
        }

        private void refEquipment_EventDelClick()
        {
            // This empties only the object's list. The control is not updated here.
            _TechProcOp.Equipments.Clear();
        }

        #endregion

        #region Цех/участок

        private void refDept_EventRefClick()
        {
            FormResources frm = new FormResources();
            if (frm.ShowDialog(this) != DialogResult.OK) return;
            if (frm.SelectedDept == null) return;
            _TechProcOp.Dept = frm.SelectedDept;
            refDept.ObjText = _TechProcOp.Dept.Name;
        }

        private void refDept_EventDelClick()
        {
            // Clearing assigns a new, empty object instead of zeroing the picked one's ID. Its ID 0
            // is the "not set" value that the load code checks.
            _TechProcOp.Dept = new ClassDept();
        }

        #endregion

        #region Инструменты

        private void refTools_EventRefClick()
        {
            // The same replace-and-join pattern as equipment, over the tools list.
            FormTools frm = new FormTools(_TechProcOp.Tools);
            if (frm.ShowDialog(this) != DialogResult.OK) return;
            if (frm.SelectedTool == null) return;
            _TechProcOp.Tools.Clear();
            refTools.ObjText = "";
            foreach (ClassTool re in frm.SelectedTools)
            {
                _TechProcOp.Tools.Add(re);
                if (refTools.ObjText != "")
                {
                    refTools.ObjText += "; ";
                }
                refTools.ObjText += re.Name;
            }
        }

        private void refTools_EventDelClick()
        {
            _TechProcOp.Tools.Clear();
        }

        #endregion

        #region Вид работ

        /// <summary>
        /// Work type is a single reference. Picking replaces it, and the delete handler resets it
        /// to an empty object with ID 0.
        /// </summary>
        private void refWork_EventRefClick()
        {
            FormWorks frm = new FormWorks();
            if (frm.ShowDialog(this) != DialogResult.OK) return;
            if (frm.SelectedWork == null) return;
            _TechProcOp.Work =frm.SelectedWork;
            refWork.ObjText = _TechProcOp.Work.Name;
        }

        private void refWork_EventDelClick()
        {
            _TechProcOp.Work = new ClassWork();
        }
        #endregion

        #region Приспособления

        private void refFixtures_EventRefClick()
        {
            // FormTools is reused for fixtures, with the fixtures list instead of tools.
            FormTools frm = new FormTools(_TechProcOp.Fixtures);
            if (frm.ShowDialog(this) != DialogResult.OK) return;
            if (frm.SelectedTool == null) return;
            _TechProcOp.Fixtures.Clear();
            refFixtures.ObjText = "";
            foreach (ClassTool re in frm.SelectedTools)
            {
                _TechProcOp.Fixtures.Add(re);
                if (refFixtures.ObjText != "")
                {
                    refFixtures.ObjText += "; ";
                }
                refFixtures.ObjText += re.Name;
            }
        }

        private void refFixtures_EventDelClick()
        {
            _TechProcOp.Fixtures.Clear();
        }
        #endregion

        #region Средства измерения

        private void refMeasures_EventRefClick()
        {
            // Unlike equipment and tools, the chooser gets no current list. Picking still replaces
            // the whole measures list.
            FormRefMeasures frm = new FormRefMeasures();
            if (frm.ShowDialog(this) != DialogResult.OK) return;
            if (frm.SelectedRefMeasure == null) return;
            _TechProcOp.Measures.Clear();
            refMeasures.ObjText="";
            foreach (ClassRefMeasure re in frm.SelectedRefMeasures)
            {
                _TechProcOp.Measures.Add(re);
                if (refMeasures.ObjText != "")
                {
                    refMeasures.ObjText += "; ";
                }
                refMeasures.ObjText += re.Name;
            }
        }

        private void refMeasures_EventDelClick()
        {
            _TechProcOp.Measures.Clear();
        }
        #endregion

        #region Приложение

        private void btnPath_Click(object sender, EventArgs e)
        {
            OpenFileDialog op = new OpenFileDialog();
            // Only Cancel returns early. Any other result takes the chosen file name.
            if (op.ShowDialog() == DialogResult.Cancel) return;
            if (op.FileName == null) return;
            // The path is held only in the read-only text box until save copies it to the object.
            txtPath.Text = op.FileName;
        }

        private void linkPath_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //Показать
            string fn = txtPath.Text;
            // The text box is empty when no attachment is set, either from load or from the clear
            // button.
            if (fn == "")
            {
                MessageBox.Show(ClassLoc.S("Файл приложения не указан"), ClassLoc.S("Приложение"));
                return;
            }
            if (!System.IO.File.Exists(fn))
            {
                MessageBox.Show(ClassLoc.S("Файл приложения не найден"), ClassLoc.S("Приложение"));
                return;
            }
            try
            {
                // Opens the file with its associated program. Any exception from the launch is
                // caught and ignored, so a failure shows no message.
                System.Diagnostics.Process.Start(fn);
            }
            catch
            {
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            txtPath.Text = "";
        }
        #endregion

        #region Поставщик
        private void refPartner_EventRefClick()
        {
            // The chooser works on the main database and is limited to the vendor provider type.
            FormProvider frm = new FormProvider(FormMain.DBase, ClassProvider.eType.Vendor);
            if (frm.ShowDialog(this) != DialogResult.OK) return;
            if (frm.SelectedProvider == null) return;
            _TechProcOp.Partner = frm.SelectedProvider;
            refPartner.ObjText = _TechProcOp.Partner.Name;
        }
        /// <summary>
        /// The outsourcing checkbox and the supplier are set independently of each other.
        /// </summary>
        private void refPartner_EventDelClick()
        {
            // The supplier is cleared with a new, empty object, the same way as the department and
            // work type. The outsourcing flag is not touched.
            _TechProcOp.Partner = new ClassProvider();
        }
        #endregion
    }
}
