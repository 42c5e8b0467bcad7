/*
 * Bit flags for time units from Second to Month, plus cumulative presets; for example
 * MinuteHourDay is Minute|Hour|Day, value 2+4+8 = 14.
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.Periods
{
    [Flags]
    internal enum PeriodType
    {
        Second = 1 << 0,
        Minute = 1 << 1,
        Hour = 1 << 2,
        Day = 1 << 3,
        Week = 1 << 4,
        Month = 1 << 5,

        SecondMinute = Second | Minute,
        MinuteHour = Minute | Hour,
        MinuteHourDay = Day | MinuteHour,
        MinuteHourDayWeek = MinuteHourDay | Week,
        MinuteHourDayWeekMonth = MinuteHourDayWeek | Month
    }
}
