/*
 * Builds one row of the tournament hand history report from a TPlayerPokerHandHistory transport
 * record. The base constructor fills the common hand fields first. This constructor then adds the
 * tournament id, the tournament type, the tournament name and a nickname paired with the player's
 * entry number. GetOrderProperties gives the column order, mixing these properties with those
 * inherited from the base report.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Formatters;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.GameStatistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory.HandsHistory {
    /// <summary>
    ///     Отчет о раздаче турнира
    /// </summary>
    [ClassVersion(version: "1.5")]
    internal class PokerTournamentStatisticsHandHistoryReport : BasePokerStatisticsHandHistoryReport {
        #region Properties

        /// <summary>
        ///     Информация об никнейме и входе
        /// </summary>
        [BaseHistoryHandReport.HeroCategory]
        [DisplayText(text: "Nickname")]
        public TournamentPlayerNickName TournamentPlayerNickName { get; }

        /// <summary>
        ///     Идентификатор турнира
        /// </summary>
        public BLBaseGUID TournamentId { get; }

        /// <summary>
        ///     Идентификатор типа турнира
        /// </summary>
        public BLBaseGUID TourneyType { get; }

        /// <summary>
        ///     Название турнира
        /// </summary>
        public String TournamentName { get; }

        #endregion

        protected PokerTournamentStatisticsHandHistoryReport(TPlayerPokerHandHistory transport, IServer server)
            : base(transport: transport, server: server) {
            // Tournament and tournament-type ids are converted to BLBaseGUID; these get-only
            // properties can only be assigned here in the constructor.
            TournamentId = transport.tournamentId.GetBaseGUID();
            TourneyType = transport.tourneyType.GetBaseGUID();
            TournamentName = transport.tournamentName;
            transport.tournamentSettingsId.GetBaseGUID();
            // PlayerNickname has already been set by the base constructor, which runs before this
            // body; when it is null, TournamentPlayerNickName stays null.
            if (PlayerNickname != null) {
                TournamentPlayerNickName =
                    new TournamentPlayerNickName(PlayerNickname, transport.entryNumber);
            }
        }

        /// <summary>
        /// Leaves every property at its default, because get-only properties cannot be assigned
        /// outside a constructor.
        /// </summary>
        protected PokerTournamentStatisticsHandHistoryReport() {}

        /// <summary>
        /// Column order by property name; TournamentId, TourneyType and TournamentName are not
        /// listed.
        /// </summary>
        public override String[] GetOrderProperties() {
            return new[] {
                "StartDate",
                "FinishDate",
                "PlayerLoginLink",
                "TournamentPlayerNickName",
                "GameCaption",
                "Stakes",
                "TableName",
                "Currency",
                "Seats",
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
                "AllInCashout"
            };
        }
    }
}
