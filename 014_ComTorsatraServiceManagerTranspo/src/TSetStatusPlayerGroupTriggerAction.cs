/*
 * A trigger action that carries the player status id to set.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TSetStatusPlayerGroupTriggerAction : TPlayerGroupTriggerAction
    {
        public TGuid playerStatus;
    }
}
