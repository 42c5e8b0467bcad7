/*
 * Builds a DropsView from a transport drops view in the constructor and exposes the result through
 * the DropsView property. The contest schedule is converted first because its time zone is used to
 * shift every UTC date: contest start and finish, period start and finish, and each history
 * entry's date. Contest status comes from server constants, and its display name comes from a
 * dictionary lookup. History and moments are converted with their own extensions.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.DropsInfo.Transport {
  internal class DropsViewTransportConverter {
    public DropsViewTransportConverter(TDropsView transport, IServer server) => DropsView = Create(transport, server);

    public DropsView DropsView { get; }

    private static DropsView Create(TDropsView transport, IServer server) {
      var contestStatusConverter = new ContestStatusEnumConverter(SessionDataCache.Instance[server].Constants.ContestStatuses);
      var schedule = ContestScheduleTransportConverter.Create(transport.schedule, server);
      var dateTimeZone = schedule.DateTimeZone;
      // Only the dates are shifted into the contest time zone; counts, the jackpot amount and the
      // settings drop number are copied as sent.
      var dropsView = new DropsView {
        ActiveJackpot = transport.activeJackpot,
        ContestFinish = dateTimeZone.FromUtc(TLConverter.GetDateTime(transport.contestFinish)),
        ContestId = TLConverter.GetBaseGUID(transport.contestGuid),
        ContestName = transport.contestName,
        ContestSchedule = schedule,
        ContestStart = dateTimeZone.FromUtc(TLConverter.GetDateTime(transport.contestStart)),
        ContestStatus = contestStatusConverter.CreateEnum(TLConverter.GetBaseGUID(transport.contestStatus)),
        ContestStatusName = TLConverter.GetDictionaryValueByKey("DYID_CONTEST_STATUS", transport.contestStatus, server),
        JackpotAmount = TLConverter.GetMoneyNullable(transport.jackpotAmount),
        LeftDrops = transport.leftDrops,
        MissedDrops = transport.missedDrops,
        PaidDrops = transport.paidDrops,
        PeriodFinish = dateTimeZone.FromUtc(TLConverter.GetDateTime(transport.periodFinish)),
        PeriodStart = dateTimeZone.FromUtc(TLConverter.GetDateTime(transport.periodStart)),
        Pieces = transport.pieces,
        SettingsDropsNumber = transport.settingsPrizeDropsNumber
      };
      // When history or moments are null, the DropsView keeps its empty lists instead of failing;
      // ToList runs the lazy Select once before its items are copied in.
      if (transport.history != null) {
        var history = transport.history.Select(item => item.Create(dateTimeZone, server));
        dropsView.SetHistory(history.ToList());
      }
      if (transport.moments != null) {
        var moments = transport.moments.Select(moment => moment.Create(server));
        dropsView.SetMoments(moments.ToList());
      }
      return dropsView;
    }
  }
}
