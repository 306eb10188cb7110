/*
 * Stores one organization's account details: a name, INN, KPP, BIC, bank, CorrAcc and account
 * strings and a note, each cut to a fixed maximum length in its setter. The constructor sets both
 * integers to 0, every string to "" and Org to a new ClassProvider, so a fresh instance returns no
 * null. Clone uses MemberwiseClone, which copies fields shallowly, so the clone and the original
 * share one Org object.
 */
using System;
using System.Collections.Generic;

namespace Comp
{
    public class ClassAccount : ICloneable
    {
        private int _SN;
        /// <summary>
        /// ID 0 is the constructor's value; other classes in this document read ID 0 on a
        /// referenced object as "nothing set" and show an empty string.
        /// </summary>
        private int _ID;
        /// <summary>
        /// Never null after construction unless a caller assigns null, so code such as
        /// ClassContact.OrgName can read Org.ID without a check.
        /// </summary>
        private ClassProvider _Org;
        private string _Name;
        private string _INN;
        private string _KPP;
        private string _BIC;
        private string _Bank;
        private string _CorrAcc;
        private string _Account;
        private string _Note;
        
        public int SN
        {
            get { return _SN; }
            set { _SN = value; }
        }
        public int ID
        {
            get { return _ID;}
            set { _ID = value;}
        }
        public ClassProvider Org
        {
            get { return _Org;}
            set { _Org = value;}
        }
        public string Name
        {
            get { return _Name;}
            set 
            { 
                _Name = value;
                // A longer value keeps only its first 100 characters, because String.Remove(100)
                // drops everything from index 100 on; a 130-character name becomes characters
                // 0–99. A null value throws NullReferenceException here.
                if (_Name.Length > 100)
                    _Name = _Name.Remove(100);
            }
        }
        public string INN
        {
            get { return _INN;}
            set 
            { 
                _INN = value;
                // Same rule with a limit of 20: a 25-character INN keeps its first 20 characters.
                if (_INN.Length > 20)
                    _INN = _INN.Remove(20);
            }
        }
        public string KPP
        {
            get { return _KPP;}
            set 
            { 
                _KPP = value;
                // KPP has the smallest limit of this class, 10 characters.
                if (_KPP.Length > 10)
                    _KPP = _KPP.Remove(10);
            }
        }
        public string BIC
        {
            get { return _BIC;}
            set 
            { 
                _BIC = value;
                if (_BIC.Length > 20)
                    _BIC = _BIC.Remove(20);
            }
        }
        public string Bank
        {
            get { return _Bank;}
            set 
            { 
                _Bank = value;
                // Bank allows up to 50 characters.
                if (_Bank.Length > 50)
                    _Bank = _Bank.Remove(50);
            }
        }
        public string CorrAcc
        {
            get { return _CorrAcc;}
            set 
            { 
                _CorrAcc = value;
                if (_CorrAcc.Length > 20)
                    _CorrAcc = _CorrAcc.Remove(20);
            }
        }
        public string Account
        {
            get { return _Account;}
            set 
            { 
                _Account = value;
                if (_Account.Length > 20)
                    _Account = _Account.Remove(20);
            }
        }
        public string Note
        {
            get { return _Note;}
            set 
            { 
                _Note = value;
                if (_Note.Length > 100)
                    _Note = _Note.Remove(100);
            }
        }

        public ClassAccount()
        {
            _SN = 0;
            _ID = 0;
            _Org = new ClassProvider();
            _Name = "";
            _INN = "";
            _KPP = "";
            _BIC = "";
            _Bank = "";
            _CorrAcc = "";
            _Account = "";
            _Note = "";
        }

        public object Clone()
        {
            // Reference fields are copied, not duplicated, so changing Org's members through the
            // clone also changes them for the original.
            return MemberwiseClone();
        }
    }
}
