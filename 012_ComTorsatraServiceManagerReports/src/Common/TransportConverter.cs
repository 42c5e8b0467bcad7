/*
 * Converts a transport coarsening config into AccCoarseningConfig, mapping its date and period
 * unit.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Common
{
    internal static class TransportConverter
   {
        /// <summary>
        /// A null granularity unit becomes DatePeriod.NoDateInterval; otherwise the unit is mapped
        /// through a DatePeriodEnumConverter built from the supplied period ids. The date goes
        /// through TLConverterBase.GetDateTime and the period count is copied unchanged.
        /// </summary>
        public static AccCoarseningConfig Create(this TAccCoarseningConfig config, DatePeriodIds datePeriodIds)
        {
            var datePeriodEnumConverter = new DatePeriodEnumConverter(datePeriodIds);
            var coarseningDate = BizLogic.TLConverterBase.GetDateTime(config.coarseningDate);
            var granularityPeriodUnit = config.granularityPeriodUnit == null ? DatePeriod.NoDateInterval : datePeriodEnumConverter.CreateEnum(config.granularityPeriodUnit);
            return new AccCoarseningConfig(coarseningDate, config.granularityPeriod, granularityPeriodUnit);
        }
    }
}
