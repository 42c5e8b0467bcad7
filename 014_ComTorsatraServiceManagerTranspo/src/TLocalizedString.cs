/*
 * Pairs a text value with the language code it is written in.
 */
using Newtonsoft.Json;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TLocalizedString: TBaseTransportObject
    {
        public TLangCode language;
        public string value;
    }
}
