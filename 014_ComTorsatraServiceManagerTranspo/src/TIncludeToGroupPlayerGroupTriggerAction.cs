/*
 * Player group trigger action naming the group to include players in.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TIncludeToGroupPlayerGroupTriggerAction : TPlayerGroupTriggerAction
    {
        public TPlayerGroupName group;
    }
}
