/*
 * Filter for clans by name text or a single guid, faces, player login mask, statuses and a member
 * count range.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TClansListFilter : TBaseFilter
    {
        public string clan;
        public TGuid clanGuid;
        public string[] face;
        public TGuid playerLoginFilterGuid;
        public string playerLoginMask;
        public TGuid[] status;
        public TIntRange totalMembers;
    }
}
