/*
 * Adds only a selection flag to the record's identity.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TMailingListRecordState : TIdentifiableTransportObject
    {
        public bool selection;
    }
}
