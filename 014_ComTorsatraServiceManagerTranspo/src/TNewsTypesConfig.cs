/*
 * Wraps the array of news types.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TNewsTypesConfig : TBaseTransportObject
    {
        public TNewsType[] newsTypes;
    }
}
