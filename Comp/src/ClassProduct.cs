using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Torlafen;

namespace Comp
{
    /// <summary>
    /// Описывает класс - Продукт/сборка
    /// </summary>
    public class ClassProduct: ClassItem, ICloneable
    {
        private int _Parent;
        private string _Name;
        private string _Description;
        private int _PlateX;
        private int _PlateY;
        private int _ElementsTypes;
        private int _ElementsQuantity;
        private float _ElementsAmount;
        private int _PointsDIP;
        private int _PointsSMD;
        private ClassImage _Img;

        /// <summary>
        /// Уникальный идентификатор изделия.
        /// </summary>
        [ReadOnly(true)]
        public int ID { get { return _ID; } set { _ID = value; } }
        /// <summary>
        /// Ссылка на ID родительской сборки.
        /// </summary>
        [Browsable(false)]
        public int Parent { get { return _Parent; } set { _Parent = value; } }
        /// <summary>
        /// Название сборки (не длиннее 40 символов), вводится пользователем.
        /// </summary>
        public string Name { get { return _Name; } set { _Name = value; if (_Name.Length > 40) _Name = _Name.Remove(40); } }
        /// <summary>
        /// Произвольное описание сборки.
        /// </summary>
        public string Description { get { return _Description; } set { _Description = value; } }
        /// <summary>
        /// Размер платы по оси Х в миллиметрах.
        /// </summary>
        public int PlateX { get { return _PlateX; } set { _PlateX = value; } }
        /// <summary>
        /// Размер платы по оси Y в миллиметрах.
        /// </summary>
        public int PlateY { get { return _PlateY; } set { _PlateY = value; } }
        /// <summary>
        /// Количество видов элементов для комплектации изделия.
        /// </summary>
        [Browsable(false)]
        public int ElementsTypes { get { return _ElementsTypes; } set { _ElementsTypes = value; } }
        /// <summary>
        /// Количество элементов для комплектации изделия.
        /// </summary>
        [Browsable(false)]
        public int ElementsQuantity { get { return _ElementsQuantity; } set { _ElementsQuantity = value; } }
        /// <summary>
        /// Сумма стоимости компонентов изделия.
        /// </summary>
        [Browsable(false)]
        public float ElementsAmount { get { return _ElementsAmount; } set { _ElementsAmount = value; } }
        /// <summary>
        /// Общее количество THT выводов.
        /// </summary>
        [Browsable(false)]
        public int PointsDIP { get { return _PointsDIP; } set { _PointsDIP = value; } }
        /// <summary>
        /// Общее количество SMD выводов
        /// </summary>
        [Browsable(false)]
        public int PointsSMD { get { return _PointsSMD; } set { _PointsSMD = value; } }
        /// <summary>
        /// Общее количество выводов всех типов
        /// </summary>
        [Browsable(false)]
        public int PointsAll { get { return _PointsDIP + _PointsSMD; } }
        /// <summary>
        /// Площадь платы в квадратных дециметрах.
        /// </summary>
        [Browsable(false)]
        public float PlateSize { get { return (float)_PlateX * _PlateY / 10000.0F; } }
        /// <summary>
        /// Ссылка на фото изделия.
        /// </summary>
        [Browsable(false)]
        public ClassImage Img { get { return _Img; } }
        /// <summary>
        /// Миниатюра фото изделия.
        /// </summary>
        public System.Drawing.Image miniPhoto { get { return _Img.miniPhoto; } }
        /// <summary>
        /// Вид изделия; значения совпадают с индексами списка видов в окне изделий
        /// </summary>
        public enum eKind
        {
            Assembly = 0,   // сборочная единица
            Part = 1,       // деталь
            Complex = 2,    // комплекс
            Product = Assembly,
            Butch = Assembly,
            Own = Part
        }

        /// <summary>
        /// Вид производства: 0 - товарная продукция, 1 - полуфабрикат
        /// </summary>
        public enum eGoods
        {
            Goods = 0,
            Semi = 1
        }

        /// <summary>
        /// Способ получения; значения совпадают с индексами списка в окне изделий
        /// (2 и 3 - покупное с доработкой, покупное с ДС и доработкой)
        /// </summary>
        public enum eOwn
        {
            Own = 0,            // собственное производство
            Purshased = 1,      // покупное изделие
            NotUsed = 4,        // не изготавливается
            PurshasedBOM = 5    // покупное с ДС
        }

        /// <summary>
        /// Заготовка изделия (0 - материал)
        /// </summary>
        public enum eBlank
        {
            Detail = 1
        }

