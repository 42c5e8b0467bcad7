/*
 * Holds days of the week without repeats, in the order given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.BizLogic.WeekDay
{
    public class WeekDays
    {
        private readonly List<DayOfWeek> daysOfWeek;

        public WeekDays()
        {
            daysOfWeek = new List<DayOfWeek>();
        }

        public WeekDays(IReadOnlyList<DayOfWeek> daysOfWeek) : this()
        {
            SetDaysOfWeek(daysOfWeek);
        }

        /// <summary>
        /// Returns a copy, so changing the result does not change this object.
        /// </summary>
        public IReadOnlyList<DayOfWeek> DaysOfWeek => daysOfWeek.ToList();

        public void SetDaysOfWeek(IReadOnlyList<DayOfWeek> daysOfWeek)
        {
            // Clearing happens before the checks, so a rejected argument leaves the list empty.
            this.daysOfWeek.Clear();

            if (daysOfWeek == null)
            {
                throw new ArgumentNullException(nameof(daysOfWeek));
            }

            // Duplicates are found by count: Monday, Monday gives one distinct value against two
            // entries and throws; an empty list is accepted.
            if (daysOfWeek.Distinct().Count() != daysOfWeek.Count)
            {
                throw new TorsatraException("daysOfWeek cant contain duplicates");
            }

            this.daysOfWeek.AddRange(daysOfWeek);
        }
    }
}
