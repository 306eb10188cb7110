/*
 * Holds one journal record of component movement, together with the component, document, unit and
 * currency it refers to, plus the quantities used when components are matched to a specification.
 * Many properties just read through to these objects, and DT and VendorName also write through to
 * Doc, so none of these objects may be null. The constructor creates empty ones for that reason.
 * Derived values such as Summa, VAT and unit quantity are computed again on every read.
 */
using System;

namespace Comp
{
    /// <summary>
    /// Запись журнала движения компонентов (таблица Rec)
    /// </summary>
    public class ClassRec
    {
        /// <summary>
        /// Вид события журнала
        /// </summary>
        public enum enumEvent
        {
            Empty = 0,  // нет события (фильтр не задан)
            Receipt,    // поступление
            Issue,      // отпуск
            Moving,     // перемещение
            Correct,    // корректировка остатка
            Posting,    // оприходование
            Request,    // требование
            Restock,    // переоценка
            All         // все события
        }

        public int ID { get; set; }
        public int SN { get; set; }
        public enumEvent EventCode { get; set; }
        public ClassComponentEx Comp { get; set; }
        public ClassItem Item { get; set; }
        public ClassDoc Doc { get; set; }
        public ClassUnit Unit { get; set; }
        public ClassCurrency Curr { get; set; }
        public decimal Num { get; set; }
        public float Price { get; set; }
        /// <summary>
        /// The date is stored only on Doc, so assigning another Doc also changes DT.
        /// </summary>
        public DateTime DT { get { return Doc.Data; } set { Doc.Data = value; } } // the loaders put the date on the document
        public string UserName { get; set; }
        public string VendorName { get { return Doc.ProviderName; } set { Doc.ProviderName = value; } }
        public int Status { get; set; }
        public int ProductKind { get; set; }
        public int TaxRate { get; set; }

        // Подбор компонентов по спецификации
        public decimal Qty { get; set; }
        public decimal QtyReq { get; set; }
        public decimal QtyResAll { get; set; }
        public decimal QtyResOrder { get; set; }
        public decimal QtyAvailable { get; set; }
        public bool NotEnough { get; set; }
        public bool Alternative { get; set; }
        public ClassComponent BaseComp { get; set; }

        string _sUnit;
        /// <summary>
        /// Обозначение единицы учета: заданное явно или символ единицы
        /// </summary>
        public string sUnit
        {
            // An empty explicit value falls back to the unit symbol, so assigning "" brings back
            // the default.
            get { return _sUnit != "" ? _sUnit : Unit.Symbol; }
            set { _sUnit = value; }
        }

        /// <summary>
        /// Склад записи - это склад компонента
        /// </summary>
        public ClassStore Store
        {
            get { return Comp.Store; }
            set { Comp.Store = value; }
        }

        /// <summary>
        /// The quantity is cast to float before the multiplication, for example 3 × 2.5 giving 7.5.
        /// sPrice and sSumma format these values to two decimals in the current culture.
        /// </summary>
        public float Summa { get { return (float)Num * Price; } }
        public string sPrice { get { return Price.ToString("0.00"); } }
        public string sSumma { get { return Summa.ToString("0.00"); } }
        public string CompName { get { return Comp.Name; } }
        public string BodyName { get { return Comp.BodyName; } }
        public string Manufact { get { return Comp.ManufactName; } }
        public string StoreName { get { return Comp.StoreName; } }
        public string DocNumber { get { return Doc.DocN; } }
        public string UnitSymbol { get { return Unit.Symbol; } }
        public string UnitCode { get { return Unit.Code; } }

        // Позиция записи: изделие (Item), если оно задано, иначе компонент
        private ClassItem It { get { return Item != null && Item.ID != 0 ? Item : Comp; } }
        /// <summary>
        /// The item is used only when it is set and has a nonzero ID; an Item left at ID 0 falls
        /// back to the component for all four properties.
        /// </summary>
        public string ItemName { get { return It.ItemName; } }
        public string ItemCode { get { return It.NomNumberDes; } }
        public string ItemPartNumber { get { return It.PartNumber; } }
        public string ItemManufactName { get { return It.ManufactName; } }

        // НДС и сумма с НДС по ставке из настроек
        public float VATDefault { get { return Summa * FormMain.Settings.VAT / 100f; } }
        /// <summary>
        /// With Summa 100 and a VAT setting of 20, VATDefault is 20 and this value is 120.
        /// </summary>
        public float GrossAmountDefault { get { return Summa + VATDefault; } }

        /// <summary>
        /// Количество в единице компонента: в другой единице записи оно пересчитывается по ее
        /// коэффициенту (3 упаковки с Koef 12 - 36)
        /// </summary>
        public decimal GetUnitQty()
        {
            // Units are compared by ID; when the record uses the component's own unit, Num is
            // returned unchanged.
            if (Unit.ID != Comp.Unit.ID)
                return Num * Unit.Koef;
            return Num;
        }

        /// <summary>
        /// Название события
        /// </summary>
        public string EventName
        {
            get
            {
                // Empty, All and any other code have no name and give an empty string.
                switch (EventCode)
                {
                    case enumEvent.Receipt: return ClassLoc.St("Поступление|Receipt");
                    case enumEvent.Issue: return ClassLoc.St("Отпуск|Issue");
                    case enumEvent.Moving: return ClassLoc.St("Перемещение|Moving");
                    case enumEvent.Correct: return ClassLoc.St("Корректировка|Correction");
                    case enumEvent.Posting: return ClassLoc.St("Оприходование|Posting");
                    case enumEvent.Request: return ClassLoc.St("Требование|Request");
                    case enumEvent.Restock: return ClassLoc.St("Переоценка|Revaluation");
                    default: return "";
                }
            }
        }

        public ClassRec()
        {
            EventCode = enumEvent.Empty;
            // Store, StoreName, CompName and the unit check in GetUnitQty all read through Comp.
            Comp = new ClassComponentEx();
            // Doc must exist before DT and VendorName are assigned below, because both setters
            // write into it.
            Doc = new ClassDoc();
            Unit = new ClassUnit();
            Curr = new ClassCurrency();
            BaseComp = new ClassComponent();
            DT = DateTime.Now;
            UserName = "";
            VendorName = "";
            _sUnit = "";
        }
    }
}
