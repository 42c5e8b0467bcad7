/*
 * Routes a click on a link cell in a server report to the related report or action. Goto receives
 * the selected row objects and a link key, and a switch sends each known key to one private
 * handler. Most handlers read the first row, ask the controller for the report node of a target
 * descriptor type on that row's server, and return quietly when no node comes back. Otherwise they
 * write values from the row, and often from CurrentFilter (the filter of the report being
 * clicked), into the target node's filter and pass node and filter to controller.DoGoTo. A few
 * handlers open an explorer link, a window, a settings editor or a file download instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using DateRange = Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Accounting;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.AdministratorControl;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.AgentControl;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.CasinoGames;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Cashier;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Clans;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Comppoints;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerAwards;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PlayerControl.FraudControl;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PrepaidCards;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Promotions;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RemoteSystems;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.RummyGames;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.Tools;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Accounting.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameMachineHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity.Source;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGameSession;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGamesList;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RoundsList;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.WaitingList;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.TableStatisticsByPosition;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatisticsHandHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LotteryTickets;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolSession;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.BoostPools;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.TablesHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ChargeBacks;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.CreditBacks;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Deposits;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.GameBonusExchanges;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ImportedData;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.JackpotAdjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Transactions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsSeries;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutPage;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Exchange;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositPage;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Members;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ImportOperations;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.AccessRoles;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Administrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.AuditLog;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.AuditLog.Details;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.PermissionsControl;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Captcha;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Accounting.AffiliateBalance;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Accounting.AffiliateExpenses;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Nodes;
using Com.Torsatra.ServiceManager.Utils;
using CSharpFunctionalExtensions;
using NodaTime;
using static Com.Torsatra.ServiceManager.Reports.Controllers.LinksManagers.LinksManagerHelper;

namespace Com.Torsatra.ServiceManager.Reports.Controllers.LinksManagers
{
    /// <summary>
    /// Holds the link keys that server reports emit and maps each key to its navigation. Handlers
    /// keep no state between calls. Each one casts the row and CurrentFilter to the types it
    /// expects for its key. A row or filter of another type fails with an InvalidCastException, or
    /// with an exception from an explicit type check, before anything is shown.
    /// </summary>
    internal class BLServersControllerLinksManager : BLBaseControllerLinksManager
    {
        /// <summary>
        /// Goto sends this key to the webmaster expense jump. That handler uses an "as" cast, so
        /// rows that are not webmaster payments are ignored rather than failing.
        /// </summary>
        public const string TYPE = "Type";

        /// <summary>
        /// Each constant's value is the exact string Goto switches on, and the report side must
        /// emit that string. Many other keys in Goto are plain literals with no constant here, and
        /// they follow the same rule.
        /// </summary>
        public const string AGENTS_LINK = "AGENTS_LINK";
        /// <summary>
        /// This key differs from the literal "Cashout ID" key. This one starts from a credit back
        /// and opens cashout accounting by its cashout id. The literal key starts from a cashout
        /// request and opens credit backs filtered by that request.
        /// </summary>
        public const string CASHOUT_ID_LINK = "CASHOUT_ID_LINK";

        /// <summary>
        /// The clicked row must implement IInternalId. Its InternalIdLink, shortened to a string,
        /// becomes the transaction filter's internal id, together with the current report period.
        /// </summary>
        public const string INTERNAL_ID_LINK = "INTERNAL_ID_LINK";

        /// <summary>
        /// This key goes from a transaction row back to the cashier report that matches its
        /// operation. A deposit opens the deposits list and a withdrawal opens credit backs. Other
        /// operations do nothing.
        /// </summary>
        public const string TRANSACTION_ID_LINK = "TRANSACTION_ID_LINK";

        /// <summary>
        /// This key triggers a download of the import batch's data as a CSV file rather than a jump
        /// to another report.
        /// </summary>
        public const string IMPORTED_DATA_DOWNLOAD_LINK = "IMPORTED_DATA_DOWNLOAD_LINK";

        //BLAuditLogRecord's BLAuditLogObject's subclass
        public const string OBJECT_LINK = "OBJECT_LINK";

        //BLAdminAccessRole
        public const string ADMIN_LIST_FROM_ROLE_LINK = "ADMIN_LIST_FROM_ROLE_LINK";

        /// <summary>
        /// Any row type works here. Only its server is read, and the date range of the current date
        /// filter is carried over to the comp points balance report.
        /// </summary>
        public const string BALANCE_LINK = "BALANCE_LINK";

        /// <summary>
        /// This key opens remote game sessions for the clicked remote game, limited to its wallet
        /// and to the current report period.
        /// </summary>
        public const string REMOTE_GAME_SESSIONS_LINK = "REMOTE_GAME_SESSIONS_LINK";

        /// <summary>
        /// Goto sends this key to GoToSession, which accepts game machine, casino games report and
        /// game room rows and filters casino sessions by the field each row offers.
        /// </summary>
        public const string GO_TO_SESSION = "GO_TO_SESSION";

        //BLGamesAccountingRecord
        public const string GO_TO_FROM_ACCOUNTING_GAMES = "GO_TO_FROM_ACCOUNTING_GAMES";

        //BLGameMachine
        public const string GO_TO_GAME_MACHINE_HISTORY = "GO_TO_GAME_MACHINE_HISTORY";

        /// <summary>
        /// The clicked medal item's Guid becomes the single medal in the player award filter.
        /// </summary>
        public const string AWARD_COUNT_LINK = "AWARD_COUNT_LINK";
        /// <summary>
        /// This key treats the clicked row's own Guid as a player level id and preselects that
        /// level in the player summary filter.
        /// </summary>
        public const string PLAYERS_LINK = "PLAYERS_LINK";
        /// <summary>
        /// The three player-group keys reach one handler and differ only in two flags. The total
        /// sets both flags false, included sets only the first, and excluded sets only the second.
        /// No key sets both.
        /// </summary>
        public const string PLAYERS_LINK_FROM_PLAYER_GROUP_TOTAL = "PLAYERS_LINK_FROM_PLAYER_GROUP_TOTAL";
        public const string PLAYERS_LINK_PLAYER_GROUP_INCLUDED = "PLAYERS_LINK_PLAYER_GROUP_INCLUDED";
        public const string PLAYERS_LINK_PLAYER_GROUP_EXCLUDED = "PLAYERS_LINK_PLAYER_GROUP_EXCLUDED";
        /// <summary>
        /// This key always opens leaderboard ranks, even for lottery contests. The key below checks
        /// the contest type first.
        /// </summary>
        public const string CONTESTS_RANKS_LINK = "CONTESTS_RANKS_LINK";
        /// <summary>
        /// A contest row whose type is Lottery opens its lottery tickets. Any other row opens
        /// leaderboard ranks.
        /// </summary>
        public const string CONTESTS_RANKS_OR_LOTTERY_TICKETS_LINK = "CONTESTS_RANKS_OR_LOTTERY_TICKETS_LINK";
        /// <summary>
        /// This key is accepted only from contest settings rows, which open the contests list
        /// filtered by that setting.
        /// </summary>
        public const string CONTESTS_LINK = "CONTESTS_LINK";
        /// <summary>
        /// This key comes from a promotions list item and shows only its successful usages.
        /// </summary>
        public const string PROMOTION_USAGE_NUMBER_LINK = "PROMOTION_USAGE_NUMBER_LINK";
        /// <summary>
        /// The tournament history report is chosen from the clicked setting's tourney type:
        /// regular, sit and go or windfall. Any other type throws.
        /// </summary>
        public const string POKER_TOURNAMENT_HISTORY_LINK = "POKER_TOURNAMENT_HISTORY_LINK";
        public const string POKER_TABLE_HISTORY_LINK = "POKER_TABLE_HISTORY_LINK";
        /// <summary>
        /// Goto matches on the value, so a row must emit "BOOST_POOL_SESSION_LINK" to reach the
        /// handler. That handler serves both poker table rows and boost pool rows.
        /// </summary>
        public const string POKER_TABLES_SESSION_LINK = "BOOST_POOL_SESSION_LINK";
        /// <summary>
        /// The two satellite-series keys differ only in the target history descriptor. Both filter
        /// by the series name of the clicked row.
        /// </summary>
        public const string POKER_SIT_N_GO_HISTORY_FROM_SERIES_LINK = "POKER_SIT_N_GO_HISTORY_FROM_SERIES_LINK";
        public const string POKER_TOURNAMENT_HISTORY_FROM_SERIES_LINK = "POKER_TOURNAMENT_HISTORY_FROM_SERIES_LINK";
        /// <summary>
        /// This key and the two literal payment-means keys below it each read the row's
        /// PaymentMeansNumberLink value as a string. They target transactions, deposits and credit
        /// backs respectively.
        /// </summary>
        public const string TRANSACTIONS_LINK = "TRANSACTIONS_LINK";

        /// <summary>
        /// This key comes from a game bonus row and filters promotion usages by the bonus's promo
        /// usage id alone.
        /// </summary>
        public const string PROMOTION_USAGES_LINK = "PROMOTION_USAGES_LINK";

        /// <summary>
        /// Goto matches on the value "AUDIT_LOG_VIEW_DETAILS", not on the constant's name.
        /// </summary>
        public const string VIEW_AUDIT_LOG_DETAILS = "AUDIT_LOG_VIEW_DETAILS";
        /// <summary>
        /// This key opens an opponent's tournaments. The new report is tied to the current report's
        /// query through its parent query id.
        /// </summary>
        public const string OPPONENT_TOURNAMENTS = "OPPONENT_TOURNAMENTS";
        /// <summary>
        /// This key opens a window listing the players who wait for the clicked machine, rather
        /// than navigating to a report node.
        /// </summary>
        public const string GAME_MACHINE_WAITING_LIST = "GAME_MACHINE_WAITING_LIST";

        /// <summary>
        /// The clicked clan's Guid filters the clan tables history.
        /// </summary>
        public const string CLAN_TABLE_HISTORY = "CLAN_TABLE_HISTORY";


        /// <summary>
        /// The class keeps nothing of its own. Every handler reaches nodes and navigation through
        /// the controller field and reads the source filter through CurrentFilter.
        /// </summary>
        public BLServersControllerLinksManager(BLServersController controller)
            : base(controller)
        {
        }

        /// <summary>
        /// The switch is on linkKey only, so a key that matches no case does nothing. Most handlers
        /// use only the first row: handlers that call First or index [0] throw on an empty list.
        /// The statistics hands key is the exception, because it passes every row so that several
        /// tournaments and players are combined into one hands report.
        /// </summary>
        public override void Goto(IReadOnlyList<BizLogic.BLBase> objects, string linkKey)
        {
            switch (linkKey)
            {
                case BALANCE_LINK:
                    GoToBalance(objects);
                    break;

                // Literal keys such as this one must equal the string the report emits for the
                // link, character for character, including spaces and case.
                case "Game Rooms":
                    GoToGameRoom(objects);
                    break;

                case "Game Machines":
                    GoToSlotGameMachine(objects);
                    break;

                case "Rounds":
                    GoToRound(objects);
                    break;

                case GO_TO_SESSION:
                    GoToSession(objects);
                    break;

                case "GO_TO_GAME_BONUSES":
                    GoToGameBonuses(objects);
                    break;

                case GO_TO_FROM_ACCOUNTING_GAMES:
                    GoToFromAccountingGames(objects);
                    break;

                case GO_TO_GAME_MACHINE_HISTORY:
                    GoToGameMachineHistory(objects);
                    break;

                // This key starts from a cashout request and opens credit backs for it.
                // CASHOUT_ID_LINK goes the other way.
                case "Cashout ID":
                    GoToCashout(objects);
                    break;

                case TYPE:
                    GoToWebmasterExpense(objects);
                    break;

                case "Hands":
                    GoToHandHistory(objects);
                    break;

                // Every row is cast here. One row of another type throws InvalidCastException
                // before any navigation starts.
                case "POKER_TOURNAMENT_STATISTICS_HANDS_LINK":
                    GoToPokerTournamentStatisticsHands(objects.Cast<PokerTournamentStatisticsHistoryReport>().ToList());
                    break;

                case "POKER_GAME_STATISTICS_HAND_HISTORY_REPORT_LINK":
                    // Only the first row is used. By-position rows go to the by-position hands
                    // report, which also filters by player position, and all other statistics rows
                    // go to the generic hands report. The subtype test has to come first, because
                    // a by-position row also passes as a PokerGameStatisticsReport.
                    var pokerGameStatisticsReport = objects.Cast<PokerGameStatisticsReport>().First();
                    if (pokerGameStatisticsReport is PokerTableStatisticsByPositionReport pokerHandsHistoryByRound)
                        GoToPokerTableStatisticsByPositionHandsHistoryReport(pokerHandsHistoryByRound);
                    else 
                        GoToPokerGameStatisticsHandHistoryReport(pokerGameStatisticsReport);
                    break;

                case "POKER_TOURNAMENT_STATISTICS_HISTORY_REPORT_LINK":
                    // Only the first statistics row is used, and the cast throws for any other row
                    // type.
                    GoToPokerTournamentStatisticsHistoryReport(objects.Cast<PokerTournamentStatisticsReport>().First());
                    break;

                case POKER_TOURNAMENT_HISTORY_LINK:
                    GoToTournamentHistory(objects);
                    break;

                case POKER_TABLE_HISTORY_LINK:
                    GoToTableHistory(objects);
                    break;

                case POKER_TOURNAMENT_HISTORY_FROM_SERIES_LINK:
                    GoToRegularTournamentHistoryFromSatelliteSeries(objects);
                    break;

                case POKER_SIT_N_GO_HISTORY_FROM_SERIES_LINK:
                    GoToSitNGoHistoryFromSatelliteSeries(objects);
                    break;

                case PLAYERS_LINK:
                    GoToUserList(objects);
                    break;

                case AGENTS_LINK:
                    GoToAgentsList(objects);
                    break;

                case REMOTE_GAME_SESSIONS_LINK:
                    GoToRemoteGameSession(objects);
                    break;

                case "CARDS_IN_SERIES_LINK":
                    GoToAllPrepaidCardsList(objects);
                    break;

                case "ACTIVE_CARDS_LINK":
                    GoToActivePrepaidCardsList(objects);
                    break;

                case "INACTIVE_CARDS_LINK":
                    GoToInactivePrepaidCardsList(objects);
                    break;

                case "CANCELED_CARDS_LINK":
                    GoToCanceledPrepaidCardsList(objects);
                    break;

                case "UTILIZED_CARDS_IN_SERIES_LINK":
                    GoToUtilizedPrepaidCardsList(objects);
                    break;

                case "USAGE_NUMBER_LINK":
                    GoToPromotionUsagesFromPromoCodes(objects);
                    break;

                case PROMOTION_USAGE_NUMBER_LINK:
                    GoToPromotionUsagesFromPromotionsListItem(objects);
                    break;

                case "PROMOTIONS_LINK":
                    GoToPromotionUsagesFromDeposit(objects);
                    break;

                case "CHARGEBACK_LINK":
                    GoToPromotionUsagesFromChargeback(objects);
                    break;

                case "SOURCE_LINK":
                    GoToPromotionUsagesFromTournamentTicket(objects);
                    break;

                case PROMOTION_USAGES_LINK:
                    GoToPromotionUsagesFromGameBonus(objects);
                    break;

                case "DEPOSIT_FROM_PROMO_USAGE":
                    GoToDepositsFromPromoUsage(objects);
                    break;

                case INTERNAL_ID_LINK:
                    GoToTransactionsFromCashierReports(objects);
                    break;

                case TRANSACTION_ID_LINK:
                    GoToCashierReportsFromTransactions(objects);
                    break;

                case "CHARGE_BACK_DEPOSIT_ID_LINK":
                    GoToDepositsFromChargeBacks(objects);
                    break;

                case CONTESTS_RANKS_LINK:
                    GoToLeaderboardRanks(objects);
                    break;

                case CONTESTS_RANKS_OR_LOTTERY_TICKETS_LINK:
                    GoToLeaderboardRanksOrLotteryTickets(objects);
                    break;

                case CONTESTS_LINK:
                    GoToLeaderboardList(objects);
                    break;

                case "BONUS_REWARDS_LINK":
                    GoToBonusRewards(objects);
                    break;

                case "PROMO_USAGE_LINK":
                    GoToPromoUsage(objects);
                    break;

                case "BONUS_HISTORY_LINK":
                    GoToBonusHistory(objects);
                    break;

                case IMPORTED_DATA_DOWNLOAD_LINK:
                    DownloadImportedDataCSVFile(objects);
                    break;

                case "ADDITIONAL_INFO_LINK":
                    GoToAdditionalInfo(objects);
                    break;

                case AWARD_COUNT_LINK:
                    GoToAwardList(objects);
                    break;

                case CASHOUT_ID_LINK:
                    GoToCashoutFromWithdrawal(objects);
                    break;

                case "INITIATOR_LINK":
                    GoToInitiatorFromAudit(objects);
                    break;

                case OBJECT_LINK:
                    GoToObjectFromAudit(objects);
                    break;

                case PLAYERS_LINK_FROM_PLAYER_GROUP_TOTAL:
                    // The total view sets neither flag, so the player list shows every member of
                    // the group.
                    GoToPlayersListFromPlayerGroups(objects, permanentlyIncludedInGroups: false, permanentlyExcludedFromGroups: false);
                    break;
                case PLAYERS_LINK_PLAYER_GROUP_INCLUDED:
                    GoToPlayersListFromPlayerGroups(objects, permanentlyIncludedInGroups: true, permanentlyExcludedFromGroups: false);
                    break;
                case PLAYERS_LINK_PLAYER_GROUP_EXCLUDED:
                    GoToPlayersListFromPlayerGroups(objects, permanentlyIncludedInGroups: false, permanentlyExcludedFromGroups: true);
                    break;

                case "REMOTE_ACTIVITY_HISTORY_SOURCE_LINK":
                    GoToSourceFromRemoteActivityHistory(objects);
                    break;

                case ADMIN_LIST_FROM_ROLE_LINK:
                    GoToAdminListFromRoles(objects);
                    break;

                case "POKER_GAME_SESSION_LINK":
                    GoToPokerSessionFromCaptchaHistory(objects);
                    break;
                // Dispatch depends on the constant's value, "BOOST_POOL_SESSION_LINK". The handler
                // then picks table sessions or boost pool sessions from the row's type.
                case POKER_TABLES_SESSION_LINK:
                    GoToPokerTablesGroupSession(objects);
                    break;
                case "CAPTCHA_HISTORY_LINK":
                    GoToCaptchaHistory(objects);
                    break;

                case "BAN_LIST_LINK":
                    GoToPokerSessionFromBanList(objects);
                    break;

                case TRANSACTIONS_LINK:
                    GoToTransactionsFromPaymentMeans(objects);
                    break;
                case "DEPOSIT_FROM_PAYMENT_MEANS_LINK":
                    GoToDepositFromPaymentMeans(objects);
                    break;
                case "WITHDRAWALS_FROM_PAYMENT_MEANS_LINK":
                    GoToWithdrawalsFromPaymentMeans(objects);
                    break;

                case VIEW_AUDIT_LOG_DETAILS:
                    ViewAuditLogDetails(objects);
                    break;

                case "CLANS_MEMBERS_LIST_LINK":
                    GoToClanMembers(objects);
                    break;

                case OPPONENT_TOURNAMENTS:
                    GoToOpponentTournament(objects);
                    break;

                case GAME_MACHINE_WAITING_LIST:
                    GoToGameMachineWaitingList(objects);
                    break;

                case CLAN_TABLE_HISTORY:
                    GoToClanTableHistory(objects);
                    break;
                case "POKER_TABLE_STATISTICS_BY_POSITION_REPORT_LINK":
                    // This opens the by-position statistics for the first row with a freshly built
                    // filter, not with the target node's existing one.
                    GoPokerTableStatisticsByPosition(objects.Cast<PokerGameStatisticsReport>().First());
                    break;
                case "AUDIT_LOG_LINK":
                    // Only the first row's server is read. The audit log opens preset to last
                    // month's currency exchange rate updates.
                    GoToAuditLog(objects);
                    break;
            }
        }

        /// <summary>
        /// Opens table history for the clicked table setting over the same date period as the
        /// current table report. A row that is not a PokerTableReport throws. A missing node
        /// returns before CurrentFilter is cast.
        /// </summary>
        private void GoToTableHistory(IReadOnlyList<BLBase> objectsList)
        {
            var obj = objectsList.First();
            if (obj is not PokerTableReport table)
                throw new TorsatraException("Unsupported type: " + obj.GetType());
            var descriptorType = typeof(PokerTablesHistoryDescriptor);
            BLReportNode serverNode = controller.GetNodeById(descriptorType, table.Server);
            if (serverNode == null)
                return;
            // The target node's own filter object is changed and then handed back to DoGoTo.
            // Values left in it by earlier visits stay in place unless set here.
            var filter = (PokerHistoryForServerReportFilter)serverNode.Filter;
            var pokerFilter = (PokerTableReportFilter)CurrentFilter;
            filter.SetTableSettingsId(table.Guid);
            // Both ends of the period come from the source table filter. Example: a source period
            // of 1 to 7 gives the history filter the range 1 to 7.
            filter.DatePeriod.SetRange(pokerFilter.DatePeriod.From, pokerFilter.DatePeriod.To);
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// Two row types are accepted. Each has its own sessions descriptor and its own source
        /// filter type, and both then share the same overlap logic. Any other row type throws.
        /// </summary>
        private void GoToPokerTablesGroupSession(IReadOnlyList<BLBase> objectsList)
        {
            var obj = objectsList.First();
            switch (obj)
            {
                case PokerTableReport table:
                {
                    var descriptorType = typeof(PokerTableSessionsDescriptor);
                    GoToPokerTablesGroupSessionByDescriptorType(descriptorType, table, (PokerTableReportFilter)CurrentFilter);
                    break;
                }
                case PokerBoostPoolsReport boostPool:
                {
                    var descriptorType = typeof(PokerBoostPoolSessionsDescriptor);
                    GoToPokerTablesGroupSessionByDescriptorType(descriptorType, boostPool, (PokerBoostPoolsReportFilter)CurrentFilter);
                    break;
                }
                default:
                    throw new TorsatraException("Unsupported type: " + obj.GetType());
            }
        }

        /// <summary>
        /// Keeps sessions that overlap the source period: start no later than the period's end and
        /// finish no earlier than its start. Example: for a period from day 1 to day 7, a session
        /// from day 0 to day 2 is kept, one from day 6 to day 9 is kept, and one that ended on day
        /// 0 is dropped.
        /// </summary>
        private void GoToPokerTablesGroupSessionByDescriptorType(Type reportDescriptorType, BLBase pokerTableGroupReport,
            PokerTableGroupReportFilter repFilter)
        {
            var serverNode = controller.GetNodeById(reportDescriptorType, pokerTableGroupReport.Server);
            if (serverNode == null)
                return;
            var filter = (GameSessionsReportFilter)serverNode.Filter;
            // The lower start bound and the upper finish bound are null. Without this, sessions
            // that started before the period or finished after it would be lost.
            filter.StartDate.SetRange(null, repFilter.DatePeriod.To);
            filter.FinishDate.SetRange(repFilter.DatePeriod.From, null);
            // The table group's Guid narrows the sessions to that table setting or boost pool.
            filter.SetTableSettingsId(pokerTableGroupReport.Guid);
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// Carries the date range of the current report into the comp points balance report. Both
        /// the source filter and the target filter must be BLDateFilter. Only the row's server is
        /// used.
        /// </summary>
        private void GoToBalance(IReadOnlyList<BLBase> objectsList)
        {
            var server = objectsList.First().Server;
            BLReportNode serverNode = controller.GetNodeById(typeof(AccCompPointsBalanceDescriptor), server);
            if (serverNode == null)
                return;
            var filter = (BLDateFilter)serverNode.Filter;
            var repFilter = (BLDateFilter)CurrentFilter;
            filter.Date.SetRange(repFilter.Date.From, repFilter.Date.To);
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// The first row is cast to CasinoGamesReport before the node lookup, so another row type
        /// throws even when no node exists. The game room list then preselects that game by name.
        /// </summary>
        private void GoToGameRoom(IReadOnlyList<BLBase> objectsList)
        {
            var gamesReport = (CasinoGamesReport)objectsList[0];
            BLReportNode serverNode = controller.GetNodeById(typeof(GameRoomDescriptor), gamesReport.Server);
            if (serverNode == null)
                return;
            var filter = (BLGameRoomFilter)serverNode.Filter;
            filter.Game.SelectGames(gamesReport.GameName);
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// The node is looked up before the row type is checked. A missing node returns quietly
        /// even for an unsupported row, and an unsupported row throws only when a node exists.
        /// </summary>
        private void GoToSlotGameMachine(IReadOnlyList<BLBase> objectsList)
        {
            BLBase obj = objectsList[0];
            BLReportNode serverNode = controller.GetNodeById(typeof(GameMachineDescriptor), obj.Server);
            if (serverNode == null)
                return;
            var filter = (BLGameMachineFilter)serverNode.Filter;

            switch (obj)
            {
                case CasinoGamesReport gamesReport:
                    // A casino games row narrows machines by game type. A game room row narrows
                    // them by room name instead.
                    filter.GameType.SelectGames(gamesReport.GameName);
                    break;
                case BLGameRoom gameRoom:
                    filter.RoomName = gameRoom.Name;
                    break;
                default:
                    throw new TorsatraException("Unsupported type: " + obj.GetType());
            }

            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// The clicked row must be a game session. Its Guid becomes the only session id in the
        /// rounds filter.
        /// </summary>
        private void GoToRound(IReadOnlyList<BLBase> objectsList)
        {
            var session = (BLGameSession)objectsList[0];
            GoToRound(session.Guid, session.Server);
        }

        private void GoToRound(BLGUID sessionId, IServer server)
        {
            var serverNode = controller.GetNodeById(typeof(GameRoundDescriptor), server);
            if (serverNode == null)
                return;
            var filter = (BLGameRoundFilter)serverNode.Filter;

            // This replaces any session ids already on the target filter, so the rounds list shows
            // this session alone.
            filter.SessionIds = new BLGUIDList(sessionId);

            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// Opens casino game sessions from three row types, each adding a different restriction.
        /// Only the game machine branch copies a date period, from the current game machine filter.
        /// The other branches keep whatever start period the target filter already holds.
        /// </summary>
        private void GoToSession(IReadOnlyList<BLBase> objectsList)
        {
            BLBase obj = objectsList[0];
            BLReportNode serverNode = controller.GetNodeById(typeof(GameSessionDescriptor), obj.Server);
            if (serverNode == null)
                return;
            var filter = (CasinoGameSessionReportFilter)serverNode.Filter;

            switch (obj)
            {
                case BLGameMachine gameMachine:
                    filter.MachineName = gameMachine.MachineName;
                    var gameMachineFilter = (BLGameMachineFilter)CurrentFilter;
                    // A new range object is built from the source period rather than assigning the
                    // source's instance. This branch also assumes that the current filter is a
                    // game machine filter.
                    filter.StartDatePeriod = new BizLogic.BLDateTimeRange(gameMachineFilter.DatePeriod);
                    break;
                case CasinoGamesReport casinoGamesReport:
                    // A casino games row fixes a single wallet and its game, so sessions in other
                    // wallets of the same game are left out.
                    filter.Wallets.SelectOnlyOneId(casinoGamesReport.Wallet);
                    filter.GameType.SelectGames(casinoGamesReport.GameName);
                    break;
                case BLGameRoom gameRoom:
                    filter.RoomName = gameRoom.Name;
                    break;
                default:
                    // This branch throws LogicException, while most other handlers here throw a
                    // different exception type for unsupported rows.
                    throw new LogicException("Unsupported type: " + obj.GetType());
            }

            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// The first row is cast to BLGameBonusExchanges only after the node lookup. The bonus list
        /// is then filtered by the exchange's bonus id in string form.
        /// </summary>
        private void GoToGameBonuses(IReadOnlyList<BLBase> objectsList)
        {
            BLBase obj = objectsList[0];
            BLReportNode serverNode = controller.GetNodeById(typeof(GameBonusDescriptor), obj.Server);
            if (serverNode == null)
                return;
            var filter = (BLGameBonusFilter)serverNode.Filter;

            filter.GameBonusId = ((BLGameBonusExchanges)obj).GameBonusIdString;

            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// The target is chosen from the game's configured options, tested in order: room lobby,
        /// then machine lobby, otherwise sessions. A game with both lobby options opens game rooms.
        /// The game is looked up by name in the session's casino game configuration.
        /// </summary>
        private void GoToFromAccountingGames(IReadOnlyList<BLBase> objectsList)
        {
            var record = (BLGamesAccountingRecord)objectsList[0];
            var gameName = record.Game.GameName;
            var configOptions = Constants.GamesConfigOptions;
            BLBaseGame game = SessionData.GamesConfig.CasinoGamesDictionary[gameName];
            if (game.Options.Contains(configOptions.RoomLobby))
            {
                GoToGameRoomFromAccounting(record);
            }
            else if (game.Options.Contains(configOptions.MachineLobby))
            {
                GoToGameMachineFromAccounting(record);
            }
            else
            {
                GoToSessionFromAccounting(record);
            }
        }

        /// <summary>
        /// Opens the machine's audit history over the same period as the current game machine
        /// report. ObjectMask is cleared and the machine id is set, so the filter is narrowed to
        /// this machine alone.
        /// </summary>
        private void GoToGameMachineHistory(IReadOnlyList<BLBase> objectsList)
        {
            var report = (BLGameMachine)objectsList[0];
            BLReportNode serverNode = controller.GetNodeById(typeof(GameMachineHistoryDescriptor), report.Server);
            if (serverNode == null)
                return;
            var filter = (BLGameMachineAuditLogFilter)serverNode.Filter;
            var gameMachineFilter = (BLGameMachineFilter)CurrentFilter;
            filter.ObjectMask = null;
            filter.SetMachineId(report.Guid);
            // The current filter must be a game machine filter. Its period is copied into a new
            // range object for the history filter.
            filter.DatePeriod = new BizLogic.BLDateTimeRange(gameMachineFilter.DatePeriod);
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// The wallet comes from the configured game rather than from the accounting record. The
        /// start period is taken from the accounting report's ReportPeriodWithTime.
        /// </summary>
        private void GoToSessionFromAccounting(BLGamesAccountingRecord obj)
        {
            BLReportNode serverNode = controller.GetNodeById(typeof(GameSessionDescriptor), obj.Server);
            if (serverNode == null)
                return;
            var filter = (CasinoGameSessionReportFilter)serverNode.Filter;

            var gameName = obj.Game.GameName;
            filter.GameType.SelectGames(gameName);
            BLBaseGame game = SessionData.GamesConfig.CasinoGamesDictionary[gameName];
            filter.Wallets.SelectOnlyOneId(game.Wallet);
            var accountingFilter = (CasinoGamesBalanceReportFilter)CurrentFilter;
            // Sessions are matched by start time within the accounting period. Example: an
            // accounting period of one week shows the sessions that started in that week.
            filter.StartDatePeriod = new BizLogic.BLDateTimeRange(accountingFilter.ReportPeriodWithTime);

            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// Opens the machine list for the record's game, with the machine period set to the
        /// accounting report's period.
        /// </summary>
        private void GoToGameMachineFromAccounting(BLGamesAccountingRecord record)
        {
            BLReportNode serverNode = controller.GetNodeById(typeof(GameMachineDescriptor), record.Server);
            if (serverNode == null)
                return;
            var filter = (BLGameMachineFilter)serverNode.Filter;
            var accountingFilter = (CasinoGamesBalanceReportFilter)CurrentFilter;

            filter.DatePeriod = new BizLogic.BLDateTimeRange(accountingFilter.ReportPeriodWithTime);
            filter.GameType.SelectGames(record.Game.GameName);

            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// Opens rooms for the record's game. Unlike the machine and session jumps, no period is
        /// carried over.
        /// </summary>
        private void GoToGameRoomFromAccounting(BLGamesAccountingRecord record)
        {
            var game = record.Game;
            BLReportNode serverNode = controller.GetNodeById(typeof(GameRoomDescriptor), record.Server);
            if (serverNode == null)
                return;
            var filter = (BLGameRoomFilter)serverNode.Filter;

            filter.Game.SelectGames(game.GameName);
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// Casts every row to a cashout request, takes the first, and opens credit backs filtered
        /// by that request's Guid as the cashout id.
        /// </summary>
        private void GoToCashout(IReadOnlyList<BLBase> objectsList)
        {
            var report = objectsList.Cast<BLPlayerCashoutRequest>().First();
            if (report == null)
                return;
            BLReportNode serverNode = controller.GetNodeById(typeof(CreditBackDescriptor), report.Server);
            if (serverNode == null)
                return;
            var filter = (BLCreditBackFilter)serverNode.Filter;
            filter.SetCashoutId(report.Guid);
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// Rows that are not webmaster payments return without any effect. This matters because the
        /// generic "Type" key can be emitted by other reports.
        /// </summary>
        private void GoToWebmasterExpense(IReadOnlyList<BLBase> objectsList)
        {
            var payments = objectsList[0] as BLAccAffiliatesWebmasterPayments;
            if (payments == null)
                return;

            BLReportNode serverNode = controller.GetNodeById(typeof(AccAffiliateExpenseDescriptor), payments.Server);
            if (serverNode == null)
                return;
            var filter = (BLWebmasterAccFilter)serverNode.Filter;
            var accountingFilter = (AccountingFilter)CurrentFilter;
            // The current filter must be an accounting filter. Its report period, with time,
            // bounds the affiliate expense report.
            CoarsenedDateTimeRange reportPeriod = accountingFilter.ReportPeriodWithTime;
            filter.ReportPeriodWithTime.SetRange(reportPeriod.From, reportPeriod.To);

            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// Hand history is reached from many row kinds, and each is routed to the descriptor and
        /// filter field that fit it. Cases are tested in order, so a row type that matched two
        /// cases would take the earlier one. A row that matches no case does nothing.
        /// </summary>
        private void GoToHandHistory(IReadOnlyList<BLBase> objectsList)
        {
            BLBase obj = objectsList.First();
            switch (obj)
            {
                case ClanGameSessionReport gameSessionReport:
                    GoToClanGameSessionHandHistory(gameSessionReport);
                    break;
                case ClanTablesHistoryReport table:
                    GoToClanTableHandHistory(table);
                    break;
                case PokerGameSessionReport pokerGameSessionReport:
                    GoToHandHistoryForPokerSession(pokerGameSessionReport);
                    break;
                // Suspicious sessions go to the same player hand history as normal poker sessions.
                // No typed variable is needed here, because only Guid and Server are read.
                case SuspiciousPokerGameSessionReport:
                    GoToHandHistoryForPokerSession(obj);
                    break;
                case PokerBoostPoolSessionReport pokerBoostPoolHistory:
                    GoToHandHistoryForBoostPoolSession(pokerBoostPoolHistory);
                    break;
                case PokerTableHistoryReport pokerTableHistory:
                    GoToHandHistoryPoker(pokerTableHistory);
                    break;
                case PokerBoostPoolHistoryReport pokerBoostPoolHistory:
                    GoToHandHistoryForBoostPoolHistory(pokerBoostPoolHistory);
                    break;
                // Jackpot adjustments can lead to either tournament history or table hand history.
                // The choice depends on the adjustment itself.
                case BLJackpotAdjustments jackpotAdjustments:
                    GoToHandHistoryPoker(jackpotAdjustments);
                    break;
                case BLRummyTable rummyTable:
                    GoToHandHistoryRummy(rummyTable);
                    break;
                
            }
        }

        /// <summary>
        /// Clan table hand history is filtered by table id. Clan game sessions, handled elsewhere,
        /// are filtered by game session id.
        /// </summary>
        private void GoToClanTableHandHistory(ClanTablesHistoryReport table)
        {
            BLReportNode serverNode = controller.GetNodeById(typeof(ClanTableHandHistoryDescriptor), table.Server);
            if (serverNode == null)
                return;
            var filter = (BLPokerHandFilter)serverNode.Filter;
                filter.TableId = new BLBaseGUID(table.Guid);
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// The two session wrappers differ only in the descriptor type passed on. Both filter hands
        /// by the clicked row's Guid as the game session id.
        /// </summary>
        private void GoToHandHistoryForPokerSession(BLBase session)
        {
            GoToHandHistoryForPokerSession(session, typeof(PlayerPokerHandHistoryDescriptor));
        }

        private void GoToClanGameSessionHandHistory(BLBase session)
        {
            GoToHandHistoryForPokerSession(session, typeof(ClanGameSessionHandHistoryDescriptor));
        }

        private void GoToHandHistoryForPokerSession(BLBase session, Type reportDescriptorType)
        {
            BLReportNode serverNode = controller.GetNodeById(reportDescriptorType, session.Server);
            if (serverNode == null)
                return;
            var filter = (BLPokerHandFilter)serverNode.Filter;
            filter.GameSessionId = new BLBaseGUID(session.Guid);
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// Boost pool sessions filter hands by game session id, using the player boost pool
        /// descriptor.
        /// </summary>
        private void GoToHandHistoryForBoostPoolSession(PokerBoostPoolSessionReport pokerBoostPoolHistory)
        {
            BLReportNode serverNode = controller.GetNodeById(typeof(PlayerPokerBoostPoolHandHistoryDescriptor), pokerBoostPoolHistory.Server);
            if (serverNode == null)
                return;
            var filter = (BLPokerHandFilter)serverNode.Filter;
            filter.GameSessionId = new BLBaseGUID(pokerBoostPoolHistory.Guid);
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// Boost pool history rows filter hands by table id and use a separate boost pool hand
        /// filter type.
        /// </summary>
        private void GoToHandHistoryForBoostPoolHistory(PokerBoostPoolHistoryReport pokerBoostPoolHistory)
        {
            BLReportNode serverNode = controller.GetNodeById(typeof(PokerBoostPoolHandHistoryDescriptor), pokerBoostPoolHistory.Server);
            if (serverNode == null)
                return;
            var filter = (PokerBoostPoolHandReportFilter)serverNode.Filter;
            filter.TableId = new BLBaseGUID(pokerBoostPoolHistory.Guid);
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// A table history row opens all of that table's hands, because the hand number passed on
        /// is null.
        /// </summary>
        private void GoToHandHistoryPoker(PokerTableHistoryReport pokerTableHistory)
        {
            GoToHandHistoryPoker(pokerTableHistory.Guid, null, pokerTableHistory.Server);
        }

        /// <summary>
        /// A winning adjustment that names a tournament type, a tournament id and a round opens the
        /// tournament history for that type, with Hand set to the round. Its start and finish
        /// ranges are replaced with new default ranges. Any other adjustment opens poker hand
        /// history for its machine id, narrowed to that round.
        /// </summary>
        private void GoToHandHistoryPoker(BLJackpotAdjustments jackpotAdjustments)
        {
            if (jackpotAdjustments.Type.Selected.Equals(Constants.GameAdjustmentType.Winning) &&
                jackpotAdjustments.TournamentType != null &&
                jackpotAdjustments.TournamentId != null &&
                jackpotAdjustments.RoundNumber.HasValue)
            {
                // This throws for any tournament type other than regular, sit and go or windfall.
                // It throws before any node is looked up.
                var reportDescriptorType = GetTournamentHistoryReportDescriptorType(jackpotAdjustments.TournamentType);

                BLReportNode serverNode = controller.GetNodeById(reportDescriptorType, jackpotAdjustments.Server);
                if (serverNode == null)
                    return;
                var filter = (BLBaseTournamentHistoryFilter)serverNode.Filter;
                filter.StartDateRange = new BizLogic.BLDateTimeRange();
                filter.FinishDateRange = new BizLogic.BLDateTimeRange();
                filter.Hand = jackpotAdjustments.RoundNumber;
                controller.DoGoTo(serverNode, filter);
            }
            else
            {
                GoToHandHistoryPoker(jackpotAdjustments.MachineId, jackpotAdjustments.RoundNumber, jackpotAdjustments.Server);
            }
        }

        /// <summary>
        /// The hand number range is pinned to one value at both ends. Example: handNumber 1234
        /// gives a range of 1234 to 1234, and null leaves both ends null, so every hand of the
        /// table is shown.
        /// </summary>
        private void GoToHandHistoryPoker(BLBaseGUID tableId, long? handNumber, IServer server)
        {
            BLReportNode serverNode = controller.GetNodeById(typeof(PokerHandHistoryDescriptor), server);
            if (serverNode == null)
                return;
            var filter = (BLPokerHandFilter)serverNode.Filter;
            filter.TableId = new BLBaseGUID(tableId);
            filter.Numbers.From = handNumber;
            filter.Numbers.To = handNumber;
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// Opens the hands behind one statistics row. The target list is reset before the filter is
        /// filled. The row fixes player, game, wallet and seats, while date, attributes and tags
        /// come from the current statistics filter.
        /// </summary>
        private void GoToPokerGameStatisticsHandHistoryReport(PokerGameStatisticsReport pokerGameStatisticsReport)
        {
            BLReportNode serverNode = GetNode(typeof(PokerGameStatisticsHandHistoryReportDescriptor), pokerGameStatisticsReport.Server);
            serverNode.List.Reset();
            var filter = (PokerGameStatisticsHandReportFilter)serverNode.Filter;
            filter.SetPlayerId(pokerGameStatisticsReport.PlayerId);
            filter.Games.SelectGames(pokerGameStatisticsReport.GameName);
            // Both ends of HighStake are set to the upper stake of the row. Example: a row with
            // stakes 1/2 filters hands with high stake 2 to 2.
            filter.HighStake.From = pokerGameStatisticsReport.Stakes.Stakes.To;
            filter.HighStake.To = pokerGameStatisticsReport.Stakes.Stakes.To;
            filter.Wallets.SelectOnlyOneId(pokerGameStatisticsReport.WalletId);
            filter.Seats.SetFromAndTo(pokerGameStatisticsReport.Seats);
            var currentFilter = (PokerGameStatisticsReportFilter)CurrentFilter;
            // The date range is cloned, so the target filter does not hold the same range instance
            // as the source filter.
            filter.Date = (BLDateTimeRange)currentFilter.Date.Clone();
            filter.Attributes.SetStates(currentFilter.Attributes.States);
            filter.HandAttributes.SetStates(currentFilter.HandAttributes.States);
            filter.Tags.SetSelectedIds(currentFilter.Tags.GetSelectedIds());
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// This follows the same steps as the generic statistics hands jump. It also selects the
        /// row's player position, and it reads date, attributes and tags from the by-position
        /// filter.
        /// </summary>
        private void GoToPokerTableStatisticsByPositionHandsHistoryReport(PokerTableStatisticsByPositionReport pokerGameStatisticsReport)
        {
            BLReportNode serverNode = GetNode(typeof(PokerTableStatisticsByPositionHandsHistoryReportDescriptor), pokerGameStatisticsReport.Server);
            serverNode.List.Reset();
            var filter = (PokerGameStatisticsHandReportFilter)serverNode.Filter;
            filter.SetPlayerId(pokerGameStatisticsReport.PlayerId);
            filter.Games.SelectGames(pokerGameStatisticsReport.GameName);
            filter.HighStake.From = pokerGameStatisticsReport.Stakes.Stakes.To;
            filter.HighStake.To = pokerGameStatisticsReport.Stakes.Stakes.To;
            filter.Wallets.SelectOnlyOneId(pokerGameStatisticsReport.WalletId);
            filter.Seats.SetFromAndTo(pokerGameStatisticsReport.Seats);
            // The position filter is what separates these hands from the generic statistics hands.
            filter.PlayerPosition.SelectItems(pokerGameStatisticsReport.PlayerPositionId);
            var currentFilter = (PokerTableStatisticsByPositionReportFilter)CurrentFilter;
            filter.Date = (BLDateTimeRange)currentFilter.Date.Clone();
            filter.Attributes.SetStates(currentFilter.Attributes.States);
            filter.HandAttributes.SetStates(currentFilter.HandAttributes.States);
            filter.Tags.SetSelectedIds(currentFilter.Tags.GetSelectedIds());
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// Opens one tournament statistics row's history. The row fixes player, tourney type, game,
        /// wallet, seats and buy-in, while both date ranges, the attribute states and the tags come
        /// from the current filter.
        /// </summary>
        private void GoToPokerTournamentStatisticsHistoryReport(
            PokerTournamentStatisticsReport pokerTournamentStatisticsReport)
        {
            BLReportNode serverNode = GetNode(typeof(PokerTournamentStatisticsHistoryReportDescriptor),
                pokerTournamentStatisticsReport.Server);
            serverNode.List.Reset();
            var filter = (PokerTournamentStatisticsHistoryReportFilter)serverNode.Filter;
            filter.SetPlayerId(pokerTournamentStatisticsReport.PlayerId);
            filter.TourneyTypes.SelectItems(pokerTournamentStatisticsReport.TourneyType);
            filter.Games.SelectGames(pokerTournamentStatisticsReport.GameName);
            // The buy-in range is pinned to the row's exact value at both ends. Example: a row
            // with a 10 buy-in filters tournaments whose buy-in is from 10 to 10.
            filter.BuyInCost.SetFromAndTo(pokerTournamentStatisticsReport.BuyInCost.Value);
            filter.Wallets.SelectOnlyOneId(pokerTournamentStatisticsReport.WalletId);
            filter.Seats.SetFromAndTo(pokerTournamentStatisticsReport.Seats);
            var currentFilter = (PokerTournamentStatisticsReportFilter)CurrentFilter;
            filter.StartDate = (BLDateTimeRange)currentFilter.StartDate.Clone();
            filter.EndDate = (BLDateTimeRange)currentFilter.EndDate.Clone();
            filter.TournamentAttributes.SetStates(currentFilter.TournamentAttributes.States);
            filter.HandAttributes.SetStates(currentFilter.HandAttributes.States);
            filter.Tags.SetSelectedIds(currentFilter.Tags.GetSelectedIds());
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// Combines every selected row into one hands report, with the server taken from the first
        /// row. Tournament ids are de-duplicated and player ids are not. Example: rows (A, p1), (A,
        /// p2), (B, p1) give the tournaments [A, B] and the players [p1, p2, p1].
        /// </summary>
        private void GoToPokerTournamentStatisticsHands(IReadOnlyList<PokerTournamentStatisticsHistoryReport> pokerTournamentStatisticsHistoryReports)
        {
            BLReportNode serverNode = GetNode(typeof(PokerTournamentStatisticsHandHistoryReportDescriptor),
                pokerTournamentStatisticsHistoryReports.First().Server);
            serverNode.List.Reset();
            var filter = (PokerTournamentStatisticsHandReportFilter)serverNode.Filter;
            filter.TournamentIds = pokerTournamentStatisticsHistoryReports.Select(pokerTournamentStatisticsHistoryReport => pokerTournamentStatisticsHistoryReport.TournamentId).Distinct().ToList();
            IReadOnlyList<BLBaseGUID> playerIds = pokerTournamentStatisticsHistoryReports.Select(pokerTournamentStatisticsHistoryReport => pokerTournamentStatisticsHistoryReport.PlayerId).ToList();
            filter.SetPlayerIds(playerIds);
            var currentFilter = (PokerTournamentStatisticsHistoryReportFilter)CurrentFilter;
            filter.StartDate = (BLDateTimeRange)currentFilter.StartDate.Clone();
            filter.EndDate = (BLDateTimeRange)currentFilter.EndDate.Clone();
            // Unlike the single-row jumps, type, game, buy-in, wallet and seat criteria come from
            // the current history filter rather than from a row. The cast to IEnumerable decides
            // which SelectItems overload is called.
            filter.TourneyTypes.SelectItems((IEnumerable)currentFilter.TourneyTypes.GetSelectedIds().ToList());
            filter.Games.SelectGames(currentFilter.Games.GetSelectedIds().ToArray());
            filter.BuyInCost = (BLDecimalRange)currentFilter.BuyInCost.Clone();
            filter.Wallets.SetSelectedIds(currentFilter.Wallets.GetSelectedIds());
            filter.Seats = (BLIntRangeFilter)currentFilter.Seats.Clone();
            filter.TournamentAttributes.SetStates(currentFilter.TournamentAttributes.States);
            filter.HandAttributes.SetStates(currentFilter.HandAttributes.States);
            filter.Tags.SetSelectedIds(currentFilter.Tags.GetSelectedIds());
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// This jump builds a new by-position filter for the row's server and stores it on the node
        /// before filling it, rather than reusing the node's existing filter. The hand count range
        /// is then cleared at both ends.
        /// </summary>
        private void GoPokerTableStatisticsByPosition(PokerGameStatisticsReport pokerGameStatisticsReport)
        {
            BLReportNode serverNode = GetNode(typeof(PokerTableStatisticsByPositionReportDescriptor), pokerGameStatisticsReport.Server);
            serverNode.List.Reset();
            var filter = new PokerTableStatisticsByPositionReportFilter(pokerGameStatisticsReport.Server);
            serverNode.Filter = filter;
            filter.Hands.From = null;
            filter.Hands.To = null;
            filter.SetPlayerId(pokerGameStatisticsReport.PlayerId);
            filter.Games.SelectGames(pokerGameStatisticsReport.GameName);
            // As in the hand jumps, the row's upper stake is used for both ends of HighStake.
            filter.HighStake.From = pokerGameStatisticsReport.Stakes.Stakes.To;
            filter.HighStake.To = pokerGameStatisticsReport.Stakes.Stakes.To;
            filter.Wallets.SelectOnlyOneId(pokerGameStatisticsReport.WalletId);
            filter.Seats.SetFromAndTo(pokerGameStatisticsReport.Seats);
            var currentFilter = (PokerGameStatisticsReportFilter)CurrentFilter;
            filter.Date = (BLDateTimeRange)currentFilter.Date.Clone();
            filter.Attributes.SetStates(currentFilter.Attributes.States);
            filter.HandAttributes.SetStates(currentFilter.HandAttributes.States);
            filter.Tags.SetSelectedIds(currentFilter.Tags.GetSelectedIds());
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// Rummy hands are filtered by the clicked table's Guid as the table id.
        /// </summary>
        private void GoToHandHistoryRummy(BLRummyTable rummyTable)
        {
            BLReportNode serverNode = controller.GetNodeById(
                typeof(RummyHandDescriptor),
                rummyTable.Server);
            if (serverNode == null)
                return;
            var filter = (BLRummyHandFilter)serverNode.Filter;
            filter.TableId = rummyTable.Guid;
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// Opens the history of the clicked tournament setting. The history report follows the
        /// setting's tourney type, and a row that is not a tournament setting report throws.
        /// </summary>
        private void GoToTournamentHistory(IEnumerable<BLBase> objectsList)
        {
            BLBase obj = objectsList.First();
            if (obj is not BLBaseTournamentSettingReport report)
                throw new TorsatraException("Unsupported type: " + obj.GetType());
            Type reportDescriptorType = GetTournamentHistoryReportDescriptorType(report.TourneyType);
            BLReportNode serverNode = controller.GetNodeById(reportDescriptorType, report.Server);
            if (serverNode == null)
                return;
            var filter = (BLBaseTournamentHistoryFilter)serverNode.Filter;
            filter.SetSettingId(report.Guid);
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// Maps a tourney type to its history descriptor by comparing it against the session
        /// constants in turn: regular, sit and go, then windfall. Any other type throws, including
        /// one that has settings but no history report here.
        /// </summary>
        private Type GetTournamentHistoryReportDescriptorType(BLBaseGUID tourneyType)
        {
            BLTourneyTypes tourneyTypeConsts = Constants.TourneyTypes;
            if (tourneyType.Equals(tourneyTypeConsts.Regular))
            {
                return typeof(TournamentHistoryDescriptor);
            }

            if (tourneyType.Equals(tourneyTypeConsts.SitAndGo))
            {
                return typeof(SitNGoHistoryDescriptor);
            }
            if (tourneyType.Equals(tourneyTypeConsts.Windfall))
            {
                return typeof(PokerWindfallHistoryDescriptor);
            }

            throw new TorsatraException("Unsupported tourney type: " + tourneyType);
        }

        private void GoToRegularTournamentHistoryFromSatelliteSeries(IReadOnlyList<BLBase> objectsList)
        {
            GoToTournamentHistoryFromSatelliteSeries(typeof(TournamentHistoryDescriptor), objectsList);
        }

        private void GoToSitNGoHistoryFromSatelliteSeries(IReadOnlyList<BLBase> objectsList)
        {
            GoToTournamentHistoryFromSatelliteSeries(typeof(SitNGoHistoryDescriptor), objectsList);
        }

        /// <summary>
        /// The descriptor comes from the link key, not from the row. Both history filters are cast
        /// to BLBaseSitNGoHistoryFilter, so each target node must carry a filter of that type or a
        /// type derived from it.
        /// </summary>
        private void GoToTournamentHistoryFromSatelliteSeries(
            Type reportDescriptorType, IReadOnlyList<BLBase> objectsList)
        {
            BLBase obj = objectsList.First();
            if (obj is not BLPokerTournamentSeriesInfo report)
                throw new TorsatraException("Unsupported type: " + obj.GetType());
            BLReportNode serverNode = controller.GetNodeById(reportDescriptorType, report.Server);
            if (serverNode == null)
                return;
            var filter = (BLBaseSitNGoHistoryFilter)serverNode.Filter;
            // Histories are matched by series name, so every tournament in the clicked satellite
            // series is listed.
            filter.SeriesName = report.Name;
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// The clicked row's own Guid is used as a player level id. The player summary then
        /// preselects that level.
        /// </summary>
        private void GoToUserList(IReadOnlyList<BLBase> objectsList)
        {
            BLBase obj = objectsList[0];
            BLReportNode serverNode = controller.GetNodeById(typeof(PlayerSummaryDescriptor), obj.Server);
            if (serverNode == null)
                return;
            var filter = (BLPlayerFilter)serverNode.Filter;
            filter.PlayerLevel.SelectItems(new BLBaseGUID(obj.Guid));
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// The clicked group's Guid replaces any earlier selection in the agent permissions-group
        /// filter, so only agents in that group remain.
        /// </summary>
        private void GoToAgentsList(IReadOnlyList<BLBase> objectsList)
        {
            var obj = (BLAgentPermissionsGroup)objectsList[0];
            BLReportNode serverNode = controller.GetNodeById(typeof(AgentSummaryInfoDescriptor), obj.Server);
            if (serverNode == null)
                return;
            var filter = (BLAgentFilter)serverNode.Filter;
            filter.PermissionsGroups.ResetAndSelect(new BLBaseGUID(obj.Guid));
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// The start period comes from the current report period. The wallet comes from the row,
        /// and the row's own Guid is the game selection.
        /// </summary>
        private void GoToRemoteGameSession(IReadOnlyList<BLBase> objectsList)
        {
            var obj = (RemoteGamesReport)objectsList[0];
            BLReportNode serverNode = controller.GetNodeById(typeof(RemoteGameSessionDescriptor), obj.Server);
            if (serverNode == null)
                return;
            var filter = (BLRemoteGameSessionFilter)serverNode.Filter;
            var reportPeriodFilter = (BLRepPeriodWithTimeFilter)CurrentFilter;
            filter.StartDate = new BLDateTimeRange(reportPeriodFilter.ReportPeriodWithTime);
            filter.Wallets.SelectOnlyOneId(obj.Wallet);
            filter.Games.SelectGames(obj.Guid);
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// Shows the cards of the clicked series. A null status list selects every status.
        /// Otherwise exactly the given statuses are selected.
        /// </summary>
        private void GoToPrepaidCardsList
        (
            IReadOnlyList<BLBase> objectsList, IReadOnlyList<BLBaseGUID> cardsStatuses
        )
        {
            var obj = (BLPrepaidCardsSeries)objectsList.GetFirstElement();
            BLReportNode serverNode = controller.GetNodeById(typeof(PrepaidCardDescriptor), obj.Server);
            if (serverNode == null)
                return;
            var filter = (BLPrepaidCardFilter)serverNode.Filter;
            filter.SeriesNumber = obj.CardSeries;
            if (cardsStatuses != null)
                filter.Status.SelectItems(cardsStatuses);
            else
                filter.Status.SelectAll(true);
            controller.DoGoTo(serverNode, filter);
        }

        private void GoToAllPrepaidCardsList(IReadOnlyList<BLBase> objectsList)
        {
            GoToPrepaidCardsList(objectsList, null);
        }

        private void GoToActivePrepaidCardsList(IReadOnlyList<BLBase> objectsList)
        {
			// Each variant differs only in the card statuses it preselects. A null list in the
			// "all cards" case selects every status.
			GoToPrepaidCardsList(objectsList, new[]{Constants.PrepaidCardStatuses.Active});
		}

        private void GoToInactivePrepaidCardsList(IReadOnlyList<BLBase> objectsList)
        {
			GoToPrepaidCardsList(objectsList, new[]{Constants.PrepaidCardStatuses.Inactive});
		}

        /// <summary>
        /// Canceled and expired cards are shown together under the canceled link.
        /// </summary>
        private void GoToCanceledPrepaidCardsList(IReadOnlyList<BLBase> objectsList)
        {
			BLPrepaidCardStatuses consts = Constants.PrepaidCardStatuses;
			GoToPrepaidCardsList(objectsList, new[]{consts.Canceled, consts.Expired});
		}

        /// <summary>
        /// The utilized link covers both the utilized status and the current-utilized status.
        /// </summary>
        private void GoToUtilizedPrepaidCardsList(IReadOnlyList<BLBase> objectsList)
        {
			BLPrepaidCardStatuses consts = Constants.PrepaidCardStatuses;
			GoToPrepaidCardsList(objectsList, new[]{consts.Utilized, consts.UtilizedCurrent});
		}

        /// <summary>
        /// Every criterion is optional, and each setter is called even with null, so each caller
        /// passes only the one criterion it knows. A null status list leaves the target's status
        /// selection as it was. This differs from the prepaid cards jump, where null selects every
        /// status.
        /// </summary>
        private void GoToPromotionUsage
        (
            IServer server, BLBaseGUID promoUsageId, string promoCodeName, BLBaseGUID depositId,
            BLBaseGUID promotionGuid, IReadOnlyList<BLBaseGUID> statuses
        )
        {
            BLReportNode serverNode = controller.GetNodeById(typeof(PromoUsageDescriptor), server);
            if (serverNode == null)
                return;
            var filter = (BLPromotionsUsagesFilter)serverNode.Filter;
            filter.SetUsageId(promoUsageId);
            filter.PromotionName = promoCodeName;
            filter.SetDepositId(depositId);
            filter.SetPromotionGuid(promotionGuid);
            if (statuses != null)
                filter.Statuses.SelectItems(statuses);
            controller.DoGoTo(serverNode, filter);
        }

        private void GoToPromotionUsagesFromGameBonus(IEnumerable<BLBase> objectsList)
        {
            var item = (BLGameBonus)objectsList.GetFirstElement();
            // A game bonus opens only the promotion usage it came from.
            GoToPromotionUsage(item.Server, item.PromoUsageId, null, null, null, null);
        }

        private void GoToPromotionUsagesFromPromoCodes(IReadOnlyList<BLBase> objectsList)
        {
            var item = (BLPromoCodeListItem)objectsList.GetFirstElement();
            BLPromoUsageStatuses consts = Constants.PromoUsageStatuses;
            // Usages of a promo code are limited to the successful and pending statuses.
            var statuses = new[] {consts.Successful, consts.Pending};
            GoToPromotionUsage(item.Server, null, item.Name, null, null, statuses);
        }

        private void GoToPromotionUsagesFromPromotionsListItem(IReadOnlyList<BLBase> objectsList)
        {
            var item = objectsList.GetFirstElement<BLPromotionsListItem>();
            BLPromoUsageStatuses consts = Constants.PromoUsageStatuses;
            // Promotion list items show only successful usages.
            var statuses = new[] {consts.Successful};
            GoToPromotionUsage(item.Server, null, null, null, item.Guid, statuses);
        }

        private void GoToPromotionUsagesFromDeposit(IReadOnlyList<BLBase> objectsList)
        {
            // Any row type is accepted here. Its own Guid is used as the deposit id.
            var item = objectsList.GetFirstElement();
            GoToPromotionUsage(item.Server, null, null, item.Guid, null, null);
        }

        private void GoToPromotionUsagesFromChargeback(IReadOnlyList<BLBase> objectsList)
        {
            // A chargeback opens the usages tied to its original deposit.
            var item = objectsList.GetFirstElement<BLChargeBack>();
            GoToPromotionUsage(item.Server, null, null, item.DepositId, null, null);
        }

        private void GoToPromotionUsagesFromTournamentTicket(IReadOnlyList<BLBase> objectsList)
        {
            var item = objectsList.GetFirstElement<BLTournamentTicket>();
            // A tournament ticket opens the promotion usage that issued it.
            GoToPromotionUsage(item.Server, item.PromoUsageGuid, null, null, null, null);
        }

        private void GoToDepositsFromPromoUsage(IReadOnlyList<BLBase> objectsList)
        {
            // A promo usage opens deposits by its deposit id string. The period comes from the
            // current report when that report has one.
            var obj = (BLPromoUsage)objectsList.GetFirstElement();
            GoToDeposits(obj.DepositGuidString, obj.Server);
        }

        /// <summary>
        /// The row must implement IInternalId and the current filter must have a report period. A
        /// missing transactions node makes the later lookup return without effect.
        /// </summary>
        private void GoToTransactionsFromCashierReports(IReadOnlyList<BLBase> objectsList)
        {
            var obj = objectsList.GetFirstElement();
            var internalId = ((IInternalId)obj).InternalIdLink;
            var filter = (BLRepPeriodWithTimeFilter)CurrentFilter;
            // The internal id is shortened to its string form, and the current report period is
            // copied into a new range.
            GoToTransactions(internalId.GuidToShortString(), new BLDateTimeRange(filter.ReportPeriodWithTime), obj.Server);
        }

        /// <summary>
        /// A null range leaves the target's period unchanged. The only caller here always passes a
        /// range.
        /// </summary>
        private void GoToTransactions(string internalId, BLDateTimeRange range, IServer server)
        {
            BLReportNode serverNode = controller.GetNodeById(typeof(TransactionDescriptor), server);
            if (serverNode == null)
                return;
            var filter = (BLTransactionsFilter)serverNode.Filter;
            filter.InternalId = internalId;
            if (range != null)
            {
                filter.ReportPeriodWithTime = new BizLogic.BLDateTimeRange(range);
            }
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// The payment means number is read as an object value and cast to string. A value of
        /// another type throws InvalidCastException.
        /// </summary>
        private void GoToTransactionsFromPaymentMeans(IReadOnlyList<BLBase> objectsList)
        {
            var obj = objectsList.GetFirstElement();
            var paymentMeansNumberObject = ((BLPaymentMeansListItem)obj).PaymentMeansNumberLink.Value;
            BLReportNode serverNode = controller.GetNodeById(typeof(TransactionDescriptor), obj.Server);
            if (serverNode == null)
                return;
            var filter = (BLTransactionsFilter)serverNode.Filter;
            filter.PaymentMeansNumber = (string)paymentMeansNumberObject;
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// Same steps as the transactions jump, but it targets deposits. The payment means number
        /// is the only criterion set.
        /// </summary>
        private void GoToDepositFromPaymentMeans(IReadOnlyList<BLBase> objectsList)
        {
            var obj = objectsList.GetFirstElement();
            var paymentMeansNumberObject = ((BLPaymentMeansListItem)obj).PaymentMeansNumberLink.Value;
            BLReportNode serverNode = controller.GetNodeById(typeof(DepositDescriptor), obj.Server);
            if (serverNode == null)
                return;
            var filter = (BLDepositFilter)serverNode.Filter;
            filter.PaymentMeansNumber = (string)paymentMeansNumberObject;
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// Withdrawals are shown through the credit back report and filtered by the same payment
        /// means number.
        /// </summary>
        private void GoToWithdrawalsFromPaymentMeans(IReadOnlyList<BLBase> objectsList)
        {
            var obj = objectsList.GetFirstElement();
            var paymentMeansNumberObject = ((BLPaymentMeansListItem)obj).PaymentMeansNumberLink.Value;
            BLReportNode serverNode = controller.GetNodeById(typeof(CreditBackDescriptor), obj.Server);
            if (serverNode == null)
                return;
            var filter = (BLCreditBackFilter)serverNode.Filter;
            filter.PaymentMeansNumber = (string)paymentMeansNumberObject;
            controller.DoGoTo(serverNode, filter);
        }

        private void GoToCashierReportsFromTransactions(IReadOnlyList<BLBase> objectsList)
        {
            var item = objectsList.GetFirstElement<BLTransaction>();
            // The internal id is the transaction's own internal id in string form. It becomes the
            // id that the deposit or credit back lookup filters by.
            var internalId = item.InternalId.Value.ToString();
            IServer server = item.Server;
            var operation = (BLBaseGUID)item.OperationsSelector.Selected;
            BLTransactionOperations consts = Constants.TransactionOperations;
            // Operations other than deposit and withdrawal, such as transfers, fall through and do
            // nothing.
            if (operation.Equals(consts.Deposit))
            {
                GoToDeposits(internalId, server);
            }
            else if (operation.Equals(consts.Withdrawal))
            {
                BLReportNode serverNode = controller.GetNodeById(typeof(CreditBackDescriptor), server);
                if (serverNode == null)
                    return;
                var filter = (BLCreditBackFilter)serverNode.Filter;
                var repFilter = (BLRepPeriodWithTimeFilter)CurrentFilter;
                // The withdrawal branch also copies the current report period. It needs a filter
                // with a report period, as the deposit branch does.
                filter.ReportPeriodWithTime = new BizLogic.BLDateTimeRange(repFilter.ReportPeriodWithTime);
                filter.InternalId = internalId;
                controller.DoGoTo(serverNode, filter);
            }
        }

        private void GoToDepositsFromChargeBacks(IReadOnlyList<BLBase> objectsList)
        {
            var item = objectsList.GetFirstElement<BLChargeBack>();
            // The chargeback's deposit id is shortened to the same string form that deposits are
            // filtered by.
            GoToDeposits(item.DepositId.GuidToShortString(), item.Server);
        }

        /// <summary>
        /// Shared by several jumps into deposits. CurrentQueryId is cleared on the target list
        /// before navigation. The period is copied when the current filter has a report period, and
        /// otherwise a new default range is set.
        /// </summary>
        private void GoToDeposits(string internalId, IServer server)
        {
            BLReportNode serverNode = controller.GetNodeById(typeof(DepositDescriptor), server);
            if (serverNode == null)
                return;
            var filter = (BLDepositFilter)serverNode.Filter;
            filter.InternalId = internalId;
            serverNode.List.CurrentQueryId = null;
            filter.ReportPeriodWithTime = CurrentFilter is BLRepPeriodWithTimeFilter repFilter
                ? new BLDateTimeRange(repFilter.ReportPeriodWithTime)
                : new BLDateTimeRange();

            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// Only contest rows of Lottery type go to lottery tickets. Every other row, including
        /// contest settings, goes on to the ranks handler.
        /// </summary>
        private void GoToLeaderboardRanksOrLotteryTickets(IReadOnlyList<BLBase> objectsList)
        {
            var obj = objectsList.First();
            var server = obj.Server;
            if (obj is ContestReport contestReport)
            {
                var guid = contestReport.Guid;
                if (contestReport.ContestType == ContestType.Lottery)
                {
                    GoToLotteryTickets(guid, server);
                    return;
                }
            }
            GoToLeaderboardRanks(objectsList);
        }

        /// <summary>
        /// Contest rows use their own Guid. Settings rows use the Id of their current contest, or
        /// null when there is none. Other row types throw.
        /// </summary>
        private void GoToLeaderboardRanks(IReadOnlyList<BLBase> objectsList)
        {
            var obj = objectsList.GetFirstElement();
            var server = obj.Server;
            switch (obj)
            {
                case ContestReport report:
                    var leaderBoardId = report.Guid;
                    GoToLeaderboardRanks(leaderBoardId, report.Server);
                    break;

                case ContestSettingsReport settingsReport:
                    // When no contest is current, null is passed on as the contest id.
                    BLBaseGUID guid = settingsReport.CurrentContest?.Id;
                    GoToLeaderboardRanks(guid, server);
                    break;

                default:
                    throw new TorsatraException("Unsupported type: " + obj.GetType());
            }
        }

        /// <summary>
        /// Sets only the contest id on the participants filter.
        /// </summary>
        private void GoToLeaderboardRanks(BLBaseGUID leaderBoardId, IServer server)
        {
            BLReportNode serverNode = controller.GetNodeById(typeof(ContestParticipantsDescriptor), server);
            if (serverNode == null)
                return;
            var filter = (ContestParticipantReportFilter)serverNode.Filter;
            filter.ContestId = leaderBoardId;
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// Lottery tickets are filtered by the contest Guid, stored as the lottery id.
        /// </summary>
        private void GoToLotteryTickets(BLBaseGUID leaderBoardId, IServer server)
        {
            BLReportNode serverNode = controller.GetNodeById(typeof(LotteryTicketsDescriptor), server);
            if (serverNode == null)
                return;
            var filter = (BLLotteryTicketsReportFilter)serverNode.Filter;
            filter.LotteryGuid = leaderBoardId;
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// Only contest settings rows are accepted. The list is filtered by that setting with no
        /// particular leaderboard.
        /// </summary>
        private void GoToLeaderboardList(IReadOnlyList<BLBase> objectsList)
        {
            var obj = objectsList.GetFirstElement();
            switch (obj)
            {
                case ContestSettingsReport report:
                    GoToLeaderboardList(report.Server, report.Guid, null);
                    break;
                default:
                    throw new TorsatraException("Unsupported type: " + obj.GetType());
            }
        }

        /// <summary>
        /// Both ids are always set, so a null leaderboard id is written into the filter too.
        /// </summary>
        private void GoToLeaderboardList(IServer server, BLBaseGUID settingsId, BLBaseGUID leaderboardId)
        {
            BLReportNode serverNode = controller.GetNodeById(typeof(ContestsDescriptor), server);
            if (serverNode == null)
                return;
            var filter = (ContestReportFilter)serverNode.Filter;
            filter.SetSettingsId(settingsId);
            filter.SetLeaderboardId(leaderboardId);
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// The promo usage's UsageId filters the bonus rewards.
        /// </summary>
        private void GoToBonusRewards(IReadOnlyList<BLBase> objectsList)
        {
            var item = objectsList.GetFirstElement<BLPromoUsage>();
            GoToBonusRewards(item.UsageId, item.Server);
        }

        private void GoToBonusRewards(BLBaseGUID usageId, IServer server)
        {
            BLReportNode serverNode = controller.GetNodeById(typeof(PromoBonusDescriptor), server);
            if (serverNode == null)
                return;
            ((BLPromotionsBonusRewardsFilter)serverNode.Filter).SetUsageId(usageId);
            controller.DoGoTo(serverNode, serverNode.Filter);
        }

        /// <summary>
        /// A bonus reward goes back to the promo usage that created it.
        /// </summary>
        private void GoToPromoUsage(IReadOnlyList<BLBase> objectsList)
        {
            var item = objectsList.GetFirstElement<BLPromoBonus>();
            BLReportNode serverNode = controller.GetNodeById(typeof(PromoUsageDescriptor), item.Server);
            if (serverNode == null)
                return;
            ((BLPromotionsUsagesFilter)serverNode.Filter).SetUsageId(item.PromoUsageGuid);
            controller.DoGoTo(serverNode, serverNode.Filter);
        }

        /// <summary>
        /// A bonus reward's own Guid is the bonus id in its history filter.
        /// </summary>
        private void GoToBonusHistory(IReadOnlyList<BLBase> objectsList)
        {
            var item = objectsList.GetFirstElement<BLPromoBonus>();
            BLReportNode serverNode = controller.GetNodeById(typeof(PromoBonusHistoryRecordDescriptor), item.Server);
            if (serverNode == null)
                return;
            ((BLPromotionsBonusHistoryFilter)serverNode.Filter).SetBonusId(item.Guid);
            controller.DoGoTo(serverNode, serverNode.Filter);
        }

        /// <summary>
        /// No node is involved here. The batch's Guid and server are handed to an action that
        /// fetches the imported data as a CSV file.
        /// </summary>
        private void DownloadImportedDataCSVFile(IReadOnlyList<BLBase> objectsList)
        {
            var record = (BLDataImportBatch)objectsList.GetFirstElement();

            var actionLogic = new GetImportedDataCSVFileActionLogic(record.Guid, record.Server);
            actionLogic.Call();
        }

        /// <summary>
        /// A referrer link takes priority. Without one, a non-empty deposit id opens deposits. When
        /// neither exists, nothing happens.
        /// </summary>
        private void GoToAdditionalInfo(IReadOnlyList<BLBase> objectsList)
        {
            var usage = objectsList.GetFirstElement<BLPromoUsage>();

            if (usage.Referrer != null)
            {
                ActionManager.Instance.OpenExplorerAction.Open(objectsList, usage.Referrer, controller);
            }
            else if (!string.IsNullOrEmpty(usage.DepositGuidString))
            {
                GoToDeposits(usage.DepositGuidString, usage.Server);
            }
        }

        /// <summary>
        /// Replaces any medal selection on the award filter with the clicked medal.
        /// </summary>
        private void GoToAwardList(IReadOnlyList<BLBase> objectsList)
        {
            var item = objectsList.GetFirstElement<BLMedalListItem>();
            BLReportNode serverNode = controller.GetNodeById(typeof(PlayerAwardDescriptor), item.Server);
            if (serverNode == null)
                return;
            ((BLPlayerAwardFilter)serverNode.Filter).SetMedals(new BLGUIDList(item.Guid));
            controller.DoGoTo(serverNode, serverNode.Filter);
        }

        /// <summary>
        /// The credit back's cashout id, in short string form, filters the cashout accounting
        /// report.
        /// </summary>
        private void GoToCashoutFromWithdrawal(IReadOnlyList<BLBase> objectsList)
        {
            var creditBack = objectsList.GetFirstElement<BLCreditBack>();
            BLReportNode serverNode = controller.GetNodeById(typeof(AccCashoutDescriptor), creditBack.Server);
            if (serverNode == null)
                return;
            var filter = (BLAccCashoutFilter)serverNode.Filter;
            filter.CashoutId = creditBack.CashoutId.GuidToShortString();
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// The record's own explorer link takes priority. Without one, an initiator of admin type
        /// opens the admin list by name. Any other initiator does nothing.
        /// </summary>
        private void GoToInitiatorFromAudit(IReadOnlyList<BLBase> objectsList)
        {
            var item = objectsList.GetFirstElement<BLAuditLogRecord>();
            BLInitiatorTypes consts = Constants.InitiatorTypes;
            if (item.InitiatorLink is IExplorerLink explorerLink)
                ActionManager.Instance.OpenExplorerAction.Open(objectsList, explorerLink, controller);
            else if (consts.Admin.Equals(item.Initiator.Type))
            {
                GoToAdmin(item.Initiator.Name, item.Server);
            }
        }

        /// <summary>
        /// The record's object link takes priority. Without one, the object type selects the
        /// target. Admins open by name, player notifications by id, and tournament settings by
        /// their tourney type. Page settings open an editor, and a payment system opens its
        /// settings editor. Other types do nothing.
        /// </summary>
        private void GoToObjectFromAudit(IReadOnlyList<BLBase> objectsList)
        {
            var item = objectsList.Cast<BLAuditLogRecord>().First();
            if (item.ObjectLink is IExplorerLink explorerLink)
                ActionManager.Instance.OpenExplorerAction.Open(objectsList, explorerLink, controller);
            else switch (item.AuditLogObject.ObjectType)
            {
                case BLBaseGUID objectType when Constants.AuditLogObjectTypes.Admin.Equals(objectType):
                    GoToAdmin(item.AuditLogObject.ObjectName, item.Server);
                    break;
                case BLBaseGUID objectType when Constants.AuditLogObjectTypes.PlayerNotification.Equals(objectType):
                    GoToPlayerNotification(item.AuditLogObject.Guid, item.Server);
                    break;
                case BLBaseGUID objectType when Constants.AuditLogObjectTypes.TournamentSettings.Equals(objectType):
                    {
                        // The audit object is cast to the tournament settings kind. Without a
                        // tourney type in its caption data, the case does nothing.
                        TourneyTypes? tournamentType = ((BLTournamentSettingsAuditLogObject)item.AuditLogObject).TournamentSettingsCaptionData.TourneyType;
                        if (tournamentType != null)
                            GoToTournamentSetting(item.AuditLogObject.Guid, tournamentType.Value, item.Server);
                        break;
                    }
                case BLBaseGUID objectType when Constants.AuditLogObjectTypes.DepositPageSettings.Equals(objectType):
                {
                    // Page settings have no report to open. The matching settings editor is opened
                    // for the record's server instead.
                    var depositPageSettingsService = new DepositPageSettingsService(item.Server);
                    depositPageSettingsService.Edit(null);
                    break;
                }
                case BLBaseGUID objectType when Constants.AuditLogObjectTypes.CashoutPageSettings.Equals(objectType):
                {
                    var depositPageSettingsService = new CashoutPageSettingsService(item.Server);
                    depositPageSettingsService.Edit(null);
                    break;
                }
                case BLBaseGUID objectType when Constants.AuditLogObjectTypes.PaymentSystem.Equals(objectType):
                    // The payment system is found among the session's payment systems by the audit
                    // object's Guid. Single throws if none or more than one matches.
                    var editPaymentSystemSettingsActionLogic =
                            new EditPaymentSystemSettingsActionLogic(SessionData.PaymentSystems.Values
                                .Single(ps => ps.Guid.Equals(item.AuditLogObject.Guid)).Type, item.Server);
                    editPaymentSystemSettingsActionLogic.Call();
                    break;
            }
        }

        /// <summary>
        /// Each tourney type has its own settings descriptor and filter. The Live filter takes the
        /// id as a string, while the others take the GUID. Any other type returns without
        /// navigating.
        /// </summary>
        private void GoToTournamentSetting(BLBaseGUID tournamentId, TourneyTypes tournamentType, IServer server)
        {
            BLReportNode serverNode;
            if (tournamentType == TourneyTypes.Regular)
            {
                serverNode = controller.GetNodeById(typeof(TournamentsDescriptor), server);
                ((BLTournamentsFilter)serverNode.Filter).SetSettingId(tournamentId);
            }
            else if (tournamentType == TourneyTypes.SitAndGo)
            {
                serverNode = controller.GetNodeById(typeof(SitNGoDescriptor), server);
                ((BLSitNGoFilter)serverNode.Filter).SetSettingId(tournamentId);
            }
            else if (tournamentType == TourneyTypes.Windfall)
            {
                serverNode = controller.GetNodeById(typeof(PokerWindfallSettingsDescriptor), server);
                ((BLPokerWindfallSettingsFilter)serverNode.Filter).SetSettingId(tournamentId);
            }
            else if (tournamentType == TourneyTypes.Live)
            {
                serverNode = controller.GetNodeById(typeof(LivePokerTournamentDescriptor), server);
                ((BLLivePokerTournamentFilter)serverNode.Filter).SettingsId = tournamentId.ToString();
            }
            else
            {
                return;
            }

            controller.DoGoTo(serverNode, serverNode.Filter);
        }

        /// <summary>
        /// The admin list is filtered by login, taken from the audit initiator or object name.
        /// </summary>
        private void GoToAdmin(string adminLogin, IServer server)
        {
            BLReportNode serverNode = controller.GetNodeById(typeof(AdminDescriptor), server);
            if (serverNode == null)
                return;
            ((BLAdminsFilter)serverNode.Filter).AdminLogin = adminLogin;
            controller.DoGoTo(serverNode, serverNode.Filter);
        }

        /// <summary>
        /// The notification id is written in short string form.
        /// </summary>
        private void GoToPlayerNotification(BLBaseGUID notificationId, IServer server)
        {
            BLReportNode serverNode = controller.GetNodeById(typeof(PlayerNotificationDescriptor), server);
            if (serverNode == null)
                return;
            ((BLPlayerNotificationListFilter)serverNode.Filter).NotificationId = notificationId.GuidToShortString();
            controller.DoGoTo(serverNode, serverNode.Filter);
        }

        /// <summary>
        /// Replaces any earlier group selection with the clicked group, then sets the two
        /// permanence flags chosen by the link key.
        /// </summary>
        private void GoToPlayersListFromPlayerGroups(IReadOnlyList<BLBase> objectsList,
            bool permanentlyIncludedInGroups,
            bool permanentlyExcludedFromGroups)
        {
            var item = objectsList.GetFirstElement<BLPlayerGroupListItem>();
            BLReportNode serverNode = controller.GetNodeById(typeof(PlayerSummaryDescriptor), item.Server);
            if (serverNode == null)
                return;
            var playerGroupsFilter = ((BLPlayerFilter)serverNode.Filter).PlayerGroups;
            playerGroupsFilter.ResetAndSelect(new BLBaseGUID(item.Guid));
            playerGroupsFilter.PermanentlyIncludedInGroups = permanentlyIncludedInGroups;
            playerGroupsFilter.PermanentlyExcludedFromGroups = permanentlyExcludedFromGroups;
            controller.DoGoTo(serverNode, serverNode.Filter);
        }

        /// <summary>
        /// The source id combined with the row's server is the lookup key. The helper may return an
        /// explorer link for the source category, which is then opened. Otherwise each category has
        /// a fixed report and filter setter. An unknown category throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void GoToSourceFromRemoteActivityHistory(IReadOnlyList<BLBase> objectsList)
        {
            var obj = objectsList.Cast<BLRemoteActivityHistory>().First();
            var server = obj.Server;
            var source = obj.Source;
            var id = new BLGUID(source.Id, server);
            var categoryId = source.Category;

            IExplorerLink explorerLink = GetExplorerLinkByHistoryActivityCategory(categoryId, id, obj);
            if (explorerLink != null)
            {
                ActionManager.Instance.OpenExplorerAction.Open(objectsList, explorerLink, controller);
                return;
            }

            BLReportNode serverNode;
            switch (categoryId)
            {
                case RemoteActivitySourceCategory.Casino:
                    serverNode = GetNode(typeof(GameSessionDescriptor), server);
                    ((CasinoGameSessionReportFilter)serverNode.Filter).SetGameSessionId(id);
                    break;

                case RemoteActivitySourceCategory.RemotePlayer2House:
                case RemoteActivitySourceCategory.RemotePlayer2Player:
                    serverNode = GetNode(typeof(RemoteGameSessionDescriptor), server);
                    ((BLRemoteGameSessionFilter)serverNode.Filter).SetSessionId(id);
                    break;
                case RemoteActivitySourceCategory.ChinesePoker:
                case RemoteActivitySourceCategory.Poker:
                    // Poker and Chinese poker sources pick boost pool sessions or table sessions
                    // from the row's IsBoost flag.
                    serverNode = GetNode(obj.IsBoost ? typeof(PokerBoostPoolSessionsDescriptor) : typeof(PokerTableSessionsDescriptor), server);
                    ((GameSessionsReportFilter)serverNode.Filter).SetSessionId(id);
                    break;
                case RemoteActivitySourceCategory.TicketToCashConversion:
                    serverNode = GetNode(typeof(TournamentTicketDescriptor), server);
                    ((BLTournamentTicketFilter)serverNode.Filter).SetInternalId(id);
                    break;
                case RemoteActivitySourceCategory.CompPointsExchange:
                    serverNode = GetNode(typeof(CompPointsExchangeDescriptor), server);
                    ((BLCompPointsExchangeFilter)serverNode.Filter).SetInternalId(id);
                    break;
                case RemoteActivitySourceCategory.PromotionReward:
                    serverNode = GetNode(typeof(PromoBonusDescriptor), server);
                    ((BLPromotionsBonusRewardsFilter)serverNode.Filter).SetBonusId(id);
                    break;
                case RemoteActivitySourceCategory.ContestPrize:
                    // Contest prizes are reached through promotion usages, using the source id as
                    // the usage id.
                    serverNode = GetNode(typeof(PromoUsageDescriptor), server);
                    ((BLPromotionsUsagesFilter)serverNode.Filter).SetUsageId(id);
                    break;
                case RemoteActivitySourceCategory.GameBonusRelease:
                    serverNode = GetNode(typeof(GameBonusExchangeDescriptor), server);
                    ((BLGameBonusExchangeFilter)serverNode.Filter).SetGameBonusId(id);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(categoryId));
            }

            controller.DoGoTo(serverNode, serverNode.Filter);
        }

        private void GoToAdminListFromRoles(IReadOnlyList<BLBase> objectsList)
        {
            // A role opens the admin list filtered by role name.
            var role = objectsList.GetFirstElement<BLAdminAccessRole>();
            if (role == null)
                return;
            BLReportNode serverNode = controller.GetNodeById(typeof(AdminDescriptor), role.Server);
            if (serverNode == null)
                return;
            ((BLAdminsFilter)serverNode.Filter).RoleName = role.Name;
            controller.DoGoTo(serverNode, serverNode.Filter);
        }

        /// <summary>
        /// A captcha row tied to a tournament with a known type opens that tournament through an
        /// explorer link. Otherwise it opens the poker or boost pool session by its game session
        /// id.
        /// </summary>
        private void GoToPokerSessionFromCaptchaHistory(IReadOnlyList<BLBase> objectList)
        {
            var captchaHistoryReport =
                objectList.Cast<BLCaptchaReportRow>().First();
            if (captchaHistoryReport == null)
                return;

            var tournament = captchaHistoryReport.Tournament;
            if (tournament is { TourneyType: not null })
            {
                IExplorerLink explorerLink = LinksManagerHelper.GetTournamentExplorerLink(
                    new BLGUID(tournament.Id, captchaHistoryReport.Server), tournament.TourneyType.Value);
                ActionManager.Instance.OpenExplorerAction.Open(objectList, explorerLink, controller);
                return;
            }

            BLReportNode serverNode = GetNode(captchaHistoryReport.IsBoost ? typeof(PokerBoostPoolSessionsDescriptor) : typeof(PokerTableSessionsDescriptor),
                captchaHistoryReport.Server);
            ((GameSessionsReportFilter)serverNode.Filter).SetSessionId(captchaHistoryReport.GameSessionId);
            controller.DoGoTo(serverNode, serverNode.Filter);
        }

        /// <summary>
        /// A ban opens the tournament only when the ban is not a table ban and its tournament has a
        /// type. Every other ban opens the game session, as a boost pool session or a table session
        /// according to IsBoost.
        /// </summary>
        private void GoToPokerSessionFromBanList(IReadOnlyList<BLBase> objectsList)
        {
            var banListItem =
                objectsList.Cast<BLBansList>().First();

            var banType = Constants.BanTypes;
            var tournament = banListItem.Tournament;
            if (!banListItem.BanInfo.Type.Equals(banType.BanOnTable) && tournament != null)
            {
                if (tournament.TourneyType != null)
                {
                    IServer server = banListItem.Server;
                    IExplorerLink explorerLink = GetTournamentExplorerLink(new BLGUID(tournament.Id, server), 
                        tournament.TourneyType.Value);
                    ActionManager.Instance.OpenExplorerAction.Open(objectsList,  explorerLink, controller);
                    return;
                }
            }

            BLReportNode serverNode = GetNode(banListItem.IsBoost ? typeof(PokerBoostPoolSessionsDescriptor) : typeof(PokerTableSessionsDescriptor), banListItem.Server);
            ((GameSessionsReportFilter)serverNode.Filter).SetSessionId(banListItem.GameSessionId);
            controller.DoGoTo(serverNode, serverNode.Filter);
        }

        /// <summary>
        /// The first row is cast to PokerGameSessionReport after the node is fetched. Its GUID
        /// string filters the captcha history.
        /// </summary>
        private void GoToCaptchaHistory(IReadOnlyList<BLBase> objectList)
        {
            var pokerSession = objectList.First();
            BLReportNode serverNode = GetNode(typeof(CaptchaHistoryDescriptor), pokerSession.Server);
            ((BLCaptchaReportFilter)serverNode.Filter).GameSessionId = ((PokerGameSessionReport)pokerSession).GuidString;
            controller.DoGoTo(serverNode, serverNode.Filter);
        }
        /// <summary>
        /// Goto returns at the first await, before the details action finishes. Any exception from
        /// that action is caught and handed to MessageHelper, so it does not escape this handler.
        /// </summary>
        private async void ViewAuditLogDetails(IReadOnlyList<BLBase> objectList)
        {
            var auditLogRecord = objectList.Cast<BLAuditLogRecord>().First();
            try
            {
                await ViewAuditLogDetailsActionLogic.Call(auditLogRecord);
            }
            catch (Exception e)
            {
                MessageHelper.ProcessError(e);
            }
        }

        /// <summary>
        /// Clan members are filtered by the clan's ShortId as a string, not by its Guid.
        /// </summary>
        private void GoToClanMembers(IReadOnlyList<BLBase> objectList)
        {
            var clanListItem = objectList.Cast<ClanListReport>().First();
            BLReportNode serverNode = GetNode(typeof(MemberServerDescriptor), clanListItem.Server);
            var filter = (MemberReportServerFilter)serverNode.Filter;
            filter.Clan = clanListItem.ShortId.ToString();
            controller.DoGoTo(serverNode, filter);
        }

        private void GoToClanTableHistory(IReadOnlyList<BLBase> objectList)
        {
            var clanTableHistoryReport = objectList.Cast<ClanListReport>().First();
            BLReportNode serverNode = GetNode(typeof(ClanTablesHistoryDescriptor), clanTableHistoryReport.Server);
            var filter = (ClanTablesHistoryReportServerFilter)serverNode.Filter;
            filter.ClanId = clanTableHistoryReport.Guid;
            controller.DoGoTo(serverNode, filter);
        }

        /// <summary>
        /// Opens the clicked opponent's tournaments over the current report's period. ParentId is
        /// the opponent row, and ParentQueryId is the current node list's query id, which ties the
        /// new report to the query being viewed. The current filter is read from the controller.
        /// </summary>
        private void GoToOpponentTournament(IReadOnlyList<BLBase> objectList)
        {
            var item = objectList.Cast<TournamentOpponentStatisticsReport>().First();
            BLReportNode serverNode = GetNode(typeof(OpponentTournamentDescriptor), item.Server);
            serverNode.List.Reset();
            var filter = (OpponentTournamentFilter)serverNode.Filter;
            var currentFilter = (TournamentOpponentStatisticsFilter)controller.CurrentFilter;
            filter.DatePeriod = new BizLogic.BLDateTimeRange(currentFilter.DatePeriod);
            filter.ParentId = item.Guid;
            var node = (BLReportNode)controller.CurrentNode;
            filter.ParentQueryId = node.List.CurrentQueryId;
            controller.DoGoTo(serverNode, serverNode.Filter);
        }
        /// <summary>
        /// The waiting list is shown in a separate window built from the machine's name and its
        /// waiting players. No report node or filter is involved.
        /// </summary>
        private void GoToGameMachineWaitingList(IReadOnlyList<BLBase> objects)
        {
            var gameMachineReport = objects.Cast<BLGameMachine>().First();
            var window = new GameMachineWaitingListWindow(new GameMachineWaitingListViewModel(gameMachineReport.MachineName, gameMachineReport.GamersInWaitingList));
            window.Show();
        }

        /// <summary>
        /// Only the first row's server is used. Constants come from that server's session cache
        /// entry, and the filter is set to the previous month and to the single operation type for
        /// currency exchange rate updates.
        /// </summary>
        private void GoToAuditLog(IReadOnlyList<BLBase> objectsList)
        {
            var server = objectsList.First().Server;
            
            BLReportNode serverNode = controller.GetNodeById(typeof(AuditLogDescriptor), server);
            if (serverNode == null)
                return;
            var consts = SessionDataCache.Instance[server].Constants;
            var filter = (BLAuditLogFilter)serverNode.Filter;
            filter.DatePeriod.SetRollingPeriod(DateRange.RollingPeriodType.PrevMonth);
            filter.Operations.SelectOnlyOneId(consts.AuditLogOperationTypes.CurrencyExchangeRatesUpdated);
            controller.DoGoTo(serverNode, filter);
        }
    }
}
