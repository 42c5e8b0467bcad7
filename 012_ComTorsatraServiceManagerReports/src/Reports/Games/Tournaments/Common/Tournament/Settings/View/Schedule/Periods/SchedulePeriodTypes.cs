/*
 * Lists how often a tournament schedule repeats. Each member has a resource key and a number equal
 * to its own value.
 */
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Periods
{
    /// <summary>
    /// Values 5 and 6 are not declared, since Periodical jumps to 7. Casting 5 or 6 to this type
    /// gives a value with no named member, and Enum.IsDefined returns false for it.
    /// </summary>
    public enum SchedulePeriodTypes
    {
        [EnumDescription("Common_SchedulePeriodTypes_Once", 0)]
        Once = 0,
        [EnumDescription("Common_SchedulePeriodTypes_Hourly", 1)]
        Hourly = 1,
        [EnumDescription("Common_SchedulePeriodTypes_Daily", 2)]
        Daily = 2,
        [EnumDescription("Common_SchedulePeriodTypes_Weekly", 3)]
        Weekly = 3,
        [EnumDescription("Common_SchedulePeriodTypes_Monthly", 4)]
        Monthly = 4,
        [EnumDescription("Common_SchedulePeriodTypes_Periodical", 7)]
        Periodical = 7,
    }
}
