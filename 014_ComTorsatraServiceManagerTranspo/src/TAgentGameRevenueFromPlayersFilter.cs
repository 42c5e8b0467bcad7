/*
 * Id-list filter, paged through TBaseFilter, for player revenue by login, nickname, short id,
 * player statuses, link activity, reporting period and wallet type.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAgentGameRevenueFromPlayersFilter : TIdListFilter
    {
        public TGuid[] linkActivity;
        public TPlayerLogin login;
        public TPlayerNickname nickName;
        public TGuid[] playerStatuses;
        public TDateRange reportingPeriod;
        public TPlayerShortId shortId;
        public TGuid walletType;
    }
}
