/*
 * Holds one electronic component record: identity, names, catalog and order codes, price method,
 * store, package, image, six parameter values and stock figures. It implements the ClassItem
 * members by mapping them onto these fields. The string setters cut their input to fixed maximum
 * lengths. The copy constructor instead writes the private fields directly from the source's
 * getters. Stock, order and purchase figures are not held here; each call fetches them through
 * FormMain.DBase, so the database must be available when they are read.
 */
using System.Drawing;
using System.Linq;
using System.ComponentModel;

namespace Comp
{
    /// <summary>
    /// Описание электронного компонента
    /// </summary>
    public class ClassComponent : ClassItem
    {
        //Уникальный идентификатор элемента склада - _ID из ClassItem
        //Группа
        private ClassGroup _Group;
        //Код элемента
        private string _Code;
        //Имя элемента
        private string _Name;
        //Идентификатор производителя
        private int _ManufacturerID;
        private string _ManufactName;
        //Номер по каталогу - _PartNumber из ClassItem
        //Описание
        private string _Description;

        //Тип цены
        public enum ePriceMethod : int
        {
            /// <summary>
            /// StandardProcent, SpecialProcent and FixPrice get the values 0, 1 and 2. The three
            /// English names below are aliases with the same values, so either spelling compares
            /// equal and gives the same integer.
            /// </summary>
            StandardProcent = 0,//По стандартному %
            SpecialProcent,     //По специальному %
            FixPrice,            //По фиксированной цене
            GlobalMarkupPercent = StandardProcent,
            SpecialMarkupPercent = SpecialProcent,
            FixedPrice = FixPrice
        }

        /// <summary>
        /// Раздел спецификации, в который попадает компонент
        /// </summary>
        public enum eBOMSection
        {
            /// <summary>
            /// Explicit values fix each section's integer, so casting 0, 1 or 2 back to eBOMSection
            /// always gives the same section whatever the member order.
            /// </summary>
            Standard = 0,   // стандартные изделия
            Other = 1,      // прочие изделия
            Material = 2    // материалы
        }

        //Метод расчета себестоимости
        private ePriceMethod _PriceMethod;
        //Цена покупки за штуку, руб
        private float _PriceValue;

        //Склад
        private ClassStore _Store;
        //Код для заказа
        private string _OrderCode;
        //Корпус по каталогу
        private ClassBody _Body;
        //Минимальное кол-во на складе
        private int _MinQty;

        /// <summary>
        /// Has no public setter. The image set in a constructor stays the object that Img and
        /// miniPhoto read.
        /// </summary>
        private ClassImage _Img;

        //Множитель цены
        private int _Multiple;

