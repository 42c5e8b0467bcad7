/*
 * Turns three transport arrays of group names into sorted, read-only lists of BLPlayerGroupName:
 * the groups a player is simply included in, permanently included in and permanently excluded
 * from. It also builds GroupIds, the distinct GUIDs of every group the player belongs to through
 * either kind of inclusion. Permanent exclusions are left out of GroupIds.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups;

internal class BLPlayerGroupsInfo
{
  public BLPlayerGroupsInfo(TPlayerGroupName[] tSimplyIncludedInGroups, TPlayerGroupName[] tPermanentlyIncludedInGroups, TPlayerGroupName[] tPermanentlyExcludedFromGroups,
    IServer server)
  {
    SimplyIncludedInGroups = GetPlayerGroups(tSimplyIncludedInGroups, server);
    PermanentlyIncludedInGroups = GetPlayerGroups(tPermanentlyIncludedInGroups, server);
    PermanentlyExcludedFromGroups = GetPlayerGroups(tPermanentlyExcludedFromGroups, server);
    // This must run after the two inclusion lists are assigned, because GetGroupIds reads those
    // properties.
    GroupIds = GetGroupIds();
  }

  public IReadOnlyList<BLBaseGUID> GroupIds { get; }

  public IReadOnlyList<BLPlayerGroupName> SimplyIncludedInGroups { get; }

  public IReadOnlyList<BLPlayerGroupName> PermanentlyIncludedInGroups { get; }

  public IReadOnlyList<BLPlayerGroupName> PermanentlyExcludedFromGroups { get; }

  /// <summary>
  /// A null array gives an empty list rather than null. The result is sorted with
  /// BLPlayerGroupName's default ordering before it is wrapped read-only.
  /// </summary>
  private static IReadOnlyList<BLPlayerGroupName> GetPlayerGroups(TPlayerGroupName[] tSimplyIncludedInGroups, IServer server)
  {
    List<BLPlayerGroupName> result = tSimplyIncludedInGroups != null
      ? tSimplyIncludedInGroups.Select(group => new BLPlayerGroupName(group, server)).ToList()
      : new List<BLPlayerGroupName>();
    result.Sort();
    return result.AsReadOnly();
  }

  private static IEnumerable<BLBaseGUID> GetGroupIds(IReadOnlyList<BLPlayerGroupName> groups)
  {
    return groups.Select(group => group.Guid);
  }

  /// <summary>
  /// Simple inclusions come first, then permanent ones. Distinct keeps the first occurrence of each
  /// GUID, compared with BLBaseGUID's default equality. Example: simply {A,B}, permanently {B,C}
  /// gives [A,B,C].
  /// </summary>
  private IReadOnlyList<BLBaseGUID> GetGroupIds()
  {
    List<BLBaseGUID> result = new List<BLBaseGUID>();
    result.AddRange(GetGroupIds(SimplyIncludedInGroups));
    result.AddRange(GetGroupIds(PermanentlyIncludedInGroups));
    return result.Distinct().ToList().AsReadOnly();
  }
}
