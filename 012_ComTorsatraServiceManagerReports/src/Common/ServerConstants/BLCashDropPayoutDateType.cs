/*
 * Exposes four cash-drop payout date types from the transport object (immediate, manual, nearest
 * weekday and next day) as BLBaseGUID properties fixed at construction.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
  public class BLCashDropPayoutDateType
  {
    public BLCashDropPayoutDateType(TCashDropPayoutDateType transport)
    {
      // The transport fields read here are camelCase, so their names differ in case from the
      // property names.
      Immediate = new BLBaseGUID(0, transport.immediate);
      Manual = new BLBaseGUID(0, transport.manual);
      NearestWeekday = new BLBaseGUID(0, transport.nearestWeekday);
      NextDay = new BLBaseGUID(0, transport.nextDay);
    }

    public BLBaseGUID Immediate { get; }
    public BLBaseGUID Manual { get; }
    public BLBaseGUID NearestWeekday { get; }
    public BLBaseGUID NextDay { get; }
  }
}
