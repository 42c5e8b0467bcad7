/*
 * Root of the filter types: optional firstRecord and maxCountRecord paging values, plus a queryId
 * string.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TBaseFilter : TBaseTransportObject
    {
        public long? firstRecord;
        public long? maxCountRecord;
        public string queryId;
    }
}
