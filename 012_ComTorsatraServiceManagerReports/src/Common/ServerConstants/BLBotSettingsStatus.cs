/*
 * Stores the bot online and locked statuses as BLBaseGUID values. They are built from two plain
 * ints the caller passes in, not from a transport object, so argument order matters: online comes
 * first.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
  public class BLBotSettingsStatus
  {
    private readonly BLBaseGUID online;
    private readonly BLBaseGUID locked;

    public BLBotSettingsStatus(int online, int locked)
    {
      this.online = new BLBaseGUID(0, online);
      this.locked = new BLBaseGUID(0, locked);
    }

    public BLBaseGUID Online { get { return online; } }
    public BLBaseGUID Locked { get { return locked; } }
  }
}
