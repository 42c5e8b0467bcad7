/*
 * Builds the table that links the six schedule period values to their server GUIDs and passes it
 * to GuidEnumConverter.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    internal class ContestSchedulePeriodEnumConverter : GuidEnumConverter<ContestSchedulePeriod>
    {
        /// <summary>
        /// The GUIDs come from the server's constants; the schedule descriptor calls CreateId on
        /// this converter to look up the period name.
        /// </summary>
        public ContestSchedulePeriodEnumConverter(ContestSchedulePeriodIds contestSchedulePeriodIds) :
            base(new Dictionary<ContestSchedulePeriod, BLBaseGUID>
            {
                {ContestSchedulePeriod.Daily, contestSchedulePeriodIds.Daily},
                {ContestSchedulePeriod.Monthly, contestSchedulePeriodIds.Monthly},
                {ContestSchedulePeriod.Weekly, contestSchedulePeriodIds.Weekly},
                {ContestSchedulePeriod.Yearly, contestSchedulePeriodIds.Yearly},
                {ContestSchedulePeriod.Hourly, contestSchedulePeriodIds.Hourly},
                {ContestSchedulePeriod.OnlyOnce, contestSchedulePeriodIds.OnlyOnce}
            })
        {
        }
    }
}
