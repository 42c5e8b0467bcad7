/*
 * Bonus reward subclass whose only added field is a TPlayerGroupName group.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TIncludeToGroupBonusReward : TBonusReward
	{
		public TPlayerGroupName group;
	}
}
