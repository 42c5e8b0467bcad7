/*
 * Exposes the active, canceled and executed ban statuses as BLBaseGUID values. Each is built once
 * from the transport object in the constructor, with 0 as its first argument.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
  public class BLBanStatuses
  {
    public BLBanStatuses(TBanStatuses statuses)
    {
      Active = new BLBaseGUID(0, statuses.ACTIVE);
      Canceled = new BLBaseGUID(0, statuses.CANCELED);
      Executed = new BLBaseGUID(0, statuses.EXECUTED);
    }

    public BLBaseGUID Active { get; }
    public BLBaseGUID Canceled { get; }
    public BLBaseGUID Executed { get; }
  }
}
