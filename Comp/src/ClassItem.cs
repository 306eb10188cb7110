/*
 * Abstract base for stock items, holding the shared ID, price, part number and quantity fields,
 * while subclasses supply stock, naming, unit, provider and purchase figures. Two items count as
 * the same when their runtime type and ID both match. Find, Include and MergeDuplicates build on
 * that test to look up items and to fold repeated entries into one by adding up QtyRequired.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Torlafen;

namespace Comp {
	public abstract class ClassItem : GlobalizedObject
	{
		protected int _ID;
		protected float _Price;
		protected string _PartNumber;
		protected decimal _QtyStock;
		protected decimal _QtyRequired;
		private decimal _OrderedQty = 0;
		private decimal _PriceNew;
		private decimal _QtyReleased;
		protected int _AltCount;
		protected decimal _QtyAlt;
		protected string _AltName = "";
		
		private int _SN;
		

		
		public int SN {
			get { return _SN; }
			set { _SN = value; }
		}
		
		public int ID {
			get { return _ID; }
			set { _ID = value; }
		}
		
		public float Price {
			get { return _Price; }
			set { _Price = value; }
		}
		
		public decimal PriceNew {
			get { return _PriceNew; }
			set { _PriceNew = value; }
		}
		
		public string PartNumber {
			get { return _PartNumber; }
			// Values over 50 characters are cut to their first 50; null is not accepted because
			// Length is read.
			set { _PartNumber = ((value.Length <= 50) ? value : value.Remove(50)); }
		}

		public decimal QtyRequired {
			get { return _QtyRequired; }
			set { _QtyRequired = value; }
		}

		public decimal OrderedQty {
			get { return _OrderedQty; }
			set { _OrderedQty = value; }
		}
		
		public decimal QtyReleased
		{
			get { return _QtyReleased; }
			set { _QtyReleased = value; }
		}
		
		public int Kind {
			// Products report their own Kind as an int, components report 10, and any other
			// subclass reports -1.
			get { if (this is ClassProduct) return (int)((ClassProduct)this).Kind; else if (this is ClassComponent) return 10; else return -1; }
		}

		public bool IsComponent
		{
			get { return (this is ClassComponent); }
		}
		
		public bool IsProduct {
			get { return (this is ClassProduct); }
		}
		
		public int AltCount
		{
			get { return _AltCount; }
		}
		
		public decimal QtyAlt
		{
			get { return _QtyAlt; }
		}
		
		public string AltName
		{
			get { return _AltName; }
		}

        public abstract decimal QtyStock { get; set; }
        public abstract string NomNumberDes { get; }
        public abstract string ItemName { get; }
        public abstract string BodyName { get; }
        public abstract string ManufactName { get; set; }
        public abstract string ProviderName { get; set; }
        public abstract string sUnit { get; }
        public abstract ClassUnit Unit { get; set; }
        public abstract string DisplayName { get; }
        public abstract decimal QtyPurchase { get; }
        public abstract float AmountPurchase { get; }
        public abstract string CurrSymbol { get; }
        public abstract string GetOrderCodeByProvName(string ProviderName);
        public abstract decimal GetStoredQty(bool OnlyAvailable = false);
        public abstract string StoreFullName { get; }
        public abstract decimal GetStoredAltQty();
        public abstract decimal GetOrderedQty();

		public ClassItem()
		{
			SN = 0;
			ID = 0;
			PartNumber = "";
			_OrderedQty = 0;
			_AltName = "";
		}

		public bool Eq(ClassItem obj)
		{
			// obj must not be null; a component and a product with the same ID are not equal
			// because their types differ.
			if (GetType() == obj.GetType())
				if (ID == obj.ID)
					return true;
			return false;
		}
		
		public ClassItem Find(List<ClassItem> Items)
		{
			foreach (ClassItem item in Items)
				if (Eq(item))
					return item;
			return null;
		}

		public void Include(List<ClassItem> Items)
		{
			// When a match exists, this item's QtyRequired is added into it and this item is not
			// stored; otherwise this object itself is appended, not a copy.
			ClassItem item = Find(Items);
			if (item != null)
				item.QtyRequired += QtyRequired;
			else
				Items.Add(this);
		}

		/// <summary>
		/// Returns a new list that keeps the first object of each type and ID, with later
		/// duplicates' QtyRequired added into it. Those kept objects are the input's own instances,
		/// so their QtyRequired changes too. Example: two entries with ID 5 and quantities 2 and 3
		/// give one entry of 5.
		/// </summary>
		public static ClassList<ClassItem> MergeDuplicates(ClassList<ClassItem> Items)
		{
			ClassList<ClassItem> res = new ClassList<ClassItem>();
			foreach (ClassItem item in Items)
			{
				bool add = false;
				foreach (ClassItem resItem in res)
				{
					if (item.Eq(resItem))
					{
						add = true;
						resItem.QtyRequired += item.QtyRequired;
						break;
					}
				}
				if (!add)
					res.Add(item);
			}
			return res;
		}
	}
}
