/*
 * Edits the ClassFilterRec passed in by the caller, in place, for searching log records. Load
 * copies the filter into the controls. The event and document combo boxes are indexed directly by
 * the filter's enum values, and any nonzero component, store or user ID is rebuilt into a local
 * object from its stored ID and name. The reference controls open picker dialogs to replace those
 * objects or clear them to null. Apply writes everything back, using ID 0 to mean no restriction,
 * and closes with OK.
 */
using System;
using System.Windows.Forms;

namespace Comp
{
    public partial class FormLogFind : Form
    {
        ClassDB DB;
        ClassConfig Config;
        ClassFilterRec Filter;
        /// <summary>
        /// Null means the search is not limited by component; Store and User below follow the same
        /// rule.
        /// </summary>
        ClassComponent Comp = null;
        ClassStore Store = null;
        ClassUser User = null;
        
        /// <summary>
        /// The filter is stored by reference, so Apply changes the caller's object directly.
        /// </summary>
        public FormLogFind(ClassDB objDB, ClassConfig objConfig, ClassFilterRec objFilter)
        {
            InitializeComponent();

            // локализация
            this.Text = ClassLoc.Str("SearchCriteria");
            gbPeriod.Text = ClassLoc.Str("SearchPeriod");
            lblBegin.Text = ClassLoc.Str("BeginningDate") + ":";
            lblEnd.Text = ClassLoc.Str("EndDate") + ":";
            gbCriteria.Text = ClassLoc.St("Критерии поиска|Search criteria");
            lblEvent.Text = ClassLoc.St("Операция|Event") + ":";
            lblDoc.Text = ClassLoc.St("Документ|Invoice") + ":";
            lblComp.Text = ClassLoc.St("Компонент|Component") + ":";
            objRefComp.EmptyText = "<" + ClassLoc.Str("AllComponents") + ">";
            lblStore.Text = ClassLoc.St("Секция|Storage") + ":";
            objRefStore.EmptyText = "<" + ClassLoc.St("Все|All") + ">";
            lblUser.Text = ClassLoc.St("Пользователь|User") + ":";
            objRefUser.EmptyText = "<" + ClassLoc.St("Все|All") + ">";
            btnSave.Text = ClassLoc.Str("FormFilter_OK");

            DB = objDB;
            Config = objConfig;
            Filter = objFilter;
        }

        // загрузка формы
        private void FormLogFind_Load(object sender, EventArgs e)
        {
            // события
            comboEvent.Items.Add(ClassLoc.St("Все|All"));
            comboEvent.Items.Add(ClassLoc.St("Приход|Receipt"));
            comboEvent.Items.Add(ClassLoc.St("Расход|Issue"));
            // The item order must match ClassRec.enumEvent, because the enum value is used as the
            // index. A value outside 0 to 2 makes SelectedIndex throw.
            comboEvent.SelectedIndex = (int)Filter.Event;

            comboDoc.Items.Add(ClassLoc.St("Все|All"));
            comboDoc.Items.Add(ClassLoc.St("По накладной|With Invoice"));
            comboDoc.Items.Add(ClassLoc.St("Без накладной|Without Invoice"));
            // The same rule holds here: the three items must follow the order of
            // ClassFilterRec.EnumDoc.
            comboDoc.SelectedIndex = (int)Filter.DocFlag;

            // даты
            dtBegin.Value = Filter.DTBegin;
            // DateTimePicker throws if the value lies outside its MinDate to MaxDate range.
            dtEnd.Value = Filter.DTEnd;

            // компонент
            if (Filter.CompID != 0)
            {
                // The object is rebuilt only from the ID and name stored in the filter, without
                // reading the database.
                Comp = new ClassComponent();
                Comp.ID = Filter.CompID;
                Comp.Name = Filter.CompName;
                objRefComp.ObjText = Comp.Name;
            }
            else
            {
                Comp = null;
            }

            // секция
            if (Filter.StoreID != 0)
            {
                Store = new ClassStore();
                Store.ID = Filter.StoreID;
                Store.Name = Filter.StoreName;
                objRefStore.ObjText = Store.Name;
            }
            else
            {
                Store = null;
            }

            // пользователь
            if (Filter.UserID != 0)
            {
                User = new ClassUser();
                User.ID = Filter.UserID;
                User.Name = Filter.UserName;
                objRefUser.ObjText = User.Name;
            }
            else
            {
                User = null;
            }
        }

        // компонент, выбор 
        private void objRefComp_EventRefClick()
        {
            FormComponents dlgComponents = new FormComponents(DB, Config);
            DialogResult drComponents = dlgComponents.ShowDialog(this);
            if (drComponents != DialogResult.OK)
                return;
            // This runs only after OK, so a cancelled picker keeps the previous selection.
            Comp = dlgComponents.SelectedComponent;
            objRefComp.ObjText = Comp.Name;
        }

        // компонент, удаление 
        private void objRefComp_EventDelClick()
        {
            // Clearing the reference makes Apply write ID 0 for the component.
            Comp = null;
        }

        // секция, выбор 
        private void objRefStore_EventRefClick()
        {
            FormStore dlgStore = new FormStore(DB);
            DialogResult drStore = dlgStore.ShowDialog(this);
            if (drStore != DialogResult.OK)
                return;
            Store = dlgStore.SelectedStore;
            objRefStore.ObjText = Store.Name;
        }

        // секция, удаление 
        private void objRefStore_EventDelClick()
        {
            Store = null;
        }

        // пользователь, выбор 
        private void objRefUser_EventRefClick()
        {
            FormUsers dlgUser = new FormUsers(DB);
            DialogResult drUser = dlgUser.ShowDialog(this);
            if (drUser != DialogResult.OK)
                return;
            User = dlgUser.SelectedUser;
            objRefUser.ObjText = User.Name;
        }

        // пользователь, удаление 
        private void objRefUser_EventDelClick()
        {
            User = null;
        }

        // OK
        private void btnSave_Click(object sender, EventArgs e)
        {
            Filter.IsPeriod = true;
            // .Date drops the time of day: 14:30 on a given day is stored as 00:00 of that day,
            // and the same applies to DTEnd.
            Filter.DTBegin = dtBegin.Value.Date;
            Filter.DTEnd = dtEnd.Value.Date;
            // The reverse of the index cast in Load, so the combo position turns back into the
            // enum value.
            Filter.Event = (ClassRec.enumEvent)comboEvent.SelectedIndex;
            Filter.DocFlag = (ClassFilterRec.EnumDoc)comboDoc.SelectedIndex;

            // компонент
            if (Comp != null)
            {
                Filter.CompID = Comp.ID;
                Filter.CompName = Comp.Name;
            }
            else
            {
                // Only the ID is reset. Load treats 0 as no component and ignores the stored name.
                Filter.CompID = 0;
            }

            // секция
            if (Store != null)
            {
                Filter.StoreID = Store.ID;
                Filter.StoreName = Store.Name;
            }
            else
            {
                Filter.StoreID = 0;
            }

            // пользователь
            if (User != null)
            {
                Filter.UserID = User.ID;
                Filter.UserName = User.Name;
            }
            else
            {
                Filter.UserID = 0;
            }
            DialogResult = DialogResult.OK;
            // DialogResult is set before Close, so the caller's ShowDialog returns OK.
            Close();
        }

    }
}
