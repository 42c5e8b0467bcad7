/*
 * Percent-of-deposit bonus: TDecimal depositPercent, its TGuid type and a TCurrencyMoney array
 * depositMaxBonus.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPercentOfDepositBonusSetting : TAbstractBonusSetting
	{
		public TCurrencyMoney[]  depositMaxBonus;
		public TDecimal          depositPercent;
		public TGuid             depositPercentType;
	}
}
