/*
 * Usage rewards split into referredBonuses and referrerBonuses TBonusReward arrays.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TP2pPromoUsageBonusRewards : TPromoUsageBonusRewards
	{
		public TBonusReward[]           referredBonuses;
		public TBonusReward[]           referrerBonuses;
	}
}
