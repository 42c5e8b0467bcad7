/*
 * Adds no fields to TBaseTransportObject, so it serves only as a common base type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAbstractPromotionDetailsTable : TBaseTransportObject
    {
    }
}
