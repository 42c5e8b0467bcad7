/*
 * Arguments to include players in groups, mirroring TExcludeToPlayerGroupsArgs with
 * includePermanently in place of excludePermanently.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TIncludeToPlayerGroupsArgs : TBaseTransportObject
    {
        public TGuid[] groupGuids;
        public bool includePermanently;
        public bool performActions;
        public TGuid[] playerGuids;
    }
}
