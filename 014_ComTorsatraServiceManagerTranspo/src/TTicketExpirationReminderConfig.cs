/*
 * Reminder timing as a period count plus a unit id, and the email template to send.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTicketExpirationReminderConfig : TBaseTransportObject
    {
        public int period;
        public TGuid periodUnit;
        public TNamedEmailTemplate template;
    }
}
