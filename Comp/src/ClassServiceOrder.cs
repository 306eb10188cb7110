/*
 * Represents a service order: a number, order, planned and actual dates, a partner, a person, a
 * state, a note, a store, a contact and a list of photos. The static GetStateName maps each eState
 * value to a label translated by ClassLoc.S, and StateName applies it to the current state. The
 * display getters return "" when the referenced object has ID 0 rather than reading its fields.
 * The constructor dates the order today in the Created state with an empty photo list, and Clone
 * copies shallowly, so a clone shares the partner, person, store, contact and the photo list
 * itself.
 */
using System;
using System.Collections.Generic;

namespace Comp
{
    public class ClassServiceOrder : ICloneable
    {
        /// <summary>
        /// Values run from 0 to 5, and GetStateName has one case for each.
        /// </summary>
        public enum eState
        {
            Unknown = 0,
            Created = 1,
            Active = 2,
            Ready = 3,
            Finished = 4,
            Diagnostics = 5
        }

        private int _ID;
        private int _SN;
        private string _Num;
        private DateTime _DateOrder;
        /// <summary>
        /// DatePlan and DateFact are nullable; the constructor sets both to null, meaning no date
        /// is entered yet.
        /// </summary>
        private DateTime? _DatePlan;
        private DateTime? _DateFact;
        private ClassProvider _Partner;
        private ClassPerson _Person;
        private eState _State;
        private string _Note;
        private ClassStore _Store;
        private ClassContact _Contact;
        private ClassList<ClassPhoto> _Photos;

        /// <summary>
        /// Returns a fixed 5, not computed from eState, whose members span 0 through 5.
        /// </summary>
        public static int GetStatesCount()
        {
            return 5;
        }

        public static string GetStateName(eState iState)
        {
            switch (iState)
            {
                case eState.Unknown: return ClassLoc.S("Нет данных");
                case eState.Created: return ClassLoc.S("Создан");
                case eState.Active: return ClassLoc.S("В работе");
                case eState.Ready: return ClassLoc.S("Готов");
                case eState.Finished: return ClassLoc.S("Завершен");
                case eState.Diagnostics: return ClassLoc.S("Диагностика");
                // Any integer cast to eState outside 0–5 falls here and yields an empty label.
                default: return "";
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
            get { return _Num; }
            set 
            { 
                _Num = value;
                // The order number is limited to 20 characters; a null value throws at the Length
                // check.
                if (_Num.Length > 20)
                    _Num = _Num.Remove(20);
            }
        }
        public DateTime DateOrder
        {
            get { return _DateOrder; }
            set { _DateOrder = value; }
        }
        public DateTime? DatePlan
        {
            get { return _DatePlan; }
            set { _DatePlan = value; }
        }
        public DateTime? DateFact
        {
            get { return _DateFact; }
            set { _DateFact = value; }
        }
        public ClassProvider Partner
        {
            get { return _Partner; }
            set { _Partner = value; }
        }
        public ClassPerson Person
        {
            get { return _Person; }
            set { _Person = value; }
        }
        public eState State
        {
            get { return _State; }
            set { _State = value; }
        }
        public string Note
        {
            get { return _Note; }
            set 
            {
                _Note = value;
                if (_Note.Length > 100)
                    _Note = _Note.Remove(100);
            }
        }
        public ClassStore Store
        {
            get { return _Store; }
            set { _Store = value; }
        }
        public ClassContact Contact
        {
            get { return _Contact; }
            set { _Contact = value; }
        }
        public ClassList<ClassPhoto> Photos
        {
            get { return _Photos; }
            set { _Photos = value; }
        }

        public string PartnerName
        {
            get
            {
                if (_Partner.ID == 0)
                    return "";
                return _Partner.Name;
            }
        }
        public string ContactName
        {
            get
            {
                if (_Contact.ID == 0)
                    return "";
                return _Contact.Name;
            }
        }
        public string ContactPhone
        {
            get
            {
                if (_Contact.ID == 0)
                    return "";
                return _Contact.Phone;
            }
        }

        public string StateName
        {
            get
            {
                return GetStateName(_State);
            }
        }

        public string FullName
        {
            get
            {
                // Joins three parts with single spaces, e.g. Num "A-12" gives "A-12", the ClassLoc
                // text for id 121001, then the order date in the current culture's short date
                // pattern.
                return _Num + " " + ClassLoc.S(121001) + " " + _DateOrder.ToShortDateString();
            }
        }
        public string PersonFIO
        {
            get
            {
                if (_Person.ID == 0)
                    return "";
                return _Person.FIO;
            }
        }
        public string StoreName
        {
            get
            {
                if (_Store.ID == 0)
                    return "";
                return _Store.FullName;
            }
        }

        public string PositionsList
        {
            get { return ""; }
        }
        public int PhotosCount
        {
            // Reads the list held right now, so it follows any list later assigned through Photos.
            get { return _Photos.Count; }
        }

        public ClassServiceOrder()
        {
            _SN = 0;
            _ID = 0;
            _Num = "";
            // .Date drops the time of day, so a new order is dated at local midnight of the day it
            // was created.
            _DateOrder = DateTime.Now.Date;
            _DatePlan = null;
            _DateFact = null;
            _Partner = new ClassProvider();
            _Person = new ClassPerson();
            // New orders start as Created, not as Unknown, which is the enum's zero value.
            _State = eState.Created;
            _Note = "";
            _Store = new ClassStore();
            _Contact = new ClassContact();
            _Photos = new ClassList<ClassPhoto>();
        }

        public object Clone()
        {
            // The clone and the original hold the same ClassList of photos, so adding a photo
            // through one also shows it in the other.
            return this.MemberwiseClone();
        }
    }
}
