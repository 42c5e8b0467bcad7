/*
 * Reports a CSV validation outcome as a success flag, per-line comments and the import batch guid.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TCsvValidationResult : TBaseTransportObject
    {
        public TCsvValidationComment[] comments;
        public TGuid importBatchGuid;
        public bool success;
    }
}
