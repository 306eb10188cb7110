using System.Xml.Serialization;

namespace Comp
{
    /// <summary>
    /// Класс партии, состоящий из продукт сборки и количеств сборок
    /// </summary>
    public class ClassParty
    {
        // Поля - продукт сборки и количество продуктов сборок
        private ClassProduct _Product;
        private int _Size;

        /// <summary>
        /// Общедоступные свойства для работы с полями
        /// </summary>
        public ClassProduct Product { get { return _Product; } set { _Product = value; } }
        public int Size { get { return _Size; } set { _Size = value; } }
        // Конструктор класса - создает продукт и задает начальное количество сборок
        public ClassParty()
        {
            // A new party always starts with its own product object, so Product stays non-null
            // unless a caller assigns null.
            _Product = new ClassProduct();
            // A default party holds one assembly.
            _Size = 1;
        }
    }
}
