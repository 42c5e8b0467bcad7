/*
 * Server dictionary entry: dictionary name, string id, value and a hiddenByFeatures flag.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TServerDictionaryRecord : TIdentifiableTransportObject {
        public string dictionary;
        public bool hiddenByFeatures;
        public string stringID;
        public string value;
        
        public TServerDictionaryRecord() {
        }
    }
}
