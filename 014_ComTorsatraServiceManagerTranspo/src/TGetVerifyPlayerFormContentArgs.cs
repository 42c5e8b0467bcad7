/*
 * Arguments naming a player, a document date that can be null and a returnPrevious flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TGetVerifyPlayerFormContentArgs : TBaseTransportObject
    {
        public System.DateTime? docDate;
        public TGuid player;
        public bool returnPrevious;
    }
}
