/*
 * Keeps static, process-wide in-memory copies of lists read from the database, plus a few values
 * that remember the user's last selection. Each collection sits in a private field that starts as
 * an empty list and is exposed through a property whose setter can swap in another instance. The
 * Refresh methods fill these lists by passing the current field, or in a few cases the property,
 * to the matching loader on FormMain.DBase, mostly with zero or a default filter as the other
 * arguments. RefreshComponents and RefreshProducts instead clear out the old list and load into a
 * new one. Collections hold data only after a Refresh call or a set, and no member synchronizes
 * access.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace Comp
{
    /// <summary>
    /// Справочники загружаемые из базы
    /// </summary>
    public static class ClassCash
    {

        /// <summary>
        /// Has no body, so every field gets its value from its initializer. Declaring a static
        /// constructor makes those initializers run just before the class is first used.
        /// </summary>
        static ClassCash()
        {

        }
        
        public static int LastSelectedCategoryID { get; set; } // Последний выбранный раздел
        public static ClassStore LastSelectedStore { get; set; } // Последний выбранный склад
        //Позволяет фильтровать вывод таблиц
        public static bool FlagShowSubSections { get; set; } //Флаг отображения Приходные и Расходные накладные. Для реакции на нажатие F3

        /// <summary>
        /// Each field below pairs with a public property. The getter returns the field and the
        /// setter replaces it outright with no check, so a Refresh call made after a set loads into
        /// whatever instance was assigned.
        /// </summary>
        private static ClassDepts _Depts = new ClassDepts();
        public static ClassDepts Depts
        {
            get { return _Depts; }
            set { _Depts = value; }
        }

        /// <summary>
        /// A plain List, like LinkDocOrders and Stores. Stocks is a BindingList, Depts is a
        /// ClassDepts, and the other collections are ClassList.
        /// </summary>
        private static List<ClassStructure> _ProductStructures = new List<ClassStructure>();
        public static List<ClassStructure> ProductStructures
        {
            get { return _ProductStructures; }
            set { _ProductStructures = value; }
        }

        /// <summary>
        /// RefreshComponents replaces this instance on every call, so code that keeps the list it
        /// got from this getter, instead of reading the getter again, still holds the old list.
        /// </summary>
        private static ClassList<ClassComponent> _Components = new ClassList<ClassComponent>();
        public static ClassList<ClassComponent> Components
        {
            get { return _Components; }
            set { _Components = value; }
        }

        private static ClassList<ClassOperation> _Operations = new ClassList<ClassOperation>();
        public static ClassList<ClassOperation> Operations
        {
            get { return _Operations; }
            set { _Operations = value; }
        }

        private static ClassList<ClassPosition> _Positions = new ClassList<ClassPosition>();
        public static ClassList<ClassPosition> Positions
        {
            get { return _Positions; }
            set { _Positions = value; }
        }

        /// <summary>
        /// Like Components, this is a new instance after every RefreshProducts call.
        /// </summary>
        private static ClassList<ClassProduct> _Products = new ClassList<ClassProduct>();
        public static ClassList<ClassProduct> Products
        {
            get { return _Products; }
            set { _Products = value; }
        }

        private static ClassList<ClassRefEquipment> _RefEquipments = new ClassList<ClassRefEquipment>();
        public static ClassList<ClassRefEquipment> RefEquipments
        {
            get { return _RefEquipments; }
            set { _RefEquipments = value; }
        }

        private static ClassList<ClassTool> _Tools = new ClassList<ClassTool>();
        public static ClassList<ClassTool> Tools
        {
            get { return _Tools; }
            set { _Tools = value; }
        }

        private static ClassList<ClassRefMeasure> _Measures = new ClassList<ClassRefMeasure>();
        public static ClassList<ClassRefMeasure> Measures
        {
            get { return _Measures; }
            set { _Measures = value; }
        }

        private static ClassList<ClassTechProc> _TPs = new ClassList<ClassTechProc>();
        public static ClassList<ClassTechProc> TPs
        {
            get { return _TPs; }
            set { _TPs = value; }
        }

        private static ClassList<ClassWork> _Works = new ClassList<ClassWork>();
        public static ClassList<ClassWork> Works
        {
            get { return _Works; }
            set { _Works = value; }
        }

        private static ClassList<ClassResItem> _ResItems = new ClassList<ClassResItem>();
        public static ClassList<ClassResItem> ResItems
        {
            get { return _ResItems; }
            set { _ResItems = value; }
        }

        private static ClassList<ClassLinkOrder> _LinkOrders = new ClassList<ClassLinkOrder>();
        public static ClassList<ClassLinkOrder> LinkOrders
        {
            get { return _LinkOrders; }
            set { _LinkOrders = value; }
        }

        private static List<ClassLinkDocOrder> _LinkDocOrders = new List<ClassLinkDocOrder>();
        public static List<ClassLinkDocOrder> LinkDocOrders
        {
            get { return _LinkDocOrders; }
            set { _LinkDocOrders = value; }
        }

        private static ClassList<ClassKit> _ProdOrders = new ClassList<ClassKit>();
        public static ClassList<ClassKit> ProdOrders
        {
            get { return _ProdOrders; }
            set { _ProdOrders = value; }
        }

        private static ClassList<ClassComplex> _ProdOrdersPositions = new ClassList<ClassComplex>();
        public static ClassList<ClassComplex> ProdOrdersPositions
        {
            get { return _ProdOrdersPositions; }
            set { _ProdOrdersPositions = value; }
        }

        private static ClassList<ClassUnitK> _Koefs = new ClassList<ClassUnitK>();
        public static ClassList<ClassUnitK> Koefs
        {
            get { return _Koefs; }
            set { _Koefs = value; }
        }

        private static ClassList<ClassCustomerOrder> _CustOrders = new ClassList<ClassCustomerOrder>();
        public static ClassList<ClassCustomerOrder> CustOrders
        {
            get { return _CustOrders; }
            set { _CustOrders = value; }
        }

        private static ClassList<ClassRouteMap> _RouteMaps = new ClassList<ClassRouteMap>();
        public static ClassList<ClassRouteMap> RouteMaps
        {
            get { return _RouteMaps; }
            set { _RouteMaps = value; }
        }

        private static ClassList<ClassBomInfo> _BOMs = new ClassList<ClassBomInfo>();
        public static ClassList<ClassBomInfo> BOMs
        {
            get { return _BOMs; }
            set { _BOMs = value; }
        }

        private static ClassList<ClassOrderPos> _ClientOrderPos = new ClassList<ClassOrderPos>();
        public static ClassList<ClassOrderPos> ClientOrderPos
        {
            get { return _ClientOrderPos; }
            set { _ClientOrderPos = value; }
        }

        private static ClassList<ClassContract> _Contracts = new ClassList<ClassContract>();
        public static ClassList<ClassContract> Contracts
        {
            get { return _Contracts; }
            set { _Contracts = value; }
        }

        private static ClassList<ClassBatch> _Batches = new ClassList<ClassBatch>();
        public static ClassList<ClassBatch> Batches
        {
            get { return _Batches; }
            set { _Batches = value; }
        }

        private static ClassList<ClassPerson> _Persons = new ClassList<ClassPerson>();
        public static ClassList<ClassPerson> Persons
        {
            get { return _Persons; }
            set { _Persons = value; }
        }

        private static ClassList<ClassProdTask> _ProdTasks = new ClassList<ClassProdTask>();
        public static ClassList<ClassProdTask> ProdTasks
        {
            get { return _ProdTasks; }
            set { _ProdTasks = value; }
        }

        private static ClassList<ClassShift> _Shifts = new ClassList<ClassShift>();
        public static ClassList<ClassShift> Shifts
        {
            get { return _Shifts; }
            set { _Shifts = value; }
        }

        private static ClassList<ClassRefService> _RefServices = new ClassList<ClassRefService>();
        public static ClassList<ClassRefService> RefServices
        {
            get { return _RefServices; }
            set { _RefServices = value; }
        }

        private static ClassList<ClassOrder> _SuppOrders = new ClassList<ClassOrder>();
        public static ClassList<ClassOrder> SuppOrders
        {
            get { return _SuppOrders; }
            set { _SuppOrders = value; }
        }

        private static ClassList<ClassDoc> _Docs = new ClassList<ClassDoc>();
        public static ClassList<ClassDoc> Docs
        {
            get { return _Docs; }
            set { _Docs = value; }
        }

        private static ClassList<ClassRec> _Recs = new ClassList<ClassRec>();
        public static ClassList<ClassRec> Recs
        {
            get { return _Recs; }
            set { _Recs = value; }
        }

        private static ClassList<ClassTechProcOp> _TOperations = new ClassList<ClassTechProcOp>();
        public static ClassList<ClassTechProcOp> TOperations
        {
            get { return _TOperations; }
            set { _TOperations = value; }
        }

        private static ClassList<ClassEsiInfo> _EsiInfos = new ClassList<ClassEsiInfo>();
        public static ClassList<ClassEsiInfo> EsiInfos
        {
            get { return _EsiInfos; }
            set { _EsiInfos = value; }
        }

        private static ClassList<ClassTechDoc> _TechDocs = new ClassList<ClassTechDoc>();
        public static ClassList<ClassTechDoc> TechDocs
        {
            get { return _TechDocs; }
            set { _TechDocs = value; }
        }

        private static ClassList<ClassSpecPos> _SpecPositions = new ClassList<ClassSpecPos>();
        public static ClassList<ClassSpecPos> SpecPositions
        {
            get { return _SpecPositions; }
            set { _SpecPositions = value; }
        }

        private static ClassList<ClassFinishedGood> _FinishedGoods = new ClassList<ClassFinishedGood>();
        public static ClassList<ClassFinishedGood> FinishedGoods
        {
            get { return _FinishedGoods; }
            set { _FinishedGoods = value; }
        }

        private static ClassList<ClassProductEx> _Goods = new ClassList<ClassProductEx>();
        public static ClassList<ClassProductEx> Goods
        {
            get { return _Goods; }
            set { _Goods = value; }
        }

        private static ClassList<ClassSN> _SNs = new ClassList<ClassSN>();
        public static ClassList<ClassSN> SNs
        {
            get { return _SNs; }
            set { _SNs = value; }
        }

        private static ClassList<ClassAlt> _Alts = new ClassList<ClassAlt>();
        public static ClassList<ClassAlt> Alts
        {
            get { return _Alts; }
            set { _Alts = value; }
        }

        private static ClassList<ClassContact> _Contacts = new ClassList<ClassContact>();
        public static ClassList<ClassContact> Contacts
        {
            get { return _Contacts; }
            set { _Contacts = value; }
        }

        /// <summary>
        /// A BindingList raises ListChanged on each add or removal, so a grid bound to it can react
        /// while RefreshStocks fills it.
        /// </summary>
        private static BindingList<ClassComponentEx> _Stocks = new BindingList<ClassComponentEx>();
        public static BindingList<ClassComponentEx> Stocks
        {
            get { return _Stocks; }
            set { _Stocks = value; }
        }

        private static List<ClassStore> _Stores = new List<ClassStore>();
        public static List<ClassStore> Stores
        {
            get { return _Stores; }
            set { _Stores = value; }
        }

        /// <summary>
        /// Unit label for times, picked from the settings on every read. UnitTO equal to 0 gives
        /// the localized "ч", and any other value, such as 1 or -1, gives "мин". Nothing is cached,
        /// so a settings change shows up on the next read.
        /// </summary>
        public static string sUnitTO
        {
            get
            {
                if (FormMain.Settings.UnitTO == 0)
                    return ClassLoc.S("ч");
                else
                    return ClassLoc.S("мин");
            }
        }


        /// <summary>
        /// Обновить список подразделений из базы
        /// </summary>
        public static void RefreshDepts()
        {
            // Passes the existing instance instead of a new one, so references obtained earlier
            // from Depts are still the same object after the refresh.
            FormMain.DBase.DeptsLoad(_Depts);
        }

        /// <summary>
        /// Обновить список структур изделий из базы
        /// </summary>
        public static void RefreshProductStructures()
        {
            // The TreeNode built here is stored nowhere and is dropped after the call, so only
            // _ProductStructures keeps what is loaded. The literal arguments are the same on every
            // refresh.
            FormMain.DBase.ProductStructLoad(new TreeNode(), 0, true, _ProductStructures, null, false);
        }

        /// <summary>
        /// Обновить список компонентов из базы
        /// </summary>
        public static void RefreshComponents()
        {

            // Sets every slot of the current list to null before the list is dropped. Any code
            // still holding that list then sees nulls, not old components: a list of 3 has indexes
            // 0, 1 and 2 set to null, and its Count stays 3. The loop reads Components, which is
            // still the old _Components at this point.
            for (int i = 0; i < Components.Count; i++)
            {
                Components[i] = null;
            }
            // The loader fills this new list, and Components returns it afterwards, not the nulled
            // one.
            _Components = new ClassList<ClassComponent>();
            // A fresh default ClassFilter and two false flags, identical on every call.
            FormMain.DBase.ComponentsLoad(new ClassFilter(), _Components, false, false);
        }

        /// <summary>
        /// Обновить список операций из базы
        /// </summary>
        public static void RefreshOperations()
        {
            // Passes _Operations itself, as most refreshes below do, so the object identity stays
            // the same as described for RefreshDepts.
            FormMain.DBase.OperationsLoad(_Operations);
        }

        /// <summary>
        /// Обновить список позиций из базы
        /// </summary>
        public static void RefreshPositions()
        {
            FormMain.DBase.PositionsLoad(_Positions);
        }

        /// <summary>
        /// Обновить список изделий из базы
        /// </summary>
        public static void RefreshProducts()
        {
            // Log entries bracket the load. If ProductsLoad throws, the log shows Loading with no
            // Loaded after it, and _Products stays the new list with whatever was added before the
            // failure.
            ClassLog.WriteEx("ClassCash.RefreshProducts Loading");
            // Same null-then-replace order as RefreshComponents. Products still returns the old
            // list while this loop runs.
            for (int i = 0; i < Products.Count; i++)
            {
                Products[i] = null;
            }
            _Products = new ClassList<ClassProduct>();
            FormMain.DBase.ProductsLoad(_Products, false);
            ClassLog.WriteEx("ClassCash.RefreshProducts Loaded");
        }

        /// <summary>
        /// Обновить список справочника оборудования из базы
        /// </summary>
        public static void RefreshRefEquipments()
        {
            FormMain.DBase.RefEquipmentsLoad(_RefEquipments);
        }

        /// <summary>
        /// Обновить список инструментов из базы
        /// </summary>
        public static void RefreshTools()
        {
            FormMain.DBase.ToolsLoad(_Tools);
        }

        /// <summary>
        /// Обновить список единиц измерения из базы
        /// </summary>
        public static void RefreshRefMeasures()
        {
            FormMain.DBase.RefMeasuresLoad(_Measures);
        }

        /// <summary>
        /// Обновить список технологических процессов из базы
        /// </summary>
        public static void RefreshTPs()
        {
            FormMain.DBase.TechProcsLoad(_TPs);
        }

        /// <summary>
        /// Обновить список работ из базы
        /// </summary>
        public static void RefreshWorks()
        {
            FormMain.DBase.WorksLoad(_Works);
        }

        /// <summary>
        /// Обновить список производственных задач из базы
        /// </summary>
        public static void RefreshResItems()
        {
            // Passes an untouched default ClassFilterRec, unlike RefreshCustOrders,
            // RefreshClientOrderPos, RefreshSuppOrders and RefreshSNs, which each set State.
            FormMain.DBase.ResPosLoad(new ClassFilterRec(), _ResItems);
        }

        /// <summary>
        /// Обновить список связей заказы-клиенты из базы
        /// </summary>
        public static void RefreshLinkOrders()
        {
            // Both leading arguments are 0, the same pair RefreshLinkDocOrders passes.
            FormMain.DBase.LinkOrdersLoad(0, 0, _LinkOrders);
        }

        /// <summary>
        /// Обновить список связей документы-заказы из базы
        /// </summary>
        public static void RefreshLinkDocOrders()
        {
            // Same two zero arguments as RefreshLinkOrders, but the target is a plain List instead
            // of a ClassList.
            FormMain.DBase.LinkDocOrdersLoad(0, 0, _LinkDocOrders);
        }

        /// <summary>
        /// Обновить список производственных заданий из базы
        /// </summary>
        public static void RefreshProdOrders()
        {
            // Passes null in the first position, where most other loaders here get a filter object
            // or a number.
            FormMain.DBase.KitsLoad(null, _ProdOrders);
        }

        /// <summary>
        /// Обновить список комлпектесов производственных заданий из базы
        /// </summary>
        public static void RefreshProdOrdersPositions()
        {
            FormMain.DBase.ComplexLoad(0, _ProdOrdersPositions);
        }

        /// <summary>
        /// Обновить список коэффициентов единиц измерения из базы
        /// </summary>
        public static void RefreshKoefs()
        {
            FormMain.DBase.UnitKoefLoad(_Koefs);
        }

        /// <summary>
        /// Обновить список заказов от клиентов из базы
        /// </summary>
        public static void RefreshCustOrders()
        {
            // State is set to -1 through an object initializer. The other State values used in
            // this class are 2 in RefreshClientOrderPos and 0 in RefreshSuppOrders and RefreshSNs.
            FormMain.DBase.CustomerOrdersLoad(new ClassFilterRec() { State = -1 }, _CustOrders);
        }

        /// <summary>
        /// Обновить список маршрутных карт из базы
        /// </summary>
        public static void RefreshRouteMaps()
        {
            FormMain.DBase.RouteMapsLoad(_RouteMaps);
        }

        /// <summary>
        /// Обновить список спецификаций из базы
        /// </summary>
        public static void RefreshBOMs()
        {
            ClassLog.WriteEx("ClassCash.RefreshBOMs Loading");
            // Bracketed by log entries in the same way as RefreshProducts, so a failed load leaves
            // Loading without a Loaded after it.
            FormMain.DBase.BOMsLoad(0, _BOMs);
            ClassLog.WriteEx("ClassCash.RefreshBOMs Loaded");
        }

        /// <summary>
        /// Обновить список заказов от клиентов по позициям из базы
        /// </summary>
        public static void RefreshClientOrderPos()
        {
            ClassFilterRec r = new ClassFilterRec();
            r.State = 2; //Нужно загружать только исполненные позиции, выполняеться по событию завершения работы открытия диалога выбора заказов
            FormMain.DBase.OrderPosLoad(r, _ClientOrderPos);
        }

        /// <summary>
        /// Обновить список договоров из базы
        /// </summary>
        public static void RefreshContracts()
        {
            FormMain.DBase.ContractsLoad(0, _Contracts);
        }

        /// <summary>
        /// Обновить список сериий из базы
        /// </summary>
        public static void RefreshBatches()
        {
            ClassFilterRec r = new ClassFilterRec();
            // Besides a default filter, the loader gets ClassBatch.enumProduction.Unknown as its
            // third argument on every call.
            FormMain.DBase.BatchesLoad(r, _Batches, ClassBatch.enumProduction.Unknown);
        }

        /// <summary>
        /// Обновить список персон из базы
        /// </summary>
        public static void RefreshPersons()
        {
            FormMain.DBase.PersonsLoad(_Persons);
        }

        /// <summary>
        /// Обновить список производственных заданий из базы
        /// </summary>
        public static void RefreshProdTasks()
        {
            FormMain.DBase.ProdTasksLoad(_ProdTasks);
        }

        /// <summary>
        /// Обновить список смен из базы
        /// </summary>
        public static void RefreshShifts()
        {
            FormMain.DBase.ShiftsLoad(_Shifts);
        }

        /// <summary>
        /// Обновить список справочника услуг из базы
        /// </summary>
        public static void RefreshRefServices()
        {
            FormMain.DBase.RefServicesLoad(_RefServices);
        }

        /// <summary>
        /// Обновить список заказов из базы
        /// </summary>
        public static void RefreshSuppOrders()
        {
            ClassFilterRec r = new ClassFilterRec();
            // State 0, the same value RefreshSNs sets.
            r.State = 0;
            FormMain.DBase.OrdersLoad(r, _SuppOrders);
        }

        /// <summary>
        /// Обновить список документов из базы
        /// </summary>
        public static void RefreshDocs()
        {
            ClassFilterRec r = new ClassFilterRec();
            // Only Event is set on the filter; every other field keeps its default.
            r.Event = ClassRec.enumEvent.Receipt;
            FormMain.DBase.DocsLoad(r, _Docs);
        }

        /// <summary>
        /// Обновить список записей журнала документов из базы
        /// </summary>
        public static void RefreshRecs(int DocID)
        {
            // The only Refresh method that takes an argument: DocID goes straight to the loader,
            // so the caller decides which document's records fill Recs. It passes the Recs getter,
            // which returns _Recs, so this behaves the same as passing the field.
            FormMain.DBase.RecsLoad(DocID, Recs);
        }

        /// <summary>
        /// Обновить список операций техпроцессов из базы
        /// </summary>
        public static void RefreshTOperations()
        {
            // Goes through the TOperations getter, with 0 for both numeric arguments.
            FormMain.DBase.OpsTPLoad(0, TOperations, 0);
        }

        /// <summary>
        /// Обновить список сеанса работы из базы
        /// </summary>
        public static void RefreshEsiInfos()
        {
            FormMain.DBase.EsiInfosLoad(0, _EsiInfos);
        }

        /// <summary>
        /// Обновить список технологической документации из базы
        /// </summary>
        public static void RefreshTechDocs()
        {
            FormMain.DBase.TechDocsLoad(0, _TechDocs);
        }

        /// <summary>
        /// Обновить список спецификаций заказов от клиентов из базы
        /// </summary>
        public static void RefreshSpecPositions()
        {
            // Goes through the SpecPositions getter, which returns the current _SpecPositions.
            FormMain.DBase.SpecPosLoad(0, SpecPositions);
        }

        /// <summary>
        /// Обновить список изделий произведенных на нашем складе из базы
        /// </summary>
        public static void RefreshFinishedGoods()
        {
            // A new default ClassFilterRec is made on each call, so no filter values carry over
            // from one refresh to the next.
            FormMain.DBase.LogProductsLoad(new ClassFilterRec(), _FinishedGoods);
        }

        /// <summary>
        /// Обновить список годных из базы
        /// </summary>
        public static void RefreshGoods()
        {
            // Four zeros and an empty string are passed every time; only the target list depends
            // on state.
            FormMain.DBase.GoodsLoad(0, 0, 0, 0, "", _Goods);
        }

        /// <summary>
        /// Обновить список Серийных номеров из базы
        /// </summary>
        public static void RefreshSNs()
        {
            // State is set to 0 through an object initializer, as in RefreshSuppOrders.
            FormMain.DBase.SNLoad(new ClassFilterRec() { State = 0 }, _SNs);
        }

        /// <summary>
        /// Обновить список альтернативных компонентов из базы
        /// </summary>
        public static void RefreshAlts()
        {
            // Three zero arguments come before the list.
            FormMain.DBase.AltCompsLoad(0, 0, 0, _Alts);
        }

        /// <summary>
        /// Обновить список контактов клиентов
        /// </summary>
        public static void RefreshContacts()
        {
            FormMain.DBase.ContactsLoad(0, _Contacts);
        }

        /// <summary>
        /// Обновить двоичный список остатка из базы
        /// </summary>
        public static void RefreshStocks()
        {
            // A default ClassFilter and false. Because Stocks is a BindingList, a bound view gets
            // change events as the loader changes it.
            FormMain.DBase.StocksLoadByFilter(new ClassFilter(), _Stocks, false);
        }

        /// <summary>
        /// Обновить список складов
        /// </summary>
        public static void RefreshStores()
        {
            // Stores is a plain List, so unlike Stocks, no change events follow this load.
            FormMain.DBase.StoresLoad(_Stores);
        }

    }
}
