/*
 * Maps a day-of-month type to a zero-based week index: First gives 0, Second 1, Third 2 and Fourth
 * 3.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.CaptionData;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule
{
    internal static class TournamentSheduleHelper
    {
        public static int GetWeekNumberByType(TypeDayOfMonth? typeDayOfMonthId)
        {
            if (typeDayOfMonthId != null)
                switch (typeDayOfMonthId.GetValueOrDefault())
                {
                    case TypeDayOfMonth.First:
                        return 0;
                    case TypeDayOfMonth.Second:
                        return 1;
                    case TypeDayOfMonth.Third:
                        return 2;
                    case TypeDayOfMonth.Fourth:
                        return 3;
                }
            // Null, Last and any other value give -1.
            return -1;
        }
    }
}
