/*
 * Extends TBonusReward with one player group name object.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TExcludeFromGroupBonusReward : TBonusReward
    {
        public TPlayerGroupName group;
    }
}
