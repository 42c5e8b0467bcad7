/*
 * Expiration settings: period unit, int period count, nullable int reference and its reference
 * type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TP2pPromotionExpirationSettings : TBaseTransportObject
	{
		public TGuid    periodUnit;
		public int      periods;
		public int?     reference;
		public TGuid    referenceType;
	}
}
