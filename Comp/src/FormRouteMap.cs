/*
 * Shows one route map in a dialog and moves it between states. Load copies the map's fields into
 * the controls and enables buttons by state and by the read-only flag. Save writes the edited
 * fields back to the map, rejects duplicate identifiers and closes with DialogResult.OK; it makes
 * no database call itself. Sign, Approve and Cancel-signature change the state, write the map
 * through FormMain.DBase.RouteMapEdit, and close without setting DialogResult, or stay open if the
 * write fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    public partial class FormRouteMap : Form
    {
        /// <summary>
        /// The map being edited; every handler changes this object directly, and callers read it
        /// back through RouteMap.
        /// </summary>
        private ClassRouteMap _RouteMap;
        /// <summary>
        /// Set only by the constructor and applied at the end of Load.
        /// </summary>
        private bool FlagReadOnly;

        public ClassRouteMap RouteMap
        {
            get { return _RouteMap; }
        }

        public FormRouteMap(ClassRouteMap objRouteMap, bool ReadOnly = false)
        {
            InitializeComponent();

            // Runs after InitializeComponent so that the controls it translates already exist.
            ClassLoc.Translate(this);

            _RouteMap = objRouteMap;

            if (ReadOnly)
            {
                FlagReadOnly = true;
            }
        }

        private void FormRouteMap_Load(object sender, EventArgs e)
        {
            ClassLog.WriteEx($"{Name} Loading");

            // Replaces the designer label text with translated names plus the unit from
            // ClassCash.sUnitTO.
            lblTpz.Text = ClassLoc.S("Тпз") + ", " + ClassCash.sUnitTO + ":";
            lblTst.Text = ClassLoc.S("Тшт") + ", " + ClassCash.sUnitTO + ":";

            txtNum.Text = _RouteMap.Num;
            txtVersion.Text = _RouteMap.Version;

            if (_RouteMap.Product != null)
            {
                refProduct.ObjText = _RouteMap.Product.DisplayName;
                refProduct.EnabledBtn = false;
            }
            else
            {
                refProduct.EnabledDel = false;
            }

            
            refParent.EnabledBtn = false;
            refParent.ObjText = _RouteMap.ParentProductName;

            // Дата подписания
            if(_RouteMap.DateSigned != null)
            {
                dtDateSigned.Checked = true;
                dtDateSigned.Value = _RouteMap.DateSigned.Value;
            }
            else
            {
                dtDateSigned.Checked = false;
            }

            // Дата утверждения
            if (_RouteMap.DateApproved != null)
            {
                dtDateApproved.Checked = true;
                dtDateApproved.Value = _RouteMap.DateApproved.Value;
            }
            else
            {
                dtDateApproved.Checked = false;
            }

            // Кто подписал
            if (_RouteMap.UserSigned.ID != 0)
            {
                txtUserSigned.Text = _RouteMap.UserSignedName;
            }

            // Кто утвердил
            if (_RouteMap.UserApproved.ID != 0)
            {
                txtUserApproved.Text = _RouteMap.UserApprovedName;
            }

            // Статус
            cbState.Items.AddRange(ClassRouteMap.StateNames);
            // Assumes the state enum starts at 1 and follows the order of StateNames: a state with
            // value 2 selects item index 1. A value outside 1..count gives an index that
            // SelectedIndex rejects.
            cbState.SelectedIndex = (int)_RouteMap.State - 1;

            // Three fixed decimals, so 1.5 shows as 1.500, with the culture's decimal separator.
            txtTpz.Text = _RouteMap.Tpz.ToString("0.000");
            txtTst.Text = _RouteMap.Tst.ToString("0.000");

            // Ремонт
            if (_RouteMap.Repair)
            {
                cbRepair.Checked = true;                
            }
            else
            {
                cbRepair.Checked = false;
                txtRepairInfo.Enabled = false;                
            }

            txtRepairInfo.Text = _RouteMap.RepairInfo;

            txtNotice.Text = _RouteMap.Note;

            btnOK.Enabled = false;
            btnSign.Enabled = false;
            btnCancel.Enabled = false;
            btnApprove.Enabled = false;

            // Save is enabled only for Created maps. Sign also needs a nonzero ID, meaning a
            // stored record. Cancel-signature and Approve need Signed. Any other state leaves all
            // four buttons disabled.
            if (_RouteMap.State == ClassRouteMap.eState.Created)
            {
                btnOK.Enabled = true;
            }

            if (_RouteMap.State == ClassRouteMap.eState.Created & _RouteMap.ID != 0)
            {
                btnSign.Enabled = true;
            }
            if (_RouteMap.State == ClassRouteMap.eState.Signed)
            {
                btnCancel.Enabled = true;
                btnApprove.Enabled = true;
            }

            // Режим только чтения
            if (FlagReadOnly)
            {
                txtNum.ReadOnly = true;
                txtNotice.ReadOnly = true;

                cbRepair.Enabled = false;

                btnSign.Enabled = false;
                btnCancel.Enabled = false;

                btnOK.Enabled = false;
            }

            ClassLog.WriteEx($"{Name} Loaded");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The fields are written before the duplicate check, so a rejected save still leaves
            // them in the map.
            _RouteMap.Num = txtNum.Text;
            _RouteMap.Version = txtVersion.Text;

            _RouteMap.Repair = cbRepair.Checked;
            _RouteMap.RepairInfo = txtRepairInfo.Text;

            _RouteMap.Note = txtNotice.Text;

            // Обновить
            ClassCash.RefreshRouteMaps();

            // Compared against the refreshed cache, excluding this map's own ID. There is a clash
            // on the same Num and Version, or on the same Num under a different product; a missing
            // product counts as ID 0. Example: the cache has Num A1 for product 5, and this map
            // has Num A1 with product 7, so the save is rejected.
            var rm = ClassCash.RouteMaps.FirstOrDefault(x => x.Num == _RouteMap.Num && x.Version == _RouteMap.Version && x.ID != _RouteMap.ID || (x.Num == _RouteMap.Num && x.Product.ID != (_RouteMap.Product?.ID ?? 0) && x.ID != _RouteMap.ID));
            if (rm != null)
            {
                MessageBox.Show(ClassLoc.S(129002), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, 
                    MessageBoxIcon.Exclamation);

                return;
            }

            // Setting DialogResult before Close lets the caller of ShowDialog tell a save from a
            // plain close.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Keeps the repair description editable only while the repair box is ticked; Load sets the
        /// starting state.
        /// </summary>
        private void cbRepair_CheckedChanged(object sender, EventArgs e)
        {
            if (cbRepair.Checked)
            {
                txtRepairInfo.Enabled = true;
            }
            else
            {
                txtRepairInfo.Enabled = false;
            }
        }

        private void btnSign_Click(object sender, EventArgs e)
        {
            _RouteMap.State = ClassRouteMap.eState.Signed;
            // Only the date part is stored, so the time of signing is dropped.
            _RouteMap.DateSigned = DateTime.Now.Date;

            _RouteMap.UserSigned = new ClassUser(FormMain.DBase.Users.ActiveUser);

            // If the write fails, the map already holds the Signed changes in memory and the form
            // stays open.
            if (!FormMain.DBase.RouteMapEdit(_RouteMap))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, 
                    MessageBoxIcon.Exclamation);

                return;
            }
         
            Close();
        }

        private void btnApprove_Click(object sender, EventArgs e)
        {
            // Before this map is written, each cached map with the same Num and Repair flag that
            // is already Approved is set to Archive and written. Example: approving version 2 of
            // A1 archives an approved version 1 of A1.
            _RouteMap.State = ClassRouteMap.eState.Approved;
            _RouteMap.DateApproved = DateTime.Now.Date;
            _RouteMap.UserApproved = FormMain.DBase.Users.ActiveUser;

            // Обновить
            ClassCash.RefreshRouteMaps();

            var wf1 = ClassCash.RouteMaps.Where(x => x.Num == _RouteMap.Num && x.Repair == _RouteMap.Repair 
                && x.State == ClassRouteMap.eState.Approved);
            if(wf1 != null)
            {
                foreach(var rm in wf1)
                {
                    rm.State = ClassRouteMap.eState.Archive;
                    FormMain.DBase.RouteMapEdit(rm);
                }
            }

            if (!FormMain.DBase.RouteMapEdit(_RouteMap))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, 
                    MessageBoxIcon.Exclamation);

                return;
            }

            Close();
        }

        /// <summary>
        /// Picks the product from the product list; if the dialog is cancelled, nothing changes.
        /// The parent text is read again after the product changes.
        /// </summary>
        private void refProduct_EventRefClick()
        {
            var fp = new FormProducts(FormMain.DBase, false, 0);

            if (fp.ShowDialog(this) != DialogResult.OK)
                return;

            _RouteMap.Product = fp.SelectedProduct;
            refProduct.ObjText = _RouteMap.Product.DisplayName;

            refParent.ObjText = _RouteMap.ParentProductName;
        }

        /// <summary>
        /// Same as the list pick, but the product is chosen from the product structure dialog.
        /// </summary>
        private void refProduct_EventTreeClick()
        {
            var fps = new FormProductStruct(FormMain.DBase, FormMain.Conf);

            if (fps.ShowDialog(this) != DialogResult.OK)
                return;

            _RouteMap.Product = fps.SelectedProduct;
            refProduct.ObjText = _RouteMap.Product.DisplayName;

            refParent.ObjText = _RouteMap.ParentProductName;
        }

        /// <summary>
        /// Returns the map to Created, clears the signing date and sets the signer ID to 0, which
        /// Load shows as no signer.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            _RouteMap.State = ClassRouteMap.eState.Created;
            _RouteMap.DateSigned = null;
            _RouteMap.UserSigned.ID = 0;

            if (!FormMain.DBase.RouteMapEdit(_RouteMap))
            {
                MessageBox.Show(ClassLoc.S("Сбой при выполнении"), ClassLoc.S("Добавить"), MessageBoxButtons.OK, 
                    MessageBoxIcon.Exclamation);

                return;
            }

            Close();
        }
    } // class FormRouteMap
} // namespace Comp
