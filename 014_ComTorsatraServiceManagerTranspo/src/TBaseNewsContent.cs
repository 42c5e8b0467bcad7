/*
 * Empty base that every news content variant here derives from, so TNews.content can hold any of
 * them.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBaseNewsContent : TBaseTransportObject
    {
    }
}
