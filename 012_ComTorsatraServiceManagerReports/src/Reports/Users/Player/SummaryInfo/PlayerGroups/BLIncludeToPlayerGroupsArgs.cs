/*
 * Holds the request to include players in player groups and turns it into its transport form. The
 * constructor stores the group GUIDs, the player GUIDs and two flags. CreateTransport later
 * converts both GUID collections with TLConverter.PrepareGUIDArray and copies the flags unchanged.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups;

internal class BLIncludeToPlayerGroupsArgs : ITransportable<TIncludeToPlayerGroupsArgs>
{
  /// <summary>
  /// The target groups; the collection is stored as given, so changes made to it before
  /// CreateTransport runs are carried over.
  /// </summary>
  private readonly ICollection<BLBaseGUID> groupGuids;
  private readonly bool includePermanently;
  private readonly bool performActions;
  private readonly ICollection<BLBaseGUID> playerGuids;

  public BLIncludeToPlayerGroupsArgs(ICollection<BLBaseGUID> groupGuids, bool includePermanently, bool performActions, ICollection<BLBaseGUID> playerGuids)
  {
    this.groupGuids = groupGuids;
    this.includePermanently = includePermanently;
    this.performActions = performActions;
    this.playerGuids = playerGuids;
  }

  /// <summary>
  /// Builds a new transport object on each call, so several calls give separate objects made from
  /// the same stored values.
  /// </summary>
  public TIncludeToPlayerGroupsArgs CreateTransport()
  {
    return new TIncludeToPlayerGroupsArgs
    {
      groupGuids = TLConverter.PrepareGUIDArray(groupGuids),
      includePermanently = includePermanently,
      performActions = performActions,
      playerGuids = TLConverter.PrepareGUIDArray(playerGuids)
    };
  }
}
