/*
 * Holds one bill-of-materials line: a component with its quantity and price, plus read-only views
 * that pass through to the component or derive amounts from quantity, price and the global VAT
 * setting. Position and Note are clipped on assignment, so stored text stays within 2000 and 100
 * characters. The static NormalizeList merges lines for the same component and re-sorts the list
 * in place.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Comp
{
    public class ClassBOM
    {
        int _ID;
        int _Product;
        int _SN;
        string _Position;
        decimal _Num;
        string _Note;
        ClassComponent _Comp;
        bool _Blocked;
        float _Price;
        int _RowSN;
        string _Section;
        /// <summary>
        /// Nested lines of this entry; the constructor leaves it null, so readers must check for
        /// null before using it.
        /// </summary>
        ClassList<ClassBOM> _Complect;
        int _BomID;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public int Product
        {
            get { return _Product; }
            set { _Product = value; }
        }

        public int SN
        {
            get { return _SN; }
            set { _SN = value; }
        }

        public string Position
        {
            get { return _Position; }
            // Requires a non-null value, since its Length is read; longer text is cut to its first
            // 2000 characters.
            set
            {
                _Position = value;
                if (_Position.Length > 2000) _Position = _Position.Remove(2000);
            }
        }

        public decimal Num
        {
            get { return _Num; }
            set { _Num = value; }
        }

        public string Note
        {
            get { return _Note; }
            // Same clipping as Position, at 100 characters.
            set
            {
                _Note = value;
                if (_Note.Length > 100) _Note = _Note.Remove(100);
            }
        }

        public bool Blocked
        {
            get { return _Blocked; }
            set { _Blocked = value; }
        }

        public float Price
        {
            get { return _Price; }
            set { _Price = value; }
        }

        public int RowSN
        {
            get { return _RowSN; }
            set { _RowSN = value; }
        }

        public ClassComponent Comp
        {
            get { return _Comp; }
            set { _Comp = value; }
        }

        public string Section
        {
            get { return _Section; }
            set { _Section = value; }
        }

        public ClassList<ClassBOM> Complect
        {
            get { return _Complect; }
            set { _Complect = value; }
        }

        public int BomID
        {
            get { return _BomID; }
            set { _BomID = value; }
        }

        public string PartName
        {
            // When the static glBOMBody flag is set, the component's body name follows its name
            // after a space.
            get
            {
                if (ClassConfig.glBOMBody)
                    return _Comp.Name + " " + _Comp.BodyName;
                else
                    return _Comp.Name;
            }
        }

        public string CompCode
        {
            get { return _Comp.Code; }
        }

        public string PartNumber
        {
            get { return _Comp.PartNumber; }
        }

        public string CompDescription
        {
            get { return _Comp.Description; }
        }

        public string sUnit
        {
            get { return _Comp.sUnit; }
        }

        /// <summary>
        /// Num is narrowed to float before multiplying, e.g. Num 2.5 and Price 4 give 10.
        /// </summary>
        public float Summa
        {
            get { return (float)_Num * _Price; }
        }

        /// <summary>
        /// VAT is a percent added on top: Summa 100 with VAT 20 gives 100 + 20 = 120.
        /// </summary>
        public float GrossAmount
        {
            get { return Summa + Summa * FormMain.Settings.VAT / 100f; }
        }

        public string CompAlts
        {
            // A count of zero alternatives yields an empty string, so the cell shows blank rather
            // than 0.
            get
            {
                var x = _Comp.GetAltCount();
                if (x == 0) return "";
                return x.ToString();
            }
        }

        public ClassBOM()
        {
            _ID = 0;
            _Product = 0;
            _SN = 0;
            _Position = "";
            _Num = 0;
            _Note = "";
            // Starts with an empty component, so the pass-through properties can read _Comp
            // without a null check.
            _Comp = new ClassComponent();
            _Blocked = false;
            _Price = 0;
            _RowSN = 0;
            _Section = "";
            _Complect = null;
            _BomID = 0;
        }

        /// <summary>
        /// Sorts by component ID so equal IDs sit together, then folds each run into its first line
        /// by adding Num. The survivors are ordered by component name and written back into the
        /// same list. The kept line's Num changes in place, so any other reference to that object
        /// sees the sum. Example: IDs 5 (2), 3 (1), 5 (4) sort to 3, 5, 5 and leave 3 (1) and 5
        /// (6).
        /// </summary>
        public static void NormalizeList(List<ClassBOM> BOMs)
        {
            List<ClassBOM> Sorted = BOMs.OrderBy(x => x.Comp.ID).ToList();
            List<ClassBOM> L = new List<ClassBOM>();
            foreach (var BOM in Sorted)
            {
                if (L.Count > 0)
                {
                    if (L[L.Count - 1].Comp.ID == BOM.Comp.ID)
                    {
                        L[L.Count - 1].Num += BOM.Num;
                    } 
                    else
                        L.Add(BOM);
                }
                else
                    L.Add(BOM);
            }
            L = L.OrderBy(x => x.Comp.Name).ToList();
            BOMs.Clear();
            BOMs.AddRange(L);
        }
    }
}
