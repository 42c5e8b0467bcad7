/*
 * Ban list filter by ban date range, game name or guid, initiator login, player login, short id or
 * guids, and status guids.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TBansListFilter : TBaseFilter {
        public TDateRange banDate;
        public string game;
        public TGuid gameGuid;
        public string initiatorLogin;
        public THistoryGamerLogin login;
        public TGuid[] playerGuids;
        public THistoryGamerShortId shortId;
        public TGuid[] status;

        public TBansListFilter() {
        }
    }
}
