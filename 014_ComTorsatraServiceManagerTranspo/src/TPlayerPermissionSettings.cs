/*
 * One permission node: a name, parent guid, default value, allowed and denied group lists, and a
 * conflict resolving flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerPermissionSettings : TIdentifiableTransportObject
    {
        public TPlayerGroupName[] allowedGroups;
        public bool conflictResolving;
        public bool defaultValue;
        public TPlayerGroupName[] deniedGroups;
        public string name;
        public TGuid parentGuid;
    }
}
