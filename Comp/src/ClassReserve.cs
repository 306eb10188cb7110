/*
 * Describes a reserve with a number, start and end dates, a numeric state, a note, a position
 * count and links to a kit, a user and a customer order. States are plain integers 1 to 4, turned
 * into localized names by GetStateName. New reserves start in state 1, matching eState.Active.
 * Clone makes a shallow copy that shares the linked kit, user and customer order objects.
 */
using System;

namespace Comp
{
	public class ClassReserve : ICloneable
	{
		private int _SN;
		private int _ID;
		private DateTime _Data;
		private string _Num;
		private DateTime _DataEnd;
		private int _State;
		private string _Note;
		private int _PosQty;
		private ClassKit _Order;
		private ClassUser _User;
		private ClassCustomerOrder _ClientOrder;

		// Состояние нового резерва (1) - действующий
		public enum eState { Active = 1 }

		/// <summary>
		/// Returns the count of numbered states that GetStateName handles, 1 through 4.
		/// </summary>
		public static int GetStatesCount()
		{
			return 4;
		}

		public static string GetStateName(int N)
		{
			switch (N)
			{
				case 1:
					return ClassLoc.S(402021);
				case 2:
					return ClassLoc.S(402022);
				case 3:
					return ClassLoc.S("Истек срок");
				case 4:
					return ClassLoc.S("Завершен");
			}
			// Any number outside 1 to 4, including 0, gives an empty name.
			return "";
		}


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

		public DateTime Data
		{
			get { return _Data; }
			set { _Data = value; }
		}

		public string Num
		{
			get { return _Num; }
			set
			{
				_Num = value;
				// The number is cut to 10 characters; the note below is cut to 30 the same way.
				if (_Num.Length > 10) _Num = _Num.Remove(10);
			}
		}

		public DateTime DataEnd
		{
			get { return _DataEnd; }
			set { _DataEnd = value; }
		}

		public int State
		{
			get { return _State; }
			set { _State = value; }
		}

		public string Note
		{
			get { return _Note; }
			set
			{
				_Note = value;
				if (_Note.Length > 30) _Note = _Note.Remove(30);
			}
		}

		public int PosQty
		{
			get { return _PosQty; }
			set { _PosQty = value; }
		}

		public ClassKit Order
		{
			get { return _Order; }
			set { _Order = value; }
		}

		public ClassUser User
		{
			get { return _User; }
			set { _User = value; }
		}

		public ClassCustomerOrder ClientOrder
		{
			get { return _ClientOrder; }
			set { _ClientOrder = value; }
		}

		public string sState
		{
			get { return GetStateName(_State); }
		}

		public string OrderName
		{
			get
			{
				// A kit with ID 0 is treated as unset, so the name is empty; CustOrderName follows
				// the same rule for the customer order.
				if (_Order.ID == 0) return "";
				return _Order.Name;
			}
		}

		public string CustOrderName
		{
			get
			{
				if (_ClientOrder.ID == 0) return "";
				return _ClientOrder.FullName;
			}
		}

		public string UserName
		{
			get { return _User.Name; }
		}


		public ClassReserve()
		{
			_SN = 0;
			_ID = 0;
			_Data = DateTime.Now.Date;
			_Num = "";
			// Both dates default to today without a time part, so a new reserve ends on the day it
			// starts until DataEnd is changed.
			_DataEnd = DateTime.Now.Date;
			_State = 1;
			_Note = "";
			_PosQty = 0;
			_Order = new ClassKit();
			_User = new ClassUser();
			_ClientOrder = new ClassCustomerOrder();
		}

		public object Clone()
		{
			return MemberwiseClone();
		}
	}
}
