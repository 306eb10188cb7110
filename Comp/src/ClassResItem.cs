/*
 * Represents one component line within a reserve, carrying the reserved quantity. Its display
 * properties read through to the component (name, code, unit, store) and to the parent reserve
 * (date, number, end date, state). The constructor seeds both with empty objects, so these
 * properties can be read before real data is assigned.
 */
using System;

namespace Comp
{
	public class ClassResItem
	{
		private int _SN;
		private int _ID;
		private ClassReserve _Reserve;
		private ClassComponentEx _Comp;
		private decimal _Qty;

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

		public ClassReserve Reserve
		{
			get { return _Reserve; }
			set { _Reserve = value; }
		}

		public ClassComponentEx Comp
		{
			get { return _Comp; }
			set { _Comp = value; }
		}

		public decimal Qty
		{
			get { return _Qty; }
			set { _Qty = value; }
		}

		public string CompName
		{
			get { return _Comp.Name; }
		}

		public string CompCode
		{
			get { return _Comp.Code; }
		}

		public string sUnit
		{
			get { return _Comp.sUnit; }
		}

		public string StoreName
		{
			get { return _Comp.StoreName; }
		}

		public string StoreFullName
		{
			get { return _Comp.StoreFullName; }
		}

		public DateTime ReserveData
		{
			get { return _Reserve.Data; }
		}

		public string ReserveNum
		{
			get { return _Reserve.Num; }
		}

		public DateTime ReserveDataEnd
		{
			get { return _Reserve.DataEnd; }
		}

		public string StateName
		{
			// The state text comes from the reserve's sState, which maps its numeric state to a
			// localized name.
			get { return _Reserve.sState; }
		}

		public ClassResItem()
		{
			_SN = 0;
			_ID = 0;
			_Reserve = new ClassReserve();
			_Comp = new ClassComponentEx();
			_Qty = 0;
		}
	}
}
