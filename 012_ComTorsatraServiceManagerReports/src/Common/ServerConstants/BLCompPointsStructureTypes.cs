/*
 * Turns three plain integers, supplied by the caller rather than read from a transport object,
 * into BLBaseGUID values with first argument 0, then only stores and returns them.
 */
using Com.Torsatra.ServiceManager.TransportLayer;
using BLBaseGUID = Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

public class BLCompPointsStructureTypes {
  private readonly BLBaseGUID betSum;
  private readonly BLBaseGUID pokerRake;
  private readonly BLBaseGUID roundSum;

  /// <summary>
  /// Parameter order matters: swapping two int arguments still compiles but silently mislabels both
  /// values.
  /// </summary>
  public BLCompPointsStructureTypes( int betSum,
                                     int pokerRake,
                                     int roundSum ) {
    this.betSum = new( 0,
                       betSum );

    this.pokerRake = new( 0,
                          pokerRake );

    this.roundSum = new( 0,
                         roundSum );
  }

  public BLBaseGUID BetSum => betSum;

  public BLBaseGUID PokerRake => pokerRake;

  public BLBaseGUID RoundSum => roundSum;
}
