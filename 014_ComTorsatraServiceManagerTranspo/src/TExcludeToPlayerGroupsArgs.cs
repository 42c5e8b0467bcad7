/*
 * Arguments to exclude players from groups, with flags for permanent exclusion and for performing
 * actions.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TExcludeToPlayerGroupsArgs : TBaseTransportObject
    {
        public bool excludePermanently;
        public TGuid[] groupGuids;
        public bool performActions;
        public TGuid[] playerGuids;
    }
}
