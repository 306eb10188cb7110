/*
 * Holds one contract record: its number, start date and optional end date, a partner, a state, a
 * note, an account string, a list of bills and a file path. String setters cut over-long values to
 * a fixed length. Several read-only properties build display text from the stored fields, such as
 * the partner name, the localized state label and a semicolon-joined list of bill numbers. The
 * constructor gives every reference field a non-null starting value, so these properties can be
 * read on a new instance, and Clone makes a shallow copy.
 */
using System;
using System.Collections.Generic;

namespace Comp
{
    public class ClassContract : ICloneable
    {
        /// <summary>
        /// Contract states. GetStateName gives Unknown an empty label, and GetStatesCount does not
        /// count it.
        /// </summary>
        public enum eState
        {
            Unknown,
            Signed,
            Completed
        };

        private int _ID;
        private int _SN;
        private string _Num;
        private DateTime _Data;
        private DateTime? _DataEnd;
        private ClassProvider _Partner;
        private eState _State;
        private string _Note;
        private string _Account;
        private List<ClassBill> _Bills;
        private string _Path;

        /// <summary>
        /// Returns 2, the count of the named states Signed and Completed; Unknown is not counted.
        /// </summary>
        public static int GetStatesCount()
        {
            return 2;
        }

        /// <summary>
        /// Maps a state to its localized label through ClassLoc.S. Unknown and any value outside
        /// the enum fall to the default branch and give an empty string.
        /// </summary>
        public static string GetStateName(eState iState)
        {
            switch (iState)
            {
                case eState.Signed:
                    return ClassLoc.S("Подписан");
                case eState.Completed:
                    return ClassLoc.S("Исполнен");
                default:
                    return "";
            }
        }

        public int SN
        {
            get { return _SN; }
            set { _SN = value; }
        }

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public string Num
        {
            get
            {
                return _Num;
            }
            // The value must not be null, since its Length is read. Anything over 60 characters
            // keeps only its first 60, so a 75-character number is stored as its first 60.
            set
            {
                _Num = value;
                if (_Num.Length > 60)
                {
                    _Num = _Num.Remove(60);
                }
            }
        }

        public DateTime Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        public DateTime? DataEnd
        {
            get { return _DataEnd; }
            set { _DataEnd = value; }
        }

        public ClassProvider Partner
        {
            get { return _Partner; }
            set { _Partner = value; }
        }

        public eState State
        {
            get { return _State; }
            set { _State = value; }
        }

        public string Note
        {
            get
            {
                return _Note;
            }
            // Same rule as Num with a limit of 100 characters; a null value fails on the Length
            // check.
            set
            {
                _Note = value;
                if (_Note.Length > 100)
                {
                    _Note = _Note.Remove(100);
                }
            }
        }

        public string Account
        {
            get
            {
                return _Account;
            }
            // Same rule with a limit of 20 characters.
            set
            {
                _Account = value;
                if (_Account.Length > 20)
                {
                    _Account = _Account.Remove(20);
                }
            }
        }

        public List<ClassBill> Bills
        {
            get { return _Bills; }
            set { _Bills = value; }
        }

        public string Path
        {
            get
            {
                return _Path;
            }
            // Same rule with a limit of 255 characters.
            set
            {
                _Path = value;
                if (_Path.Length > 255)
                {
                    _Path = _Path.Remove(255);
                }
            }
        }

        /// <summary>
        /// A partner ID of 0 is read as no partner and gives an empty string; otherwise the
        /// partner's Name is returned.
        /// </summary>
        public string PartnerName
        {
            get
            {
                if (_Partner.ID == 0)
                {
                    return "";
                }
                return _Partner.Name;
            }
        }

        public string StateName
        {
            get { return GetStateName(_State); }
        }

        /// <summary>
        /// Joins the number, a label looked up by ClassLoc.S and the start date in short date
        /// format, separated by spaces.
        /// </summary>
        public string FullName
        {
            get { return _Num + " " + ClassLoc.S(121001, "") + " " + _Data.ToShortDateString(); }
        }

        /// <summary>
        /// Joins the bill numbers with semicolons and no trailing separator. Bills numbered A1 and
        /// B2 give "A1;B2", and an empty list gives an empty string.
        /// </summary>
        public string BillsInfo
        {
            get
            {
                string s = "";
                foreach (ClassBill i in _Bills)
                {
                    if (s != "")
                    {
                        s = s + ";";
                    }
                    s = s + i.Num;
                }

                return s;
            }
        }

        /// <summary>
        /// The start date defaults to today with the time cut off, the state defaults to Signed,
        /// and the end date defaults to none.
        /// </summary>
        public ClassContract()
        {
            _SN = 0;
            _ID = 0;
            _Num = "";
            _Data = DateTime.Now.Date;
            _DataEnd = null;
            _Partner = new ClassProvider();
            _State = eState.Signed;
            _Note = "";
            _Account = "";
            _Bills = new List<ClassBill>();
            _Path = "";
        }

        /// <summary>
        /// MemberwiseClone is shallow: the copy shares the same Partner object and the same Bills
        /// list with the original, so adding a bill to one shows in both.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
