/*
 * Usage rewards holding a single flat TBonusReward array named bonuses.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPromoUsageBonusRewardsList : TPromoUsageBonusRewards
	{
		public TBonusReward[]           bonuses;
	}
}
