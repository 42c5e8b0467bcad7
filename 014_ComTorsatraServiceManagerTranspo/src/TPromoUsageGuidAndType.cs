/*
 * Identifiable object pairing its id with a promoType TGuid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
	public class TPromoUsageGuidAndType : TIdentifiableTransportObject
	{
		public TGuid    promoType;
	}
}
