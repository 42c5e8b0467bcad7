/*
 * Bonus setting with TMoney amount and amountType, the same shape as
 * TPrizePoolEquallyBonusSetting.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPrizePoolProportionalToLbpBonusSetting : TAbstractBonusSetting
	{
		public TMoney     amount;
		public TGuid      amountType;
	}
}
