using System.Net.Http;
using System.Collections.Generic;
using System.Net.Http.Headers;
using MySql.Data.MySqlClient;
using Npgsql;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Security.Cryptography;
using TorlafenReport;

namespace Comp
{
    // ============================= DBaseClass =================================

    /// <summary>
    /// Класс взаимодействия с базой данных
    /// Предоставляет методы для начала и завершения сеанса работы с базой данных
    /// </summary>
	public abstract class DBaseClass
    {
        // ------------- методы только чтения информации -----------------

        // *** Общие методы ***
        abstract public bool ClearAllTables(); // очистить все таблицы базы данных
        abstract public bool CreateTables(List<string> Tables); // создать таблицы в соответствии с указанными строками SQL

        // *** Компоненты ***
        abstract public void ComponentLoad(ClassComponentEx Item); // загрузить свойства одного компонента
        abstract public void ComponentLoad(ClassFilterRec Filter, out List<ClassComponentEx> Items); // загрузить список компонентов удовлетворяющих критерию Filter

        // *** Изделия ***
        abstract public void ProductLoad(ClassProduct Item); // загрузить свойства одного изделия
        abstract public void ProductLoad(ClassFilterRec Filter, out List<ClassProduct> Items); // загрузить список изделий удовлетворяющих критерию Filter

        // *** График ***
        abstract public void ActionCalendarLoad(ClassActionCalendar Item);// загрузить свойства одного графика акций
        abstract public void ActionCalendarLoad(ClassFilterRec Filter, out List<ClassActionCalendar> Items);// загрузить список графиков акций удовлетворяющих критерию Filter

        // *** График ***
        abstract public void ProductionCalendarLoad(ClassProductionCalendar Item);// загрузить свойства одного производиственного графика
        abstract public void ProductionCalendarLoad(ClassFilterRec Filter, out List<ClassProductionCalendar> Items);// загрузить список производственного графика удовлетворяющих критерию Filter

        // *** Склад ***

        abstract public ClassList<ClassStore> StoreList { get; set; } // кэш

        abstract public void StoreLoad(ClassStore Item); // загрузить свойства одного склада
        abstract public void StoreLoad(ClassFilterRec Filter, out ClassList<ClassStore> Items); // загрузить список складов удовлетворяющих критерию Filter

        abstract public void StorListLoad(ClassStore Item); // загрузить свойства одного склада
        abstract public void StorListLoad(ClassFilterRec Filter, out List<ClassStore> Items); // загрузить список складов удовлетворяющих критерию Filter

        abstract public void StorageLoad(ClassStorage Item); // загрузить свойства одного глубинного склада
        abstract public void StorageLoad(ClassFilterRec Filter, out List<ClassStorage> Items); // загрузить список глубинных складов удовлетворяющих критерию Filter

        abstract public void StorageTypeLoad(ClassStorageType Item); // загрузить свойства одного глубинного склада
        abstract public void StorageTypeLoad(ClassFilterRec Filter, out List<ClassStorageType> Items); // загрузить список глубинных складов удовлетворяющих критерию Filter

        // *** Остатки ***

        abstract public void StoreSpaceLoad(ClassStoreSpace Item); // загрузить свойства одного размещения
        abstract public void StoreSpaceLoad(ClassFilterRec Filter, out List<ClassStoreSpace> Items); // загрузить список размещений удовлетворяющих критерию Filter

        abstract public void ProductDetailLoad(ClassProductDetail Item); // загрузить свойства одного размещения
        abstract public void ProductDetailLoad(ClassFilterRec Filter, out List<ClassProductDetail> Items); // загрузить список размещений удовлетворяющих критерию Filter

        abstract public void ComponentStockLoad(ClassComponentQty Item); // загрузить свойства одной единицы компонента на складе
        abstract public void ComponentStockLoad(ClassFilterRec Filter, out List<ClassComponentQty> Items); // загрузить список единиц компонентов на складе удовлетворяющих критерию Filter

        abstract public void ProductStockLoad(ClassProductStock Item); // загрузить свойства одной единицы изделия на складе
        abstract public void ProductStockLoad(ClassFilterRec Filter, out List<ClassProductStock> Items); // загрузить список единиц изделий на складе удовлетворяющих критерию Filter

        abstract public void StorTransferLoad(ClassStoreTransfer Item); // загрузить свойства одной единицы компонента на складе
        abstract public void StorTransferLoad(ClassFilterRec Filter, out List<ClassStoreTransfer> Items); // загрузить список перемещений удовлетворяющих критерию Filter

