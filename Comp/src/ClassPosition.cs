/*
 * Holds a job position with a serial number, ID, code and name; the setters cut long text to fixed
 * lengths.
 */
namespace Comp
{
    //Класс должности
    public class ClassPosition
    {
        private int _SN;
        private int _ID;
        private string _Code;
        private string _Name;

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
        public string Code
        {
            get { return _Code; }
            set
            {
                _Code = value;
                // Code keeps at most 5 characters and Name at most 50; a null value fails when
                // Length is read.
                if (_Code.Length > 5)
                    _Code = _Code.Remove(5);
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

        public ClassPosition()
        {
            _SN = 0;
            _ID = 0;
            _Code = "";
            _Name = "";
        }
    }
}