        /// <summary>
        /// Состояние версии перечня элементов изделия (значения ClassBomInfo.eState)
        /// </summary>
        public enum eState
        {
            Active = (int)ClassBomInfo.eState.Active
        }

        private ClassProduct _Detail;
        private ClassRouteMap _Map;
        private List<ClassESI> _ESI = new List<ClassESI>();

        public int Plan { get; set; }
        public int Height { get; set; }
        public string Project { get; set; }
        public string Annex { get; set; }
        public int Duration { get; set; }
        public int AssemblyTime { get; set; }
        public decimal Weight { get; set; }
        public string Note { get; set; }
        public string Prefix { get; set; }
        public int SNLen { get; set; }
        public int NeedSN { get; set; }
        public int Warranty { get; set; }
        public string QRCode { get; set; }
        public bool Hidden { get; set; }
        public int Qty { get; set; }
        public int QtyProduced { get; set; }
        public int GoodsQty { get; set; } // количество на складе готовой продукции
        public string DesDoc { get; set; }
        public new eKind Kind { get; set; }
        public eGoods KindGoods { get; set; }
        public eOwn KindOwn { get; set; }
        public eBlank Blank { get; set; }
        public ClassGroup Group { get; set; }
        public ClassProvider Provider { get; set; }
        public ClassComponent Material { get; set; }
        public decimal MaterialQty { get; set; }
        public ClassList<ClassTechCardPos> TechCard { get; set; }
        public override ClassUnit Unit { get; set; }
        public override string ManufactName { get; set; }
        public override string ProviderName { get; set; }

        // Деталь-заготовка (создается при первом обращении: изделие содержит изделие)
        public ClassProduct Detail
        {
            get { if (_Detail == null) _Detail = new ClassProduct(); return _Detail; }
            set { _Detail = value; }
        }

        // Маршрутная карта (создается при первом обращении: карта содержит изделие)
        public ClassRouteMap Map
        {
            get { if (_Map == null) _Map = new ClassRouteMap(); return _Map; }
            set { _Map = value; }
        }

        public override decimal QtyStock { get { return _QtyStock; } set { _QtyStock = value; } }
        public override string NomNumberDes { get { return Name; } }
        public override string ItemName { get { return Description; } }
        public override string BodyName { get { return ""; } }
        public override string sUnit { get { return Unit.Symbol; } }
        public override string CurrSymbol { get { return ""; } }
        public override string StoreFullName { get { return ""; } }
        public override decimal QtyPurchase { get { return QtyRequired - QtyStock - OrderedQty; } }
        public override float AmountPurchase { get { return (float)QtyPurchase * Price; } }

        /// <summary>
        /// Обозначение и наименование
        /// </summary>
        public string FullName
        {
            get { return Description != "" ? Name + " " + Description : Name; }
        }

        /// <summary>
        /// Заготовка: деталь или материал
        /// </summary>
        public string BlankName
        {
            get { return Blank == eBlank.Detail ? Detail.FullName : Material.Name; }
        }

        /// <summary>
        /// Наименование для показа: обозначение и наименование
        /// </summary>
        public override string DisplayName
        {
            get { return FullName; }
        }

        public override string GetOrderCodeByProvName(string ProviderName)
        {
            return "";
        }

        public override decimal GetStoredQty(bool OnlyAvailable = false)
        {
            return FormMain.DBase.GoodsQty(ID);
        }

        public override decimal GetStoredAltQty()
        {
            return 0;
        }

        public override decimal GetOrderedQty()
        {
            return FormMain.DBase.OrderPosGetQtyOrdered(ID);
        }

