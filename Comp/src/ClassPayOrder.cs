/*
 * Describes a payment order, with its number, date, amount and note, linked to the order being
 * paid. It exposes that order's number and contract account for display. Clone returns a shallow
 * copy, so the copy shares the same order object.
 */
using System;

namespace Comp
{
	public class ClassPayOrder : ICloneable
	{
		private int _ID;
		private string _Number;
		private DateTime _Data;
		private decimal _Amount;
		private string _Note;
		private ClassOrder _Order;

		public int ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		public string Number
		{
			get { return _Number; }
			set { _Number = value; }
		}
		public DateTime Data
		{
			get { return _Data; }
			set { _Data = value; }
		}
		public decimal Amount
		{
			get { return _Amount; }
			set { _Amount = value; }
		}
		public string Note
		{
			get { return _Note; }
			set { _Note = value; }
		}
		public ClassOrder Order
		{
			get { return _Order; }
			set { _Order = value; }
		}

		public string OrderNum
		{
			get
			{
				// An order with ID 0 is treated as none, giving an empty number.
				if (_Order.ID == 0) return "";
				return _Order.Num;
			}
		}

		public string Account
		{
			get { return _Order.ContractAccount; }
		}

		public ClassPayOrder()
		{
			_ID = 0;
			_Number = "";
			// New payment orders default to today's date with no time part.
			_Data = DateTime.Now.Date;
			_Amount = 0;
			_Note = "";
			_Order = new ClassOrder();
		}

		public object Clone()
		{
			return MemberwiseClone();
		}
	}
}
