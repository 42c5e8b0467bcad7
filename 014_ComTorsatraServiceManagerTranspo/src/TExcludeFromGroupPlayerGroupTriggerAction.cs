/*
 * Player group trigger action naming the group to exclude players from.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TExcludeFromGroupPlayerGroupTriggerAction : TPlayerGroupTriggerAction
    {
        public TPlayerGroupName group;
    }
}
