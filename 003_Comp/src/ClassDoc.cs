using System;

namespace Comp
{
    /// <summary>
    /// Класс - документ учета
    /// </summary>
    public class ClassDoc
    {
        /// <summary>
        /// Вид документа
        /// </summary>
        public enum enumKind
        {
            /// <summary>
            /// Приходной документ
            /// </summary>
            Input = 1,

            /// <summary>
            /// Расходный документ
            /// </summary>
            Output = 2
        }

        /// <summary>
        /// ID is not set by the constructor and stays 0 until assigned.
        /// </summary>
        int _ID; // ID
        public int ID // ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        enumKind _Kind; // вид документа
        /// <summary>
        /// Вид документа
        /// </summary>
        public enumKind Kind
        {
            get { return _Kind; }
            set { _Kind = value; }
        }

        DateTime _Data; // дата документа
        public DateTime Data // дата документа
        {
            get { return _Data; }
            set { _Data = value; }
        }

        string _DocN; // номер документа
        public string DocN // номер документа
        {
            get { return _DocN; }
            set { _DocN = value; }
        }

        int _Provider; // ID поставщика
        public int Provider // ID поставщика
        {
            get { return _Provider; }
            set { _Provider = value; }
        }

        string _ProviderName; // наименование поставщика
        public string ProviderName // наименование поставщика
        {
            get { return _ProviderName; }
            set { _ProviderName = value; }
        }

        int _Product; // ID продукта
        public int Product // ID продукта
        {
            get { return _Product; }
            set { _Product = value; }
        }

        string _ProductName; // наименование продукта
        public string ProductName
        {
            get { return _ProductName; }
            set { _ProductName = value; }
        }


        string _Note; // дополнительные сведения
        public string Note // дополнительные сведения
        {
            get { return _Note; }
            set { _Note = value; }
        }

        ClassStore _Store; // объект - склад
        public ClassStore Store // объект - склад
        {
            get { return _Store; }
            set { _Store = value; }
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public ClassDoc()
        {
            // 0 is neither Input (1) nor Output (2), so a new document has no valid kind until
            // Kind is assigned.
            _Kind = 0;
            // Defaults to the local date and time at which the object is created.
            _Data = DateTime.Now;
            _DocN = "";
            // Provider and Product IDs start at 0 with empty names.
            _Provider = 0;
            _ProviderName = "";
            _Product = 0;
            _ProductName = "";
            _Note = "";
            // Store is never null after construction, though the setter still accepts null.
            _Store = new ClassStore();
        }
    }


}