        abstract public void StorTransferPosLoad(ClassStoreTransferPosition Item); // загрузить свойства одной единицы компонента на складе
        abstract public void StorTransferPosLoad(ClassFilterRec Filter, out List<ClassStoreTransferPosition> Items); // загрузить список позиций перемещений удовлетворяющих критерию Filter

        abstract public void PartyLoad(ClassParty Item); // загрузить свойства одной единицы компонента на складе
        abstract public void PartyLoad(ClassFilterRec Filter, out List<ClassParty> Items); // загрузить список партий удовлетворяющих критерию Filter

        abstract public void ServiceLoad(ClassService Item); // загрузить свойства одного обслуживания
        abstract public void ServiceLoad(ClassFilterRec Filter, out List<ClassService> Items); // загрузить список обслуживания удовлетворяющих критерию Filter

        // *** Календарь ***
        abstract public void MetaTextLoad(ClassMetaText Item); // загрузить свойства одного МЕТА-текста
        abstract public void MetaTextLoad(ClassFilterRec Filter, out List<ClassMetaText> Items); // загрузить список МЕТА-текстов удовлетворяющих критерию Filter

        // *** Входящий документооборот ***
        abstract public void AcceptLoad(ClassAccept Item); // загрузить свойства одной позиции
        abstract public void AcceptLoad(ClassFilterRec Filter, out List<ClassAccept> Items); // загрузить список позиций удовлетворяющих критерию Filter

        // *** Подтверждения документооборота ***
        abstract public void AgreementLoad(ClassAgreement Item); // загрузить свойства одной позиции
        abstract public void AgreementLoad(ClassFilterRec Filter, out List<ClassAgreement> Items); // загрузить список позиций удовлетворяющих критерию Filter

        // *** Расчет себестоимости изделия ***
        abstract public void DraftLoad(ClassDraft Item); // загрузить свойства одного изделия
        abstract public void DraftLoad(ClassFilterRec Filter, out List<ClassDraft> Items); // загрузить список изделий удовлетворяющих критерию Filter

        // *** Безопасность ***
        abstract public void UserLoad(ClassUser Item); // загрузить свойства одного
        abstract public void UserLoad(ClassFilterRec Filter, out List<ClassUser> Items); // загрузить список удовлетворяющих критерию Filter

        abstract public void RoleLoad(ClassRole Item); // загрузить свойства одного
        abstract public void RoleLoad(ClassFilterRec Filter, out List<ClassRole> Items); // загрузить список удовлетворяющих критерию Filter

        abstract public void FunctionLoad(ClassFunction Item); // загрузить свойства одного
        abstract public void FunctionLoad(ClassFilterRec Filter, out List<ClassFunction> Items); // загрузить список удовлетворяющих критерию Filter

        // *** Техобслуживание ***
        abstract public void DeviceLoad(ClassDevice Item); // загрузить свойства одного
        abstract public void DeviceLoad(ClassFilterRec Filter, out List<ClassDevice> Items); // загрузить список удовлетворяющих критерию Filter

        // *** Облачная обработка ***
        abstract public void RequestLoad(ClassRequest Item); // загрузить свойства одного изделия
        abstract public void RequestLoad(ClassFilterRec Filter, out List<ClassRequest> Items); // загрузить список изделий удовлетворяющих критерию Filter

        abstract public void SimpleLoad(ClassSimple Item); // загрузить свойства одного изделия
        abstract public void SimpleLoad(ClassFilterRec Filter, out List<ClassSimple> Items); // загрузить список изделий удовлетворяющих критерию Filter

        // *** Продукция ИА ***
        abstract public void PartNumberLoad(ClassPartNumber Item); // загрузить свойства одного заказа на ремонт
        abstract public void PartNumberLoad(ClassFilterRec Filter, out List<ClassPartNumber> Items); // загрузить список заказов на ремонт удовлетворяющих критерию Filter

        // *** Распределение выручки ***
        abstract public void AllocationLoad(ClassAllocation Item); // загрузить свойства одного
        abstract public void AllocationLoad(ClassFilterRec Filter, out List<ClassAllocation> Items); // загрузить список удовлетворяющих критерию Filter

        // *** Распределение дистантного финансирования ***
        abstract public void DistantLoad(ClassDistant Item); // загрузить свойства одного
        abstract public void DistantLoad(ClassFilterRec Filter, out List<ClassDistant> Items); // загрузить список удовлетворяющих критерию Filter

        // *** Наработка часов ***
        abstract public void OperatingHourRecLoad(ClassOperatingHourRec Item); // загрузить свойства одного
        abstract public void OperatingHourRecLoad(ClassFilterRec Filter, out List<ClassOperatingHourRec> Items); // загрузить свойства одного

