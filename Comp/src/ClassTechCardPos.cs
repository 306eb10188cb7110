/*
 * Describes one line of a routing card: product, position, operation, equipment, duration, work
 * content, path, number, document designation and Tpz. The duration is kept both as a float
 * (Duration) and a decimal (decDuration), and decDuration falls back to the float whenever its own
 * value is 0. The getters for operation and equipment codes and names return an empty string while
 * the referenced object has ID 0. The minute strings multiply hours by 60. XmlIgnore keeps the
 * object references, Tpz and decDuration out of XML.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Comp
{
    /// <summary>
    /// Класс строка маршрутной карты
    /// </summary>
    public class ClassTechCardPos
    {
        private Int32 _ID;
        private ClassProduct _Product;
        private Int32 _Position;
        private ClassOperation _Operation;
        private ClassRefEquipment _RefEquipment;
        /// <summary>
        /// Duration in hours, as a float; DurationMin multiplies it by 60.
        /// </summary>
        private float _Duration;
        private string _Content;
        private string _Path;
        private string _Num;
        private string _DocDes;
        private Decimal _Tpz;
        private Decimal _decDuration;

        public Int32 ID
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


        /// <summary>
        /// Product, Operation, RefEquipment, Tpz and decDuration all carry XmlIgnore.
        /// </summary>
        [XmlIgnore()]
        public ClassProduct Product
        {
            get
            {
                return _Product;
            }
            set
            {
                _Product = value;
            }
        }

        public Int32 Position
        {
            get
            {
                return _Position;
            }
            set
            {
                _Position = value;
            }
        }

        [XmlIgnore()]
        public ClassOperation Operation
        {
            get
            {
                return _Operation;
            }
            set
            {
                _Operation = value;
            }
        }

        [XmlIgnore()]
        public ClassRefEquipment RefEquipment
        {
            get
            {
                return _RefEquipment;
            }
            set
            {
                _RefEquipment = value;
            }
        }

        public float Duration
        {
            get
            {
                return _Duration;
            }
            set
            {
                _Duration = value;
            }
        }

        public string Content
        {
            get
            {
                return _Content;
            }
            set
            {
                _Content = value;
                // Content is cut to 255 characters on assignment.
                if (_Content.Length > 255)
                {
                    _Content = _Content.Remove(255);
                }
            }
        }

        public string Path
        {
            get
            {
                return _Path;
            }
            set
            {
                _Path = value;
                // Path is capped at 100 characters.
                if (_Path.Length > 100)
                {
                    _Path = _Path.Remove(100);
                }
            }
        }

        public string Num
        {
            get
            {
                return _Num;
            }
            set
            {
                _Num = value;
                // The operation number keeps at most 4 characters, so "00105" is stored as "0010".
                if (_Num.Length > 4)
                {
                    _Num = _Num.Remove(4);
                }
            }
        }

        public string DocDes
        {
            get
            {
                return _DocDes;
            }
            set
            {
                _DocDes = value;
                // DocDes is cut to 20 characters.
                if (_DocDes.Length > 20)
                {
                    _DocDes = _DocDes.Remove(20);
                }
            }
        }

        [XmlIgnore()]
        public Decimal Tpz
        {
            get
            {
                return _Tpz;
            }
            set
            {
                _Tpz = value;
            }
        }

        /// <summary>
        /// Длительность операции в часах, в формате "decimal"
        /// </summary>
        [XmlIgnore()]
        public Decimal decDuration
        {
            get
            {
                // 0 counts as "not set", so a stored decimal zero also falls back to the float:
                // with _decDuration 0 and _Duration 0.25, the result is 0.25.
                if (_decDuration != 0)
                {
                    return _decDuration;
                }
                // Converts the float to decimal, so any binary rounding in the float carries into
                // the result.
                return (decimal)_Duration;
            }
            set
            {
                _decDuration = value;
            }
        }

        public string OperationCode
        {
            get
            {
                // ID 0 means no operation is chosen; the equipment getters below use the same
                // check.
                if (_Operation.ID != 0)
                {
                    return _Operation.Code;
                }
                return "";
            }
        }

        public string OperationName
        {
            get
            {
                if (_Operation.ID != 0)
                {
                    return _Operation.Name;
                }
                return "";
            }
        }

        public string RefEquipmentCode
        {
            get
            {
                if (_RefEquipment.ID != 0)
                {
                    return _RefEquipment.Code;
                }
                return "";
            }
        }

        /// <summary>
        /// Оборудование или прибор
        /// </summary>
        /// <returns>строка</returns>
        public string RefEquipmentName
        {
            get
            {
                if (_RefEquipment.ID != 0)
                {
                    return _RefEquipment.Name;
                }
                return "";
            }
        }

        /// <summary>
        /// Длительность в минутах
        /// </summary>
        public string DurationMin
        {
            get
            {
                // Converts hours to minutes with one decimal place: 0.25 h gives "15.0". The
                // decimal separator follows the current culture.
                return (Duration * 60).ToString("0.0");
            }
        }

        /// <summary>
        /// Длительность в минутах для формата decimal
        /// </summary>
        public string decDurationMin
        {
            get
            {
                // Same conversion as DurationMin, but through decDuration, so it also shows the
                // float value when the decimal is 0.
                return (decDuration * 60).ToString("0.0");
            }
        }

        public ClassTechCardPos()
        {
            _ID = 0;
            _Product = new ClassProduct();
            _Position = 0;
            _Operation = new ClassOperation();
            _RefEquipment = new ClassRefEquipment();
            _Duration = 0;
            _Content = "";
            _Path = "";
            _Num = "";
            _DocDes = "";
            _Tpz = 0;
            // Both duration fields start at 0, so decDuration starts at 0 as well.
            _decDuration = 0;
        }
    }
}
