/*
 * P2p promotion setting with a depositSum and a TCurrencyMoney array of minimum deposit amounts.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TP2pAccumulativeDepositPromotionSetting : TAbstractP2pPromotionSetting
	{
		public TCurrencyMoney    depositSum;
		public TCurrencyMoney[]  minDepositAmount;
	}
}
