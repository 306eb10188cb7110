/*
 * Holds a holiday record made of an integer ID and a date, and tests whether a given date falls on
 * any holiday in a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Comp
{
    public class ClassHoliday
    {
        private int _ID;
        private DateTime _Data;

        public int ID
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

        public DateTime Data
        {
            get
            {
                return _Data;
            }

            set
            {
                _Data = value;
            }
        }

        public ClassHoliday()
        {
            _ID = 0;
            // Defaults to today's date with the time part stripped.
            _Data = DateTime.Now.Date;
        }

        public static bool IsHoliday(List<ClassHoliday> Holidays, DateTime DT)
        {
            // Compares day and month only, ignoring the year, so a holiday stored as 1 Jan 2020
            // also matches 1 Jan 2025; a null list throws.
            if (Holidays.FirstOrDefault(x => x.Data.Day == DT.Day && x.Data.Month == DT.Month) != null)
            {
                return true;
            }
            return false;
        }
    }
}
