/*
 * Turns the transport object's three ban kinds (table ban, tournament ban and tournament kick)
 * into get-only BLBaseGUID properties, each set once when the instance is constructed.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
  public class BLBanTypes
  {
    public BLBanTypes(TBanTypes types)
    {
      BanOnTable = new BLBaseGUID(0, types.BAN_ON_TABLE);
      BanInTournament = new BLBaseGUID(0, types.BAN_IN_TOURNAMENT);
      KickFromTournament = new BLBaseGUID(0, types.KICK_FROM_TOURNAMENT);
    }

    public BLBaseGUID BanOnTable { get; }
    public BLBaseGUID BanInTournament { get; }
    public BLBaseGUID KickFromTournament { get; }
  }
}