        abstract public void OperatingHourRateLoad(ClassOperatingHourRate Item); // загрузить свойства одного
        abstract public void OperatingHourRateLoad(ClassFilterRec Filter, out List<ClassOperatingHourRate> Items); // загрузить свойства одного

        // ------------- методы обновления информации -----------------

        // *** Компоненты ***
        abstract public void ComponentPostDB(ClassComponentEx Item, out bool Clone, out string Description); // записать данные компонента в БД
        abstract public void ComponentPrepareData(ClassComponentEx Item, out string CompNameSafe, out string CompCodeSafe, out string CompLinkSafe, out string Specification, out string Space, out string Parameters, out string GroupName, out string AltName); // подготовить строковые данные для записи в БД

        // *** Изделия ***
        abstract public void ProductPostDB(ClassProduct Item); // записать данные изделия в БД

        // *** График ***
        abstract public void ActionCalendarPostDB(ClassActionCalendar Item, out bool FoundInSameDate);// записать данные графика акций в БД

        // *** График ***
        abstract public void ProductionCalendarPostDB(ClassProductionCalendar Item);// записать данные производственного графика в БД

        // *** Склад ***
        abstract public void StorePostDB(ClassStore Item, out bool Clone, out string Description); // записать данные склада в БД
        abstract public void StorPostDB(ClassStore Item, out bool Clone, out string Description); // записать данные склада в БД
        abstract public void StoragePostDB(ClassStorage Item, out bool Clone, out string Description); // записать данные глубинного склада в БД
        abstract public void StorageTypePostDB(ClassStorageType Item, out bool Clone, out string Description); // записать данные глубинного склада в БД

        // *** Остатки ***
        abstract public void StoreSpacePostDB(ClassStoreSpace Item); // записать данные размещения в БД
        abstract public void ProductDetailPostDB(ClassProductDetail Item); // записать данные размещения в БД
        abstract public void ComponentStockPostDB(ClassComponentQty Item); // записать данные компонента на складе в БД
        abstract public void ProductStockPostDB(ClassProductStock Item); // записать данные изделия на складе в БД
        abstract public void StorTransferPostDB(ClassStoreTransfer Item); // записать данные перемещения в БД
        abstract public void StorTransferPosPostDB(ClassStoreTransferPosition Item); // записать данные позиции перемещения в БД
        abstract public void PartyPostDB(ClassParty Item); // записать данные партии в БД
        abstract public void ServicePostDB(ClassService Item); // записать данные обслуживания в БД

        // *** Календарь ***
        abstract public void MetaTextPostDB(ClassMetaText Item); // записать данные МЕТА текста в БД
        abstract public void MetaTextWeeklyPostDB(ClassMetaText Item, int Week); // записать данные МЕТА текста в БД
        abstract public void MetaTextPartyPostDB(ClassMetaText Item, int Party); // записать данные МЕТА текста в БД

        // *** Входящий документооборот ***
        abstract public void AcceptPostDB(ClassAccept Item); // записать данные позиции в БД

        // *** Подтверждения документооборота ***
        abstract public void AgreementPostDB(ClassAgreement Item); // записать данные позиции в БД

        // *** Расчет себестоимости изделия ***
        abstract public void DraftPostDB(ClassDraft Item); // записать данные изделия в БД

        // *** Безопасность ***
        abstract public void UserPostDB(ClassUser Item); // записать данные 
        abstract public void RolePostDB(ClassRole Item); // записать данные 
        abstract public void FunctionPostDB(ClassFunction Item); // записать данные 
        abstract public void RightPostDB(ClassRight Item); // записать данные 

        // *** Техобслуживание ***
        abstract public void DevicePostDB(ClassDevice Item); // записать данные 
        abstract public void DeviceAddWorkPostDB(ClassDevice.ClassAddWork Item); // записать данные 
        abstract public void DeviceWorkPostDB(ClassDevice.ClassWork Item); // записать данные 

        // *** Облачная обработка ***
        abstract public void RequestPostDB(ClassRequest Item); // записать данные изделия в БД

        // *** Продукция ИА ***
        abstract public void PartNumberPostDB(ClassPartNumber Item); // записать данные заказа на ремонт в БД

        // *** Распределение выручки ***
        abstract public void AllocationPostDB(ClassAllocation Item); // записать данные 

        // *** Распределение дистантного финансирования ***
        abstract public void DistantPostDB(ClassDistant Item); // записать данные 

        // *** Наработка часов ***
        abstract public void OperatingHourRecPostDB(ClassOperatingHourRec Item); // записать данные 

        // *** Наработка часов ***
        abstract public void OperatingHourRatePostDB(ClassOperatingHourRate Item); // записать данные 
    }
}
