/*
 * Models a production order, or kit, that is tied to a customer, a store, a responsible person and
 * an executor, and works out what the order needs and what it has produced. Its positions are not
 * kept in memory: each call to GetComps, GetSpec, GetSpecAll or Finish reloads them from the
 * database by _ID. ID therefore has to be set before any of these calls. Finish compares the
 * loaded positions with the finished-goods journal and records only the quantity still missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using Torlafen;

namespace Comp
{
    //***********************************************************************
    public class ClassKit : GlobalizedObject, ICloneable
    {
        /// <summary>
        /// Состояние производственного заказа; значения совпадают с индексами StateNames
        /// </summary>
        public enum enumProduction
        {
            none = 0,
            /// <summary>
            /// Unknown is an alias of none, so both read as 0 and map to StateNames[0].
            /// </summary>
            Unknown = none,
            Created = 1,
            NotFinished = 2,
            PartFinished = 3,
            Finished = 4,
            Canceled = 5
        }

        /// <summary>
        /// Indexed by (int)State, one entry for each value 0 to 5. The strings are localized once,
        /// when the type is initialized.
        /// </summary>
        public static string[] StateNames =
        {
            ClassLoc.S("Неизвестно"),
            ClassLoc.S("Создан"),
            ClassLoc.S("В производстве"),
            ClassLoc.S("Частично выполнен"),
            ClassLoc.S("Выполнен"),
            ClassLoc.S("Отменен")
        };

        /// <summary>
        /// Назначение заказа (0 - производство)
        /// </summary>
        public enum enumPurpose
        {
            /// <summary>
            /// The constructor never sets Purpose, so a new kit keeps the unnamed value 0.
            /// </summary>
            Repair = 1
        }

        private int _ID;
        private string _Name;
        private string _Description;

        [Browsable(false)]
        public int ID { get { return _ID; } set { _ID = value; } }
        /// <summary>
        /// Anything over 20 characters is cut, so a 25-character name keeps its first 20. A null
        /// value throws on .Length.
        /// </summary>
        public string Name { get { return _Name; } set { _Name = value; if (_Name.Length > 20) _Name = _Name.Remove(20); } }
        public string Description { get { return _Description; } set { _Description = value; } }
        [Browsable(false)]
        public List<ClassParty> Parties { get { return _Parties; }}

        private List<ClassParty> _Parties;
        private ClassKit _ParentOrder;

        [Browsable(false)]
        public int SN { get; set; }
        [Browsable(false)]
        public DateTime Data { get; set; }
        [Browsable(false)]
        public DateTime? DataPlan { get; set; }
        [Browsable(false)]
        public DateTime? DataFact { get; set; }
        [Browsable(false)]
        public enumProduction State { get; set; }
        [Browsable(false)]
        public enumPurpose Purpose { get; set; }
        [Browsable(false)]
        public ClassProvider Customer { get; set; }
        [Browsable(false)]
        public ClassCustomerOrder CustomerOrder { get; set; }
        [Browsable(false)]
        public ClassStore Store { get; set; }
        // Ответственный и исполнитель
        [Browsable(false)]
        public ClassPerson Person { get; set; }
        [Browsable(false)]
        public ClassPerson ExecPerson { get; set; }
        // Изделия заказа (с количеством в Qty)
        [Browsable(false)]
        public List<ClassProduct> Products { get; set; }

        // Родительский заказ (создается при первом обращении: заказ содержит заказ)
        [Browsable(false)]
        public ClassKit ParentOrder
        {
            // The getter never returns null: the first read creates an empty kit with ID 0, so a
            // missing parent cannot be detected by a null check.
            get { if (_ParentOrder == null) _ParentOrder = new ClassKit(); return _ParentOrder; }
            set { _ParentOrder = value; }
        }

        /// <summary>
        /// These helpers read through objects that the constructor creates; if one of them is later
        /// set to null, the property throws.
        /// </summary>
        [Browsable(false)]
        public string CustomerName { get { return Customer.Name; } }
        [Browsable(false)]
        public string CustomerOrderInfo { get { return CustomerOrder.Number; } }
        [Browsable(false)]
        public string PersonFIO { get { return Person.FIO; } }
        [Browsable(false)]
        public string ExecPersonFIO { get { return ExecPerson.FIO; } }

        /// <summary>
        /// Изделия заказа через запятую
        /// </summary>
        [Browsable(false)]
        public string ProductsList
        {
            // An empty Products list gives "".
            get { return string.Join(", ", Products.Select(x => x.FullName)); }
        }

        public object Clone()
        {
            // The copy is shallow: the clone shares the Parties and Products lists and every
            // referenced object with the original.
            return this.MemberwiseClone();
        }

        // Позиции заказа
        private ClassList<ClassComplex> GetPositions()
        {
            ClassList<ClassComplex> positions = new ClassList<ClassComplex>();
            // Loads a fresh list for this order's _ID on every call.
            FormMain.DBase.ComplexLoad(_ID, positions);
            return positions;
        }

        /// <summary>
        /// Выпущенное по заказу количество каждой позиции (по журналу выпуска продукции)
        /// </summary>
        public void CalcProducedQty(IList<ClassComplex> Positions)
        {
            // The cache is refreshed first so the sums reflect the current journal. Journal
            // entries for this order and product of 3 and 2 give 5; no entries give 0.
            ClassCash.RefreshFinishedGoods();
            foreach (ClassComplex pos in Positions)
                pos.QtyProduced = ClassCash.FinishedGoods.Where(x => x.ProdOrder.ID == _ID && x.Product.ID == pos.Product.ID).Sum(x => x.Qty);
        }

        /// <summary>
        /// Компоненты на весь заказ, одинаковые объединены
        /// </summary>
        public List<ClassComponentEx> GetComps(bool WithSemi = false, int Levels = 0)
        {
            List<ClassComponentEx> Comps = new List<ClassComponentEx>();
            foreach (ClassComplex pos in GetPositions())
                Comps.AddRange(pos.Product.GetESI_Comps(WithSemi, pos.Num, Levels));
            // Equal components from different positions are merged before the list is sorted by
            // Name.
            return ClassComponentEx.MergeDuplicates(Comps).OrderBy(x => x.Name).ToList();
        }

        /// <summary>
        /// Что купить на весь заказ
        /// </summary>
        public ClassList<ClassItem> GetSpec()
        {
            return GetSpecTotal(true);
        }

        /// <summary>
        /// Полный состав на весь заказ
        /// </summary>
        public ClassList<ClassItem> GetSpecAll()
        {
            return GetSpecTotal(false);
        }

        private ClassList<ClassItem> GetSpecTotal(bool Purchased)
        {
            ClassList<ClassItem> List = new ClassList<ClassItem>();
            foreach (ClassComplex pos in GetPositions())
            {
                foreach (ClassItem T in Purchased ? pos.Product.GetSpecPurchased() : pos.Product.GetSpecAll())
                {
                    // Multiplies the item in place: 2 per product times 5 products gives 10.
                    T.QtyRequired = T.QtyRequired * pos.Num;
                    // Matches against a copy of the list. A match adds to the existing entry (10 +
                    // 4 = 14), otherwise the scaled item becomes a new entry.
                    ClassItem In = T.Find(List.ToList());
                    if (In != null) In.QtyRequired = In.QtyRequired + T.QtyRequired;
                    else List.Add(T);
                }
            }
            return List;
        }

        /// <summary>
        /// Хватает ли списанных на заказ компонентов для производства (выдано за вычетом возвратов)
        /// </summary>
        public bool CheckEnoughBeforeFinish()
        {
            foreach (ClassItem item in GetSpecAll())
            {
                // Only components are checked; other spec items are skipped.
                if (!(item is ClassComponent))
                    continue;
                // The second query differs only in its last argument and is subtracted from the
                // first. For example, 12 − 2 = 10 passes a requirement of 10, while 9 would fail.
                decimal issued = FormMain.DBase.RecsGetQtyIssuedOnOrders(item.ID, null, 0, _ID, 1, 2)
                    - FormMain.DBase.RecsGetQtyIssuedOnOrders(item.ID, null, 0, _ID, 1, 3);
                if (issued < item.QtyRequired)
                    return false;
            }
            // An empty spec also yields true.
            return true;
        }

        /// <summary>
        /// Завершение заказа: с Produce невыпущенное количество позиций выпускается на склад заказа
        /// </summary>
        public bool Finish(bool Produce)
        {
            // Without Produce nothing is written and the call counts as a success.
            if (!Produce)
                return true;
            ClassList<ClassComplex> positions = GetPositions();
            // QtyProduced must be filled before the comparison below.
            CalcProducedQty(positions);
            foreach (ClassComplex pos in positions)
            {
                // Positions already produced in full, or over-produced, are skipped.
                if (pos.Num <= pos.QtyProduced)
                    continue;
                ClassFinishedGood f = new ClassFinishedGood();
                f.Reason = 0;
                f.Data = DateTime.Now.Date;
                f.Product = pos.Product;
                // With Num 10 and 7 already produced, 3 is recorded.
                f.Qty = pos.Num - pos.QtyProduced;
                f.Person = ExecPerson;
                f.Store = Store;
                f.ProdOrder = this;
                // Stops at the first failed write. Entries written for earlier positions remain.
                if (!FormMain.DBase.EventGoodAdd(f))
                    return false;
            }
            return true;
        }

        //***********************************************************************
        public ClassKit()
        {
            _ID = 0;
            // Millisecond is 0 to 999, so kits created at different moments can receive the same
            // default name.
            _Name = ClassLoc.Str("NewKit") + " #" + DateTime.Now.Millisecond.ToString();
            _Description = "";
            _Parties = new List<ClassParty>();
            Data = DateTime.Now;
            Customer = new ClassProvider();
            CustomerOrder = new ClassCustomerOrder();
            Store = new ClassStore();
            Person = new ClassPerson();
            ExecPerson = new ClassPerson();
            Products = new List<ClassProduct>();
        }

    } // ClassKit
}
