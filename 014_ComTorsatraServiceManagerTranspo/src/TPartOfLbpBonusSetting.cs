/*
 * Bonus setting pairing a TGuid amountType with a TMoney lbpRate.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPartOfLbpBonusSetting : TAbstractBonusSetting
	{
		public TGuid     amountType;
		public TMoney    lbpRate;
	}
}
