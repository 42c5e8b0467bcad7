/*
 * Supplies the base converter with a map from the two period kinds, hours and days, to the guids
 * held by the given ShowInactiveContestsPeriod. The base class does the lookup in both directions.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    using Common;
    using BizLogic;
    using System.Collections.Generic;
    using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

    /// <summary>
    /// Converts ShowInactiveContestsPeriodType enum to the corresponding guid and back.
    /// </summary>
    internal class ShowInactiveContestsPeriodTypeEnumConverter : GuidEnumConverter<ShowInactiveContestsPeriodType>
    {
        /// <summary>
        /// Only Hours and Days get entries, so both guids must already be set on the argument when
        /// this constructor runs.
        /// </summary>
        public ShowInactiveContestsPeriodTypeEnumConverter(ShowInactiveContestsPeriod showInactiveContestsPeriod)
            : base(new Dictionary<ShowInactiveContestsPeriodType, BLBaseGUID>
            {
                [ShowInactiveContestsPeriodType.Hours] = showInactiveContestsPeriod.Hours,
                [ShowInactiveContestsPeriodType.Days] = showInactiveContestsPeriod.Days
            })
        {
        }
    }
}
