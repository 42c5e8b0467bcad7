/*
 * Extension that turns one transport drop-history record into a DropHistory. The UTC date is
 * shifted into the given time zone, and the status GUID is mapped to DropStatus with the server's
 * cached constants. Prizes stays null when the transport carries none.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Schedule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards;
using Com.Torsatra.ServiceManager.TransportLayer;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.DropsInfo.Transport {
  internal static class DropHistoryTransportConverter {
    public static DropHistory Create(this TDropHistory transport, DateTimeZone dateTimeZone, IServer server) {
      // A new status converter is built on every call from the constants cached for this server.
      var dropStatusConverter = new DropStatusEnumConverter(SessionDataCache.Instance[server].Constants.DropStatusIds);
      var dropStatus = TLConverter.GetBaseGUID(transport.status);
      return new DropHistory {
        Date = dateTimeZone.FromUtc(TLConverter.GetDateTime(transport.date)),
        Players = transport.players,
        Prizes = transport.prizes != null ? new ContestTotalPaid(transport.prizes, server) : null,
        Status = dropStatusConverter.CreateEnum(dropStatus)
      };
    }
  }
}
