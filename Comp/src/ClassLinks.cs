using System.Collections.Generic;

namespace Comp
{
    // Класс для хранения данных о связях объектов
    public class ClassLinks
    {
        private List<ClassManPro> _ManPros;                             // Связи производителей с поставщиками
        private List<ClassOrderCode> _OrderCodes;                       // Коды, присваиваемые поставщиком различным производителям
        public List<ClassManPro> ManPros
        {
            get { return _ManPros; }
        }
        public List<ClassOrderCode> OrderCodes
        {
            get { return _OrderCodes; }
        }

        public ClassLinks()                                             // Конструктор
        {
            _ManPros = new List<ClassManPro>();
            _OrderCodes = new List<ClassOrderCode>();
        }

        public bool IsSupply(int ManID, int ProID)      // Функция получения данных о том, связан ли производитель (с ManID) с поставщиком (с ProID)
        {
            for (int i = 0; i < _ManPros.Count; i++)            // Цикл по количеству связей
            {
                if (_ManPros[i].ManID == ManID && _ManPros[i].ProID == ProID)   // Если ManID и ProID совпадают с полученными, то связь есть
                    return true;
            }
            return false;
        }

        public List<ClassOrderCode> GetOrderCodes(int CompID)                       // Функция получения кодов заказа компонента
        {
            return _OrderCodes.FindAll(delegate (ClassOrderCode x) { return x.Comp.ID == CompID; });
        }
    }
}
