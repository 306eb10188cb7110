using System.Collections.Generic;
using System.ComponentModel;

namespace Comp
{
    /// <summary>
    /// Список объектов для привязки к таблицам (BindingList). Конструктор со списком оборачивает
    /// переданный список, не копируя его.
    /// </summary>
    public class ClassList<T> : BindingList<T>
    {
        public ClassList() : base()
        {
        }

        public ClassList(IList<T> list) : base(list)
        {
        }
    }
}
