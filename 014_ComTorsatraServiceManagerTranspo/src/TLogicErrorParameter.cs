/*
 * Named error parameter whose value is typed object, so a value of any type fits.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TLogicErrorParameter : TBaseTransportObject {
        public string name;
        public object value;
        
        public TLogicErrorParameter() {
        }
    }
}
