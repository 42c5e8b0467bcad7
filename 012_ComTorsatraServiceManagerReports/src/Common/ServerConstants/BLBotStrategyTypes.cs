/*
 * Wraps the single goldjackpot bot strategy type from the transport object in a BLBaseGUID, kept
 * in a readonly field and returned unchanged.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
  public class BLBotStrategyTypes
  {
    private readonly BLBaseGUID goldjackpot;

    public BLBotStrategyTypes(TBotStrategyTypes strategyTypes)
    {
      goldjackpot = new BLBaseGUID(0, strategyTypes.goldjackpot);
    }

    public BLBaseGUID Goldjackpot { get { return goldjackpot; } }
  }
}
