/*
 * Keeps the program settings (database connection, document texts, pricing, mail, row colors and
 * report template files) and stores them as XML in Comp.xml in the program's folder, using
 * XmlSerializer. The constructor fills in defaults. Load reads a file through Create into a second
 * instance and copies its values into this one, and Save and SaveAs write this instance back to
 * disk. SetStatic mirrors a few settings into public static gl fields, so code without an instance
 * can read them, such as the sale price of a component. The constructor, Load and Save are the
 * only places that refresh this mirror.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace Comp
{
    public class ClassConfig
    {
        /// <summary>
        /// These are backing fields for the older properties below. XmlSerializer writes public
        /// read-write properties, not private fields, so each value is saved only through its
        /// public get and set.
        /// </summary>
        private string _PathDB;
        private bool _StoreEx;
        private int _PriceProcent;
        private int _PriceMethod;
        private string _DocColon;
        private string _DocTop;
        private string _DocBottom;
        private bool _BannerShow;
        private bool _GOST;
        private string _SymbolCSV;
        private bool _AutoNo;
        private bool _StoreDefault;
        private bool _BOMBody;
        private float _PricePlate;
        private float _PriceDIP;
        private float _PriceSMD;
        private ClassFKeys _FKeys;

        /// <summary>
        /// This field is protected, so XmlSerializer does not write it. It is set only by the
        /// constructor and is used by Save.
        /// </summary>
        protected string _FileName;

        public int StartupForm { get; set; }

        public int RowH { get; set; }
        public int RowW { get; set; }

        public bool CompIDAuto { get; set; }
        public bool ExportColNames { get; set; }
        public int Adapter { get; set; }
        // Подробный протокол (ClassLog.WriteEx)
        public bool Log { get; set; }

        // Системы управления базами данных (DBMS)
        public const int DB_ACCESS = 0;
        public const int DB_MS_SQL = 1;
        public const int DB_MYSQL = 2;
        public const int DB_PG_SQL = 3;

        public string QtyFormat { get; set; }
        public string PriceFormat { get; set; }
        public decimal MinValue { get; set; }
        public decimal Increment { get; set; }
        public int RecLimit { get; set; }
        public bool NoPreviewImages { get; set; }
        public bool Scanner { get; set; }
        public bool UserLog { get; set; }
        public bool DateMonthDigit { get; set; }
        public string SymDel { get; set; }
        public bool ReserveIssue { get; set; }
        public bool ProdOrderDetail { get; set; }
        public bool ProdOrderControl { get; set; }
        public bool ClientOrderDefaultPrice { get; set; }
        public List<string> ADUsers { get; set; }
        /// <summary>
        /// Holds one of the DB_ constants above.
        /// </summary>
        public int DBMS { get; set; }
        public string PassDB { get; set; }
        public string SQLServer { get; set; }
        public int SQLCheck { get; set; }
        public string SQLLogin { get; set; }
        public string SQLPassword { get; set; }
        public string SQLDB { get; set; }
        public string MySQLServer { get; set; }
        public string MySQLPort { get; set; }
        public string MySQLLogin { get; set; }
        public string MySQLPassword { get; set; }
        public string MySQLDB { get; set; }
        public string PSQLServer { get; set; }
        public string PSQLPort { get; set; }
        public string PSQLLogin { get; set; }
        public string PSQLPassword { get; set; }
        public string PSQLDB { get; set; }
        public bool MailEnable { get; set; }
        public string MailServer { get; set; }
        public int MailPort { get; set; }
        public bool MailSSL { get; set; }
        public string MailLogin { get; set; }
        public string MailPassword { get; set; }
        public string MailFrom { get; set; }
        public bool MailRequestDocSave { get; set; }
        public bool FlagColorProdOrder { get; set; }
        public int ColorProdOrderFinished { get; set; }
        public int ColorProdOrderPartyFinished { get; set; }
        public int ColorProdOrderNotFinished { get; set; }
        public int ColorProdOrderCanceled { get; set; }
        public bool FlagColorSuppOrder { get; set; }
        public int ColorSuppOrderReceived { get; set; }
        public int ColorSuppOrderPartyReceived { get; set; }
        public int ColorSuppOrderNotReceived { get; set; }
        public bool FlagColorResAvailable { get; set; }
        public int ColorResAvailable { get; set; }

        // Файлы шаблонов отчетов
        public string ReportInvIn { get; set; }
        public string ReportInvOut { get; set; }
        public string ReportInvMove { get; set; }
        public string ReportInvRestocking { get; set; }
        public string ReportBOM { get; set; }
        public string ReportStockSheet { get; set; }
        public string ReportPurchaseOrder { get; set; }
        public string ReportMovementReport { get; set; }
        public string ReportEventLog { get; set; }
        public string ReportPriceDynamics { get; set; }
        public string ReportReceiptsSuppliers { get; set; }
        public string ReportConsumptionProducts { get; set; }
        public string ReportUsedComponents { get; set; }
        public string ReportApplicability { get; set; }
        public string ReportApplicabilityComponent { get; set; }
        public string ReportApplicabilityAssembly { get; set; }
        public string ReportRangeSupplies { get; set; }
        public string ReportComponentsCatalog { get; set; }
        public string ReportProductCosting { get; set; }
        public string ReportKitCosting { get; set; }
        public string ReportTaskList { get; set; }
        public string ReportPayments { get; set; }
        public string ReportInvoice { get; set; }
        public string ReportSupplyOrder { get; set; }
        public string ReportBarcode { get; set; }
        public string ReportGroups { get; set; }
        public string ReportSN { get; set; }
        public string ReportVedSpec { get; set; }
        public string ReportSpec { get; set; }
        public string ReportComponentCard { get; set; }
        public string ReportStockAssembly { get; set; }
        public string ReportProduction { get; set; }
        public string ReportShipment { get; set; }
        public string ReportTimeProduction { get; set; }
        public string ReportTimeSummary { get; set; }
        public string ReportProducts { get; set; }
        public string ReportRouteMap { get; set; }
        public string ReportOperationCard { get; set; }
        public string ReportProductionInvoice { get; set; }
        public string ReportCustomerOrder { get; set; }
        public string ReportCustomerOrderList { get; set; }
        public string ReportSupplyOrderItems { get; set; }
        public string ReportCustomerOrders { get; set; }
        public string ReportServiceOrder { get; set; }
        public string ReportProductionOrderLabel { get; set; }
        public string ReportInventoryList { get; set; }

        public string PathDB
        {
            get { return _PathDB; }
            set { _PathDB = value; }
        }
        
        public bool StoreEx
        {
            get { return _StoreEx; }
            set { _StoreEx = value; }
        }

        /// <summary>
        /// This percent is mirrored into glPriceProcent, which ClassComponentEx.SalePrice applies
        /// for the standard price method.
        /// </summary>
        public int PriceProcent
        {
            get { return _PriceProcent; }
            set { _PriceProcent = value; }
        }

        public int PriceMethod
        {
            get { return _PriceMethod; }
            set { _PriceMethod = value; }
        }
        
        public string DocColon
        {
            get { return _DocColon; }
            set { _DocColon = value; }
        }

        public string DocTop
        {
            get { return _DocTop; }
            set { _DocTop = value; }
        }

        public string DocBottom
        {
            get { return _DocBottom; }
            set { _DocBottom = value; }
        }

        public bool BannerShow
        {
            get { return _BannerShow; }
            set { _BannerShow = value; }
        }

        public bool GOST
        {
            get { return _GOST; }
            set { _GOST = value; }
        }
        
        public string SymbolCSV
        {
            get { return _SymbolCSV; }
            set { _SymbolCSV = value; }
        }

        public bool AutoNo
        {
            get { return _AutoNo; }
            set { _AutoNo = value; }
        }
      
        public bool StoreDefault
        {
            get { return _StoreDefault; }
            set { _StoreDefault = value; }
        }
        
        public bool BOMBody
        {
            get { return _BOMBody; }
            set { _BOMBody = value; }
        }
        
        /// <summary>
        /// These are the costing rates used by ClassPrintCa: PricePlate is multiplied by the
        /// board's PlateSize, and PriceDIP and PriceSMD by the counts of DIP and SMD soldering
        /// points.
        /// </summary>
        public float PricePlate
        {
            get { return _PricePlate; }
            set { _PricePlate = value; }
        }

        public float PriceDIP
        {
            get { return _PriceDIP; }
            set { _PriceDIP = value; }
        }

        public float PriceSMD
        {
            get { return _PriceSMD; }
            set { _PriceSMD = value; }
        }
        
        public ClassFKeys FKeys
        {
            get { return _FKeys; }
            set { _FKeys = value; }
        }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor and calls it for each object
        /// it deserializes. As a result, Create also runs these defaults and SetStatic before the
        /// file's values are read in.
        /// </summary>
        public ClassConfig()
        {
            // Save always writes to this file, while Load and SaveAs work with whatever path they
            // are given.
            _FileName = Application.StartupPath + "\\Comp.xml";
            _PathDB = Application.StartupPath + "\\Comp.mdb";
            _StoreEx = false;
            _PriceProcent = 0;
            _PriceMethod = 0;
            _DocColon = "";
            _DocTop = "";
            _DocBottom = "";
            _BannerShow = false;
            _GOST = false;
            _SymbolCSV = ";";
            _AutoNo = false;
            _PricePlate = 0;
            _PriceDIP = 0;
            _PriceSMD = 0;
            RowH = 22;
            RowW = 40;
            CompIDAuto = false;
            _FKeys = new ClassFKeys();
            ExportColNames = false;
            Adapter = 0;
            // Quantities show up to three decimals, and only when they are needed; prices always
            // show exactly two.
            QtyFormat = "0.###";
            PriceFormat = "0.00";
            MinValue = 0;
            Increment = 1;
            SymDel = "/";
            ADUsers = new List<string>();
            DBMS = DB_ACCESS;
            PassDB = "";
            SQLServer = "";
            SQLLogin = "";
            SQLPassword = "";
            SQLDB = "";
            MySQLServer = "";
            // These are the usual MySQL and PostgreSQL ports, kept as strings.
            MySQLPort = "3306";
            MySQLLogin = "";
            MySQLPassword = "";
            MySQLDB = "";
            PSQLServer = "";
            PSQLPort = "5432";
            PSQLLogin = "";
            PSQLPassword = "";
            PSQLDB = "";
            MailServer = "";
            MailLogin = "";
            MailPassword = "";
            MailFrom = "";
            // Each report setting starts empty. A new setting needs a default here and a copy line
            // in Load.
            ReportInvIn = "";
            ReportInvOut = "";
            ReportInvMove = "";
            ReportInvRestocking = "";
            ReportBOM = "";
            ReportStockSheet = "";
            ReportPurchaseOrder = "";
            ReportMovementReport = "";
            ReportEventLog = "";
            ReportPriceDynamics = "";
            ReportReceiptsSuppliers = "";
            ReportConsumptionProducts = "";
            ReportUsedComponents = "";
            ReportApplicability = "";
            ReportApplicabilityComponent = "";
            ReportApplicabilityAssembly = "";
            ReportRangeSupplies = "";
            ReportComponentsCatalog = "";
            ReportProductCosting = "";
            ReportKitCosting = "";
            ReportTaskList = "";
            ReportPayments = "";
            ReportInvoice = "";
            ReportSupplyOrder = "";
            ReportBarcode = "";
            ReportGroups = "";
            ReportSN = "";
            ReportVedSpec = "";
            ReportSpec = "";
            ReportComponentCard = "";
            ReportStockAssembly = "";
            ReportProduction = "";
            ReportShipment = "";
            ReportTimeProduction = "";
            ReportTimeSummary = "";
            ReportProducts = "";
            ReportRouteMap = "";
            ReportOperationCard = "";
            ReportProductionInvoice = "";
            ReportCustomerOrder = "";
            ReportCustomerOrderList = "";
            ReportSupplyOrderItems = "";
            ReportCustomerOrders = "";
            ReportServiceOrder = "";
            ReportProductionOrderLabel = "";
            ReportInventoryList = "";
            // SetStatic runs last so that the statics receive the defaults just set.
            SetStatic();
        }

        /// <summary>
        /// These are process-wide copies of seven settings. Being static, they are not written by
        /// XmlSerializer, and they change only when SetStatic runs. Any instance that calls
        /// SetStatic overwrites them, including the temporary one that Create builds.
        /// </summary>
        public static bool glStoreEx;
        public static int glPriceProcent;
        public static bool glStoreDefault;
        public static bool glBOMBody;
        public static int glRowH;
        public static int glRowW;
        public static bool glLog;

        /// <summary>
        /// Copies this instance's current values into the statics. The most recent caller wins,
        /// whichever instance it is.
        /// </summary>
        private void SetStatic()
        {
            glStoreEx = StoreEx;
            glPriceProcent = PriceProcent;
            glStoreDefault = StoreDefault;
            glBOMBody = BOMBody;
            glRowH = RowH;
            glRowW = RowW;
            glLog = Log;
        }

        /// <summary>
        /// Refreshes the statics even when writing fails, and returns whether SaveAs succeeded.
        /// </summary>
        public bool Save()
        {
            // Writes to the file chosen by the constructor, not to a path given to an earlier Load
            // or SaveAs.
            bool saved = SaveAs(_FileName);
            SetStatic();
            return saved;
        }

        /// <summary>
        /// Overwrites FileName with the XML of this instance. Any exception from opening,
        /// serializing or closing becomes false, and SaveAs on its own does not update the statics.
        /// </summary>
        public bool SaveAs(string FileName)
        {
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(ClassConfig));
                TextWriter textWriter = new StreamWriter(FileName);
                xmlSerializer.Serialize(textWriter, this);
                // Closing flushes the writer, so the file is complete only after this call.
                textWriter.Close();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false when the file does not exist. A file that is not valid XML for this type
        /// makes Deserialize throw; the exception passes out of Load, and no field of this instance
        /// has been changed yet.
        /// </summary>
        public bool Load(string FileName)
        {
            ClassConfig obj = ClassConfig.Create(FileName);
            if (obj == null)
                return false;
            // The loaded values are copied field by field. A setting missing from this list keeps
            // its current value here even though it was read from the file, so a new property must
            // be added both to the constructor and to this list.
            _PathDB = obj.PathDB;
            _StoreEx = obj.StoreEx;
            _PriceProcent = obj.PriceProcent;
            _PriceMethod = obj.PriceMethod;
            _DocColon = obj.DocColon;
            _DocTop = obj.DocTop;
            _DocBottom = obj.DocBottom;
            _BannerShow = obj.BannerShow;
            _GOST = obj.GOST;
            _SymbolCSV = obj.SymbolCSV;
            _AutoNo = obj.AutoNo;
            _StoreDefault = obj.StoreDefault;
            _BOMBody = obj.BOMBody;
            PricePlate = obj.PricePlate;
            PriceDIP = obj.PriceDIP;
            PriceSMD = obj.PriceSMD;
            StartupForm = obj.StartupForm;
            RowH = obj.RowH;
            RowW = obj.RowW;
            CompIDAuto = obj.CompIDAuto;
            // FKeys and ADUsers take over the loaded objects by reference. The temporary instance
            // is dropped when Load returns, so nothing else holds them.
            FKeys = obj.FKeys;
            ExportColNames = obj.ExportColNames;
            Adapter = obj.Adapter;
            Log = obj.Log;
            QtyFormat = obj.QtyFormat;
            PriceFormat = obj.PriceFormat;
            MinValue = obj.MinValue;
            Increment = obj.Increment;
            RecLimit = obj.RecLimit;
            NoPreviewImages = obj.NoPreviewImages;
            Scanner = obj.Scanner;
            UserLog = obj.UserLog;
            DateMonthDigit = obj.DateMonthDigit;
            SymDel = obj.SymDel;
            ReserveIssue = obj.ReserveIssue;
            ProdOrderDetail = obj.ProdOrderDetail;
            ProdOrderControl = obj.ProdOrderControl;
            ClientOrderDefaultPrice = obj.ClientOrderDefaultPrice;
            ADUsers = obj.ADUsers;
            DBMS = obj.DBMS;
            PassDB = obj.PassDB;
            SQLServer = obj.SQLServer;
            SQLCheck = obj.SQLCheck;
            SQLLogin = obj.SQLLogin;
            SQLPassword = obj.SQLPassword;
            SQLDB = obj.SQLDB;
            MySQLServer = obj.MySQLServer;
            MySQLPort = obj.MySQLPort;
            MySQLLogin = obj.MySQLLogin;
            MySQLPassword = obj.MySQLPassword;
            MySQLDB = obj.MySQLDB;
            PSQLServer = obj.PSQLServer;
            PSQLPort = obj.PSQLPort;
            PSQLLogin = obj.PSQLLogin;
            PSQLPassword = obj.PSQLPassword;
            PSQLDB = obj.PSQLDB;
            MailEnable = obj.MailEnable;
            MailServer = obj.MailServer;
            MailPort = obj.MailPort;
            MailSSL = obj.MailSSL;
            MailLogin = obj.MailLogin;
            MailPassword = obj.MailPassword;
            MailFrom = obj.MailFrom;
            MailRequestDocSave = obj.MailRequestDocSave;
            FlagColorProdOrder = obj.FlagColorProdOrder;
            ColorProdOrderFinished = obj.ColorProdOrderFinished;
            ColorProdOrderPartyFinished = obj.ColorProdOrderPartyFinished;
            ColorProdOrderNotFinished = obj.ColorProdOrderNotFinished;
            ColorProdOrderCanceled = obj.ColorProdOrderCanceled;
            FlagColorSuppOrder = obj.FlagColorSuppOrder;
            ColorSuppOrderReceived = obj.ColorSuppOrderReceived;
            ColorSuppOrderPartyReceived = obj.ColorSuppOrderPartyReceived;
            ColorSuppOrderNotReceived = obj.ColorSuppOrderNotReceived;
            FlagColorResAvailable = obj.FlagColorResAvailable;
            ColorResAvailable = obj.ColorResAvailable;
            ReportInvIn = obj.ReportInvIn;
            ReportInvOut = obj.ReportInvOut;
            ReportInvMove = obj.ReportInvMove;
            ReportInvRestocking = obj.ReportInvRestocking;
            ReportBOM = obj.ReportBOM;
            ReportStockSheet = obj.ReportStockSheet;
            ReportPurchaseOrder = obj.ReportPurchaseOrder;
            ReportMovementReport = obj.ReportMovementReport;
            ReportEventLog = obj.ReportEventLog;
            ReportPriceDynamics = obj.ReportPriceDynamics;
            ReportReceiptsSuppliers = obj.ReportReceiptsSuppliers;
            ReportConsumptionProducts = obj.ReportConsumptionProducts;
            ReportUsedComponents = obj.ReportUsedComponents;
            ReportApplicability = obj.ReportApplicability;
            ReportApplicabilityComponent = obj.ReportApplicabilityComponent;
            ReportApplicabilityAssembly = obj.ReportApplicabilityAssembly;
            ReportRangeSupplies = obj.ReportRangeSupplies;
            ReportComponentsCatalog = obj.ReportComponentsCatalog;
            ReportProductCosting = obj.ReportProductCosting;
            ReportKitCosting = obj.ReportKitCosting;
            ReportTaskList = obj.ReportTaskList;
            ReportPayments = obj.ReportPayments;
            ReportInvoice = obj.ReportInvoice;
            ReportSupplyOrder = obj.ReportSupplyOrder;
            ReportBarcode = obj.ReportBarcode;
            ReportGroups = obj.ReportGroups;
            ReportSN = obj.ReportSN;
            ReportVedSpec = obj.ReportVedSpec;
            ReportSpec = obj.ReportSpec;
            ReportComponentCard = obj.ReportComponentCard;
            ReportStockAssembly = obj.ReportStockAssembly;
            ReportProduction = obj.ReportProduction;
            ReportShipment = obj.ReportShipment;
            ReportTimeProduction = obj.ReportTimeProduction;
            ReportTimeSummary = obj.ReportTimeSummary;
            ReportProducts = obj.ReportProducts;
            ReportRouteMap = obj.ReportRouteMap;
            ReportOperationCard = obj.ReportOperationCard;
            ReportProductionInvoice = obj.ReportProductionInvoice;
            ReportCustomerOrder = obj.ReportCustomerOrder;
            ReportCustomerOrderList = obj.ReportCustomerOrderList;
            ReportSupplyOrderItems = obj.ReportSupplyOrderItems;
            ReportCustomerOrders = obj.ReportCustomerOrders;
            ReportServiceOrder = obj.ReportServiceOrder;
            ReportProductionOrderLabel = obj.ReportProductionOrderLabel;
            ReportInventoryList = obj.ReportInventoryList;
            // The statics are refreshed from the loaded values, replacing the defaults that the
            // constructor wrote while Create built its temporary instance.
            SetStatic();
            return true;
        }

        /// <summary>
        /// Returns null for a missing file. Otherwise it returns a new instance with the file's
        /// values laid over the constructor defaults, so settings absent from the XML keep those
        /// defaults.
        /// </summary>
        static public ClassConfig Create(string FileName)
        {
            if (!File.Exists(FileName))
                return null;
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(ClassConfig));
            TextReader textReader = new StreamReader(FileName);
            // Deserialize throws if the root element does not match ClassConfig, so the cast only
            // sees objects of this type.
            ClassConfig obj = (ClassConfig)(xmlSerializer.Deserialize(textReader));
            textReader.Close();
            return obj;
        }

    }
}
