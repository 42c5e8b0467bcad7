/*
 * P2p promotion setting adding one field, the cpAmount TDecimal.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TP2pEarnedCpPromotionSetting : TAbstractP2pPromotionSetting
	{
		public TDecimal          cpAmount;
	}
}
