/*
 * Filter for clan members by clan, faces, role, status, join date range and login mask; shortId is
 * int? so it can be null, and includeDeletedClans defaults to false.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TClanMembersListFilter : TBaseFilter
    {
        public string clan;
        public TGuid[] clanGuids;
        public string[] face;
        public bool includeDeletedClans;
        public TDateRange joinDate;
        public TGuid playerLoginFilterGuid;
        public string playerLoginMask;
        public TGuid[] role;
        public int? shortId;
        public TGuid[] status;
    }
}
