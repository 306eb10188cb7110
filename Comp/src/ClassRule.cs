/*
 * Describes one entry of a display-name rule: a group (1 for components, 2 for products), a
 * position, the internal attribute name, and a prefix and suffix. All attribute lookups go to the
 * static tables in ClassRules, chosen by group. As a result, a list index from
 * GetListDescriptions, GetIndex and GetName all refer to the same attribute. A group other than 1
 * or 2 gives a neutral result everywhere: "..." as the description, an empty list, index 0 and an
 * empty name.
 */
using System;
using System.Collections.Generic;

namespace Comp
{
    /// <summary>
    /// Правило, поле, атрибут комплектующего или изделия
    /// </summary>
    public class ClassRule
    {
        private Int32 _ID;
        private Int32 _Rule;
        private Int32 _Position;
        private string _Attribute;
        private string _Prefix;
        private string _Suffix;

        public Int32 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                _ID = value;
            }
        }

        /// <summary>
        /// Группа Правила 1 - наименование компонента 2 - наименование изделия
        /// </summary>
        public Int32 Rule
        {
            get
            {
                return _Rule;
            }
            set
            {
                _Rule = value;
            }
        }

        /// <summary>
        /// Позиция в наименовании компонента
        /// </summary>
        public Int32 Position
        {
            get
            {
                return _Position;
            }
            set
            {
                _Position = value;
            }
        }

        /// <summary>
        /// Название атрибута
        /// </summary>
        public string Attribute
        {
            get
            {
                return _Attribute;
            }
            set
            {
                _Attribute = value;
                // Capped at 12 characters; the longest name in the ClassRules tables,
                // "Description", is 11, so every valid name fits.
                if (_Attribute.Length > 12)
                {
                    _Attribute = _Attribute.Remove(12);
                }
            }
        }

        /// <summary>
        /// Префикс при выводе
        /// </summary>
        public string Prefix
        {
            get
            {
                return _Prefix;
            }
            set
            {
                _Prefix = value;
                // Prefix and Suffix are both cut to 3 characters on assignment.
                if (_Prefix.Length > 3)
                {
                    _Prefix = _Prefix.Remove(3);
                }
            }
        }

        /// <summary>
        /// Суффикс при выводе
        /// </summary>
        public string Suffix
        {
            get
            {
                return _Suffix;
            }
            set
            {
                _Suffix = value;
                if (_Suffix.Length > 3)
                {
                    _Suffix = _Suffix.Remove(3);
                }
            }
        }
        /// <summary>
        /// Описание атрибута
        /// </summary>
        public string AttributeDescription
        {
            get
            {
                // These name/group pairs give the same descriptions as the ClassRules description
                // tables, so adding an attribute there also needs a branch here.
                if (_Rule == 1 && _Attribute == "Name")
                {
                    return ClassLoc.S("Наименование");
                }

                if (_Rule == 1 && _Attribute == "Body")
                {
                    return ClassLoc.S("Типоразмер");
                }

                if (_Rule == 1 && _Attribute == "Manufact")
                {
                    return ClassLoc.S("Производитель");
                }

                if (_Rule == 2 && _Attribute == "Name")
                {
                    return ClassLoc.S("Обозначение");
                }

                if (_Rule == 2 && _Attribute == "Description")
                {
                    return ClassLoc.S("Наименование");
                }
                // Any other pair, including an empty attribute on a new rule, shows as "...".
                return "...";
            }
        }

        public ClassRule()
        {
            _ID = 0;
            _Rule = 0;
            _Position = 0;
            _Attribute = "";
            _Prefix = "";
            _Suffix = "";
        }

        public List<string> GetListDescriptions()
        {
            List<string> List = new List<string>();
            // Count stays 0 for any group other than 1 or 2, so the loop adds nothing and an empty
            // list is returned.
            int Count = 0;

            if (_Rule == 1)
            {
                Count = ClassRules.GetCompAttributesCount();
            }

            if (_Rule == 2)
            {
                Count = ClassRules.GetProductAttributesCount();
            }

            // Item i is the description of attribute index i, so a position chosen in this list
            // can be passed straight to GetName.
            for (int i = 0; i < Count; i++)
            {
                string Str = "";

                if (_Rule == 1)
                {
                    Str = ClassRules.GetCompAttributeDescription(i);
                }
                if (_Rule == 2)
                {
                    Str = ClassRules.GetProductAttributeDescription(i);
                }

                List.Add(Str);
            }

            return List;
        }

        public int GetIndex()
        {
            if (_Rule == 1)
            {
                // ClassRules returns -1 for a name it does not know; GetIndex passes that through
                // for groups 1 and 2.
                return ClassRules.GetCompAttributeIndex(_Attribute);
            }

            if (_Rule == 2)
            {
                return ClassRules.GetProductAttributeIndex(_Attribute);
            }
            // An unknown group gives 0, which is the same as the first valid index, not -1.
            return 0;
        }

        /// <summary>
        /// Index is expected to come from a position in GetListDescriptions or from GetIndex; an
        /// index out of range gives an empty string.
        /// </summary>
        public string GetName(int Index)
        {
            if (_Rule == 1)
            {
                return ClassRules.GetCompAttributeName(Index);
            }

            if (_Rule == 2)
            {
                return ClassRules.GetProductAttributeName(Index);
            }
            return "";
        }
    }
}
