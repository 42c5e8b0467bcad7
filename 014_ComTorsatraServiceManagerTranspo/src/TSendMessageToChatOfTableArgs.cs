/*
 * One message string plus the array of table ids it targets.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSendMessageToChatOfTableArgs : TBaseTransportObject
    {
        public string message;
        public TGuid[] tables;
    }
}
