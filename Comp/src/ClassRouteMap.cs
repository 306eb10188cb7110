/*
 * Holds one route map record for a product: number, version, signing and approval users and dates,
 * a repair flag with its note, a state and summed times. Display properties turn these into text,
 * some of them by looking up the cached products and product structures in ClassCash. Static
 * methods load maps from the database, link each one to its cached product and pick the next free
 * number. SetNewVersion picks the next version among maps that share this number, and CalcT sums
 * the operation times into Tpz and Tst, which read as zero until it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Comp
{
    public class ClassRouteMap
    {
        /// <summary>
        /// State values. Unknown has no label and is the state of a new instance, since the
        /// constructor does not set the state.
        /// </summary>
        public enum eState
        {
            Unknown,
            Created,
            Signed,
            Approved,
            Archive
        };

        /// <summary>
        /// Four labels in enum order from Created to Archive, so a state's label sits at its enum
        /// value minus one.
        /// </summary>
        public static string[] StateNames = new string[] { "В работе", "На проверке", "Утверждена", "Архивная" };
        /// <summary>
        /// The same four labels after one extra leading entry, so position i holds the label for
        /// enum value i from 1 to 4, and position 0 holds the extra entry.
        /// </summary>
        public static string[] StateNamesAll = new string[] { "Все статусы", "В работе", "На проверке", "Утверждена", "Архивная" };

        private int _SN;
        private int _ID;
        private string _Num;
        private string _Version;
        private DateTime? _DateSigned;
        private DateTime? _DateApproved;
        private ClassUser _UserSigned;
        private ClassUser _UserApproved;
        private bool _Repair;
        private eState _State;
        private ClassProduct _Product;
        private string _RepairInfo;
        private string _Note;

        /// <summary>
        /// Sums of operation times, filled only by CalcT and exposed read-only.
        /// </summary>
        private decimal _Tpz;
        private decimal _Tst;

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

        public string Num
        {
            get
            {
                return _Num;
            }
            // A null value fails on the Length check; longer numbers keep their first 10
            // characters.
            set
            {
                _Num = value;
                if (_Num.Length > 10)
                {
                    _Num = _Num.Remove(10);
                }
            }
        }

        public string Version
        {
            get
            {
                return _Version;
            }
            // Versions longer than 3 characters keep their first 3; a null value fails on the
            // Length check.
            set
            {
                _Version = value;
                if (_Version.Length > 3)
                {
                    _Version = _Version.Remove(3);
                }
            }
        }

        public DateTime? DateSigned
        {
            get { return _DateSigned; }
            set { _DateSigned = value; }
        }

        public DateTime? DateApproved
        {
            get { return _DateApproved; }
            set { _DateApproved = value; }
        }

        public ClassUser UserSigned
        {
            get { return _UserSigned; }
            set { _UserSigned = value; }
        }

        public ClassUser UserApproved
        {
            get { return _UserApproved; }
            set { _UserApproved = value; }
        }

        public bool Repair
        {
            get { return _Repair; }
            set { _Repair = value; }
        }

        public eState State
        {
            get { return _State; }
            set { _State = value; }
        }

        public ClassProduct Product
        {
            get { return _Product; }
            set { _Product = value; }
        }

        public string RepairInfo
        {
            get
            {
                return _RepairInfo;
            }
            // Limit of 100 characters; a null value fails on the Length check.
            set
            {
                _RepairInfo = value;
                if (_RepairInfo.Length > 100)
                {
                    _RepairInfo = _RepairInfo.Remove(100);
                }
            }
        }

        public string Note
        {
            get
            {
                return _Note;
            }
            // Limit of 100 characters; a null value fails on the Length check.
            set
            {
                _Note = value;
                if (_Note.Length > 100)
                {
                    _Note = _Note.Remove(100);
                }
            }
        }

        /// <summary>
        /// ProductDes gives the product's Name, ProductName gives its Description, and
        /// ProductFullName gives its DisplayName.
        /// </summary>
        public string ProductDes
        {
            get { return _Product.Name; }
        }

        public string ProductName
        {
            get { return _Product.Description; }
        }

        public string ProductFullName
        {
            get { return _Product.DisplayName; }
        }

        /// <summary>
        /// Labels match the StateNames entries and pass through ClassLoc.S. Unknown and values
        /// outside the enum give an empty string.
        /// </summary>
        public string StateName
        {
            get
            {
                switch (_State)
                {
                    case eState.Unknown:
                        return "";
                    case eState.Created:
                        return ClassLoc.S("В работе");
                    case eState.Signed:
                        return ClassLoc.S("На проверке");
                    case eState.Approved:
                        return ClassLoc.S("Утверждена");
                    case eState.Archive:
                        return ClassLoc.S("Архивная");
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Searches the cached product structures without refreshing them. For each structure of
        /// this product with a non-zero ParentID, it looks for the cached parent product and
        /// returns the DisplayName of the first one it finds. Structures whose parent is not cached
        /// are skipped, and the result is an empty string when nothing matches or Product is null.
        /// </summary>
        public string ParentProductName
        {
            get
            {
                if (_Product == null)
                {
                    return "";
                }

                foreach (ClassStructure i in ClassCash.ProductStructures)
                {
                    if (i.Product.ID == _Product.ID)
                    {
                        if (i.ParentID != 0)
                        {
                            ClassProduct product = ClassCash.Products.FirstOrDefault(x => x.ID == i.ParentID);
                            if (product != null)
                            {
                                return product.DisplayName;
                            }
                        }
                    }
                }

                return "";
            }
        }

        public decimal Tpz
        {
            get { return _Tpz; }
        }

        public decimal Tst
        {
            get { return _Tst; }
        }

        /// <summary>
        /// Gives an empty string when Repair is false and a localized yes word otherwise.
        /// </summary>
        public string sRepair
        {
            get
            {
                if (_Repair == false)
                {
                    return "";
                }
                else
                {
                    return ClassLoc.S("Да");
                }
            }
        }

        /// <summary>
        /// A user ID of 0 is read as no user and gives an empty string.
        /// </summary>
        public string UserSignedName
        {
            get
            {
                if (_UserSigned.ID == 0)
                {
                    return "";
                }

                return _UserSigned.Name;
            }
        }

        /// <summary>
        /// Same rule for the approving user.
        /// </summary>
        public string UserApprovedName
        {
            get
            {
                if (_UserApproved.ID == 0)
                {
                    return "";
                }

                return _UserApproved.Name;
            }
        }

        /// <summary>
        /// Joins the number, a localized word and the version with spaces; number 12 with version 3
        /// gives 12, the word, then 3.
        /// </summary>
        public string FullInfo
        {
            get { return _Num + " " + ClassLoc.S("версия") + " " + _Version; }
        }

        /// <summary>
        /// State stays Unknown, both dates stay null, and Tpz and Tst start at 0.
        /// </summary>
        public ClassRouteMap()
        {
            _SN = 0;
            _ID = 0;
            _Num = "";
            _Version = "";
            _Repair = false;
            _Product = new ClassProduct();
            _RepairInfo = "";
            _Note = "";
            _UserSigned = new ClassUser();
            _UserApproved = new ClassUser();
        }

        /// <summary>
        /// Copies the content of obj as a new record: SN and ID are reset to 0, and the users and
        /// product are the same objects as in obj, not copies. Tpz and Tst are not copied and start
        /// at 0 until CalcT runs.
        /// </summary>
        public ClassRouteMap(ClassRouteMap obj)
        {
            _SN = 0;
            _ID = 0;
            _Num = obj.Num;
            _Version = obj.Version;
            _DateSigned = obj.DateSigned;
            _DateApproved = obj.DateApproved;
            _UserSigned = obj.UserSigned;
            _UserApproved = obj.UserApproved;
            _Repair = obj.Repair;
            _State = obj.State;
            _Product = obj.Product;
            _RepairInfo = obj.RepairInfo;
            _Note = obj.Note;
        }

        /// <summary>
        /// Refreshes the route map cache first, so the search sees the current list. It then takes
        /// the largest numeric Version among maps with the same Num and adds one. Non-numeric
        /// versions are ignored: versions 1, 2 and A give 3, and when no map has a numeric version
        /// the result is 1.
        /// </summary>
        public void SetNewVersion()
        {
            int v;
            int maxversion = 0;

            ClassCash.RefreshRouteMaps();

            var res = ClassCash.RouteMaps.Where(x => x.Num == _Num);
            if (res != null)
            {
                foreach (var item in res)
                {
                    if (int.TryParse(item.Version, out v))
                    {
                        if (v > maxversion)
                        {
                            maxversion = v;
                        }
                    }
                }
            }

            maxversion++;

            _Version = maxversion.ToString();
        }

        /// <summary>
        /// Loads this map's operations through OpsTPLoad with the map's ID and sums their Tpz and
        /// Tst. Both totals are reset first, so a repeat call replaces them rather than adding to
        /// them; with no operations both end at 0.
        /// </summary>
        public void CalcT()
        {
            ClassList<ClassTechProcOp> lst = new ClassList<ClassTechProcOp>();
            FormMain.DBase.OpsTPLoad(0, lst, _ID);

            _Tpz = 0;
            _Tst = 0;

            foreach (ClassTechProcOp item in lst)
            {
                _Tpz += item.Tpz;
                _Tst += item.Tst;
            }
        }

        /// <summary>
        /// Fills Items from the database, then refreshes the product cache and replaces each map's
        /// Product with the cached product of the same ID. Maps with product ID 0, or whose product
        /// is not in the cache, keep the object the load gave them.
        /// </summary>
        public static void RouteMapsLoad(ClassList<ClassRouteMap> Items)
        {
            FormMain.DBase.RouteMapsLoad(Items);

            ClassCash.RefreshProducts();

            foreach (var item in Items)
            {
                if (item.Product.ID != 0)
                {
                    ClassProduct product = ClassCash.Products.FirstOrDefault(x => x.ID == item.Product.ID);
                    if (product != null)
                    {
                        item.Product = product;
                    }
                }
            }
        }

        /// <summary>
        /// Reloads all route maps and returns one more than the largest numeric Num. Numbers 5, 12
        /// and A7 give 13, and a list that is empty or has no numeric numbers gives 1.
        /// </summary>
        public static string GetNewNumber(ClassList<ClassRouteMap> Items)
        {
            ClassList<ClassRouteMap> totalitems = new ClassList<ClassRouteMap>();
            RouteMapsLoad(totalitems);

            int mx = 0;
            int e;

            foreach (ClassRouteMap item in totalitems)
            {
                if (int.TryParse(item.Num, out e))
                {
                    if (e > mx)
                    {
                        mx = e;
                    }
                }
            }

            mx++;
            return mx.ToString();
        }

        /// <summary>
        /// Returns a new array with each StateNamesAll entry passed through ClassLoc.S in the same
        /// order, leaving the static array unchanged.
        /// </summary>
        public static string[] GetStateNamesAllLocal()
        {
            string[] res = new string[StateNamesAll.Length];
            for (int i = 0; i < StateNamesAll.Length; i++)
            {
                res[i] = ClassLoc.S(StateNamesAll[i]);
            }

            return res;
        }
    }
}
