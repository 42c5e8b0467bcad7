/*
 * Selects revenue from players by player login, nickname, short id and statuses, link activity,
 * referrer mask, and referring and last revenue date ranges.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRevenueFromPlayersFilter : TIdListFilter
    {
        public TDateRange lastRevenueDate;
        public TGuid[] linkActivity;
        public TPlayerLogin login;
        public TPlayerNickname nickname;
        public TGuid[] playerStatuses;
        public string referrerMask;
        public TDateRange referringDate;
        public TPlayerShortId shortId;
    }
}
