/*
 * Assigns one person to one position with an optional level. PositionInfo shows the position name,
 * followed by the level in parentheses when a level is set.
 */
namespace Comp
{
    public class ClassPersonPosition
    {
        private int _SN;
        private int _ID;
        private ClassPerson _Person;
        private ClassPosition _Position;
        private int? _Level;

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

        public ClassPerson Person
        {
            get { return _Person; }
            set { _Person = value; }
        }

        public ClassPosition Position
        {
            get { return _Position; }
            set { _Position = value; }
        }

        public int? Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        public string PersonInfo
        {
            get { return _Person.FIO; }
        }

        /// <summary>
        /// Appends the level only when it has a value: position Fitter with Level 3 gives "Fitter
        /// (3)", and with no level it gives just "Fitter".
        /// </summary>
        public string  PositionInfo
        {
            get
            {
                string s = _Position.Name;
                if(_Level.HasValue)
                {
                    s = s + " (" + _Level.ToString() + ")";
                }
                return s;
            }
        }

        /// <summary>
        /// Level is left without a value, so PositionInfo on a new instance is the position name
        /// alone.
        /// </summary>
        public ClassPersonPosition()
        {
            _SN = 0;
            _ID = 0;
            _Person = new ClassPerson();
            _Position = new ClassPosition();
        }
    }
}
