/*
 * Converts five chat accessibility levels from the transport object (all, forbidden, in-play,
 * registered and seating) into get-only BLBaseGUID properties.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
  public class BLChatAccessibilities
  {
    /// <summary>
    /// Each property is assigned once here. Get-only auto-properties cannot be set anywhere else,
    /// so an instance never changes.
    /// </summary>
    public BLChatAccessibilities(TChatAccessibilities chatAccessibilities)
    {
      All = new BLBaseGUID(0, chatAccessibilities.ALL);
      Forbidden = new BLBaseGUID(0, chatAccessibilities.FORBIDDEN);
      InPlay = new BLBaseGUID(0, chatAccessibilities.IN_PLAY);
      Registered = new BLBaseGUID(0, chatAccessibilities.REGISTERED);
      Seating = new BLBaseGUID(0, chatAccessibilities.SEATING);
    }

    public BLBaseGUID All { get; }
    public BLBaseGUID Forbidden { get; }
    public BLBaseGUID InPlay { get; }
    public BLBaseGUID Registered { get; }
    public BLBaseGUID Seating { get; }
  }
}
