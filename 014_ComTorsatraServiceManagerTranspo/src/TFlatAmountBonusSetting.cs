/*
 * Bonus setting holding a TMoney flatAmount and a TGuid flatAmountType.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TFlatAmountBonusSetting : TAbstractBonusSetting
	{
		public TMoney    flatAmount;
		public TGuid     flatAmountType;
	}
}
