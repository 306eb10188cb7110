/*
 * Edits a stock filter in a dialog without changing the filter passed in. The constructor stores
 * the database and the incoming filter, Load copies the filter into the controls and rebuilds the
 * chosen category and section as objects, and Shown writes their names into the reference
 * controls. Picking from the category or section dialog replaces that object and ticks its box,
 * while clearing sets it to null and unticks the box. OK builds a new filter from the controls and
 * the chosen objects.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    /// <summary>
    /// Параметры фильтра наличия: часть имени, категория, секция хранения и порядок строк.
    /// </summary>
    public partial class FormFilter : Form
    {
        private ClassDB DB;
        /// <summary>
        /// Holds the incoming filter until OK replaces it, so Filter still returns the caller's
        /// object if the dialog closes any other way.
        /// </summary>
        private ClassFilter _Filter;
        /// <summary>
        /// Group and Store stay null until Load rebuilds them from an active filter or a picker
        /// sets them. btnOK_Click reads these objects, not the reference control text.
        /// </summary>
        private ClassGroup Group;
        private ClassStore Store;

        /// <summary>
        /// A new filter built from the dialog; the one passed in is left as it was. Read after Yes.
        /// </summary>
        public ClassFilter Filter { get { return _Filter; } }

        public FormFilter(ClassDB objDB, ClassFilter objFilter)
        {
            InitializeComponent();

            Text = ClassLoc.Str("FormFilter_text");
            cbName.Text = ClassLoc.Str("SimilarityName") + ":";
            cbGroup.Text = ClassLoc.Str("Category") + ":";
            // The two subset boxes pass inline text to ClassLoc.St instead of a key.
            cbGroupSub.Text = ClassLoc.St("Отображать компоненты подкатегорий|Show subcategories components");
            cbStore.Text = ClassLoc.Str("Storage") + ":";
            cbStoreSub.Text = ClassLoc.St("Отображать компоненты в подсекциях|Show components in subsections");
            cbSort.Text = ClassLoc.Str("GroupByCategory");
            btnOK.Text = ClassLoc.Str("FormFilter_OK");

            DB = objDB;
            // Only stored here; Load copies the filter into the controls.
            _Filter = objFilter;
        }

        private void FormFilter_Load(object sender, EventArgs e)
        {
            cbName.Checked = _Filter.IsName;
            txtName.Text = _Filter.CompName;
            cbGroup.Checked = _Filter.IsGroup;
            cbGroupSub.Checked = _Filter.GroupSubset;
            cbStore.Checked = _Filter.IsStore;
            cbStoreSub.Checked = _Filter.StoreSubset;
            // Any order other than ByGroup leaves the box unticked, and OK then writes ByName.
            cbSort.Checked = (_Filter.SortOrder == ClassFilter.Sort.ByGroup);
            // Only the stored ID and name are restored, which is all OK copies back. With no
            // category in the filter, Group stays null.
            if (_Filter.IsGroup)
            {
                Group = new ClassGroup();
                Group.ID = _Filter.GroupID;
                Group.Name = _Filter.GroupName;
            }
            if (_Filter.IsStore)
            {
                Store = new ClassStore();
                Store.ID = _Filter.StoreID;
                Store.Name = _Filter.StoreName;
            }
        }

        private void FormFilter_Shown(object sender, EventArgs e)
        {
            // Runs after Load, so a null object leaves the control showing its own text.
            if (Group != null) objRefGroup.ObjText = Group.Name;
            if (Store != null) objRefStore.ObjText = Store.Name;
        }

        private void objRefGroup_EventRefClick()
        {
            FormGroup dlgGroup = new FormGroup(DB);
            if (dlgGroup.ShowDialog(this) != DialogResult.OK) return;
            // A cancelled dialog or a missing selection keeps the previous category.
            if (dlgGroup.SelectedGroup == null) return;
            Group = dlgGroup.SelectedGroup;
            objRefGroup.ObjText = Group.Name;
            cbGroup.Checked = true;
        }

        private void objRefGroup_EventDelClick()
        {
            // With the object dropped, OK leaves the category out even if the box is ticked again.
            Group = null;
            cbGroup.Checked = false;
        }

        private void objRefStore_EventRefClick()
        {
            FormStore dlgStore = new FormStore(DB);
            if (dlgStore.ShowDialog(this) != DialogResult.OK) return;
            Store = dlgStore.SelectedStore;
            objRefStore.ObjText = Store.Name;
            cbStore.Checked = true;
        }

        private void objRefStore_EventDelClick()
        {
            Store = null;
            cbStore.Checked = false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            ClassFilter NewFilter = new ClassFilter();
            // A ticked box with empty text gives IsName false. The text is copied even when
            // unticked, so it shows again next time.
            NewFilter.IsName = cbName.Checked && txtName.Text.Length != 0;
            NewFilter.CompName = txtName.Text;
            // A category or section box that is ticked with nothing picked is left out.
            if (cbGroup.Checked && Group != null)
            {
                NewFilter.IsGroup = true;
                NewFilter.GroupID = Group.ID;
                NewFilter.GroupName = Group.Name;
                // The subset tick is kept only together with an active category.
                NewFilter.GroupSubset = cbGroupSub.Checked;
            }
            if (cbStore.Checked && Store != null)
            {
                NewFilter.IsStore = true;
                NewFilter.StoreID = Store.ID;
                NewFilter.StoreName = Store.Name;
                NewFilter.StoreSubset = cbStoreSub.Checked;
            }
            NewFilter.SortOrder = cbSort.Checked ? ClassFilter.Sort.ByGroup : ClassFilter.Sort.ByName;
            // Assigning a new object, not editing the old one, leaves the caller's filter
            // unchanged.
            _Filter = NewFilter;

            // FormStocks takes the filter on Yes.
            DialogResult = DialogResult.Yes;
            Close();
        }
    }
}
