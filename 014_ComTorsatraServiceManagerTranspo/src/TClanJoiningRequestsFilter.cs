/*
 * Filter for joining requests by clan text or guids, faces, a player login mask with its filter
 * guid, processed and request date ranges, and statuses.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TClanJoiningRequestsFilter : TBaseFilter
    {
        public string clan;
        public TGuid[] clanGuids;
        public string[] face;
        public TGuid playerLoginFilterGuid;
        public string playerLoginMask;
        public TDateRange processedDate;
        public TDateRange requestDate;
        public TGuid[] status;
    }
}
