using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace Comp
{
    /// <summary>
    /// Settings persisted as XML next to the executable; public properties with getters and setters
    /// are what XmlSerializer writes and reads back.
    /// </summary>
    public class ClassConfig
    {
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

        protected string _FileName;

        public int StartupForm { get; set; }

        public int RowH { get; set; }
        public int RowW { get; set; }

        public bool CompIDAuto { get; set; }
        public bool ExportColNames { get; set; }
        public int Adapter { get; set; }
        // Подробный протокол (ClassLog.WriteEx)
        public bool Log { get; set; }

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

        public ClassConfig()
        {
            // Settings file and database both default to the application folder, so a fresh
            // install works without a saved file.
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
            SetStatic();
        }

        /// <summary>
        /// Static copies let code without a ClassConfig instance read these settings; they only
        /// change when SetStatic runs, so a property set without Save or Load leaves them stale.
        /// </summary>
        public static bool glStoreEx;
        public static int glPriceProcent;
        public static bool glStoreDefault;
        public static bool glBOMBody;
        public static int glRowH;
        public static int glRowW;
        public static bool glLog;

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
        /// Refreshes the statics even when writing fails, because the SaveAs result is ignored and
        /// true is always returned.
        /// </summary>
        public bool Save()
        {
            SaveAs(_FileName);
            SetStatic();
            return true;
        }

        /// <summary>
        /// Any I/O or serialization error is swallowed and reported as false; the writer is not
        /// closed on that path.
        /// </summary>
        public bool SaveAs(string FileName)
        {
            try
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(ClassConfig));
                TextWriter textWriter = new StreamWriter(FileName);
                xmlSerializer.Serialize(textWriter, this);
                textWriter.Close();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deserializes into a separate object and copies every field across, since XmlSerializer
        /// cannot fill an existing instance. A property added to the class must also be copied here
        /// or it will not survive a reload.
        /// </summary>
        public bool Load(string FileName)
        {
            ClassConfig obj = ClassConfig.Create(FileName);
            // Missing file leaves the current values untouched.
            if (obj == null)
                return false;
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
            FKeys = obj.FKeys;
            ExportColNames = obj.ExportColNames;
            Adapter = obj.Adapter;
            Log = obj.Log;
            SetStatic();
            return true;
        }

        /// <summary>
        /// Returns null only when the file is absent; a malformed file throws from Deserialize
        /// rather than returning null.
        /// </summary>
        static public ClassConfig Create(string FileName)
        {
            if (!File.Exists(FileName))
                return null;
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(ClassConfig));
            TextReader textReader = new StreamReader(FileName);
            ClassConfig obj = (ClassConfig)(xmlSerializer.Deserialize(textReader));
            textReader.Close();
            return obj;
        }

    }
}
