/*
 * Generic response container: result and changed objects, logic errors, progress, a query guid and
 * a total result count.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TReturnObjects : TBaseTransportObject {
        /// <summary>
        /// Typed as the base class, so any transport type can be returned in these arrays.
        /// </summary>
        public TBaseTransportObject[] changedObjectList;
        public TLogicError[] logicErrors;
        public TBaseTransportObject[] objectList;
        public TProgress progress;
        public TGuid queryId;
        public long resultCount;
        
        public TReturnObjects() {
        }
    }
}
