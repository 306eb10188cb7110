/*
 * Describes a technological process: Des, name, approval act and notice with their dates, a
 * revision number, a state, typical and archive flags, a main product and a list of further
 * products. The extra products are stored as a JSON array of their IDs. GetJsonFromObj refreshes
 * the ID list from Products before serializing, and GetObjFromJson parses the IDs and resolves
 * them back to product objects from ClassCash.Products. Display properties join these values into
 * text for lists and reports, and the copy constructor duplicates a process as a new record with
 * zero IDs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;

namespace Comp
{
    public class ClassTechProc
    {
        private int _SN;
        private int _ID;
        private string _Des;
        private string _Name;
        private string _Act;
        private DateTime? _ActDate;
        private int _Mod;
        private string _Notice;
        private DateTime? _NoticeDate;
        private eState _State;
        private bool _Typical;
        private ClassProduct _Product;
        /// <summary>
        /// IDs mirroring _Products, used as the intermediate form for the two JSON methods.
        /// </summary>
        private List<int> _ProductIDs;
        private List<ClassProduct> _Products;
        private bool _Archive;

        public enum eState { Unknown, Main, Alt, Repair }
        /// <summary>
        /// Display names for the states in enum order without Unknown, so index i matches eState
        /// value i + 1; StateNamesAll adds one leading entry for an all-states choice.
        /// </summary>
        public static string[] StateNames =
        {
            "Основной",
            "Альтернативный",
            "Ремонтный",
        };
        public static string[] StateNamesAll =
        {
            "Все",
            "Основной",
            "Альтернативный",
            "Ремонтный",
        };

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
        public string Des
        {
            get { return _Des; }
            set
            {
                _Des = value;
                if (_Des.Length > 30)
                    _Des = _Des.Remove(30);
            }
        }
        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                if (_Name.Length > 50)
                    _Name = _Name.Remove(50);
            }
        }
        public string Act
        {
            get { return _Act; }
            set
            {
                _Act = value;
                if (_Act.Length > 20)
                    _Act = _Act.Remove(20);
            }
        }
        public DateTime? ActDate
        {
            get { return _ActDate; }
            set { _ActDate = value; }
        }
        public int Mod
        {
            get { return _Mod; }
            set { _Mod = value; }
        }
        public string Notice
        {
            get { return _Notice; }
            set
            {
                _Notice = value;
                if (_Notice.Length > 20)
                    _Notice = _Notice.Remove(20);
            }
        }
        public DateTime? NoticeDate
        {
            get { return _NoticeDate; }
            set { _NoticeDate = value; }
        }
        public eState State
        {
            get { return _State; }
            set { _State = value; }
        }
        public bool Typical
        {
            get { return _Typical; }
            set { _Typical = value; }
        }
        public ClassProduct Product
        {
            get { return _Product; }
            set { _Product = value; }
        }
        public List<ClassProduct> Products
        {
            get { return _Products; }
            set { _Products = value; }
        }
        public bool Archive
        {
            get { return _Archive; }
            set { _Archive = value; }
        }
        public string FullName
        {
            // Des and Name are joined with a single space, even when one of them is empty.
            get { return _Des + ' ' + _Name; }
        }
        public string StateName
        {
            get
            {
                switch (_State)
                {
                    case eState.Unknown:
                        return "";
                    case eState.Main:
                        return ClassLoc.S("Основной");
                    case eState.Alt:
                        return ClassLoc.S("Альтернативный");
                    case eState.Repair:
                        return ClassLoc.S("Ремонтный");
                }
                return "";
            }
        }
        public string ProductNames
        {
            get
            {
                string s = "";
                // The main product is shown only when its ID is nonzero; every extra product
                // follows, each separated by a semicolon and a line break.
                if (_Product.ID != 0)
                    s += _Product.DisplayName;
                foreach (ClassProduct p in _Products)
                {
                    if (s != "")
                        s += "; " + Environment.NewLine;
                    s += p.DisplayName;
                }
                return s;
            }
        }
        public string sMod
        {
            get
            {
                // Revision 0 is displayed as an empty string.
                if (_Mod != 0)
                    return _Mod.ToString();
                return "";
            }
        }
        public string ActInfo
        {
            get
            {
                string s = Act;
                if (ActDate != null)
                {
                    // When a date is set, a localized placeholder replaces an empty act number,
                    // and a localized separator word and the short date follow. With no date, Act
                    // is returned unchanged.
                    if (s == "")
                        s += ClassLoc.S("б/н");
                    s += " " + ClassLoc.S("от") + " " + ((DateTime)ActDate).ToShortDateString();
                }
                return s;
            }
        }

        public ClassTechProc()
        {
            _SN = 0;
            _ID = 0;
            _Des = "";
            _Name = "";
            _Act = "";
            _Notice = "";
            _Product = new ClassProduct();
            _ProductIDs = new List<int>();
            _Products = new List<ClassProduct>();
            _Archive = false;
        }

        /// <summary>
        /// Copies a process for a new record: SN and ID start at 0, and the ID and product lists
        /// are new List instances holding the same elements. Product refers to the same object as
        /// in the source.
        /// </summary>
        public ClassTechProc(ClassTechProc obj)
        {
            _SN = 0;
            _ID = 0;
            _Des = obj.Des;
            _Name = obj.Name;
            _Act = obj.Act;
            _ActDate = obj.ActDate;
            _Mod = obj.Mod;
            _Notice = obj.Notice;
            _NoticeDate = obj.NoticeDate;
            _State = obj.State;
            _Typical = obj.Typical;
            _Product = obj.Product;
            _ProductIDs = new List<int>(obj._ProductIDs);
            _Products = new List<ClassProduct>(obj._Products);
            _Archive = obj.Archive;
        }

        /// <summary>
        /// Matches the exact, unlocalized text in StateNames; index i gives state i + 1, so
        /// "Альтернативный" at index 1 yields Alt, and an unmatched name gives Unknown.
        /// </summary>
        public static eState GetState(string newStateName)
        {
            for (int i = 0; i < StateNames.Length; i++)
                if (StateNames[i] == newStateName)
                    return (eState)i + 1;
            return eState.Unknown;
        }

        /// <summary>
        /// _ProductIDs is rebuilt from Products first, so the output reflects the current list; a
        /// serialization exception is swallowed and an empty string is returned.
        /// </summary>
        public string GetJsonFromObj()
        {
            _ProductIDs = new List<int>();
            foreach (ClassProduct p in _Products)
            {
                _ProductIDs.Add(p.ID);
            }
            var s = new System.Web.Script.Serialization.JavaScriptSerializer();
            string ret = "";
            try
            {
                ret = s.Serialize(_ProductIDs);
            }
            catch { }
            return ret;
        }

        public void GetObjFromJson(string json)
        {
            // An empty string leaves the products untouched.
            if (json == "")
                return;
            var s = new System.Web.Script.Serialization.JavaScriptSerializer();
            try
            {
                // If parsing throws, _ProductIDs keeps its previous contents and those IDs are
                // resolved below; a JSON null result is replaced by an empty list.
                _ProductIDs = s.Deserialize<List<int>>(json);
            }
            catch { }
            if (_ProductIDs == null)
                _ProductIDs = new List<int>();
            _Products.Clear();
            foreach (int itemID in _ProductIDs)
            {
                // IDs with no matching product in ClassCash.Products are skipped, so Products can
                // end up shorter than the ID list.
                ClassProduct item = ClassCash.Products.FirstOrDefault(x => x.ID == itemID);
                if (item != null)
                    _Products.Add(item);
            }
        }
    }
}
