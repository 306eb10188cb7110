using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Comp
{
	public static class ClassVedPok
	{
		// Структура услови выборки
		public struct structCriteria
		{
			public eVedType VedType; // тип отчета
			public ClassProduct Product; // изделие
			public ClassKit Kit; // комплект
            public ClassCustomerOrder CustomerOrder; // заказ клиента
            public int Qty; // количество изделий
			public bool OnlyAbsent; // -1 - отсутствующие компоненты, 0 - все компоненты
			public bool ReservedNotAvailable; // учитывать резервы в наличии
			public bool OrderedAvailable; // учитывать заказы
			public bool WithSemiGoods;	// Учитывать полуфабрикаты
			public bool WithAlt; // учитывать альтернативные позиции
			public ClassProvider Provider; // поставщик
			public bool OnlyCode; // поиск по коду
			public ClassGroup Group; // фильтр по группам
			public ClassStore Store; // склад
			public bool AllLevels; // учитывать все уровни
			public int DSE; // дистантное финансирование (0-в цене, 1-в спецификации)
		}

		public enum eVedType
		{
			Product = 1,	// Ведомость потребности в компонентах для выпуска изделия данного типа
			Order = 2,		// Ведомость потребности в компонентах для выполнения заказа
			ClientOrder = 3,	// Ведомость потребности в компонентах для выполнения заказа клиента
			MinQty = 4,		// Ведомость потребности в компонентах для выполнения минимального запаса
			Plan = 5		// Ведомость потребности в компонентах для выполнения производственной программы
		}

		public static structCriteria Criteria;

		// Формирует строку критерия расчета отчета
		public static string GetCriteriaText(structCriteria Criteria)
		{
			string S = "";

			switch (Criteria.VedType) // тип отчета
			{
				case eVedType.Product: // своб набор
					S = ClassLoc.S("Изделие") + ": " + Criteria.Product.Name + " /" + ClassLoc.S("Размер партии") + ": " 
						+ Criteria.Qty.ToString() + " " + ClassLoc.S("шт.");
					break;
				case eVedType.Order:
					S = ClassLoc.S("ДСЕ") + ": " + Criteria.Kit.Name;
					break;
                case eVedType.ClientOrder:
                    S = ClassLoc.S("Заказ клиента") + ": " + Criteria.CustomerOrder.FullName;
                    break;
                case eVedType.MinQty:
					S = ClassLoc.S("Минимальный запас");
					break;
				case eVedType.Plan:
					S = ClassLoc.S("Производственная программа");
					break;
			}
			if (Criteria.VedType == eVedType.Product | Criteria.VedType == eVedType.Order | Criteria.VedType == eVedType.ClientOrder)
			{
				S = S + " (";
				if (Criteria.OnlyAbsent)
                {
                    S = S + ClassLoc.S("Отсутствующие компоненты");
                }
				else
				{
					S = S + ClassLoc.S("Все компоненты");
				}
				S = S + ")";
			}
			return S;
		}

		// Формирует список компонентов - потребность
		public static ClassList<ClassItem> Calc(structCriteria newCriteria)
		{
            ClassLog.WriteEx("Calc Loading");
			Criteria = newCriteria;

			ClassList<ClassItem> Items = new ClassList<ClassItem>();
            ClassCash.RefreshProducts();

			ClassList<ClassResItem> RItems = new ClassList<ClassResItem>();
            // если есть резерв и заказ, в выбранном на складе
            if (Criteria.ReservedNotAvailable)
            {
                ClassList<ClassReserve> Reserves = new ClassList<ClassReserve>();
                if (Criteria.Kit != null && Criteria.Kit.ID != 0)
                {
                    ClassFilterRec Filter = new ClassFilterRec();
                    Filter.Order = Criteria.Kit.ID;
                    FormMain.DBase.ReservesLoad(Filter, Reserves);
                    foreach (ClassReserve Reserve in Reserves)
                    {
                        ClassList<ClassResItem> RI = new ClassList<ClassResItem>();
                        Filter = new ClassFilterRec();
                        Filter.ReserveID = Reserve.ID;
                        FormMain.DBase.ResPosLoad(Filter, RI);
                        foreach (ClassResItem resitem in RI)
                        {
                            RItems.Add(resitem);
                        }
                    }
                }
            }

            switch (Criteria.VedType)
			{
				case eVedType.Product: 
					Items = new ClassList<ClassItem>(Criteria.Product.GetSpecPurchased());
					break;

				case eVedType.Order:
					Items = Criteria.Kit.GetSpec();
					break;

                case eVedType.ClientOrder:
                    Items = Criteria.CustomerOrder.GetSpec();
                    break;

                default:
					return Items;
			}

			foreach (ClassItem Item in Items)
			{
				Item.QtyStock = Item.GetStoredQty(Criteria.ReservedNotAvailable); // с учетом резерва и со всех складов
                if (Criteria.ReservedNotAvailable && Criteria.VedType == eVedType.Order)
				{
                    decimal resQty; resQty = 0;
                    foreach (ClassResItem resitem in RItems)
                    {
                        if (Item is ClassComponentEx && Item.ID == resitem.Comp.ID)
                        {
                            resQty += resitem.Qty;
                        }
                    }
                    Item.QtyStock += resQty;
				}

				Item.OrderedQty = Item.GetOrderedQty(); // учитывать заказанные компоненты

				if (Item is ClassProduct)
				{
					((ClassProduct)Item).Qty = (int)Item.QtyRequired;
				}
				if (Item is ClassComponentEx)
				{
					((ClassComponentEx)Item).Num = Item.QtyRequired;
				}

				if (Criteria.OnlyAbsent)
				{
					if (Item is ClassProduct)
					{
						if (Criteria.WithSemiGoods)
						{
							((ClassProduct)Item).Qty = (int)(Item.QtyRequired - Item.QtyStock);
						}
						else
						{
							((ClassProduct)Item).Qty = (int)Item.QtyRequired;
						}

                    }
					if (Item is ClassComponentEx)
					{
						if (Criteria.OrderedAvailable)
						{
							((ClassComponentEx)Item).Num = Item.QtyRequired - (Item.QtyStock + Item.OrderedQty);
						}
						else
						{
							((ClassComponentEx)Item).Num = Item.QtyRequired - Item.QtyStock;
						}
					}
				}

				if (Criteria.WithAlt && Item is ClassComponentEx)
				{
					((ClassComponentEx)Item).Num -= ((ClassComponentEx)Item).GetStoredAltQty(); // уменьшить количество с учетом альтернативных компонентов
				}
			}

			List<ClassItem> newItems = Items.ToList();
			newItems.RemoveAll(x => x.QtyPurchase <= 0); // Удаляем из результата продукты с нулевым количеством
			Items = new ClassList<ClassItem>(newItems);

			foreach (ClassItem Item in Items)
			{
				if (Item is ClassComponentEx)
				{
					FormMain.DBase.ComponentLoad((ClassComponentEx)Item);
					((ClassComponentEx)Item).FindPrice(Criteria.Provider); // найти цену и поставщика
				}

			};

			if (Criteria.Group != null && Criteria.Group.ID != 0) // отображаем выборочно по группам
			{
				for (int i = Items.Count - 1; i >= 0; i--)
				{
					if (Items[i] is ClassComponentEx && !Criteria.Group.HasGroupID(((ClassComponentEx)Items[i]).Group.ID))
					{
						Items.RemoveAt(i);
					}
				}
			}

			// упорядочить по коду
			Items = new ClassList<ClassItem>(Items.OrderBy(x => x.ItemName).ToList());

            ClassLog.WriteEx("Calc Loaded");
			return Items;
		}
	}
}
