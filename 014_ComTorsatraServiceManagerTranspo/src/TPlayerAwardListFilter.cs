/*
 * Filters player awards by medal and player id arrays, a date range, grantee and medal name masks,
 * and login, nickname or short id objects.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayerAwardListFilter : TBaseFilter
    {
        public TGuid[] concreteMedalIds;
        public TGuid[] concretePlayerIds;
        public TDateRange date;
        public string granteeNameMask;
        public TPlayerLogin login;
        public string medalNameMask;
        public TPlayerNickname nickname;
        public TPlayerShortId shortId;
    }
}
