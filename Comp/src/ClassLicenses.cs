using System.Collections.Generic;

namespace Comp
{
    /// <summary>
    /// Класс список действующих лицензий
    /// </summary>
    public class ClassLicenses
    {
        /// <summary>
        /// The list is created in the constructor and has no setter, so Licenses is never null.
        /// Callers change its contents through the list itself.
        /// </summary>
        List<ClassLicense> _Licenses;
        /// <summary>
        /// Действующие лицензии
        /// </summary>
        public List<ClassLicense> Licenses
        {
            get { return _Licenses; }
        }
        
        /// <summary>
        /// Конструктор по умолчанию
        /// </summary>
        public ClassLicenses()
        {
            _Licenses = new List<ClassLicense>();
        }
    }
}