        /// <summary>
        /// Идентификатор
        /// </summary>
        [Category("Общие")]
        [ReadOnly(true)]
        [DisplayName("ID")]
        [Description("Идентификатор электронного компонента")]
        public int ID
        {
            // Wraps the _ID inherited from ClassItem. ReadOnly only affects the property grid;
            // code can still assign it.
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// Группа
        /// </summary>
        [Browsable(false)]
        public ClassGroup Group
        {
            get { return _Group; }
            set { _Group = value; }
        }
        /// <summary>
        /// Код компонента
        /// </summary>
        [Category("Общие")]
        [DisplayName("Код")]
        [Description("Код электронного компонента")]
        public string Code
        {
            get { return _Code;}
            set
            {
                // value must not be null, because its Length is read straight away. A 20-character
                // code keeps only its first 15 characters.
                _Code = value;
                if (_Code.Length > 15)
                {
                    _Code = _Code.Remove(15);
                }
            }
        }
        /// <summary>
        /// Наименование компонента
        /// </summary>
        [Category("Общие")]
        [DisplayName("Наименование")]
        [Description("Наименование электронного компонента")]
        public string Name
        {
            get { return _Name; }
            set
            {
                // Cut to 40 characters, so a 55-character name keeps characters 0 to 39. Null
                // input fails on Length.
                _Name = value;
                if (_Name.Length > 40)
                {
                    _Name = _Name.Remove(40);
                }
            }
        }
        /// <summary>
        /// Идентификатор производителя
        /// </summary>
        [Browsable(false)]
        public int ManufacturerID
        {
            get { return _ManufacturerID; }
            set { _ManufacturerID = value; }
        }
        /// <summary>
        /// Производитель
        /// </summary>
        [Category("Общие")]
        [DisplayName("Производитель")]
        [Description("Производитель электронного компонента")]
        public override string ManufactName
        {
            get { return _ManufactName; }
            set { _ManufactName = value; }
        }

        /// <summary>
        /// Номер по каталогу
        /// </summary>
        [Category("Общие")]
        [DisplayName("Номер по каталогу")]
        [Description("Номер по каталогу производителя электронного компонента")]
        public string PartNumber
        {
            get { return _PartNumber; }
            set
            {
                // The value is stored in the base class's _PartNumber. Anything longer than 22
                // characters is cut to 22.
                _PartNumber = value;
                if (_PartNumber.Length > 22)
                {
                    _PartNumber = _PartNumber.Remove(22);
                }
            }
        }
        /// <summary>
        /// Описание компонента
        /// </summary>
        [Category("Общие")]
        [DisplayName("Описание")]
        [Description("Описание электронного компонента")]
        public string Description
        {
            get { return _Description; }
            set
            {
                // Limited to 60 characters, like the other setters truncating with Remove.
                _Description = value;
                if (_Description.Length > 60)
                {
                    _Description = _Description.Remove(60);
                }
            }
        }
        /// <summary>
        /// Метод отсчета цены
        /// </summary>
        [Browsable(false)]
        public ePriceMethod PriceMethod
        {
            get { return _PriceMethod;}
            set { _PriceMethod = value;}
        }
        /// <summary>
        /// Цена за единицу
        /// </summary>
        [Browsable(false)]
        public float PriceValue
        {
            get{ return _PriceValue;}
            set{ _PriceValue = value;}
        }
        /// <summary>
        /// Склад (указатель)
        /// </summary>
        [Browsable(false)]
        public ClassStore Store
        {
            get { return _Store; }
            set { _Store = value; }
        }
        /// <summary>
        /// Код для заказа
        /// </summary>
        [Category("Общие")]
        [DisplayName("Код для заказа")]
        [Description("Код для заказа по каталогу поставщика")]
        public string OrderCode
        {
            get { return _OrderCode; }
            set
            {
                // Limited to 8 characters, so a 10-character supplier code loses its last 2.
                _OrderCode = value;
                if (_OrderCode.Length > 8)
                {
                    _OrderCode = _OrderCode.Remove(8);
                }
            }
        }
        /// <summary>
        /// Корпус по каталогу
        /// </summary>
        [Browsable(false)]
        public ClassBody Body
        {
            get { return _Body; }
            set { _Body = value; }
        }
        /// <summary>
        /// Минимальное кол-во на складе
        /// </summary>
        public int MinQty
        {
            get { return _MinQty; }
            set { _MinQty = value; }
        }
        /// <summary>
        /// Имя склада
        /// </summary>
        public string StoreName
        {
            get
            {
                // A store ID of 0 counts as no store chosen and gives an empty string instead of
                // the name of the default store object.
                if (_Store.ID == 0)
                {
                    return "";
                }
                else
                {
                    return _Store.Name;
                }
            }
        }
        /// <summary>
        /// Имя группы
        /// </summary>
        public string GroupName
        {
            get
            {
                // As with StoreName, a group ID of 0 gives an empty string rather than the default
                // group's name.
                if (_Group.ID == 0)
                {
                    return "";
                }
                else
                {
                    return _Group.Name;
                }
            }
        }
        /// <summary>
        /// Имя корпуса
        /// </summary>
        public override string BodyName
        {
            get
            {
                // Empty only when the package has ID 0 and IsName is false. A package with ID 0
                // but IsName true still shows its Name.
                if (_Body.ID == 0 && _Body.IsName == false)
                {
                    return "";
                }
                else
                {
                    return _Body.Name;
                }
            }            
        }
        /// <summary>
        /// Изображение
        /// </summary>
        public ClassImage Img
        {
            get { return _Img; }
        }
        /// <summary>
        /// Миниатюра
        /// </summary>
        public Image miniPhoto
        {
            // Reads straight through _Img, which the default constructor always creates.
            get { return _Img.miniPhoto; }
        }
        /// <summary>
        /// Множительь для расчета цены
        /// </summary>
        public int Multiple
        {
            get { return _Multiple; }
            set { _Multiple = value; }
        }

        /// <summary>
        /// Not set by the default constructor, so a new component starts in Standard, the enum's
        /// zero value.
        /// </summary>
        public eBOMSection BOMSection { get; set; }
        public override ClassUnit Unit { get; set; }
        public override string ProviderName { get; set; }
        public string DataSheet { get; set; }
        public string QRCode { get; set; }
        public int SParID { get; set; }
        public ClassStatus Status { get; set; }
        public ClassSymbol Symbol { get; set; }
        public ClassUser User { get; set; }
        /// <summary>
        /// The default constructor sets this to the current time; the copy constructor carries the
        /// source's value over unchanged.
        /// </summary>
        public System.DateTime DT { get; set; } // дата изменения
        // 6 значений параметров (SParID)
        public string Val0 { get; set; }
        public string Val1 { get; set; }
        public string Val2 { get; set; }
        public string Val3 { get; set; }
        public string Val4 { get; set; }
        public string Val5 { get; set; }
        public string Marking { get; set; } // маркировка
        public int Margin { get; set; } // наценка, %
        public string URL { get; set; }
        public bool Hidden { get; set; } // скрыт в списках
        public decimal QtyStockSum { get; set; } // количество на всех складах

        /// <summary>
        /// Backed by the _QtyStock field of the base class.
        /// </summary>
        public override decimal QtyStock { get { return _QtyStock; } set { _QtyStock = value; } }
        public override string NomNumberDes { get { return Code; } }
        public override string ItemName { get { return Name; } }
        /// <summary>
        /// Depends on Unit being non-null; the default constructor creates one.
        /// </summary>
        public override string sUnit { get { return Unit.Symbol; } }
        public override string CurrSymbol { get { return ""; } }
        public override string StoreFullName { get { return Store.FullName; } }
        /// <summary>
        /// Quantity still to buy. For example, required 100, stock 30 and ordered 20 gives 50. The
        /// result goes negative when stock plus orders exceed the requirement.
        /// </summary>
        public override decimal QtyPurchase { get { return QtyRequired - QtyStock - OrderedQty; } }
        /// <summary>
        /// The decimal quantity is converted to float before multiplying by Price, so 50 units at
        /// 2.5 give 125.
        /// </summary>
        public override float AmountPurchase { get { return (float)QtyPurchase * Price; } }

        public override string DisplayName { get { return Name; } }

        /// <summary>
        /// Код для заказа у поставщика; если у поставщика своего кода нет - общий код для заказа
        /// </summary>
        public override string GetOrderCodeByProvName(string ProviderName)
        {
            // Takes the first order-code link whose component ID equals this ID and whose provider
            // name matches exactly. When none matches, the component's general OrderCode is
            // returned.
            ClassOrderCode code = FormMain.DBase.Links.OrderCodes.FirstOrDefault(x => x.Comp.ID == ID && x.Provider.Name == ProviderName);
            return code != null ? code.Code : OrderCode;
        }

        /// <summary>
        /// Количество на всех складах
        /// </summary>
        public override decimal GetStoredQty(bool OnlyAvailable = false)
        {
            // Asks the database for stock of this component ID, passing 0 as the second argument.
            // GetStoredAltQty makes the same call for each alternative.
            return FormMain.DBase.StockCompCount(ID, 0);
        }

        /// <summary>
        /// Количество альтернативных компонентов на всех складах
        /// </summary>
        public override decimal GetStoredAltQty()
        {
            // Loads this component's alternatives and sums the stock of each one's AltComp. With
            // no alternatives the sum is 0.
            return ClassAlt.Load(ID).Sum(x => FormMain.DBase.StockCompCount(x.AltComp.ID, 0));
        }

        public override decimal GetOrderedQty()
        {
            // Delegates entirely to the database's count of ordered quantity in order positions
            // for this ID.
            return FormMain.DBase.OrderPosGetQtyOrdered(ID);
        }

        /// <summary>
        /// Цена последнего поступления (от поставщика Provider, если он задан) и ее валюта;
        /// 0 - поступлений не было
        /// </summary>
        public float GetPurchasePrice(out ClassCurrency Currency, ClassProvider Provider = null)
        {
            // Currency is assigned from a freshly created record's Curr before the load runs. A
            // null Provider is sent as ID 0. When RecLoadForPrice reports false the method returns
            // 0, meaning no receipts were found.
            ClassRec rec = new ClassRec();
            Currency = rec.Curr;
            if (!FormMain.DBase.RecLoadForPrice(ID, Provider == null ? 0 : Provider.ID, rec))
                return 0;
            return rec.Price;
        }

        /// <summary>
        /// Число альтернативных компонентов
        /// </summary>
        public int GetAltCount()
        {
            // Loads the full alternative list just to count it, so each call is one database read.
            return ClassAlt.Load(ID).Count;
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public ClassComponent()
        {
            // A new component starts with ID 0 and empty or default-constructed members, so the
            // name properties above return empty strings until real objects are assigned.
            _ID = 0;            
            _Group = new ClassGroup();
            _Code = "";
            // The default name comes from the localization table, not a literal, and bypasses the
            // 40-character setter.
            _Name = ClassLoc.Str("NewComponent");
            _ManufacturerID = 0;
            _ManufactName = "";
            _PartNumber = "";
            _Description = "";
            _PriceMethod = ePriceMethod.StandardProcent;
            _PriceValue = 0.0f;
            _Store = new ClassStore();
            _OrderCode = "";
            _Body = new ClassBody();
            _MinQty = 0;
            _Img = new ClassImage();
            // Starts at 1 rather than 0, so a new component has a neutral price multiplier.
            _Multiple = 1;            
            Unit = new ClassUnit();
            ProviderName = "";
            DataSheet = "";
            QRCode = "";
            Status = new ClassStatus();
            Symbol = new ClassSymbol();
            User = new ClassUser();
            DT = System.DateTime.Now;
            // All six parameter values start empty.
            Val0 = Val1 = Val2 = Val3 = Val4 = Val5 = "";
            Marking = "";
            URL = "";
        }
        /// <summary>
        /// Копирующий конструктор
        /// </summary>
        /// <param name="obj">Объект, который копируется</param>
        public ClassComponent(ClassComponent obj)
        {
            // Fields are assigned directly, so the setters' length limits are not applied again on
            // copying.
            _ID = obj.ID;
            _Group = obj.Group;
            _Code = obj.Code;
            _Name = obj.Name;
            _ManufacturerID = obj.ManufacturerID;
            _ManufactName = obj.ManufactName;
            _PartNumber = obj.PartNumber;
            _Description = obj.Description;
            _PriceMethod = obj.PriceMethod;
            _PriceValue = obj.PriceValue;
            _Store = obj.Store;
            _OrderCode = obj.OrderCode;
            _Body = obj.Body;
            _MinQty = obj.MinQty;
            _Img = obj.Img;
            _Multiple = obj.Multiple;            
            BOMSection = obj.BOMSection;
            Unit = obj.Unit;
            ProviderName = obj.ProviderName;
            DataSheet = obj.DataSheet;
            QRCode = obj.QRCode;
            SParID = obj.SParID;
            Status = obj.Status;
            Symbol = obj.Symbol;
            User = obj.User;
            DT = obj.DT;
            Val0 = obj.Val0; Val1 = obj.Val1; Val2 = obj.Val2; Val3 = obj.Val3; Val4 = obj.Val4; Val5 = obj.Val5;
            Marking = obj.Marking;
            Margin = obj.Margin;
            URL = obj.URL;
            Hidden = obj.Hidden;
            // Margin, Hidden and QtyStockSum are copied as well, although the default constructor
            // leaves them at their zero or false defaults.
            QtyStockSum = obj.QtyStockSum;
        }
    }
            
}
