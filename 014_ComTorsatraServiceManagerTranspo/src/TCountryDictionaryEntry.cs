/*
 * Country dictionary entry: CID guid, code, ISO code, ISO title and title.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TCountryDictionaryEntry : TBaseTransportObject {
        public TGuid CID;
        public string code;
        public string isoCode;
        public string isoTitle;
        public string title;

        public TCountryDictionaryEntry() {
        }
    }
}
