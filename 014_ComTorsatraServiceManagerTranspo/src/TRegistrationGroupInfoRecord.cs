/*
 * One grouped registration count, with the grouping type id and value, payment system and an email
 * flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRegistrationGroupInfoRecord : TIdentifiableTransportObject
    {
        public bool emailSend;
        public TGuid groupBy;
        public string groupValue;
        public TGuid paymentSystem;
        public int totalNumber;
    }
}
