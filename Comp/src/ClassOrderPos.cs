/*
 * Represents one line of a purchase order: a component, catalogue item or service with ordered and
 * received quantities, a price, a unit and a status. Most display properties read straight through
 * to the linked component or to the owning order. The constructor seeds both with empty objects so
 * they can be read at once. Item and Serv stay null until assigned, so the properties that consult
 * them check for null first.
 */
using System;
using System.Linq;

namespace Comp
{
	public class ClassOrderPos
	{
		private int _SN;
		private int _ID;
		private ClassComponent _Comp;
		private decimal _QtyOrdered;
		private float _Price;
		private ClassOrder _Order;
		private decimal _QtyReceived;
		private ClassUnit _Unit;
		private int _Status;

		public ClassItem Item { get; set; }
		public ClassRefService Serv { get; set; }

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
		public decimal QtyOrdered
		{
			get { return _QtyOrdered; }
			set { _QtyOrdered = value; }
		}
		public float Price
		{
			get { return _Price; }
			set { _Price = value; }
		}
		public ClassOrder Order
		{
			get { return _Order; }
			set { _Order = value; }
		}
		public decimal QtyReceived
		{
			get { return _QtyReceived; }
			set { _QtyReceived = value; }
		}
		public ClassUnit Unit
		{
			get { return _Unit; }
			set { _Unit = value; }
		}
		public int Status
		{
			get { return _Status; }
			set { _Status = value; }
		}

		public string CompName
		{
			get { return _Comp.Name; }
		}

		public string ItemName
		{
			get
			{
				// The first source that is set wins, in this order: component, then item, then
				// service. An ID of 0 means not set, and with none set the result is empty.
				if (_Comp.ID != 0) return _Comp.Name;
				if (Item != null && Item.ID != 0) return Item.ItemName;
				if (Serv != null && Serv.ID != 0) return Serv.Name;
				return "";
			}
		}

		public string CompCode
		{
			get { return _Comp.Code; }
		}

		public string ItemCode
		{
			get
			{
				if (_Comp.ID != 0) return _Comp.Code;
				// Same precedence as ItemName; for an item, the code comes from its NomNumberDes.
				if (Item != null && Item.ID != 0) return Item.NomNumberDes;
				if (Serv != null && Serv.ID != 0) return Serv.Code;
				return "";
			}
		}

		public string BodyName
		{
			get { return _Comp.BodyName; }
		}

		public string ManufactName
		{
			get { return _Comp.ManufactName; }
		}

		public string PartNumber
		{
			get { return _Comp.PartNumber; }
		}

		public string CompOrderCode
		{
			// The order code depends on the provider named by the owning order and is looked up
			// through the component.
			get { return _Comp.GetOrderCodeByProvName(_Order.ProviderName); }
		}

		public string StateName
		{
			get { return _Order.sState; }
		}

		public DateTime DataD
		{
			get { return _Order.DataD; }
		}


		public string VendorName
		{
			get { return _Order.ProviderName; }
		}


		public string CurrSymbol
		{
			get { return _Order.CurrSymbol; }
		}

		public string OrderInvoiceNum
		{
			get { return _Order.InvoiceNum; }
		}

		public string OrderInvoiceFile
		{
			get { return _Order.InvoiceFile; }
		}

		public string OrderNumber
		{
			get { return _Order.Num; }
		}

		public string OrderNote
		{
			get { return _Order.Note; }
		}

		public decimal Amount
		{
			// The float price is converted to decimal before multiplying, so 2.5 ordered at 4.0
			// gives 10.0.
			get { return _QtyOrdered * (decimal)_Price; }
		}

		public string sUnit
		{
			get
			{
				// An explicit unit wins. Otherwise a product item shows a fixed localized unit
				// text, and anything else falls back to the component's unit.
				if (Unit.ID != 0) return _Unit.Symbol;
				if (Item != null && Item is ClassProduct) return ClassLoc.S("шт");
				return _Comp.sUnit;
			}
		}

		public string sReceiveState
		{
			get
			{
				// The checks run in order: nothing received, exactly the ordered amount, more than
				// ordered, and otherwise the last text. For example, 3 received of 5 ordered
				// reaches the final branch.
				if (QtyReceived == 0) return ClassLoc.S(402015);
				if (QtyReceived == QtyOrdered) return ClassLoc.S(402016);
				if (QtyReceived > QtyOrdered) return ClassLoc.S(402017);
				return ClassLoc.S(402018);
			}
		}

		public string PositionStateName
		{
			get
			{
				// Status 0 means no status. Otherwise the name is looked up by ID in
				// FormMain.DBase.Statuses, and an ID not found there also yields an empty string.
				if (_Status != 0)
				{
					ClassStatus status = FormMain.DBase.Statuses.FirstOrDefault(x => x.ID == _Status);
					if (status != null) return status.Name;
				}
				return "";
			}
		}

		public ClassOrderPos()
		{
			_SN = 0;
			_ID = 0;
			_Comp = new ClassComponent();
			_QtyOrdered = 0;
			_Price = 0;
			_Order = new ClassOrder();
			_QtyReceived = 0;
			_Unit = new ClassUnit();
			_Status = 0;
		}
	}
}
