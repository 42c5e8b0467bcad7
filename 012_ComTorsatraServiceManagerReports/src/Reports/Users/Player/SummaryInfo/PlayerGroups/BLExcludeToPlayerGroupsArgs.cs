/*
 * Holds the request to exclude players from player groups and turns it into its transport form.
 * The constructor stores the group GUIDs, the player GUIDs and two flags. CreateTransport later
 * converts both GUID collections with TLConverter.PrepareGUIDArray and copies the flags unchanged.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups;

internal class BLExcludeToPlayerGroupsArgs : ITransportable<TExcludeToPlayerGroupsArgs>
{
  /// <summary>
  /// The groups the players are excluded from; the collection is stored as given, so changes made
  /// to it before CreateTransport runs are carried over.
  /// </summary>
  private readonly ICollection<BLBaseGUID> groupGuids;
  private readonly bool excludePermanently;
  private readonly bool performActions;
  private readonly ICollection<BLBaseGUID> playerGuids;

  public BLExcludeToPlayerGroupsArgs(ICollection<BLBaseGUID> groupGuids, bool excludePermanently, bool performActions, ICollection<BLBaseGUID> playerGuids)
  {
    this.groupGuids = groupGuids;
    this.excludePermanently = excludePermanently;
    this.performActions = performActions;
    this.playerGuids = playerGuids;
  }

  /// <summary>
  /// Builds a new transport object on each call, so several calls give separate objects made from
  /// the same stored values.
  /// </summary>
  public TExcludeToPlayerGroupsArgs CreateTransport()
  {
    return new TExcludeToPlayerGroupsArgs
    {
      groupGuids = TLConverter.PrepareGUIDArray(groupGuids),
      excludePermanently = excludePermanently,
      performActions = performActions,
      playerGuids = TLConverter.PrepareGUIDArray(playerGuids)
    };
  }
}
