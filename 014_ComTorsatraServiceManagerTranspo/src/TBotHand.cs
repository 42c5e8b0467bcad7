/*
 * One hand played by a bot: the bot, its strategy and algorithm name, its bet, rake and win, the
 * pot and low and high stakes, table and game session, player count, hand number, winners and
 * start and finish dates.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer {
    public class TBotHand : TIdentifiableTransportObject {
        public string algorithmName;
        public TBotPersonal bot;
        public TMoney botBet;
        public TMoney botRake;
        public TMoney botWin;
        public System.Nullable<System.DateTime> finishDate;
        public string gameName;
        public TGuid gameSessionId;
        public long handNumber;
        public TMoney highStake;
        public TMoney lowStake;
        public int numberOfPlayers;
        public TMoney pot;
        public System.Nullable<System.DateTime> startDate;
        public TBotStrategySummaryInfo strategy;
        public TGuid tableId;
        public string tableName;
        public bool tableSettingActive;
        public string winners;

        public TBotHand() {
        }
    }
}
