/*
 * Describes one action type with a display name, a full name and two flags, aggressive and exit.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class THandHistoryActionTypeConfig : TIdentifiableTransportObject
    {
        public bool aggressive;
        public string displayName;
        public bool exit;
        public string fullName;
    }
}
