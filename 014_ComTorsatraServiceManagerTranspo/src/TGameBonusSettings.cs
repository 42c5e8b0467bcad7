/*
 * Game bonus settings combining localized descriptions, a TExpiration, a games filter rule id and
 * TGameBonusReleaseSettings.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TGameBonusSettings : TBaseTransportObject
	{
		public TLocalizedString[]       descriptions;
		public TExpiration              expiration;
		public TGuid                    gamesFilterRuleId;
		public TGameBonusReleaseSettings releaseSettings;
		
	}
}
