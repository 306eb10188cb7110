using System;

namespace Comp
{
    // Права
    public class ClassRole
    {
        // Максимальное число прав в роли
        public const int MAX_GRANTS_COUNT = 28;

        private int _ID; // Идентификатор
        private string _Name; // Название
        private string _Note;  // Примечание
        private int _Grants; // Поле прав

        // Идентификатор
        public int ID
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

        // Название
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
                if (_Name.Length > 20)
                {
                    _Name = _Name.Remove(20);
                }
            }
        }

        // Примечание
        public string Note
        {
            get
            {
                return _Note;
            }
            set
            {
                _Note = value;
                if (_Note.Length > 40)
                {
                    _Note = _Note.Remove(40);
                }
            }
        }

        // Поле прав
        public int Grants
        {
            get
            {
                return _Grants;
            }
            set
            {
                _Grants = value;
            }
        }

        // Роль администратора
        public bool IsDefault
        {
            get
            {
                return _ID == 1;
            }
        }

        public bool GrantAdd => (_Grants & 1) != 0;           // Добавление
        public bool GrantOutput => (_Grants & 2) != 0;        // Отпуск со склада
        public bool GrantEdit => (_Grants & 4) != 0;          // Изменение
        public bool GrantAdm => (_Grants & 8) != 0;           // Администрирование
        public bool GrantCancel => (_Grants & 16) != 0;       // Аннулирование проводок
        public bool GrantEditCatalogs => (_Grants & 32) != 0; // Изменение справочников
        public bool GrantCustomize => (_Grants & 64) != 0;    // Настройка свойств
        public bool GrantTechDocEdit => (_Grants & 128) != 0; // Изменение технологических документов
        public bool GrantCorrect => (_Grants & 256) != 0;     // Корректировка приходных и расходных накладных
        public bool GrantPurchase => (_Grants & 512) != 0;    // Форма Закупка комплектующих
        public bool GrantMaster => (_Grants & 1024) != 0;     // Производственный мастер (видимость закладки Мастер в задании)
        public bool GrantWorker => (_Grants & 2048) != 0;     // Исполнитель заданий (видимость закладки Мастер в задании)
        public bool GrantCancelTask => (_Grants & 4096) != 0; // Возврат выполненных заданий
        public bool GrantEditDesignDoc => (_Grants & 8192) != 0; // Изменение конструкторских документов
        public bool GrantReserve => (_Grants & 16384) != 0; // Просмотр и изменение операций резервирования
        public bool GrantInvoiceView => (_Grants & 32768) != 0; // Просмотр приходных и расходных накладных
        public bool GrantStocks => (_Grants & 65536) != 0; // Просмотр складов и запасов
        public bool GrantClientOrders => (_Grants & 131072) != 0; // Просмотр заказов клиентов
        public bool GrantSupplyOrderView => (_Grants & 262144) != 0; // Просмотр заказов поставщикам
        public bool GrantProductionInfo => (_Grants & 524288) != 0; // Просмотр производственной информации
        public bool GrantDesignInfo => (_Grants & 1048576) != 0; // Просмотр конструкторской информации
        public bool GrantTechInfo => (_Grants & 2097152) != 0; // Просмотр технологической информации
        public bool GrantCommercialInfo => (_Grants & 4194304) != 0; // Просмотр коммерческой информации
        public bool GrantAnalyticalInfo => (_Grants & 8388608) != 0; // Просмотр аналитической информации
        public bool GrantConfig => (_Grants & 16777216) != 0; // Настройка параметров
        public bool GrantService => (_Grants & 33554432) != 0; // Сервисные функции
        public bool GrantUserLog => (_Grants & 67108864) != 0; // Журнал действий пользователей
        public bool GrantDelete => (_Grants & 134217728) != 0; // Удаление секций склада

        // Количество прав в роли
        public int GrantsCount
        {
            get
            {
                int Result = 0;
                for (int i = 0; i < 32; i++)
                {
                    if ((1 << i & _Grants) != 0)
                    {
                        Result += 1;
                    }
                }
                return Result;
            }
        }

        // Конструктор
        public ClassRole()
        {
            _ID = 0;
            _Name = "";
            _Note = "";
            _Grants = 0;
        }

        // Возвращает право по индексу
        public bool GetGrantByIndex(int Index)
        {
            return (_Grants & 1 << Index - 1) != 0;
        }

        // Имя права
        public static string GetGrantName(int Index)
        {
            switch (Index)
            {
                case 1: return ClassLoc.S("Поступление компонентов");
                case 2: return ClassLoc.S("Отпуск со склада");
                case 3: return ClassLoc.S("Корректировка остатков");
                case 4: return ClassLoc.S("Администрирование пользователей");
                case 5: return ClassLoc.S(110003); //"Удаление проводок"
                case 6: return ClassLoc.S(110001); //"Редактирование справочников"
                case 7: return ClassLoc.S(110004); //"Настройка параметров"
                case 8: return ClassLoc.S("Изменение технологических документов");
                case 9: return ClassLoc.S("Корректировка накладных");
                case 10: return ClassLoc.S("Закупка комплектующих");
                case 11: return ClassLoc.S("Производственный мастер");
                case 12: return ClassLoc.S("Исполнитель заданий");
                case 13: return ClassLoc.S("Возврат выполненных заданий");
                case 14: return ClassLoc.S("Изменение конструкторских документов");
                case 15: return ClassLoc.S("Операции резервирования");
                case 16: return ClassLoc.S("Первичные документы");
                case 17: return ClassLoc.S("Складские запасы");
                case 18: return ClassLoc.S("Заказы клиентов");
                case 19: return ClassLoc.S("Заказы поставщикам");
                case 20: return ClassLoc.S("Производственная информация");
                case 21: return ClassLoc.S("Конструкторская информация");
                case 22: return ClassLoc.S("Технологическая информация");
                case 23: return ClassLoc.S("Коммерческая информация");
                case 24: return ClassLoc.S("Аналитическая информация");
                case 25: return ClassLoc.S("Конфигурирование параметров");
                case 26: return ClassLoc.S("Сервисные функции");
                case 27: return ClassLoc.S("Просмотр дейcтвий пользователей");
                case 28: return ClassLoc.S("Удаление секций склада");
                default: return "";
            }
        }
    }
}