        /// <summary>
        /// Следующий серийный номер изделия: префикс и число после последнего номера изделия,
        /// дополненное нулями до SNLen знаков
        /// </summary>
        public string GetNewSN()
        {
            string last = FormMain.DBase.SNGetLast(ID);
            int i = last.Length;
            while (i > 0 && char.IsDigit(last[i - 1])) i--;
            long num;
            long.TryParse(last.Substring(i), out num);
            return Prefix + (num + 1).ToString().PadLeft(SNLen, '0');
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Действующая версия перечня элементов изделия (0 - нет)
        /// </summary>
        public int GetActiveBomID()
        {
            ClassBomInfo bom = ClassCash.BOMs.FirstOrDefault(x => x.Product.ID == ID && x.State == ClassBomInfo.eState.Working);
            return bom == null ? 0 : bom.ID;
        }

        /// <summary>
        /// Загружает электронную структуру изделия (входящие изделия); возвращает ее записи
        /// </summary>
        public List<ClassStructure> GetESI(bool AllLevels = true)
        {
            List<ClassStructure> Struct = new List<ClassStructure>();
            _ESI = new List<ClassESI>();
            FormMain.DBase.ProductStructLoad(new TreeNode(), ID, AllLevels, Struct, _ESI);
            return Struct;
        }

        /// <summary>
        /// Входящие изделия из загруженной структуры (GetESI) на Qty изделий, все уровни
        /// (Levels = 0) или заданное число уровней; OnlyParts - только детали
        /// </summary>
        public List<ClassESI> GetSubProductsList(int Qty, bool OnlyParts, int Levels = 0)
        {
            List<ClassESI> list = new List<ClassESI>();
            AddSubProducts(_ESI, Qty, OnlyParts, Levels, 1, list);
            return list;
        }

        private static void AddSubProducts(List<ClassESI> ESI, int Qty, bool OnlyParts, int Levels, int Level, List<ClassESI> list)
        {
            foreach (ClassESI item in ESI)
            {
                if (!OnlyParts || item.Product.Kind == eKind.Part)
                    list.Add(new ClassESI() { Product = item.Product, Qty = item.Qty * Qty, ESI = item.ESI });
                if (Levels == 0 || Level < Levels)
                    AddSubProducts(item.ESI, item.Qty * Qty, OnlyParts, Levels, Level + 1, list);
            }
        }

        /// <summary>
        /// Строки действующего перечня элементов изделия на Qty изделий вместе со строками
        /// входящих изделий (Levels = 0 - все уровни). С SemiGoods полуфабрикаты берутся
        /// со склада целиком и не раскрываются.
        /// </summary>
        public List<ClassBOM> GetESI_BOM(bool SemiGoods, int Qty = 1, int Levels = 0)
        {
            List<ClassBOM> list = new List<ClassBOM>();
            this.SemiGoods = new List<ClassProduct>();
            AddBOM(SemiGoods, Qty, Levels, 1, list, this.SemiGoods);
            return list;
        }

        // Полуфабрикаты, не раскрытые при последнем GetESI_BOM (в Qty - количество)
        public List<ClassProduct> SemiGoods { get; set; }

        private void AddBOM(bool SemiGoods, int Qty, int Levels, int Level, List<ClassBOM> list, List<ClassProduct> semi)
        {
            ClassProduct Product = this;
            ClassList<ClassBOM> bom = new ClassList<ClassBOM>();
            FormMain.DBase.ComplectLoadByBOM(Product.GetActiveBomID(), false, bom);
            foreach (ClassBOM item in bom)
            {
                item.Num *= Qty;
                list.Add(item);
            }
            if (Levels != 0 && Level >= Levels)
                return;
            Product.GetESI(false);
            foreach (ClassESI sub in Product._ESI)
            {
                if (SemiGoods && sub.Product.KindGoods == eGoods.Semi)
                {
                    sub.Product.Qty = sub.Qty * Qty;
                    semi.Add(sub.Product);
                    continue;
                }
                sub.Product.AddBOM(SemiGoods, sub.Qty * Qty, Levels, Level + 1, list, semi);
            }
        }

        /// <summary>
        /// Компоненты на Qty изделий по всем уровням, одинаковые объединены
        /// </summary>
        public List<ClassComponentEx> GetESI_Comps(bool WithSemi, int Qty, int Levels)
        {
            List<ClassComponentEx> comps = new List<ClassComponentEx>();
            foreach (ClassBOM item in GetESI_BOM(WithSemi, Qty, Levels))
            {
                ClassComponentEx comp = new ClassComponentEx(item.Comp);
                comp.Num = item.Num;
                comps.Add(comp);
            }
            return ClassComponentEx.MergeDuplicates(comps);
        }

        /// <summary>
        /// Состав изделия (один уровень): входящие изделия и компоненты действующего перечня,
        /// в QtyRequired - количество на одно изделие
        /// </summary>
        public List<ClassItem> GetSpecification()
        {
            List<ClassItem> list = new List<ClassItem>();
            GetESI(false);
            foreach (ClassESI sub in _ESI)
            {
                sub.Product.QtyRequired = sub.Qty;
                list.Add(sub.Product);
            }
            ClassList<ClassBOM> bom = new ClassList<ClassBOM>();
            FormMain.DBase.ComplectLoadByBOM(GetActiveBomID(), false, bom);
            foreach (ClassBOM item in bom)
            {
                item.Comp.QtyRequired = item.Num;
                list.Add(item.Comp);
            }
            return list;
        }

        /// <summary>
        /// Входящие изделия (один уровень), в Qty - количество на одно изделие
        /// </summary>
        public List<ClassProduct> GetSubProducts()
        {
            List<ClassProduct> list = new List<ClassProduct>();
            GetESI(false);
            foreach (ClassESI sub in _ESI)
            {
                sub.Product.Qty = sub.Qty;
                list.Add(sub.Product);
            }
            return list;
        }

        /// <summary>
        /// Действующая версия электронной структуры изделия (0 - нет)
        /// </summary>
        public int GetActiveSostavID()
        {
            ClassEsiInfo esi = ClassCash.EsiInfos.FirstOrDefault(x => x.Product.ID == ID && x.State == ClassEsiInfo.eState.Active);
            return esi == null ? 0 : esi.ID;
        }

        /// <summary>
        /// Действующий технологический процесс изделия: Kind 0 - изготовление (основной), 1 - ремонт;
        /// процесс самого изделия или типовой, в который изделие входит
        /// </summary>
        public ClassTechProc GetActiveTP(IEnumerable<ClassTechProc> TPs, int Kind)
        {
            ClassTechProc.eState state = Kind == 1 ? ClassTechProc.eState.Repair : ClassTechProc.eState.Main;
            return TPs.FirstOrDefault(x => !x.Archive && x.State == state && (x.Product.ID == ID || x.Products.Exists(p => p.ID == ID)));
        }

        public List<ClassItem> GetSpec()
        {
            return GetSpecification();
        }

        /// <summary>
        /// Полный состав изделия по всем уровням: входящие изделия и компоненты,
        /// одинаковые объединены, количество - на одно изделие
        /// </summary>
        public List<ClassItem> GetSpecAll()
        {
            return GetSpecLevels(false);
        }

        /// <summary>
        /// Что нужно купить на одно изделие: компоненты и покупные изделия (покупные не раскрываются)
        /// </summary>
        public List<ClassItem> GetSpecPurchased()
        {
            return GetSpecLevels(true);
        }

        private List<ClassItem> GetSpecLevels(bool Purchased)
        {
            List<ClassItem> list = new List<ClassItem>();
            foreach (ClassItem item in GetSpecification())
            {
                ClassProduct product = item as ClassProduct;
                if (product == null || !Purchased || product.KindOwn != eOwn.Own)
                    item.Include(list);
                if (product != null && (!Purchased || product.KindOwn == eOwn.Own))
                {
                    foreach (ClassItem sub in product.GetSpecLevels(Purchased))
                    {
                        sub.QtyRequired *= item.QtyRequired;
                        sub.Include(list);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Расчет комплектации изделия: число видов и количество элементов, их стоимость
        /// (по цене последнего поступления, иначе по наибольшей цене на складе) и точки пайки
        /// </summary>
        public void CalcCost()
        {
            BindingList<ClassComplect> Complects = new BindingList<ClassComplect>();
            FormMain.DBase.ComplectLoadByProduct(ID, false, false, true, Complects);
            ElementsTypes = Complects.Count;
            ElementsQuantity = 0;
            ElementsAmount = 0;
            PointsDIP = 0;
            PointsSMD = 0;
            foreach (ClassComplect item in Complects)
            {
                ElementsQuantity += item.Num;
                float ItemPrice;
                ClassRec rec = new ClassRec();
                if (FormMain.DBase.RecLoadForPrice(item.ComponentID, 0, rec))
                    ItemPrice = rec.Price;
                else
                    ItemPrice = FormMain.DBase.StockMaxPrice(item.ComponentID);
                ElementsAmount += item.Num * ItemPrice;
                int pins = item.Num * item.Comp.Body.Pins;
                if (item.Comp.Body.SMD)
                    PointsSMD += pins;
                else
                    PointsDIP += pins;
            }
        }
        /// <summary>
        /// Конструктор объекта - устанавливает значения по умолчанию.
        /// </summary>
        public ClassProduct()
        {
            _ID = 0;
            _Parent = 0;
            _Name = ClassLoc.Str("NewProduct");
            _Description = "";
            _PlateX = 0;
            _PlateY = 0;
            _Img = new ClassImage();
            Project = "";
            Annex = "";
            Note = "";
            Prefix = "";
            QRCode = "";
            DesDoc = "";
            Group = new ClassGroup();
            Provider = new ClassProvider();
            Material = new ClassComponent();
            TechCard = new ClassList<ClassTechCardPos>();
            Unit = new ClassUnit();
            ManufactName = "";
            ProviderName = "";
            SemiGoods = new List<ClassProduct>();
        }
    }
}
