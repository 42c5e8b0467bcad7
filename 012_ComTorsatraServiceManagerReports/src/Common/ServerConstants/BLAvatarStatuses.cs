/*
 * Holds three avatar review statuses (approved, awaiting and rejected) as BLBaseGUID values built
 * from a transport object. The readonly backing fields are set only in the constructor, so an
 * instance never changes.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
  public class BLAvatarStatuses
  {
    private readonly BLBaseGUID approved;
    private readonly BLBaseGUID awaiting;
    private readonly BLBaseGUID rejected;

    public BLAvatarStatuses(TAvatarStatuses avatarStatuses)
    {
      approved = new BLBaseGUID(0, avatarStatuses.approved);
      awaiting = new BLBaseGUID(0, avatarStatuses.awaiting);
      rejected = new BLBaseGUID(0, avatarStatuses.rejected);
    }

    /// <summary>
    /// Each getter returns the same stored instance on every call, not a new one.
    /// </summary>
    public BLBaseGUID Approved
    {
      get { return approved; }
    }

    public BLBaseGUID Awaiting
    {
      get { return awaiting; }
    }

    public BLBaseGUID Rejected
    {
      get { return rejected; }
    }
  }
}
