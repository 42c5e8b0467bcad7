/*
 * Maps four ban error codes from the transport object into get-only BLBaseGUID properties.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
  public class BLBanErrors
  {
    public BLBanErrors(TBanErrors errors)
    {
      Created = new BLBaseGUID(0, errors.CREATED);
      // Property names shorten the transport names: TookPlace reads PLAYER_TOOK_PLACE, TableClosed
      // reads TABLE_IS_CLOSED and TournamentFinished reads TOURNAMENT_IS_FINISHED.
      TookPlace = new BLBaseGUID(0, errors.PLAYER_TOOK_PLACE);
      TableClosed = new BLBaseGUID(0, errors.TABLE_IS_CLOSED);
      TournamentFinished = new BLBaseGUID(0, errors.TOURNAMENT_IS_FINISHED);
    }

    public BLBaseGUID Created { get; }
    public BLBaseGUID TookPlace { get; }
    public BLBaseGUID TableClosed { get; }
    public BLBaseGUID TournamentFinished { get; }
  }
}
