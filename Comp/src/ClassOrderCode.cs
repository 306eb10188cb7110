/*
 * Holds one provider's order code for a component together with its price, currency, delivery time
 * and a short note. Display helpers read through to the linked component, provider and currency.
 * The constructor fills every link with a fresh empty object, so those helpers can be read before
 * real data is assigned, and an ID of 0 on a linked object means "not set".
 */
namespace Comp
{
	public class ClassOrderCode
	{
		private int _SN;
		private int _ID;
		private ClassComponent _Comp;
		private ClassProvider _Provider;
		private string _Code;
		private float _Price;
		private string _Note;
		private ClassCurrency _Curr;
		private int _DeliveryTime;
		public int SN
		{
			get { return _SN; }
			set { _SN = value; }
		}
		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		public ClassComponent Comp
		{
			get { return _Comp; }
			set { _Comp = value; }
		}
		public ClassProvider Provider
		{
			get { return _Provider; }
			set { _Provider = value; }
		}
		public string Code
		{
			get { return _Code; }
			set
			{
				_Code = value;
				// Code is cut to its first 50 characters, so a 60-character value keeps characters
				// 0 to 49.
				if (_Code.Length > 50) _Code = _Code.Remove(50);
			}
		}
		public float Price
		{
			get { return _Price; }
			set { _Price = value; }
		}
		public string Note
		{
			get { return _Note; }
			set
			{
				_Note = value;
				// Note is cut the same way, to 20 characters.
				if (_Note.Length > 20) _Note = _Note.Remove(20);
			}
		}
		public ClassCurrency Curr
		{
			get { return _Curr; }
			set { _Curr = value; }
		}
		public int DeliveryTime
		{
			get { return _DeliveryTime; }
			set { _DeliveryTime = value; }
		}

		public string CompName
		{
			get { return _Comp.Name; }
		}
		public string sUnit
		{
			get { return _Comp.sUnit; }
		}
		public string ProviderName
		{
			get
			{
				// A provider with ID 0 counts as unset, so an empty string is shown instead of its
				// name.
				if (_Provider.ID != 0) return _Provider.Name;
				return "";
			}
		}
		public string CurrSymbol
		{
			get
			{
				if (_Curr.ID != 0) return _Curr.Symbol;
				// With no currency set (ID 0), the base currency symbol of the shared
				// FormMain.DBase is shown instead.
				return FormMain.DBase.BaseCurrency.Symbol;
			}
		}

		public ClassOrderCode()
		{
			_SN = 0;
			_ID = 0;
			_Comp = new ClassComponent();
			_Provider = new ClassProvider();
			_Code = "";
			_Price = 0;
			_Note = "";
			_Curr = new ClassCurrency();
			_DeliveryTime = 0;
		}
	}
}
