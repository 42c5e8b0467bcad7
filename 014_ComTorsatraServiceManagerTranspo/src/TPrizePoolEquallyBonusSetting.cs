/*
 * Prize pool bonus setting with a TMoney amount and TGuid amountType.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPrizePoolEquallyBonusSetting : TAbstractBonusSetting
	{
		public TMoney     amount;
		public TGuid      amountType;
	}
}
