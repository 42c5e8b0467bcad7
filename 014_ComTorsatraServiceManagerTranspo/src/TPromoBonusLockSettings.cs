/*
 * Lock settings: locked and partial flags, TDecimal partAmount, a TExpiration, and the rpRate and
 * rpWallet pair of TGameBonusReleaseSettings.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPromoBonusLockSettings : TBaseTransportObject
	{
		public TExpiration      expiration;
		public bool             locked;
		public TDecimal         partAmount;
		public bool             partial;
		public TDecimal         rpRate;
		public TGuid            rpWallet;
	}
}
