/*
 * Selects remote game sessions by session, game and player ids, player login, nickname or short
 * id, statuses and a start date range.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TRemoteGameSessionFilter : TBaseFilter
    {
        public TGuid[] gameGuids;
        public TGuid[] playerGuids;
        public TPlayerLogin playerLogin;
        public TPlayerNickname playerNickname;
        public TPlayerShortId playerShortId;
        public TGuid[] sessionIds;
        public TDateRange startDate;
        public TGuid[] statuses;
    }
}
