using System;
using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace Comp
{    
    /// <summary>
    /// Таблица Notice
    /// Содержит информацию о событиях, вызывающих рассылку почтовых сообщений
    /// </summary>
    public class ClassNotice : ICloneable
    {
        /// <summary>
        /// Перечень событий
        /// </summary>
        public enum enumEvent
        {
            Unknown,
            CustomerOrderCreated, // Заказ клиента создан
            CustomerOrderPaid, // Заказ клиента оплачен
            CustomerOrderReady, // Заказ клиента готов к отгрузке
            CustomerOrderShipped, // Заказ клиента отгружен
            SupplierOrderReceived, // Заказ у поставщика получен         
            ProductionOrderCompleted, // Производственный заказ завершен           
            LessMinQty, // Снижение минимального остатка
            CustomerOrderCorrected, // Заказ клиента скорректирован
            BOMActivated, // Перечень элементов введен в действие
            /// <summary>
            /// New events go at the end so the stored numbers of earlier events keep their meaning.
            /// GetEventName also needs a case for each one.
            /// </summary>
            InvoiceOutSaved,
            InvoiceCompleted,
            InvoiceInSaved
        }

        private int _SN;
        private int _ID;
        private enumEvent _Event;
        private string _Topic;
        private string _Body;
        private ClassPerson _ToPerson;
        private ClassPerson _CcPerson;
        private ClassPerson _BccPerson;
        private string _Attachment;
        private List<int> _ListCopyID; // Пользователи, получающие данное сообщение
        private List<int> _ToList; // Пользователи, которым будет отправлено сообщение
        private List<string> _CcEmails; // Email адреса получателей копии

        // Порядковый номер
        public int SN
        {
            get { return _SN; }
            set { _SN = value; }
        }

        // ID номер
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        // Событие
        public enumEvent Event
        {
            get { return _Event; }
            set { _Event = value; }
        }

        // Тема
        public string Topic
        {
            get { return _Topic; }
            set { _Topic = value; }
        }

        // Тело сообщения
        public string Body
        {
            get { return _Body; }
            set { _Body = value; }
        }

        // Кому сообщение (переменная для посетителя, контактное лицо для клиента или поставщика)
        public ClassPerson ToPerson
        {
            get { return _ToPerson; }
            set { _ToPerson = value; }
        }

        // Копия сообщения (подставляется сотрудник организации)
        public ClassPerson CcPerson
        {
            get { return _CcPerson; }
            set { _CcPerson = value; }
        }

        // Скрытая копия сообщения (подставляется сотрудник организации)
        public ClassPerson BccPerson
        {
            get { return _BccPerson; }
            set { _BccPerson = value; }
        }

        // Файл для присоединения
        public string Attachment
        {
            get { return _Attachment; }
            set { _Attachment = value; }
        }

        // Пользователи, получающие данное сообщение
        public List<int> ListCopyID
        {
            get { return _ListCopyID; }
            set { _ListCopyID = value; }
        }

        // Пользователи, которым необходимо подготовить сообщение
        public List<int> ToList
        {
            get { return _ToList; }
            set { _ToList = value; }
        }

        // Дополнительные адреса Email получателей копии
        public List<string> CcEmails
        {
            get { return _CcEmails; }
            set { _CcEmails = value; }
        }
                
        /// <summary>
        /// Наименование события
        /// </summary>
        public string EventName
        {
            get { return GetEventName(_Event); }
        }

        /// <summary>
        /// ФИО получателя сообщения
        /// </summary>
        public string To
        {
            // An ID of 0 means no recipient was chosen; the Cc and Bcc getters below use the same
            // rule.
            get { if (_ToPerson.ID == 0) return ""; return _ToPerson.FIO; }
        }

        /// <summary>
        /// ФИО получателя копии
        /// </summary>
        public string Cc
        {
            get { if (_CcPerson.ID == 0) return ""; return _CcPerson.FIO; }
        }

        /// <summary>
        /// ФИО получателя скрытой копии
        /// </summary>
        public string Bcc
        {
            get { if (_BccPerson.ID == 0) return ""; return _BccPerson.FIO; }
        }
                        
        /// <summary>
        /// Конструктор
        /// </summary>
        public ClassNotice()
        {
            _SN = 0;
            _ID = 0;
            _Event = enumEvent.Unknown;
            _Topic = "";
            _Body = "";
            _ToPerson = new ClassPerson();
            _CcPerson = new ClassPerson();
            _BccPerson = new ClassPerson();
            _Attachment = "";
            _ListCopyID = new List<int>();
            _ToList = new List<int>();
            _CcEmails = new List<string>();
        }

        /// <summary>
        /// Возвращает количество возможных вариантов событий
        /// </summary>
        public static int GetEventCount()
        {
            // Counts Unknown too, so this is one more than the number of real events.
            return Enum.GetValues(typeof(enumEvent)).Length;
        }

        // Получение текстового описания события
        public static string GetEventName(enumEvent EventCode)
        {
            switch (EventCode)
            {
                case enumEvent.CustomerOrderCreated:
                    return ClassLoc.S("Заказ клиента создан");
                case enumEvent.CustomerOrderPaid:
                    return ClassLoc.S("Заказ клиента оплачен");
                case enumEvent.CustomerOrderReady:
                    return ClassLoc.S("Заказ клиента готов к отгрузке");
                case enumEvent.CustomerOrderShipped:
                    return ClassLoc.S("Заказ клиента отгружен");
                case enumEvent.SupplierOrderReceived:
                    return ClassLoc.S("Заказ поставщику получен");                
                case enumEvent.ProductionOrderCompleted:
                    return ClassLoc.S("Производственный заказ завершен");                
                case enumEvent.LessMinQty:
                    return ClassLoc.S("Снижение минимального остатка");
                case enumEvent.CustomerOrderCorrected:
                    return ClassLoc.S("Заказ клиента скорректирован");
                case enumEvent.BOMActivated:
                    return ClassLoc.S("Перечень элементов введен в действие");
                case enumEvent.InvoiceOutSaved:
                    return ClassLoc.S("Расходная накладная сохранена");
                case enumEvent.InvoiceCompleted:
                    return ClassLoc.S("Сборка накладной завершена");
                case enumEvent.InvoiceInSaved:
                    return ClassLoc.S("Приходная накладная сохранена");
                default:
                    return "";
            }
        }

        /// <summary>
        /// Возвращает строку Json со списком адресов получателей копии (кому будет выводиться сообщение)
        /// </summary>        
        public string GetJsonFromListCopy()
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            string json = "";
            try
            {                
                // If serialization fails, the result is an empty string, not an exception.
                json = serializer.Serialize(_ListCopyID);                
            }
            catch
            {
            }

            return json;
        }

        /// <summary>
        /// Получает список адресов получателей копии из строки Json        
        /// </summary>        
        public void GetListFromJsonCopy(string json)
        {
            // An empty string leaves the current list as it is. A null string still reaches the
            // deserializer.
            if (json == "")
                return;

            JavaScriptSerializer serializer = new JavaScriptSerializer();
            
            try
            {
                // If the JSON cannot be parsed, the exception is swallowed and the previous list
                // stays.
                _ListCopyID = serializer.Deserialize<List<int>>(json);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Возвращает строку Json со списком пользователей, которым будет отправлено сообщение
        /// </summary>        
        public string GetJsonFromToList()
        {
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            string json = "";
            try
            {
                json = serializer.Serialize(_ToList);
            }
            catch
            {
            }

            return json;
        }

        /// <summary>
        /// Получает список пользователей, которым будет отправлено сообщение, из строки Json        
        /// </summary>        
        public void GetToListFromJson(string json)
        {
            if (json == "")
                return;

            JavaScriptSerializer serializer = new JavaScriptSerializer();

            try
            {
                // If the JSON cannot be parsed, the previous list stays. A JSON null can still
                // store a null list.
                _ToList = serializer.Deserialize<List<int>>(json);
            }
            catch
            {
            }
        }
                
        /// <summary>
        /// Клонирование
        /// </summary>
        public object Clone()
        {
            // Shallow copy: the clone shares the persons and all three lists with the original.
            return MemberwiseClone();
        }

    } // Конец ClassNotice    
} // Конец Comp
