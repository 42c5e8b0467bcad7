/*
 * Holds a weekly recurring schedule as a list of ISO day-of-week numbers plus a repeat interval in
 * weeks. It is created either from the server's weekly schedule type constant or from a
 * TWeeklySchedule transport. CreateTransport writes it back to a transport and lets the base
 * InitTransport fill the shared fields. FormatPeriodicity turns it into text such as "every 2
 * weeks on Mon–Wed, Fri", and leaves the day list out when all seven days are chosen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NodaTime.Extensions;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule
{
    internal class BLWeeklySchedule : BLBasePeriodicalSchedule
    {
        /// <summary>
        /// Compared with the selected-day count to tell whether every day is selected.
        /// </summary>
        private const int DAY_IN_WEEK_COUNT = 7;

        /// <summary>
        /// DaysOfWeek stays null with this constructor, so it must be set before CreateTransport or
        /// FormatPeriodicity is called.
        /// </summary>
        public BLWeeklySchedule(IServer server) :
            base(SessionDataCache.Instance[server].Constants.ScheduleTypes.Weekly)
        {
        }

        public BLWeeklySchedule(TWeeklySchedule transport) :
            base(transport)
        {
            DaysOfWeek = transport.daysOfWeek.ToList();
            EveryWeeks = transport.everyWeeks;
        }

        /// <summary>
        /// Values are cast to NodaTime.IsoDayOfWeek, so 1 is Monday and 7 is Sunday.
        /// </summary>
        public IReadOnlyList<int> DaysOfWeek { get; set; }

        public int EveryWeeks { get; set; }

        public override TBaseSchedule CreateTransport()
        {
            TWeeklySchedule transport = new TWeeklySchedule
            {
                daysOfWeek = DaysOfWeek.ToArray(),
                everyWeeks = EveryWeeks
            };
            // Runs after the weekly fields are set so that the base class can fill in the fields
            // it shares with other schedule types.
            InitTransport(transport);
            return transport;
        }

        protected override string FormatPeriodicity()
        {
            // EveryWeeks 1 gives "every week"; 3 gives "every 3 weeks".
            string everyWeeks = (EveryWeeks == 1) ? "every week" : $"every {EveryWeeks} weeks";
            if (DaysOfWeek.Count == DAY_IN_WEEK_COUNT)
            {
                return everyWeeks;
            }
            string daysOfWeek = FormatDaysOfWeek();
            return $"{everyWeeks} on {daysOfWeek}";
        }

        private string FormatDaysOfWeek()
        {
            // A single day uses the full invariant name, so [3] gives "Wednesday".
            if (DaysOfWeek.Count == 1)
            {
                int isoDayOfWeek = DaysOfWeek.Single();
                return System.Globalization.DateTimeFormatInfo.InvariantInfo.GetDayName(((NodaTime.IsoDayOfWeek)isoDayOfWeek).ToDayOfWeek());
            }

            // Sorting first lets each group's first and last entries serve as the ends of a range
            // below.
            var weekNumberGroups =
                DaysOfWeek
                    .OrderBy(day => day)
                    .GroupConsecutive()
                    .Select(group => group.ToList())
                    .ToList();

            List<string> items = new List<string>();
            foreach (var weekNumberGroup in weekNumberGroups)
            {
                // Groups of one or two days are listed one by one, longer groups become a range;
                // groups [1,2,3] and [5,6] give "Mon–Wed, Fri, Sat".
                if (weekNumberGroup.Count < 3)
                {
                    foreach (var weekNumber in weekNumberGroup)
                    {
                        items.Add(GetWeekDayShortName(weekNumber));
                    }
                }
                else
                {
                    const char SEPARATOR = '–';
                    string start = GetWeekDayShortName(weekNumberGroup.First());
                    string end = GetWeekDayShortName(weekNumberGroup.Last());
                    items.Add($"{start}{SEPARATOR}{end}");
                }
            }
            return string.Join(", ", items);
        }

        private static string GetWeekDayShortName(int isoDay)
        {
            // Returns the abbreviated invariant-culture name, so 1 gives "Mon".
            return System.Globalization.DateTimeFormatInfo.InvariantInfo.GetAbbreviatedDayName(((NodaTime.IsoDayOfWeek)isoDay).ToDayOfWeek());
        }
    }
}
