/*
 * Edits one service order in a dialog. The constructor keeps the given order, or a new empty one,
 * and Load copies its fields into the controls. Each reference picker writes its choice straight
 * onto the order, and each delete button puts an empty object with ID 0 in its place. Save checks
 * the input, copies the plain fields back from the controls, and closes with OK so the caller can
 * read ServiceOrder.
 */
using TalleLia;
using System;
using System.Windows.Forms;
using System.Linq;

namespace Comp
{
	public partial class FormServiceOrder : Form
	{
		ClassServiceOrder _ServiceOrder;
		public ClassServiceOrder ServiceOrder { get { return this._ServiceOrder; } }

		public FormServiceOrder(ClassServiceOrder newServiceOrder)
		{
			InitializeComponent();
			
			if (newServiceOrder != null)
			{
				this._ServiceOrder = newServiceOrder;
			}
			else
			{
				this._ServiceOrder = new ClassServiceOrder();
			}
			ClassLoc.Translate(this);
		}
		
		private void FormServiceOrder_Load(object sender, EventArgs e)
		{
			Application.DoEvents();
			
			// An ID of 0 marks an order not yet stored. It gets the active user's person, which is
			// then replaced by the cached Persons entry with the same ID when one exists.
			if (this._ServiceOrder.ID == 0)
			{
				this._ServiceOrder.Person = FormMain.DBase.Users.ActiveUser.Person;
				
				ClassCash.RefreshPersons();
				var user = ClassCash.Persons.FirstOrDefault(x => x.ID == _ServiceOrder.Person.ID);
				if (user != null)
				{
					this._ServiceOrder.Person = user;
				}
			}
			
			// The combo item at position i is the name of state value i. Load and Save both rely
			// on this when they cast between SelectedIndex and eState.
			for (int i = 0; i <= ClassServiceOrder.GetStatesCount(); i++)
			{
				cbState.Items.Add(ClassServiceOrder.GetStateName((ClassServiceOrder.eState)i));
			}
			
			dtData.Value = this._ServiceOrder.DateOrder;
			txtNumber.Text = this._ServiceOrder.Num;
			// The picker's check box stands for a nullable date: unchecked means no date. Save
			// turns it back into null.
			dtDatePlan.Checked = this._ServiceOrder.DatePlan != null;
			
			if (this._ServiceOrder.DatePlan != null)
				dtDatePlan.Value = this._ServiceOrder.DatePlan.Value;
			
			dtDateFact.Checked = this._ServiceOrder.DateFact != null;
			if (this._ServiceOrder.DateFact != null)
				dtDateFact.Value = this._ServiceOrder.DateFact.Value;
			// An ID of 0 means no customer is set, so the control keeps its "..." placeholder
			// text.
			if (this._ServiceOrder.Partner.ID != 0)
			{
				objRefCustomer.ObjText = this._ServiceOrder.PartnerName;
			}
			if (this._ServiceOrder.Contact.ID != 0)
			{
				refContact.ObjText = this._ServiceOrder.Contact.Name;
			}
			txtNote.Text = this._ServiceOrder.Note;
			cbState.SelectedIndex = (int)this._ServiceOrder.State;
			if (_ServiceOrder.Person.ID != 0)
			{
				refPerson.ObjText = this._ServiceOrder.Person.FIO;
			}
			if (_ServiceOrder.Store.ID != 0)
			{
				refStore.ObjText = this._ServiceOrder.Store.FullName;
			}
		}

		void objRefCustomer_EventRefClick()
		{
			FormProvider frm = new FormProvider(FormMain.DBase, ClassProvider.eType.Customer);
			if (frm.ShowDialog(this) != DialogResult.OK)
				return;
			// If the dialog returns OK with no provider chosen, the current customer is left as it
			// is.
			if (frm.SelectedProvider == null)
				return;
			
			_ServiceOrder.Partner = frm.SelectedProvider;
			objRefCustomer.ObjText = this._ServiceOrder.PartnerName;
		}

		void objRefCustomer_EventDelClick()
		{
			// Clearing puts an empty Partner in place of the picked one; its ID 0 is what the save
			// check and the contact picker treat as "no customer".
			_ServiceOrder.Partner = new ClassProvider();
		}
		
		void btnSave_Click(object sender, EventArgs e)
		{
			if (txtNumber.Text.Trim() == "")
			{
				MessageBox.Show(ClassLoc.S("Не введен номер заказа"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			// Either a customer or a contact is enough. The check reads the order itself, because
			// the pickers have already written to it.
			if (_ServiceOrder.Partner.ID == 0 && _ServiceOrder.Contact.ID == 0)
			{
				MessageBox.Show(ClassLoc.S("Не указан заказчик либо контактное лицо"), ClassLoc.S("Сохранить"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			this._ServiceOrder.DateOrder = dtData.Value;
			this._ServiceOrder.Num = txtNumber.Text;
			if (dtDatePlan.Checked)
				_ServiceOrder.DatePlan = dtDatePlan.Value;
			else
				_ServiceOrder.DatePlan = null;
			if (dtDateFact.Checked)
				_ServiceOrder.DateFact = dtDateFact.Value;
			else
				_ServiceOrder.DateFact = null;
			this._ServiceOrder.Note = txtNote.Text;
			this._ServiceOrder.State = (ClassServiceOrder.eState)cbState.SelectedIndex;
			
			// The OK result is what tells the caller to take the edited order.
			DialogResult = DialogResult.OK;
			Close();
		}

		void refPerson_EventRefClick()
		{
			FormPersons frm = new FormPersons();
			if (frm.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			_ServiceOrder.Person = frm.SelectedPerson;
			refPerson.ObjText = this._ServiceOrder.Person.FIO;
		}

		void refPerson_EventDelClick()
		{
			_ServiceOrder.Person = new ClassPerson();
		}

		void refStore_EventRefClick()
		{
			FormStore frm = new FormStore(FormMain.DBase);
			if (frm.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			
			_ServiceOrder.Store = frm.SelectedStore;
			refStore.ObjText = this._ServiceOrder.Store.FullName;
		}

		void refStore_EventDelClick()
		{
			_ServiceOrder.Store = new ClassStore();
		}

		void refContact_EventRefClick()
		{
			ClassProvider provider = null;
			// The chosen customer is passed on only when one is set; otherwise null is passed.
			if (_ServiceOrder.Partner.ID != 0)
			{
				provider = _ServiceOrder.Partner;
			}
			FormContacts frm = new FormContacts(provider, null);
			if (frm.ShowDialog(this) != DialogResult.OK)
				return;

			_ServiceOrder.Contact = frm.SelectedContact;
			refContact.ObjText = this._ServiceOrder.Contact.Name;
		}

		void refContact_EventDelClick()
		{
			_ServiceOrder.Contact = new ClassContact();
		}
	}
}
