/*
 * Batch group edit: ids to delete, new or changed groups, and a recheck flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetPlayerGroupsArgs : TBaseTransportObject
    {
        public TGuid[] deletedGroupIds;
        public TPlayerGroupUpdate[] newAndChangedGroups;
        public bool recheckPlayerGroups;
    }
}
