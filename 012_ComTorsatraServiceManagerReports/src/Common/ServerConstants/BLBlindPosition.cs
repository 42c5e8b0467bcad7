/*
 * Holds two blind-position values from the transport object, small/big and button, as get-only
 * BLBaseGUID properties fixed at construction.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
  public class BLBlindPosition
  {
    public BLBlindPosition(TBlindPositions transport)
    {
      SmallBig = new BLBaseGUID(0, transport.SMALL_BIG);
      Button = new BLBaseGUID(0, transport.BUTTON);
    }

    public BLBaseGUID SmallBig { get; }
    public BLBaseGUID Button { get; }
  }
}
