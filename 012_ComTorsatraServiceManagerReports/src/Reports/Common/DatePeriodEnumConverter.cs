/*
 * Maps each DatePeriod value to the server's period id, with Empty mapped to the empty id. The
 * table is built from the id set passed to the constructor, so each converter follows the ids it
 * was given.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common;

internal class DatePeriodEnumConverter(ServerConstants.DatePeriodIds periodIds) : GuidEnumConverter<DatePeriod>(new Dictionary<DatePeriod, BLBaseGUID>
{
    [DatePeriod.Empty] = BLBaseGUID.EmptyGuid,
    [DatePeriod.Minute] = periodIds.Minutely,
    [DatePeriod.Hour] = periodIds.Hourly,
    [DatePeriod.Day] = periodIds.Daily,
    [DatePeriod.Week] = periodIds.Weekly,
    [DatePeriod.Month] = periodIds.Monthly,
    [DatePeriod.MonthOf31Days] = periodIds.MonthOf31Days,
    [DatePeriod.Quarter] = periodIds.Quarterly,
    [DatePeriod.Year] = periodIds.Yearly,
    [DatePeriod.Era] = periodIds.Era
});
