/*
 * Holds a payment with a name, cost item, period, date, sum and currency, plus formatted strings
 * for showing the sum and date. How much of the date is shown depends on the period.
 */
using System;

namespace Comp
{
	public class ClassPayment
	{
		private int _SN;
		private int _ID;
		private string _Name;
		private string _CostItem;
		private ClassPeriod _Period;
		private DateTime _Data;
		private float _Summa;
		private ClassCurrency _Curr;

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
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}
		public string CostItem
		{
			get { return _CostItem; }
			set { _CostItem = value; }
		}
		public ClassPeriod Period
		{
			get { return _Period; }
			set { _Period = value; }
		}
		public DateTime Data
		{
			get { return _Data; }
			set { _Data = value; }
		}
		public float Summa
		{
			get { return _Summa; }
			set { _Summa = value; }
		}
		public ClassCurrency Curr
		{
			get { return _Curr; }
			set { _Curr = value; }
		}

		public string PeriodName
		{
			get { return _Period.Name; }
		}
		public string CurrSymbol
		{
			get { return _Curr.Symbol; }
		}

		public string sSumma
		{
			// The sum always shows two decimals, so 12.5 becomes "12.50", with the decimal
			// separator of the current culture.
			get { return _Summa.ToString("0.00"); }
		}

		public string sData
		{
			get
			{
				// The period ID picks the date format: 0 gives day.month.year, 1 only the day, 2
				// day and month, and any other ID an empty string. For the 5th of March with
				// period 2, the text is "05.03".
				switch (_Period.ID)
				{
					case 0: return _Data.ToString("dd.MM.yyyy");
					case 1: return _Data.ToString("dd");
					case 2: return _Data.ToString("dd.MM");
					default: return "";
				}
			}
		}

		public ClassPayment()
		{
			_SN = 0;
			_ID = 0;
			// The default name is a localized text; _Data is not set here, so it keeps the default
			// DateTime value.
			_Name = ClassLoc.S(402001);
			_CostItem = "";
			_Period = new ClassPeriod();
			_Summa = 0;
			_Curr = new ClassCurrency();
		}
	}
}
