/*
 * Tag strings attached to one settings guid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TSettingsTags : TBaseTransportObject {
        public TGuid settingsId;
        public string[] tags;

        public TSettingsTags() {
        }
    }
}
