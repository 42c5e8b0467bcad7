/*
 * Works out what changed between the edited list of player groups and the initial groups keyed by
 * GUID. All the diffing happens in the constructor, which stores the deleted GUIDs, the new or
 * changed groups and the recheck flag. CreateTransport only packs these results into the transport
 * object.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.ManageGroups
{
  internal class BLSetPlayerGroupsArgs : ITransportable<TSetPlayerGroupsArgs>
  {
    private readonly ICollection<BLBaseGUID> deletedGroupIds;
    private readonly ICollection<BLPlayerGroupUpdate> newAndChangedGroups;
    private readonly bool recheckPlayerGroups;

    /// <summary>
    /// Example: the initial groups are {G1:"A", G2:"B"} and the edited list is ["A" with no GUID,
    /// "C" with no GUID]. "A" takes G1 by name, matches, and is sent only if Equals finds a
    /// difference. "C" is new and is sent. G2 is never matched and is reported as deleted.
    /// </summary>
    public BLSetPlayerGroupsArgs(
      ICollection<BLPlayerGroupUpdate> playerGroups,
      IDictionary<BLBaseGUID, BLPlayerGroupUpdate> initialPlayerGroups,
      bool recheckPlayerGroups)
    {
      this.recheckPlayerGroups = recheckPlayerGroups;
      this.deletedGroupIds = new List<BLBaseGUID>();
      this.newAndChangedGroups = new List<BLPlayerGroupUpdate>();
      IDictionary<BLBaseGUID, BLPlayerGroupUpdate> matchedGroups = new Dictionary<BLBaseGUID, BLPlayerGroupUpdate>();
      foreach (BLPlayerGroupUpdate playerGroup in playerGroups)
      {
        // A group with no GUID takes the GUID of the initial group with the same name, unless an
        // edited group already holds it. The caller's object is changed in place. SingleOrDefault
        // throws if two initial groups share the name.
        if (playerGroup.Guid == null)
        {
          BLPlayerGroupUpdate groupUpdate = initialPlayerGroups.Values.SingleOrDefault(initialPlayerGroup => initialPlayerGroup.Name == playerGroup.Name);
          if (groupUpdate != null && !playerGroups.Select(group => group.Guid).Contains(groupUpdate.Guid))
            playerGroup.Guid = groupUpdate.Guid;
        }
        if (playerGroup.Guid != null && initialPlayerGroups.ContainsKey(playerGroup.Guid))
        {
          // Add throws if two edited groups carry the same GUID.
          matchedGroups.Add(playerGroup.Guid, playerGroup);
          BLPlayerGroupUpdate initialPlayerGroup = initialPlayerGroups[playerGroup.Guid];
          // Matched groups equal to their initial state are left out of the payload.
          if (!playerGroup.Equals(initialPlayerGroup))
            this.newAndChangedGroups.Add(playerGroup);
        }
        else
          this.newAndChangedGroups.Add(playerGroup);
      }
      // Every initial GUID that no edited group claimed is reported as deleted.
      foreach (BLBaseGUID key in initialPlayerGroups.Keys)
      {
        if (!matchedGroups.ContainsKey(key))
          this.deletedGroupIds.Add(key);
      }
    }

    public TSetPlayerGroupsArgs CreateTransport()
    {
      return new TSetPlayerGroupsArgs()
      {
        deletedGroupIds = TLConverter.PrepareGUIDArray(this.deletedGroupIds),
        newAndChangedGroups = TLConverter.PrepareBizObjectListToTransportArray<TPlayerGroupUpdate, BLPlayerGroupUpdate>(this.newAndChangedGroups),
        recheckPlayerGroups = this.recheckPlayerGroups
      };
    }
  }
}
