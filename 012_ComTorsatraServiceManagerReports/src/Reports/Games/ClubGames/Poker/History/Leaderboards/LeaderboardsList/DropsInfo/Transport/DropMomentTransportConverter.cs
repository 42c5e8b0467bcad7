/*
 * Extension that turns one transport drop moment into a DropMoment: it copies the piece index and
 * maps the status GUID to DropStatus with a converter built from the server's cached constants.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.DropsInfo.Transport {
  internal static class DropMomentTransportConverter {
    public static DropMoment Create(this TDropMoment transport, IServer server) {
      var dropStatusConverter = new DropStatusEnumConverter(SessionDataCache.Instance[server].Constants.DropStatusIds);
      var status = TLConverter.GetBaseGUID(transport.status);
      return new DropMoment {
        Piece = transport.piece,
        Status = dropStatusConverter.CreateEnum(status)
      };
    }
  }
}
