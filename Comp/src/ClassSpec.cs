/*
 * Holds one row of a specification report: section code and name, format, position, designation,
 * name, note, quantity, unit and price. The "s" string properties format the quantity, price and
 * amount, and return an empty string when the value is missing. Qty and Price use FormMain.Conf
 * for their formats, while Amount always uses two decimals. SourceID, SpecPos and Price carry
 * XmlIgnore. XmlSerializer also skips the get-only properties, so only the plain read/write text
 * fields and Qty are written to XML.
 */
using System;
using System.Data.SqlClient;
using System.Xml.Serialization;

namespace Comp
{
    /// <summary>
    /// Класс строки спецификации для отчета
    /// </summary>
    public class ClassSpec
    {
        // Разделы спецификации (SectionCode) в порядке вывода
        public const int secDocument = 1;
        public const int secComplex = 2;
        public const int secAssembly = 3;
        public const int secDetail = 4;
        public const int secStandard = 5;
        public const int secOther = 6;
        public const int secMaterial = 7;

        private Int32 _SectionCode;
        private string _SectionName;
        private string _Format;
        private string _Pos;
        private string _Des;
        private string _Name;
        private string _Note;
        /// <summary>
        /// Nullable so that a row without a quantity, such as a section heading, shows a blank cell
        /// instead of 0.
        /// </summary>
        private Decimal? _Qty;
        private string _sUnit;
        private Int32 _SourceID;
        private ClassSpecPos _SpecPos;
        /// <summary>
        /// Nullable for the same reason as Qty; it is never set in the constructor, so it starts as
        /// null.
        /// </summary>
        private Decimal? _Price;

        public Int32 SectionCode
        {
            get
            {
                return _SectionCode;
            }
            set
            {
                _SectionCode = value;
            }
        }

        public string SectionName
        {
            get
            {
                return _SectionName;
            }
            set
            {
                _SectionName = value;
            }
        }

        public string Format
        {
            get
            {
                return _Format;
            }
            set
            {
                _Format = value;
            }
        }

        public string Pos
        {
            get
            {
                return _Pos;
            }
            set
            {
                _Pos = value;
            }
        }

        public string Des
        {
            get
            {
                return _Des;
            }
            set
            {
                _Des = value;
            }
        }

        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }

        public Decimal? Qty
        {
            get
            {
                return _Qty;
            }
            set
            {
                _Qty = value;
            }
        }

        public string Note
        {
            get
            {
                return _Note;
            }
            set
            {
                _Note = value;
            }
        }

        public string sUnit
        {
            get
            {
                return _sUnit;
            }
            set
            {
                _sUnit = value;
            }
        }

        /// <summary>
        /// XmlIgnore keeps SourceID, SpecPos and Price out of XML output.
        /// </summary>
        [XmlIgnore]
        public Int32 SourceID
        {
            get
            {
                return _SourceID;
            }
            set
            {
                _SourceID = value;
            }
        }

        [XmlIgnore]
        public ClassSpecPos SpecPos
        {
            get
            {
                return _SpecPos;
            }
            set
            {
                _SpecPos = value;
            }
        }



        [XmlIgnore]
        public Decimal? Price
        {
            get
            {
                return _Price;
            }
            set
            {
                _Price = value;
            }
        }

        public string sQty
        {
            get
            {
                if (!_Qty.HasValue)
                {
                    return "";
                }
                // The number format comes from the program configuration
                // (FormMain.Conf.QtyFormat).
                return _Qty.Value.ToString(FormMain.Conf.QtyFormat);
            }
        }

        public string sPrice
        {
            get
            {
                if (!_Price.HasValue)
                {
                    return "";
                }
                // Uses FormMain.Conf.PriceFormat, which is a separate setting from the quantity
                // format.
                return _Price.Value.ToString(FormMain.Conf.PriceFormat);
            }
        }

        public Decimal? Amount
        {
            get
            {
                // An amount exists only when both parts are present: Qty 3 and Price 1.50 give
                // 4.50, and either one being null gives null.
                if (_Qty.HasValue && _Price.HasValue)
                {
                    return _Qty.Value * _Price.Value;
                }
                return null;
            }
        }

        public string sAmount
        {
            get
            {
                if (!Amount.HasValue)
                {
                    return "";
                }
                // A fixed two-decimal format, "0.00", rather than the configured price format.
                return Amount.Value.ToString("0.00");
            }
        }

        public ClassSpec()
        {
            _SectionCode = 0;
            _SectionName = "";
            _Format = "";
            _Pos = "";
            _Des = "";
            _Name = "";
            _Note = "";
            _sUnit = "";
            _SourceID = 0;
            // SpecPos starts as a blank object rather than null; _Qty and _Price are left at null.
            _SpecPos = new ClassSpecPos();
        }
    }
}
