/*
 * Holds the license holder, email, date and key as public read/write properties that XmlSerializer
 * can read and write.
 */
using System;
using System.Xml.Serialization;

namespace Torlafen
{
    public class ClassLicense
    {
        private string _Holder;
        public string Holder { 
            get { return _Holder; } 
            set { _Holder = value; } 
        }

        private string _Email;
        public string Email
        {
            get { return _Email; }
            set { _Email = value; }
        }

        private DateTime _Date;
        /// <summary>
        /// The "date" data type writes only the calendar date, with no time part.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime Date
        {
            get { return _Date; }
            set { _Date = value; }
        }

        private string _Key;
        public string Key {
            get { return _Key; }
            set { _Key = value; }
        }

        /// <summary>
        /// Starts with empty strings and DateTime.MinValue, so unset fields are never null.
        /// </summary>
        public ClassLicense()
        {
            _Holder = "";
            _Email = "";
            _Date = DateTime.MinValue;
            _Key = "";
        }
    }
}
