/*
 * Holds two string arrays, one of includes and one of excludes.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TStringFilter : TBaseTransportObject
    {
        public string[] excludes;
        public string[] includes;
    }
}
