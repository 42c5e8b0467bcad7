/*
 * Extends TPlayerPokerGameStatisticsFilter directly, so it declares again the faces and player
 * lookup fields of TPokerGameStatisticsFilter instead of inheriting them, and adds captcha
 * results, player positions and a table name.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPokerGameStatisticsHandFilter : TPlayerPokerGameStatisticsFilter
    {
        public TGuid[] captchaResults;
        public string[] faces;
        public THistoryGamerLogin playerLogin;
        public THistoryGamerNickname playerNickname;
        public TGuid[] playerPositions;
        public THistoryGamerShortId playerShortId;
        public string tableName;
    }
}
