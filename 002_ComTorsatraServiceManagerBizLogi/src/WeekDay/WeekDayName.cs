/*
 * Immutable pairing of a DayOfWeek with its full and short display names.
 */
using System;

namespace Com.Torsatra.ServiceManager.BizLogic.WeekDay
{
    public class WeekDayName
    {
        public WeekDayName(DayOfWeek dayOfWeek, string name, string shortName)
        {
            DayOfWeek = dayOfWeek;
            Name = name;
            ShortName = shortName;
        }

        public DayOfWeek DayOfWeek { get; }
        public string Name { get; }
        public string ShortName { get; }
    }
}
