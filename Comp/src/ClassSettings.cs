namespace Comp
{
    /// <summary>
    /// Настройки программы.
    /// </summary>
    public class ClassSettings
    {
        /// <summary>
        /// Флаг разрешения оприходования по нулевой цене.
        /// </summary>
        public bool ZeroPrice { get; set; }

        /// <summary>
        /// Требовать номер документа чтобы провести приход.
        /// </summary>
        public bool DocReq { get; set; }

        /// <summary>
        /// Метод расчета спецификации.
        /// </summary>
        public int PriceMethod { get; set; }

        /// <summary>
        /// Флаг разрешения отрицательных остатков компонентов.
        /// </summary>
        public bool AllowNegativeStocks { get; set; }

        /// <summary>
        /// Флаг разрешения расчета в спецификации полуфабрикатов.
        /// </summary>
        public bool SemiGoods { get; set; }

        /// <summary>
        /// Флаг автоматического формирования номера прихода и расхода.
        /// </summary>
        public bool AutoNo { get; set; }

        /// <summary>
        /// Флаг автоматического формирования ID компонентов.
        /// </summary>
        public bool CompIDAuto { get; set; }

        /// <summary>
        /// Длина ID компонента при автоинкременте.
        /// </summary>
        public int CompIDLen { get; set; }

        /// <summary>
        /// Количество десятичных знаков в ведомости компонентов.
        /// </summary>
        public int DecimalPlaces { get; set; }

        /// <summary>
        /// Цена печатной платы.
        /// </summary>
        public float PricePlate { get; set; }

        /// <summary>
        /// Стоимость установки одного компонента типа DIP.
        /// </summary>
        public float PriceDIP { get; set; }

        /// <summary>
        /// Стоимость установки одного компонента типа SMD.
        /// </summary>
        public float PriceSMD { get; set; }
	
        /// <summary>
        /// Ставка Экспортно-импортной таможенной пошлины.
        /// </summary>
        public float TariffRate { get; set; }

        /// <summary>
        /// Вид расчета цены при подборе.
        /// </summary>
        public int CalcPrice { get; set; }

        /// <summary>
        /// Ставка НДС.
        /// </summary>
        public int VAT { get; set; }        

        /// <summary>
        /// Дополнительный процент при расчете цены при подборе.
        /// </summary>
        public int PriceProcent { get; set; }

        /// <summary>
        /// Папка с изображениями компонентов.
        /// </summary>
        public string FolderImages { get; set; }

        /// <summary>
        /// Папка с файлами счет-фактур.
        /// </summary>
        public string FolderInvoices { get; set; }        

        /// <summary>
        /// Папка с файлами datasheets.
        /// </summary>
        public string FolderDatasheets { get; set; }

        /// <summary>
        /// Флаг разрешения расчета хранимых процедур.
        /// </summary>
        public bool StoreProcedures { get; set; }

        /// <summary>
        /// Флаг разрешения отдельного расчета по складам.
        /// </summary>
        public bool Separate { get; set; }

        /// <summary>
        /// Имя организации для заголовков печатных форм.
        /// </summary>
        public string OrgName { get; set; }

        /// <summary>
        /// Код ОКПО организации для заголовков печатных форм.
        /// </summary>
        public string OKPO { get; set; }

        /// <summary>
        /// Флаг начислять или вычитать ТО в нормочасах.
        /// </summary>
        public bool TotoAdd { get; set; }

        /// <summary>
        /// Процент начисления ТО для основной зарплаты.
        /// </summary>
        public int TotoProc { get; set; }

        /// <summary>
        /// Источник рабочего времени.
        /// </summary>
        public int WorkTimeSrc { get; set; }

        /// <summary>
        /// Номер единицы норм переработки. 0 - часы, 1 - минуты, 2 - секунды.
        /// </summary>
        public int UnitTO { get; set; }

        /// <summary>
        /// Идентификатор операции расчета стоимости для распределения ФОТ.
        /// </summary>
        public int FirstOperationID { get; set; }

        /// <summary>
        /// Идентификатор операции расчета стоимости для распределения ФОТ.
        /// </summary>
        public int LastOperationID { get; set; }

        /// <summary>
        /// Использовать ли право первой операции расчета стоимости для доступа.
        /// </summary>
        public bool FirstOperationCheck { get; set; }

        /// <summary>
        /// Использовать ли право последней операции расчета стоимости для доступа.
        /// </summary>
        public bool LastOperationCheck { get; set; }

        /// <summary>
        /// Создавать документы перемещения при сборке\разборке изделий.
        /// </summary>
        public bool DocMove { get; set; }

        /// <summary>
        /// Норматив выработки нормочасов для расчета ЗП.
        /// </summary>
        public int NormTime { get; set; }

        /// <summary>
        /// Количество десятичных знаков в расчете цен.
        /// </summary>
        public int PriceDigits { get; set; }

        /// <summary>
        /// Разрешить увеличивать резервы при превышении заказанного количества в строке заказа покупателя.
        /// </summary>
        public bool AllowReserveOver { get; set; }
        
        /// <summary>
        /// Источник спецификаций для расчетов. 0 - по любой, 1 - только выответсвующей выбранному проекту.
        /// </summary>
        public int SpecSource { get; set; }

        /// <summary>
        /// Разрешить автоматическое формирование серийных номеров при оприходовании.
        /// </summary>
        public bool AutoSN { get; set; }
        
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <returns>none.</returns>
        public ClassSettings()
        {
            ZeroPrice = false;
            DocReq = false;
            PriceMethod = 0;
            AllowNegativeStocks = false;
            SemiGoods = false;
            AutoNo = true;
            CompIDAuto = false;
            CompIDLen = 0;
            DecimalPlaces = 0;
            PricePlate = 0f;
            PriceDIP = 0f;
            PriceSMD = 0f;
            TariffRate = 0f;
            CalcPrice = 0;
            VAT = 20;
            PriceProcent = 0;
            FolderImages = System.Windows.Forms.Application.StartupPath;
            FolderInvoices = System.Windows.Forms.Application.StartupPath;            
            FolderDatasheets = System.Windows.Forms.Application.StartupPath;
            StoreProcedures = false;
            Separate = false;
            OrgName = "";
            OKPO = "";
            TotoAdd = false;
            TotoProc = 0;
            WorkTimeSrc = 0;
            UnitTO = 0;
            FirstOperationID = 0;
            LastOperationID = 0;
            FirstOperationCheck = false;
            LastOperationCheck = false;
            DocMove = false;
            NormTime = 0;
            PriceDigits = 2;
            AllowReserveOver = false;
            SpecSource = 0;
            AutoSN = false;
        }

        /// <summary>
        /// Собираем параметры в строку JSON.
        /// </summary>
        /// <returns>Строка JSON с настройками.</returns>
        public string GetJSON()
        {
            System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            return serializer.Serialize(this);
        }

        /// <summary>
        /// Распаковываем параметры из строки JSON.
        /// </summary>
        /// <param name="json">Источник настроек.</param>
        /// <returns>none.</returns>
        public void FromJSON(string json)
        {
            System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            ClassSettings st = serializer.Deserialize<ClassSettings>(json);

            if (st == null) return;

            this.ZeroPrice = st.ZeroPrice;
            this.DocReq = st.DocReq;
            this.PriceMethod = st.PriceMethod;
            this.AllowNegativeStocks = st.AllowNegativeStocks;
            this.SemiGoods = st.SemiGoods;
            this.AutoNo = st.AutoNo;
            this.CompIDAuto = st.CompIDAuto;
            this.CompIDLen = st.CompIDLen;
            this.DecimalPlaces = st.DecimalPlaces;
            this.PricePlate = st.PricePlate;
            this.PriceDIP = st.PriceDIP;
            this.PriceSMD = st.PriceSMD;
            this.TariffRate = st.TariffRate;
            this.CalcPrice = st.CalcPrice;
            this.VAT = st.VAT;
            this.PriceProcent = st.PriceProcent;
            this.FolderImages = st.FolderImages;
            this.FolderInvoices = st.FolderInvoices;
            this.FolderDatasheets = st.FolderDatasheets;            
            this.StoreProcedures = st.StoreProcedures;
            this.Separate = st.Separate;
            this.OrgName = st.OrgName;
            this.OKPO = st.OKPO;
            this.TotoAdd = st.TotoAdd;
            this.TotoProc = st.TotoProc;
            this.WorkTimeSrc = st.WorkTimeSrc;
            this.UnitTO = st.UnitTO;
            this.FirstOperationID = st.FirstOperationID;
            this.LastOperationID = st.LastOperationID;
            this.FirstOperationCheck = st.FirstOperationCheck;
            this.LastOperationCheck = st.LastOperationCheck;
            this.DocMove = st.DocMove;
            this.NormTime = st.NormTime;
            this.PriceDigits = st.PriceDigits;
            this.AllowReserveOver = st.AllowReserveOver;
            this.SpecSource = st.SpecSource;
            this.AutoSN = st.AutoSN;
        }
    }
}
