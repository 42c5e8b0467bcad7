/*
 * Holds one row of the poker game statistics hand history report, built from a
 * TPlayerPokerHandHistory transport. The constructor first lets the base report read the
 * transport. It then converts rake, jackpot fee and comp points into money values and keeps the
 * game session id. ViewPokerGamesStatisticsHandHistoryAction reads GameSessionId to open the
 * detailed hand history for the row. GetOrderProperties gives the column order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.GameStatistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatisticsHandHistory
{
    [ClassVersion("1.4")]
    class PokerGameStatisticsHandHistoryReport : BasePokerStatisticsHandHistoryReport,
                                                   IPlayerPokerHand
    {
        protected PokerGameStatisticsHandHistoryReport(TPlayerPokerHandHistory transport, IServer server)
            : base(transport, server)
        {
            PlayerRake = TLConverter.GetMoney(transport.rake, false);
            JackpotFee = TLConverter.GetMoney(transport.jackpotFee, false);
            CompPoints = TLConverter.GetMoney(transport.compPoints, false);
            // GameSessionId is getter-only, so this constructor is the only place it is set.
            GameSessionId = TLConverterBase.GetBaseGUID(transport.gameSessionId);
            TLConverterBase.GetBaseGUID(transport.tableSettingsId);
        }

        /// <summary>
        /// Sets nothing itself, so GameSessionId and the money values assigned above keep their
        /// defaults (null).
        /// </summary>
        protected PokerGameStatisticsHandHistoryReport()
        {
        }

        public BLBaseGUID GameSessionId { get; }

        /// <summary>
        /// GameSessionId is not among these names, even though the detail action relies on it.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
                   {
                       "StartDate",
                       "FinishDate",
                       "PlayerLoginLink",
                       "PlayerNickname",
                       "GameCaption",
                       "Stakes",
                       "TableName",
                       "Currency",
                       "Seats",
                       "Attributes",
                       "HandNumber",
                       "Players",
                       "Pot",
                       "BoardCards",
                       "PlayerPosition",
                       "InitialStack",
                       "Net",
                       "PocketCards",
                       "CombinationCards",
                       "Bet",
                       "Win",
                       "AllInCashout",
                       "PlayerRake",
                       "JackpotFee",
                       "CompPoints"
                   };
        }
    }
}
