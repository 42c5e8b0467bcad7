/*
 * Converts contest schedules between transport and model form in both directions, using the
 * server's cached schedule period ids to map the period type between GUID and enum. Dates and
 * times pass through TLConverter helpers. The end of the activity period is adjusted by DateUtils
 * on each side, with GetHoursAndMinutesTimeSpan on the way in and ExtendsTimeSpan on the way out,
 * and a missing end stays null in both directions.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;
using System;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Transport
{
  internal static class ContestScheduleTransportConverter
  {
    public static ContestSchedule Create(this TContestSchedule transport, IServer server)
    {
      ContestSchedule result = new ContestSchedule(new ContestSchedulePeriodEnumConverter(SessionDataCache.Instance[server].Constants.LeaderboardSchedulePeriodIds).CreateEnum(TLConverterBase.GetBaseGUID(transport.type)))
      {
        // The timezone object must be present, since its id is read without a null check.
        TimeZoneId = transport.timezone.id,
        StartDate = TLConverter.GetDateTimeNullable(transport.startDate),
        FinishDate = TLConverter.GetDateTimeNullable(transport.finishDate),
        ActivityPeriodFrom = TLConverter.GetTimeSpan(transport.activityPeriodFrom),
        ActivityPeriodTo = transport.activityPeriodTo == null ? (TimeSpan?)null : DateUtils.GetHoursAndMinutesTimeSpan(TLConverter.GetTimeSpan(transport.activityPeriodTo))
      };
      // PeriodsCount is assigned after the initializer, once the schedule is built with its period
      // type.
      result.PeriodsCount = transport.periodsCount;
      return result;
    }
    public static TContestSchedule Create(this ContestSchedule schedule, IServer server)
    {
      // Constants are read once and used for the period type mapping.
      ServerConstants.BLConstants constants = SessionDataCache.Instance[server].Constants;
      TContestSchedule result = new TContestSchedule
      {
        type = TLConverter.PrepareGuid(new ContestSchedulePeriodEnumConverter(constants.LeaderboardSchedulePeriodIds).CreateId(schedule.Type)),
        timezone = new TTimezone { id = schedule.TimeZoneId },
        startDate = TLConverter.PrepareLocalDateTime(schedule.StartDate),
        finishDate = TLConverter.PrepareLocalDateTime(schedule.FinishDate),
        activityPeriodFrom = TLConverter.PrepareLocalTime(schedule.ActivityPeriodFrom),
        activityPeriodTo = schedule.ActivityPeriodTo == null ? null : TLConverter.PrepareLocalTime(DateUtils.ExtendsTimeSpan(schedule.ActivityPeriodTo.Value))
      };
      return result;
    }
  }
}
