/*
 * Holds one workplace record: its number, ID, name, assigned person, department, store, and three
 * lists of equipment, tools and measures. The constructor gives every reference an empty object,
 * and the read-only display properties rely on that because they dereference those objects without
 * null checks. The static ReadHardware loads all equipment, tool placements and measures through
 * FormMain.DBase and attaches each one to the workplace in the given list whose ID matches, so the
 * workplaces must be loaded before it runs.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Comp
{
    public class ClassWorkplace
    {
        private int _SN;
        private int _ID;
        private string _Name;
        private ClassPerson _Person;
        private ClassDept _Dept;
        private List<ClassEquipment> _Equipments;
        private List<ClassToolPlace> _Tools;
        private List<ClassMeasure> _Measures;
        private ClassStore _Store;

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

        public string Name
        {
            get { return _Name; }
            set
            {
                _Name = value;
                // Keeps only the first 20 characters, so a 25-character name loses its last 5;
                // Length is read unconditionally, so assigning null throws here.
                if (_Name.Length > 20) _Name = _Name.Remove(20);
            }
        }

        public ClassPerson Person
        {
            get { return _Person; }
            set { _Person = value; }
        }

        public ClassDept Dept
        { 
            get { return _Dept; }
            set { _Dept = value; }
        }

        public List<ClassEquipment> Equipments
        {
            get { return _Equipments; }
            set { _Equipments = value; }
        }

        public List<ClassToolPlace> Tools
        {
            get { return _Tools; }
            set { _Tools = value; }
        }

        public List<ClassMeasure> Measures
        {
            get { return _Measures; }
            set { _Measures = value; }
        }

        public ClassStore Store
        {
            get { return _Store; }
            set { _Store = value; }
        }

        public string PersonFIO
        {
            // Relies on _Person being non-null, as the constructor sets it; assigning null to
            // Person makes this getter throw.
            get { return _Person.FIO; }
        }

        public string DeptName
        {
            get
            {
                // A department ID of 0 is treated as no department and shown as an empty string
                // instead of its name.
                if(_Dept.ID == 0) return "";
                return _Dept.Name;
            }
        }

        public string StoreName
        {
            get
            {
                // A store ID of 0 is treated as no store and gives an empty string; otherwise the
                // store's FullName is used.
                if(_Store.ID == 0) return "";
                return _Store.FullName;
            }
        }
        /// <summary>
        /// Builds one numbered line per equipment item, adding Model and Inv only when they are
        /// non-empty; for items "Monitor" with Model "X" and "Printer" with neither, it gives "1.
        /// Monitor X", a newline, then "2. Printer".
        /// </summary>
        public string EquipmentsNames
        {
            get
            {
                string stEx = "";
                for (int i = 1; i <= _Equipments.Count; i++)
                {
                    // The newline goes before every item except the first, so the text has no
                    // trailing line break, and an empty list gives "".
                    if (i > 1) stEx += Environment.NewLine;
                    stEx += i.ToString() + ". " + _Equipments[i-1].TypeName;
                    if (_Equipments[i - 1].Model != "") stEx += " " + _Equipments[i - 1].Model;
                    if (_Equipments[i - 1].Inv != "") stEx += " " + _Equipments[i - 1].Inv;
                }
                return stEx;
            }
        }

        /// <summary>
        /// Same numbered layout as EquipmentsNames, using the tool name and its Inv when that is
        /// non-empty.
        /// </summary>
        public string ToolsNames
        {
            get
            {
                string stEx = "";
                for (int i = 1; i <= _Tools.Count; i++)
                {
                    if (i > 1) stEx += Environment.NewLine;
                    stEx += i.ToString() + ". " + _Tools[i - 1].ToolName;
                    if (_Tools[i - 1].Inv != "") stEx += " " + _Tools[i - 1].Inv;
                }
                return stEx;
            }
        }

        /// <summary>
        /// Same numbered layout, using the measure name and its Num when that is non-empty.
        /// </summary>
        public string MeasuresNames
        {
            get
            {
                string stEx = "";
                for (int i = 1; i <= _Measures.Count; i++)
                {
                    if (i > 1) stEx += Environment.NewLine;
                    stEx += i.ToString() + ". " + _Measures[i - 1].MeasureName;
                    if (_Measures[i - 1].Num != "") stEx += " " + _Measures[i - 1].Num;
                }
                return stEx;
            }
        }

        /// <summary>
        /// Starts with ID 0, an empty name, empty lists and fresh related objects, so the display
        /// properties can read them at once.
        /// </summary>
        public ClassWorkplace()
        {
            _SN = _ID = 0;
            _Name = "";
            _Person = new ClassPerson();
            _Dept = new ClassDept();
            _Equipments = new List<ClassEquipment>();
            _Tools = new List<ClassToolPlace>();
            _Measures = new List<ClassMeasure>();
            _Store = new ClassStore();
        }

        /// <summary>
        /// Items are appended without clearing the lists, so running this twice on the same
        /// workplaces adds each item twice.
        /// </summary>
        public static void ReadHardware(ClassList<ClassWorkplace> Workplaces)
        {
            ClassList<ClassEquipment> Equipments = new ClassList<ClassEquipment>();
            FormMain.DBase.EquipmentsLoad(Equipments);
            foreach (ClassEquipment objEx in Equipments)
            {
                // Items with workplace ID 0 belong to no workplace and are skipped.
                if (objEx.Workplace.ID != 0)
                {
                    // Linear search for each item; if IDs repeat, only the first matching
                    // workplace gets the item, and an item with no match is dropped.
                    ClassWorkplace objEx1 = Workplaces.FirstOrDefault(x => x.ID == objEx.Workplace.ID);
                    if (objEx1 != null) objEx1.Equipments.Add(objEx);
                }
            }

            ClassList<ClassToolPlace> Tools = new ClassList<ClassToolPlace>();
            FormMain.DBase.ToolsPlaceLoad(Tools);
            foreach (ClassToolPlace objEx in Tools)
            {
                if (objEx.Workplace.ID != 0)
                {
                    ClassWorkplace objEx1 = Workplaces.FirstOrDefault(x => x.ID == objEx.Workplace.ID);
                    if (objEx1 != null) objEx1.Tools.Add(objEx);
                }
            }

            ClassList<ClassMeasure> Measures = new ClassList<ClassMeasure>();
            FormMain.DBase.MeasuresLoad(Measures);
            foreach (ClassMeasure objEx in Measures)
            {
                // Measures link to their workplace through Place rather than Workplace.
                if (objEx.Place.ID != 0)
                {
                    ClassWorkplace objEx1 = Workplaces.FirstOrDefault(x => x.ID == objEx.Place.ID);
                    if (objEx1 != null) objEx1.Measures.Add(objEx);
                }
            }
        }
    }
}
