/*
 * Pairs a letter template id with the player group to mail.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSendMailByPlayerGroupArgs : TBaseTransportObject
    {
        public TGuid letterTemplate;
        public TGuid playerGroup;
    }
}
