/*
 * Holds rpRate and rpWallet; TPromoBonusLockSettings carries the same pair of fields.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TGameBonusReleaseSettings : TBaseTransportObject
	{
		public TDecimal     rpRate;
		public TGuid        rpWallet;
	}
}
