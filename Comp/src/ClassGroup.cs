/*
 * Represents a category in a tree of component groups linked by parent ID, where 0 means no
 * parent. FullName, Level and HasGroupID all walk upward through GetParents, which rereads the
 * group list from FormMain.DBase on every call, so they follow the database list rather than a
 * cached tree. GetGroupID finds a child category by name or creates it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Torlafen;

namespace Comp
{
    public class ClassGroup : GlobalizedObject
    {
        private int _ID;
        private int _Parent;

        private string _Name;
        private string _Description;

        private string _ParentName;

        [ReadOnly(true)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [Browsable(false)]
        public int Parent
        {
            get { return _Parent; }
            set { _Parent = value; }
        }

        // ID родительской категории, то же, что Parent
        [Browsable(false)]
        public int ParentID
        {
            get { return _Parent; }
            set { _Parent = value; }
        }

        public string Name
        {
            get { return _Name; }
            set 
            {
                _Name = value;
                // Names are capped at 30 characters: a 35-character value keeps its first 30, and
                // GetGroupID searches by this shortened name.
                if (_Name.Length > 30) _Name = _Name.Remove(30);
            }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        [Browsable(false)]
        public string ParentName
        {
            get { return _ParentName; }
            set { _ParentName = value; }
        }

        /// <summary>
        /// Полное имя: имена родительских категорий и имя категории через разделитель из настроек
        /// </summary>
        [Browsable(false)]
        public string FullName
        {
            get
            {
                // Ancestors come nearest first, so each one is prepended: for Resistors under
                // Passive under Parts the string grows to Passive+sep+Resistors, then
                // Parts+sep+Passive+sep+Resistors.
                string s = _Name;
                foreach (ClassGroup parent in GetParents())
                    s = parent.Name + FormMain.Conf.SymDel + s;
                return s;
            }
        }

        /// <summary>
        /// Уровень вложенности (0 - категория верхнего уровня)
        /// </summary>
        [Browsable(false)]
        public int Level
        {
            // Counts only the ancestors reached before the walk ends, so a group whose parent ID
            // is not in the list is level 0.
            get { return GetParents().Count; }
        }

        // Родительские категории по справочнику базы, от ближайшей
        private List<ClassGroup> GetParents()
        {
            List<ClassGroup> list = new List<ClassGroup>();
            List<ClassGroup> groups = FormMain.DBase.Groups.GetList();
            int parent = _Parent;
            // The walk ends at parent 0 or at an ID absent from the list; parent links must not
            // form a cycle, or it never ends.
            while (parent != 0)
            {
                ClassGroup obj = groups.Find(x => x.ID == parent);
                if (obj == null)
                    break;
                list.Add(obj);
                parent = obj.Parent;
            }
            return list;
        }

        /// <summary>
        /// Входит ли категория GroupID в эту категорию (это она сама или ее подкатегория)
        /// </summary>
        public bool HasGroupID(int GroupID)
        {
            if (GroupID == _ID)
                return true;
            // Otherwise GroupID belongs here only if this group's ID is among its ancestors; an
            // unknown GroupID yields false.
            ClassGroup obj = FormMain.DBase.Groups.GetList().Find(x => x.ID == GroupID);
            return obj != null && obj.GetParents().Exists(x => x.ID == _ID);
        }

        /// <summary>
        /// ID категории с именем Name в родительской категории ParentID; если ее нет - она добавляется
        /// </summary>
        public static int GetGroupID(int ParentID, string Name)
        {
            ClassGroup obj = new ClassGroup();
            obj.Parent = ParentID;
            obj.Name = Name;
            // On a match the probe's ID is returned; otherwise the probe, still with ID 0, is
            // added and GroupAdd's result is returned.
            if (FormMain.DBase.GroupFindByNamePID(obj))
                return obj.ID;
            return FormMain.DBase.GroupAdd(obj);
        }

        public ClassGroup()
        {
            _ID = 0;
            _Parent = 0;

            _Name = ClassLoc.Str("NewCategory");
            _Description = "";

            _ParentName = "";
        }
    }
}
