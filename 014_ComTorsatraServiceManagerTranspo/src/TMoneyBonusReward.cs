/*
 * Money bonus reward: TPocketMoney amount, description text and a TDecimal unlockedAmount.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TMoneyBonusReward : TBonusReward
	{
		public TPocketMoney     amount;
		public string           description;
		public TDecimal         unlockedAmount;
	}
}
