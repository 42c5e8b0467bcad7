/*
 * Empty base type that the Fuga game and Fuga JP table settings extend.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAdditionalGameTableSettings : TBaseTransportObject
    {
    }
}
