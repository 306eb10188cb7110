/*
 * Defines the attributes that display-name rules may use: three for components and two for
 * products. Each set has a count, an index-to-internal-name switch, an index-to-description switch
 * and a name-to-index switch, and all four must use the same index order. ClassRule calls these
 * static methods by group. The instance part only holds two ClassRule lists, one for component and
 * one for product name positions, which the constructor creates empty.
 */
using System;

namespace Comp
{
    /// <summary>
    /// Класс правил наименований комплектующих и изделий
    /// </summary>
    public class ClassRules
    {
        private ClassList<ClassRule> _CompDisplayNamePositions;
        private ClassList<ClassRule> _ProductDisplayNamePositions;

        /// <summary>
        /// Применимые атрибуты комполектующих
        /// </summary>
        /// <returns>количество атрибутов</returns>
        public static Int32 GetCompAttributesCount()
        {
            // Must match the number of cases in the component name and description switches,
            // because callers loop from 0 to Count − 1.
            return 3;
        }
        /// <summary>
        /// Внутреннее имя атрибута комплектующего
        /// </summary>
        /// <param name="Index">Индекс атрибута</param>
        /// <returns>строка</returns>
        public static string GetCompAttributeName(int Index)
        {
            switch (Index)
            {
                case 0: return "Name";
                case 1: return "Body";
                case 2: return "Manufact";
                // An index out of range gives an empty string rather than an exception.
                default: return "";
            }
        }
        /// <summary>
        /// Описание атрибута комплектующего
        /// </summary>
        /// <param name="Index">Индекс атрибута</param>
        /// <returns>строка</returns>
        public static string GetCompAttributeDescription(int Index)
        {
            switch (Index)
            {
                // Index 0 to 2 here must describe the same attributes as index 0 to 2 in
                // GetCompAttributeName.
                case 0: return ClassLoc.S("Наименование");
                case 1: return ClassLoc.S("Типоразмер");
                case 2: return ClassLoc.S("Производитель");
                default: return "";
            }
        }
        /// <summary>
        /// Получить индекс атрибута по имени
        /// </summary>
        /// <param name="Name">Имя атрибута</param>
        /// <returns>Индекс</returns>
        public static int GetCompAttributeIndex(string Name)
        {
            switch (Name)
            {
                case "Name": return 0;
                case "Body": return 1;
                case "Manufact": return 2;
                // -1 marks an unknown name, so it cannot be confused with the valid index 0.
                default: return -1;
            }
        }
        /// <summary>
        /// Применимые атрибуты изделия
        /// </summary>
        /// <returns>количество атрибутов</returns>
        public static Int32 GetProductAttributesCount()
        {
            // Must match the two cases in the product name and description switches.
            return 2;
        }
        /// <summary>
        /// Внутреннее имя атрибута изделия
        /// </summary>
        /// <param name="Index">Индекс атрибута</param>
        /// <returns>строка</returns>
        public static string GetProductAttributeName(int Index)
        {
            switch (Index)
            {
                // "Name" is index 0 in both tables, but it is described differently for products
                // than for components.
                case 0: return "Name";
                case 1: return "Description";
                default: return "";
            }
        }
        /// <summary>
        /// Описание атрибута изделия
        /// </summary>
        /// <param name="Index">Индекс атрибута</param>
        /// <returns>строка</returns>
        public static string GetProductAttributeDescription(int Index)
        {
            switch (Index)
            {
                case 0: return ClassLoc.S("Обозначение");
                case 1: return ClassLoc.S("Наименование");
                default: return "";
            }
        }
        /// <summary>
        /// Получить индекс атрибута по имени
        /// </summary>
        /// <param name="Name">Имя атрибута</param>
        /// <returns>Индекс</returns>
        public static int GetProductAttributeIndex(string Name)
        {
            switch (Name)
            {
                // The reverse of GetProductAttributeName; a name not listed, including the empty
                // string, gives -1.
                case  "Name": return 0;
                case "Description": return 1;
                default: return -1;
            }
        }

        public ClassList<ClassRule> CompDisplayNamePositions
        {
            get
            {
                return _CompDisplayNamePositions;
            }
            set
            {
                _CompDisplayNamePositions = value;
            }
        }

        public ClassList<ClassRule> ProductDisplayNamePositions
        {
            get
            {
                return _ProductDisplayNamePositions;
            }
            set
            {
                _ProductDisplayNamePositions = value;
            }
        }

        public Int32 CompDisplayNamePositionsCount
        {
            get
            {
                // Works right after construction because both lists start empty, giving 0.
                return _CompDisplayNamePositions.Count;
            }
        }

        public Int32 ProductDisplayNamePositionsCount
        {
            get
            {
                return _ProductDisplayNamePositions.Count;
            }
        }

        public ClassRules()
        {
            _CompDisplayNamePositions = new ClassList<ClassRule>();
            _ProductDisplayNamePositions = new ClassList<ClassRule>();
        }
    }
}
