/*
 * Pairs a string value with an errorInfo text.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TXmlValidString: TBaseTransportObject
    {
        public string errorInfo;
        public string value;
    }
}
