/*
 * Player group trigger action naming an email template by guid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TNotificationPlayerGroupTriggerAction : TPlayerGroupTriggerAction
    {
        public TGuid emailTemplateGuid;
    }
}
