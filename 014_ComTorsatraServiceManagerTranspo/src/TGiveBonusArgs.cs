/*
 * Arguments for giving bonuses: TAbstractBonusSetting array, player guid array, promo code,
 * comment and email template guid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TGiveBonusArgs : TBaseTransportObject
	{
		public TAbstractBonusSetting[]  bonusesSettings;
		public string                   comment;
		public TGuid                    emailTemplate;
		public TGuid[]                  playersGuids;
		public string                   promoCode;
	}
}
