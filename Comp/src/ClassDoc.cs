/*
 * Holds one accounting document: its kind, number, date, counterparts, linked orders, signing
 * persons, journal records and totals, plus read-only string properties that read values from the
 * linked objects. The constructor gives every reference-typed member a new object or an empty
 * string, so derived properties such as ProviderName, OrderNum or WhomPersonFIO can be read on a
 * new document without a null check. Assigning null to one of those members later makes the
 * matching derived property throw. Journal records are loaded through the static RecsLoad, which
 * hands off to the shared database object on FormMain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Comp
{
    /// <summary>
    /// Класс - документ учета
    /// </summary>
    public class ClassDoc
    {
        /// <summary>
        /// Вид документа
        /// </summary>
        public enum enumKind
        {
            /// <summary>
            /// Приходной документ
            /// </summary>
            Input = 1,

            /// <summary>
            /// Расходный документ
            /// </summary>
            Output = 2,

            Moving = 3,     // накладная на перемещение
            Restock = 4,    // накладная на возврат
            Posting = 5,    // оприходование
            Request = 6,    // требование
            /// <summary>
            /// Issue and Processing share the value 2 with Output, and CalculatedAssembly shares 4
            /// with Restock, so a stored Kind cannot tell them apart. A switch may list only one
            /// name for each value: cases for both Output and Issue do not compile.
            /// </summary>
            Issue = Output,
            Processing = Output,
            CalculatedAssembly = Restock
        }

        int _ID; // ID
        public int ID // ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        enumKind _Kind; // вид документа
        /// <summary>
        /// Вид документа
        /// </summary>
        public enumKind Kind
        {
            get { return _Kind; }
            set { _Kind = value; }
        }

        DateTime _Data; // дата документа
        public DateTime Data // дата документа
        {
            get { return _Data; }
            set { _Data = value; }
        }

        string _DocN; // номер документа
        public string DocN // номер документа
        {
            get { return _DocN; }
            set { _DocN = value; }
        }

        ClassProvider _Provider; // поставщик
        public ClassProvider Provider // поставщик
        {
            get { return _Provider; }
            set { _Provider = value; }
        }

        /// <summary>
        /// Reads and writes through the Provider object itself, so setting it renames that
        /// ClassProvider instance for every holder of the same reference; Provider must be
        /// non-null.
        /// </summary>
        public string ProviderName // наименование поставщика
        {
            get { return _Provider.Name; }
            set { _Provider.Name = value; }
        }

        ClassProduct _Product; // продукт
        public ClassProduct Product // продукт
        {
            get { return _Product; }
            set { _Product = value; }
        }

        public string ProductName
        {
            get { return _Product.Name; }
            set { _Product.Name = value; }
        }

        public string ProductDisplayName { get { return _Product.DisplayName; } }

        // Заказ поставщику, производственный заказ, партия, заказы клиентов
        public ClassOrder Order { get; set; }
        public ClassKit ProdOrder { get; set; }
        public ClassBatch Batch { get; set; }
        public List<ClassCustomerOrder> ClientOrders { get; set; }

        /// <summary>
        /// These read one field of the linked object and have no setter, so changing the number
        /// means changing or replacing the linked object.
        /// </summary>
        public string OrderNum { get { return Order.Num; } }
        public string ProdOrderName { get { return ProdOrder.Name; } }
        public string BatchNumber { get { return Batch.Num; } }

        /// <summary>
        /// Номера заказов клиентов через запятую
        /// </summary>
        public string ClientOrderInfo
        {
            get
            {
                // Adds the comma separator only once s is non-empty: orders numbered 12 and 15
                // give "12, 15", and an empty list gives "". ClientOrders must be non-null.
                string s = "";
                foreach (ClassCustomerOrder order in ClientOrders)
                    s += (s != "" ? ", " : "") + order.Number;
                return s;
            }
        }

        // Отпустил, получил, затребовал, разрешил, кому
        public ClassPerson ReleasedPerson { get; set; }
        public ClassPerson ReceivedPerson { get; set; }
        public ClassPerson RequestedPerson { get; set; }
        public ClassPerson AllowedPerson { get; set; }
        public ClassPerson WhomPerson { get; set; }

        /// <summary>
        /// Each property reads one field of the matching person. Released and Received expose
        /// Position, while Requested, Allowed and Whom expose PositionFIO.
        /// </summary>
        public string ReleasedPersonFIO { get { return ReleasedPerson.FIO; } }
        public string ReceivedPersonFIO { get { return ReceivedPerson.FIO; } }
        public string RequestedPersonFIO { get { return RequestedPerson.FIO; } }
        public string AllowedPersonFIO { get { return AllowedPerson.FIO; } }
        public string WhomPersonFIO { get { return WhomPerson.FIO; } }
        public string ReleasedPersonPosition { get { return ReleasedPerson.Position; } }
        public string ReceivedPersonPosition { get { return ReceivedPerson.Position; } }
        public string RequestedPersonPositionFIO { get { return RequestedPerson.PositionFIO; } }
        public string AllowedPersonPositionFIO { get { return AllowedPerson.PositionFIO; } }
        public string WhomPersonPositionFIO { get { return WhomPerson.PositionFIO; } }

        // Записи журнала документа
        public ClassList<ClassRec> Recs { get; set; }

        /// <summary>
        /// Загружает записи журнала документа DocID
        /// </summary>
        public static bool RecsLoad(int DocID, BindingList<ClassRec> Recs)
        {
            // Static and independent of any instance: fills the list it is given from
            // FormMain.DBase and returns that call's bool; the instance's own Recs is not touched.
            return FormMain.DBase.RecsLoad(DocID, Recs);
        }


        string _Note; // дополнительные сведения
        public string Note // дополнительные сведения
        {
            get { return _Note; }
            set { _Note = value; }
        }

        public string Invoice { get; set; } // номер счет-фактуры
        public string ComInv { get; set; } // номер товарной накладной
        /// <summary>
        /// Nullable, unlike Data, so a document with no handover date stays null; the constructor
        /// leaves it null while Data starts at the current time.
        /// </summary>
        public DateTime? DocDate { get; set; } // дата передачи документов
        public int PosQty { get; set; } // число позиций
        public float Amount { get; set; } // сумма

        ClassStore _Store; // объект - склад
        public ClassStore Store // объект - склад
        {
            get { return _Store; }
            set { _Store = value; }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public ClassDoc()
        {
            // 0 matches no named enumKind value, so a new document has no kind until the caller
            // sets one.
            _Kind = 0;
            _Data = DateTime.Now;
            _DocN = "";
            // Provider and Product start with ID 0 and empty names.
            _Provider = new ClassProvider();
            _Provider.Name = "";
            _Product = new ClassProduct();
            _Product.Name = "";
            Order = new ClassOrder();
            ProdOrder = new ClassKit();
            Batch = new ClassBatch();
            // An empty list rather than null makes ClientOrderInfo return an empty string for a
            // new document.
            ClientOrders = new List<ClassCustomerOrder>();
            ReleasedPerson = new ClassPerson();
            ReceivedPerson = new ClassPerson();
            RequestedPerson = new ClassPerson();
            AllowedPerson = new ClassPerson();
            WhomPerson = new ClassPerson();
            Recs = new ClassList<ClassRec>();
            _Note = "";
            Invoice = "";
            ComInv = "";
            _Store = new ClassStore();
        }
    }


}
