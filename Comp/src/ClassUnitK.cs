/*
 * Links a component to a unit conversion, where Koef relates BaseUnit to AltUnit and defaults to
 * 1. The constructor fills all three references with fresh objects, so the name getters can read
 * them without null checks.
 */
namespace Comp
{
    public class ClassUnitK
    {
        private int _SN;
        private int _ID;
        private ClassUnit _BaseUnit;
        private decimal _Koef;
        private ClassUnit _AltUnit;
        private ClassComponent _Comp;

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

        public ClassUnit BaseUnit
        {
            get { return _BaseUnit; }
            set { _BaseUnit = value; }
        }

        public decimal Koef
        {
            get { return _Koef; }
            set { _Koef = value; }
        }

        public ClassUnit AltUnit
        {
            get { return _AltUnit; }
            set { _AltUnit = value; }
        }

        public ClassComponent Comp
        {
            get { return _Comp; }
            set { _Comp = value; }
        }

        public string BaseUnitName
        {
            get { return _BaseUnit.Name; }
        }

        public string AltUnitName
        {
            get { return _AltUnit.Name; }
        }

        public string CompName
        {
            get
            {
                // A component with ID 0 counts as unset and shows an empty name.
                if (_Comp.ID == 0) return "";
                return _Comp.Name;
            }
        }

        public ClassUnitK()
        {
            _SN = 0;
            _ID = 0;
            _BaseUnit = new ClassUnit();
            // A factor of 1 makes the two units equal until a real factor is assigned.
            _Koef = (decimal)1.0;
            _AltUnit = new ClassUnit();
            _Comp = new ClassComponent();
        }
    }
}
