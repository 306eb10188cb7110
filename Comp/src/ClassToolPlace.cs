/*
 * Records where one tool is kept: its department, an inventory number cut to 10 characters, a
 * person and the workplace. The read-only properties pass through names from the linked objects.
 * The constructor creates an empty object for each link, so those reads work on a new instance.
 */
using System.Collections.Generic;

namespace Comp
{
    public class ClassToolPlace
    {
        private int _SN;
        private int _ID;
        private ClassTool _Tool;
        private ClassDept _Dept;
        private string _Inv;
        private ClassPerson _Person;
        private ClassWorkplace _Workplace;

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

        public ClassTool Tool
        {
            get { return _Tool; }
            set { _Tool = value; }
        }

        public ClassDept Dept
        {
            get { return _Dept; }
            set { _Dept = value; }
        }

        public string Inv
        {
            get
            {
                return _Inv;
            }
            // A null value fails on the Length check; longer inventory numbers keep their first 10
            // characters.
            set
            {
                _Inv = value;
                if (_Inv.Length > 10)
                {
                    _Inv = _Inv.Remove(10);
                }
            }
        }

        public ClassPerson Person
        {
            get { return _Person; }
            set { _Person = value; }
        }

        public ClassWorkplace Workplace
        {
            get { return _Workplace; }
            set { _Workplace = value; }
        }

        public string ToolDes
        {
            get { return _Tool.Des; }
        }

        public string ToolName
        {
            get { return _Tool.Name; }
        }

        public string PersonFIO
        {
            get { return _Person.FIO; }
        }

        public string WorkplaceName
        {
            get { return _Workplace.Name; }
        }

        /// <summary>
        /// A department ID of 0 is read as no department and gives an empty string. Because a new
        /// ClassDept starts at ID 0, a new tool place shows an empty department name rather than
        /// the default department name.
        /// </summary>
        public string DeptName
        {
            get
            {
                if (_Dept.ID != 0)
                {
                    return _Dept.Name;
                }

                return "";
            }
        }

        public ClassToolPlace()
        {
            _SN = 0;
            _ID = 0;
            _Tool = new ClassTool();
            _Dept = new ClassDept();
            _Inv = "";
            _Person = new ClassPerson();
            _Workplace = new ClassWorkplace();
        }
    }
}
