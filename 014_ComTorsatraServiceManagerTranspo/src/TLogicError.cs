/*
 * Logic error with a string code and named parameters; TReturnObjects carries an array of these.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TLogicError : TBaseTransportObject {
        public string code;
        public TLogicErrorParameter[] parameters;
        
        public TLogicError() {
        }
    }
}
