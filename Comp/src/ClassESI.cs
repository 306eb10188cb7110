using System.Collections.Generic;

namespace Comp
{
    /// <summary>
    /// Элемент электронной структуры изделия: входящее изделие, его количество и его состав
    /// </summary>
    public class ClassESI
    {
        public ClassProduct Product { get; set; }
        public int Qty { get; set; }
        public List<ClassESI> ESI { get; set; }

        public ClassESI()
        {
            Product = new ClassProduct();
            Qty = 0;
            ESI = new List<ClassESI>();
        }
    }
}
