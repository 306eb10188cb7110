/*
 * Models one operation of a technological process: its number, operation and department
 * references, content text, lists of equipment, tools, fixtures, measuring instruments and
 * materials, time values, labor entries, work and cooperation partner. Many properties turn these
 * into text for grids and printouts, and Top, Tdop and Tst compute time totals using
 * FormMain.Settings. The linked lists and figures are saved as one JSON text: GetJsonFromObj packs
 * IDs and numbers into the private ClassExt shape, and GetObjFromJson rebuilds the lists from it
 * with objects that carry only IDs and quantities. The constructor creates every reference and
 * list, so the display properties can run on a new instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Runtime.InteropServices.ComTypes;

namespace Comp
{
    // Класс операции в технологическом процессе
    public class ClassTechProcOp
    {
        /// <summary>
        /// Serialization shape for the JSON methods: Eq, Tl, Fx and Ms hold the IDs of equipment,
        /// tools, fixtures and measures, Mat holds material ID and quantity pairs, Tr holds one
        /// record per labor entry with the position ID, and WorkID holds the work's ID.
        /// </summary>
        private class ClassExt
        {
            public List<int> Eq { get; set; }
            public List<int> Tl { get; set; }
            public List<int> Fx { get; set; }
            public List<int> Ms { get; set; }
            public List<stMat> Mat { get; set; }
            public decimal Tosn { get; set; }
            public decimal Tvsp { get; set; }
            public decimal Tpz { get; set; }
            public decimal Toto { get; set; }
            public decimal Tcycle { get; set; }
            public List<stTr> Tr { get; set; }
            public int WorkID { get; set; }
            /// <summary>
            /// The lists start empty, so serializing a new object writes empty arrays instead of
            /// null.
            /// </summary>
            public ClassExt()
            {
                Eq = new List<int>();
                Tl = new List<int>();
                Fx = new List<int>();
                Ms = new List<int>();
                Mat = new List<stMat>();
                Tr = new List<stTr>();
            }
            public struct stMat
            {
                public int ID;
                public decimal Qty;
            }
            public struct stTr
            {
                public int ID;
                public string Level;
                public int Qty;
                public decimal T;
                public int Proc;
            }
        }

        /// <summary>
        /// One labor entry: a position with its level, a head count Qty, a time T that Top
        /// multiplies by Qty, and a percentage Proc.
        /// </summary>
        public class ClassLabor
        {
            public ClassPosition Position { get; set; }
            public string Level { get; set; }
            public int Qty { get; set; }
            public decimal T { get; set; }
            public int Proc { get; set; }
            public string PositionName
            {
                get { return Position.Name; }
            }
            public string sT
            {
                get
                {
                    // A zero time shows as an empty cell instead of 0.
                    if (T != 0)
                        return T.ToString();
                    else
                        return "";
                }
            }
            public string sProc
            {
                get 
                {
                    // A nonzero Proc is shown with a percent sign, so 15 becomes "15%".
                    if (Proc != 0)
                        return Proc.ToString() + "%";
                    else
                        return "";
                }
            }

            public ClassLabor()
            {
                Position = new ClassPosition();
                Level = "";
                // A new entry counts one worker, with no time or percentage.
                Qty = 1;
                T = 0;
                Proc = 0;
            }
        }

        private int _SN;
        private int _ID;
        private ClassTechProc _TP;
        private ClassRouteMap _Map;
        private string _Num;
        private ClassOperation _Operation;
        private string _Content;
        private ClassDept _Dept;
        private List<ClassRefEquipment> _Equipments;
        private List<ClassTool> _Tools;
        private List<ClassTool> _Fixtures;
        private List<ClassRefMeasure> _Measures;
        private ClassList<ClassComponentEx> _Materials;
        /// <summary>
        /// Of these time values, only Tosn, Tvsp and Toto enter Top, Tdop and Tst; Tpz and Tcycle
        /// are only stored and serialized.
        /// </summary>
        public decimal Tosn { get; set; }
        public decimal Tvsp { get; set; }
        public decimal Tpz { get; set; }
        public decimal Toto { get; set; }
        public decimal Tcycle { get; set; }
        public ClassList<ClassLabor> Labors { get; set; }
        private ClassWork _Work;
        private string _Path;
        private bool _Coop;
        private ClassProvider _Partner;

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
        /// <summary>
        /// XmlIgnore keeps TP, Map, Operation and Dept out of XmlSerializer output.
        /// </summary>
        [XmlIgnore]
        public ClassTechProc TP
        {
            get { return _TP; }
            set { _TP = value; }
        }
        [XmlIgnore]
        public ClassRouteMap Map
        {
            get { return _Map; }
            set { _Map = value; }
        }
        public string Num
        {
            get { return _Num; }
            set
            {
                _Num = value;
                // Num keeps at most 4 characters; null fails on the Length read.
                if (_Num.Length > 4)
                    _Num = _Num.Remove(4);
            }
        }
        [XmlIgnore]
        public ClassOperation Operation
        {
            get { return _Operation; }
            set { _Operation = value; }
        }
        public string Content
        {
            get { return _Content; }
            set { _Content = value; }
        }
        [XmlIgnore]
        public ClassDept Dept
        {
            get { return _Dept; }
            set { _Dept = value; }
        }
        public List<ClassRefEquipment> Equipments
        {
            get { return _Equipments; }
            set { _Equipments = value; }
        }
        public List<ClassTool> Tools 
        {
            get { return _Tools; }
            set { _Tools = value; }
        }
        public List<ClassTool> Fixtures
        {
            get { return _Fixtures; }
            set { _Fixtures = value; }
        }
        public List<ClassRefMeasure> Measures
        {
            get { return _Measures; }
            set { _Measures = value; }
        }
        public ClassList<ClassComponentEx> Materials
        {
            get { return _Materials; }
            set { _Materials = value; }
        }
        public ClassWork Work
        {
            get { return _Work; }
            set { _Work = value; }
        }
        public string Path
        {
            get { return _Path; }
            set { _Path = value; }
        }
        public bool Coop
        {
            get { return _Coop; }
            set { _Coop = value; }
        }
        public ClassProvider Partner
        {
            get { return _Partner; }
            set { _Partner = value; }
        }
        public string OperationCode
        {
            // OperationCode, OperationName, DeptName, PartnerName and WorkName give an empty
            // string when the referenced object's ID is 0.
            get { return (_Operation.ID != 0) ? _Operation.Code : ""; }
        }
        public string OperationName
        {
            get { return (_Operation.ID != 0) ? _Operation.Name : ""; }
        }
        public string DeptName
        {
            get { return (_Dept.ID != 0) ? _Dept.Name : ""; }
        }
        public string TPProductDes
        {
            // TPProductDes reads the product's Name and TPProductName reads its Description, both
            // through the process in TP.
            get { return _TP.Product.Name; }
        }
        public string TPProductName
        {
            get { return _TP.Product.Description; }
        }
        public string PartnerName
        {
            get { return (_Partner.ID != 0) ? _Partner.Name : ""; }
        }
        public string EquipmentCodes
        {
            get
            {
                // This and the following list properties join one field per element with a
                // semicolon and a line break, and give an empty string for an empty list.
                string l = "";
                foreach (ClassRefEquipment o in _Equipments)
                {
                    if (l != "")
                        l += "; " + Environment.NewLine;
                    l += o.Code;
                }
                return l;
            }
        }
        public string EquipmentNames
        {
            get
            {
                string l = "";
                foreach (ClassRefEquipment o in _Equipments)
                {
                    if (l != "")
                        l += "; " + Environment.NewLine;
                    l += o.Name;
                }
                return l;
            }
        }
        public string ToolsNames
        {
            get
            {
                string l = "";
                foreach (ClassTool o in _Tools)
                {
                    if (l != "")
                        l += "; " + Environment.NewLine;
                    l += o.Name;
                }
                return l;
            }
        }
        public string FixturesNames
        {
            get
            {
                string l = "";
                foreach (ClassTool o in _Fixtures)
                {
                    if (l != "")
                        l += "; " + Environment.NewLine;
                    l += o.Name;
                }
                return l;
            }
        }
        public string MeasuresNames
        {
            get
            {
                string l = "";
                foreach (ClassRefMeasure o in _Measures)
                {
                    if (l != "")
                        l += "; " + Environment.NewLine;
                    l += o.Name;
                }
                return l;
            }
        }
        public string MaterialsSummary
        {
            get
            {
                // Shows the count followed by a localized abbreviation, or the literal "Нет" when
                // there are no materials.
                if (_Materials.Count > 0)
                    return _Materials.Count.ToString() + " " + ClassLoc.S("поз.");
                return "Нет";
            }
        }
        public string MaterialsDetails
        {
            get
            {
                string s = "";
                foreach (ClassComponentEx o in _Materials)
                {
                    if (s != "")
                        s += "; " + Environment.NewLine;
                    // Each material gives its name and quantity joined by a semicolon;
                    // MaterialsDetailsForPrint uses a comma instead and adds the unit.
                    s += o.Name + ';' + o.Num;
                }
                return s;
            }
        }
        public string MaterialsDetailsForPrint
        {
            get
            {
                string s = "";
                foreach (ClassComponentEx o in _Materials)
                {
                    if (s != "")
                        s += "; " + Environment.NewLine;
                    s += o.Name + ", " + o.Num + " " + o.sUnit;
                }
                return s;
            }
        }
        /// <summary>
        /// Standard time: Top plus either Tdop when TotoAdd is on or Toto otherwise, rounded to 3
        /// decimals with halves away from zero. Example: Top 8 and TotoProc 10 with TotoAdd on give
        /// 8 + 0.8 = 8.8; with TotoAdd off and Toto 1.25, the result is 9.25.
        /// </summary>
        public decimal Tst
        {
            get
            {
                decimal t = Top;
                if (FormMain.Settings.TotoAdd)
                    t += Tdop;
                else
                    t += Toto;
                t = decimal.Round(t, 3, MidpointRounding.AwayFromZero);
                return t;
            }
        }
        public string sTosn
        {
            get
            {
                if (Tosn != 0)
                    return Tosn.ToString();
                return "";
            }
        }
        /// <summary>
        /// Operating time: a nonzero Tosn is used directly; otherwise the sum of T times Qty over
        /// all labor entries is used, and Tvsp is added in both cases. Example: Tosn 0, entries 2×3
        /// and 1.5×1, and Tvsp 0.5 give 6 + 1.5 + 0.5 = 8.
        /// </summary>
        public decimal Top
        {
            get
            {
                decimal t = 0;
                if (Tosn != 0)
                    t = Tosn;
                else
                    foreach (ClassLabor l in Labors)
                        t += l.T * l.Qty;
                t += Tvsp;
                return t;
            }
        }
        public string sTop
        {
            get
            {
                // A zero total shows as an empty string.
                if (Top != 0)
                    return Top.ToString();
                return "";
            }
        }
        public string LaborSummary
        {
            get
            {
                // Lists only each entry's Qty, one per line, or a localized "Нет" when there are
                // no entries.
                if (Labors.Count > 0)
                {
                    string s = "";
                    foreach (ClassLabor l in Labors)
                    {
                        if (s != "")
                            s += "; " + Environment.NewLine;
                        s += l.Qty.ToString();
                    }
                    return s;
                }
                return ClassLoc.S("Нет");
            }
        }
        public string LaborDetails
        {
            get
            {
                string s = "";
                foreach (ClassLabor l in Labors)
                {
                    if (s != "")
                        s += "; " + Environment.NewLine;
                    // Each entry becomes the position name, level and Qty, separated by
                    // semicolons.
                    s += l.PositionName + ';' + l.Level + ';' + l.Qty;
                }
                return s;
            }
        }
        public string WorkName
        {
            get { return (_Work.ID != 0) ? _Work.Name : ""; }
        }
        
        /// <summary>
        /// With TotoAdd on, the extra time is the percentage TotoProc of Top, so Top 8 and TotoProc
        /// 10 give 0.8; otherwise the stored Toto is returned.
        /// </summary>
        public decimal Tdop
        {
            get
            {
                if (FormMain.Settings.TotoAdd)
                    return Top * FormMain.Settings.TotoProc / 100;
                return Toto;
            }
        }
        public int iNum
        {
            get
            {
                int n = 0;
                // A Num that is not an integer, such as an empty string, yields 0.
                int.TryParse(_Num, out n);
                return n;
            }
        }
        /// <summary>
        /// Every reference starts as an empty object with ID 0, so the name properties can read
        /// through them without null checks.
        /// </summary>
        public ClassTechProcOp()
        {
            _SN = 0;
            _ID = 0;
            _TP = new ClassTechProc();
            _Map = new ClassRouteMap();
            _Num = "";
            _Operation = new ClassOperation();
            _Content = "";
            _Dept = new ClassDept();
            _Equipments = new List<ClassRefEquipment>();
            _Tools = new List<ClassTool>();
            _Fixtures = new List<ClassTool>();
            _Measures = new List<ClassRefMeasure>();
            _Materials = new ClassList<ClassComponentEx>();
            Labors = new ClassList<ClassLabor>();
            _Work = new ClassWork();
            _Path = "";
            _Coop = false;
            _Partner = new ClassProvider();
        }

        /// <summary>
        /// Only IDs, quantities and time values are written; the names and other fields of the
        /// linked objects are not part of the JSON. A serialization exception is swallowed and an
        /// empty string is returned.
        /// </summary>
        public string GetJsonFromObj()
        {
            ClassExt e = new ClassExt();
            foreach (ClassRefEquipment o in Equipments)
                e.Eq.Add(o.ID);
            foreach (ClassTool o in Tools)
                e.Tl.Add(o.ID);
            foreach (ClassTool o in Fixtures)
                e.Fx.Add(o.ID);
            foreach (ClassRefMeasure o in Measures)
                e.Ms.Add(o.ID);
            foreach (ClassComponentEx c in Materials)
            {
                var x = new ClassExt.stMat();
                x.ID = c.ID;
                x.Qty = c.Num;
                e.Mat.Add(x);
            }
            e.Tosn = Tosn;
            e.Tvsp = Tvsp;
            e.Tpz = Tpz;
            e.Toto = Toto;
            e.Tcycle = Tcycle;
            foreach (var x in Labors)
            {
                var l = new ClassExt.stTr();
                // Each labor entry is stored with only its position's ID.
                l.ID = x.Position.ID;
                l.Level = x.Level;
                l.Qty = x.Qty;
                l.T = x.T;
                l.Proc = x.Proc;
                e.Tr.Add(l);
            }
            e.WorkID = Work.ID;
            //
            var s = new System.Web.Script.Serialization.JavaScriptSerializer();
            string ret = "";
            try
            {
                ret = s.Serialize(e);
            }
            catch { }
            return ret;
        }

        public void GetObjFromJson(string json)
        {
            // An empty string, or text that fails to parse, returns before any list is cleared,
            // leaving the operation unchanged.
            if (json == "")
                return;
            var s = new System.Web.Script.Serialization.JavaScriptSerializer();
            ClassExt e = null;
            try
            {
                e = s.Deserialize<ClassExt>(json);
            }
            catch { }
            if (e == null)
                return;
            // Each list is rebuilt in JSON array order with new objects that carry only the stored
            // ID, plus the quantity for materials; their other fields keep their constructor
            // defaults.
            Equipments.Clear();
            foreach (var x in e.Eq)
                Equipments.Add(new ClassRefEquipment { ID = x });
            Tools.Clear();
            foreach (var x in e.Tl)
                Tools.Add(new ClassTool { ID = x });
            Fixtures.Clear();
            foreach (var x in e.Fx)
                Fixtures.Add(new ClassTool { ID = x });
            Measures.Clear();
            foreach (var x in e.Ms)
                Measures.Add(new ClassRefMeasure { ID = x });
            Materials.Clear();
            foreach (var x in e.Mat)
                Materials.Add(new ClassComponentEx { ID = x.ID, Num = x.Qty });
            Tosn = e.Tosn;
            Tvsp = e.Tvsp;
            Tpz = e.Tpz;
            Toto = e.Toto;
            Tcycle = e.Tcycle;
            Labors.Clear();
            foreach (var x in e.Tr)
            {
                var l = new ClassLabor();
                // The new ClassLabor's own Position object receives the stored ID; the level,
                // count, time and percentage are restored as saved.
                l.Position.ID = x.ID;
                l.Level = x.Level;
                l.Qty = x.Qty;
                l.T = x.T;
                l.Proc = x.Proc;
                Labors.Add(l);
            }
            // Writes the ID into the existing Work object instead of creating a new one.
            Work.ID = e.WorkID;
        }
    }
}
