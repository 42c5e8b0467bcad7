/*
 * Sends selection states for mailing list records, tied to one query id.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TMailingListChanges : TBaseTransportObject
    {
        public String queryId;
        public TMailingListRecordState[] records;
    }
}
