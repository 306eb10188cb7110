/*
 * Records one measurement entry: which reference measure it is, a number cut to 10 characters, an
 * optional date and the workplace. MeasureName and PlaceName read the names straight from the
 * linked objects, which the constructor creates empty so they are not null on a new instance.
 */
using System;
using System.Collections.Generic;

namespace Comp
{
    public class ClassMeasure
    {
        private int _SN;
        private int _ID;
        private ClassRefMeasure _RefMeasure;
        private string _Num;
        private DateTime? _DT;
        private ClassWorkplace _Place;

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

        public ClassRefMeasure RefMeasure
        {
            get { return _RefMeasure; }
            set { _RefMeasure = value; }
        }

        public string Num
        {
            get
            {
                return _Num;
            }
            // A null value fails on the Length check; longer values keep their first 10
            // characters.
            set
            {
                _Num = value;
                if (_Num.Length > 10)
                {
                    _Num = _Num.Remove(10);
                }
            }
        }

        public DateTime? DT
        {
            get { return _DT; }
            set { _DT = value; }
        }

        public ClassWorkplace Place
        {
            get { return _Place; }
            set { _Place = value; }
        }

        public string MeasureName
        {
            get { return _RefMeasure.Name; }
        }

        public string PlaceName
        {
            get { return _Place.Name; }
        }

        /// <summary>
        /// The number and date are left unset, so Num starts as null and DT has no value until each
        /// is assigned.
        /// </summary>
        public ClassMeasure()
        {
            _SN = 0;
            _ID = 0;
            _RefMeasure = new ClassRefMeasure();
            _Place = new ClassWorkplace();
        }
    }
}
