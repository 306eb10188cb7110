using System.Linq;
using System.Windows.Forms;

namespace Comp
{
    public class ClassAlt
    {
        private int _SN, _ID;

        private ClassComponent _BaseComp, _AltComp;
        private ClassProduct _Product;
        private ClassBOM _PosBOM;
        private bool _AllQty;

        private int _Priority;

        private bool _Inverse;

        // Properties

        public int SN
        {
            set { _SN = value; }
            get { return _SN; }
        }
        public int ID
        {
            set { _ID = value; }
            get { return _ID; }
        }
        public ClassComponent BaseComp
        {
            set { _BaseComp = value; }
            get { return _BaseComp; }
        }
        public ClassComponent AltComp
        {
            set { _AltComp = value; }
            get { return _AltComp; }
        }
        public ClassProduct Product
        {
            set { _Product = value; }
            get { return _Product; }
        }
        public ClassBOM PosBOM
        {
            set { _PosBOM = value; }
            get { return _PosBOM; }
        }
        public bool AllQty
        {
            set { _AllQty = value; }
            get { return _AllQty; }
        }
        public int Priority
        {
            set { _Priority = value; }
            get { return _Priority; }
        }
        public bool Inverse
        {
            set { _Inverse = value; }
            get { return _Inverse; }
        }
        public string BaseCompName
        {
            get { return _BaseComp.Name; }
        }
        public string AltCompName
        {
            get { return _AltComp.Name; }
        }
        public string AltCompCode
        {
            get { return _AltComp.Code; }
        }
        public string AltCompDescription
        {
            get { return _AltComp.Description; }
        }
        public string ProductName
        {
            get
            {
                if (_Product.ID != 0) return _Product.Name;
                return "<" + Comp.ClassLoc.S(120001) + ">";
            }
        }
        public string PosName
        {
            get
            {
                if (_PosBOM.ID != 0) return _PosBOM.Position;
                return "<" + Comp.ClassLoc.S(120001) + ">";
            }
        }
        public string sAllQty
        {
            get
            {
                if (_AllQty) return Comp.ClassLoc.S(401065);
                else return "";
            }
        }
        public string sInverse
        {
            get
            {
                if (_Inverse) return Comp.ClassLoc.S(401065);
                else return "";
            }
        }

        public ClassAlt()
        {
            _SN = 0; _ID = 0;
            _BaseComp = new ClassComponent(); _AltComp = new ClassComponent();
            _Product = new ClassProduct(); _PosBOM = new ClassBOM();
            _AllQty = false; _Priority = 1;
            _Inverse = false;
        }
        static public ClassList<ClassAlt> Load(int ID, int ProductID = 0, int PosID = 0)
        {
            ClassLog.WriteEx("ClassAlt.Load Loading");
            var ret = new ClassList<ClassAlt>();
            var sqls = new ClassList<ClassAlt>();
            FormMain.DBase.AltCompsLoad(0, 0, 0, sqls);
            foreach (var alt in sqls.Where(x => (x.BaseComp.ID == ID) || (x.AltComp.ID == ID && x.Inverse)))
            {
                if (ProductID == 0 || alt.Product.ID == ProductID || alt.Product.ID == 0)
                {
                    if (PosID == 0 || alt.PosBOM.ID == PosID || alt.PosBOM.ID == 0)
                    {
                        if (alt.BaseComp.ID != ID && alt.AltComp.ID == ID && alt.Inverse)
                        {
                            if (ret.FirstOrDefault(x => x.AltComp.ID == alt.BaseComp.ID) != null) continue;
                            var temp = alt.BaseComp;
                            alt.BaseComp = alt.AltComp;
                            alt.AltComp = temp;
                            var cashed = ClassCash.Components.FirstOrDefault(x => x.ID == temp.ID);
                            if (cashed != null) temp = cashed;
                        }
                        ret.Add(alt);
                    }
                }
            }
            ClassLog.WriteEx("ClassAlt.Load Loaded");
            return ret;
        }

        // Возвращает список альтернативных компонентов
        // если ProductID = 0 (или не задан) то возвращаются все записи с любым ProductID.
        // если PosID = 0 (или не задан) то возвращаются все записи с любым BOMPosID.
        static public ClassList<ClassAlt> LoadEx(int ID, int ProductID = 0, int PosID = 0)
        {
            var ret = new ClassList<ClassAlt>();
            foreach (var cashedAlt in ClassCash.Alts.Where(x => (x.BaseComp.ID == ID) || (x.AltComp.ID == ID && x.Inverse)))
            {
                var alt = cashedAlt;
                if (ProductID == 0 || alt.Product.ID == ProductID || alt.Product.ID == 0)
                {
                    if (PosID == 0 || alt.PosBOM.ID == PosID || alt.PosBOM.ID == 0)
                    {
                        if (alt.BaseComp.ID != ID && alt.AltComp.ID == ID && alt.Inverse)
                        {
                            if (ret.FirstOrDefault(x => x.AltComp.ID == alt.BaseComp.ID) != null) continue;
                            alt = (ClassAlt)cashedAlt.MemberwiseClone();
                            var temp = alt.BaseComp;
                            alt.BaseComp = alt.AltComp;
                            alt.AltComp = temp;
                            var cashed = ClassCash.Components.FirstOrDefault(x => x.ID == temp.ID);
                            if (cashed != null) temp = cashed;
                        }
                        ret.Add(alt);
                    }
                }
            }
            return ret;
        }
    }
    
}
