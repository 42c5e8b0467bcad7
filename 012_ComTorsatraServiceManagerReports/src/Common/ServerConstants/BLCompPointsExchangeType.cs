/*
 * Wraps the three comp-point exchange type numbers from the transport TCompPointsExchangeType in
 * BLBaseGUID values, each with a fixed first argument of 0. The values are held in readonly fields
 * set once in the constructor and returned by expression-bodied getters.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
using BLBaseGUID = Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

public class BLCompPointsExchangeType {
  private readonly BLBaseGUID freeCash;
  private readonly BLBaseGUID tournamentBuyIn;
  private readonly BLBaseGUID withdrawRestrictedCash;

  /// <summary>
  /// No member is optional; all three fields are read unconditionally.
  /// </summary>
  public BLCompPointsExchangeType( TCompPointsExchangeType compPointsExchangeType ) {
    freeCash = new( 0,
                    compPointsExchangeType.freeCash );

    tournamentBuyIn = new( 0,
                           compPointsExchangeType.tournamentBuyIn );

    withdrawRestrictedCash = new( 0,
                                  compPointsExchangeType.withdrawRestrictedCash );
  }

  public BLBaseGUID FreeCash => freeCash;

  public BLBaseGUID TournamentBuyIn => tournamentBuyIn;

  public BLBaseGUID WithdrawRestrictedCash => withdrawRestrictedCash;
}
