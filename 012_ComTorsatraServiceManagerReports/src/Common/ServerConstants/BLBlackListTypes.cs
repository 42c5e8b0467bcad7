/*
 * Sorts blacklist types from a transport object into two parts. The country type is exposed on its
 * own, while address, email, full name and phone go into a private list that IsPlayerGroup checks
 * against.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Common.ServerConstants
{
  public class BLBlackListTypes
  {
    private readonly BLBaseGUID country;
    private readonly ICollection<BLBaseGUID> playerGroup = new List<BLBaseGUID>();

    public BLBlackListTypes(TBlackListTypes transport)
    {
      country = new BLBaseGUID(0, transport.COUNTRY);

      playerGroup.Add(new BLBaseGUID(0, transport.ADDRESS));
      playerGroup.Add(new BLBaseGUID(0, transport.EMAIL));
      playerGroup.Add(new BLBaseGUID(0, transport.FULLNAME));
      playerGroup.Add(new BLBaseGUID(0, transport.PHONE));
    }

    public BLBaseGUID Country
    {
      get { return country; }
    }

    /// <summary>
    /// Relies on the list's Contains, so the result depends on BLBaseGUID equality. A separately
    /// built value matches only if BLBaseGUID compares by content rather than by reference.
    /// </summary>
    public bool IsPlayerGroup(BLBaseGUID type)
    {
      return playerGroup.Contains(type);
    }
  }
}
