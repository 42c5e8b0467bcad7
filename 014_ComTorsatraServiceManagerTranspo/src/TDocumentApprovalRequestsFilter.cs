/*
 * Filter for document approval requests by date range, faces, player login or short id, statuses
 * and types.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TDocumentApprovalRequestsFilter : TBaseFilter
    {
        public TDateRange date;
        public string[] faces;
        public TPlayerLogin playerLogin;
        public TPlayerShortId playerShortId;
        public TGuid[] status;
        public TGuid[] type;
    }
}
