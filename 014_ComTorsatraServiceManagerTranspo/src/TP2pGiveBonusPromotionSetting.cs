/*
 * Adds no fields to TAbstractP2pPromotionSetting, so the class itself is the only added
 * information.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TP2pGiveBonusPromotionSetting : TAbstractP2pPromotionSetting
	{
	}
}
