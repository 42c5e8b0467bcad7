/*
 * Tells one shared registry which properties-descriptor type goes with each report row type in
 * these reports. The public Register method runs through a fixed list of report/descriptor pairs
 * and passes each to the private generic Register. That method forwards the pair to
 * ObjectPropertiesDescriptorRegister.Instance, so the pairs end up in that singleton and not in
 * any state of this class. Many report types share one descriptor, so editing a shared descriptor
 * changes every report paired with it. The long using block gives short aliases to report
 * namespaces and types, so each pair fits on a line or two.
 */
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.Reports.Base;
using BLAuditLogRecord = Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog.BLAuditLogRecord;
using BLGameMachineAuditLogRecord = Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameMachineHistory.BLGameMachineAuditLogRecord;
using Common_AuditLog = Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog;
using BLPlayerAuditLogRecord = Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.AuditLog.BLPlayerAuditLogRecord;
using ReserveAndTimeoutSettings = Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.ReserveAndTimeoutSettings;
using Timeouts = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts;
using MessageTemplates = Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Templates.MessageTemplates;
using ContestsSettings = Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;
using Leaderboards = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards;
using Player = Com.Torsatra.ServiceManager.Reports.Reports.Users.Player;
using Cashier = Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier;
using Settings = Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings;
using ReferringSettings = Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings;
using Promotions = Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions;
using Users = Com.Torsatra.ServiceManager.Reports.Reports.Users;
using GameClientsAppearance = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList;
using Notifications = Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton;
using SmsShortCodes = Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.SmsProviders;
using PrivateTables = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PrivateTables;
using Descriptors = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PrivateTables.Descriptors;
using TournamentTickets = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets;
using AgentRevenueSettings = Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings;
using BonusAbuse = Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse;
using PlayLimits = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits;
using Report_QuickSeatBlockReport = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Report.QuickSeatBlockReport;
using QuickSeats = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.Players;
using News = Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News;
using Transactions = Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Transactions;
using ActiveTasks = Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.ActiveTasks;
using Referring = Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring;
using ReferredPlayers = Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers;
using RevenueFromPlayersGame = Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.RevenueFromPlayersGame;
using GameRestrictions = Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions;
using WalletExchangeSettings = Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.WalletExchangeSettings;
using PlayerFraudControl = Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl;
using IovationSettings = Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.IovationSettings;
using SuspicionSettings = Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.SuspicionSettings;
using BlackLabel = Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BlackLabel;
using GameStatistics = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatistics;
using Fraud = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud;
using TournamentStatistics = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics;
using GameStatisticsHandHistory = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatisticsHandHistory;
using TournamentPokerHand = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory.HandsHistory;
using HandsHistory = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using BoostPoolsHistory = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolsHistory;
using Report_BLBasePokerTournamentHand = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.BLBasePokerTournamentHand;
using PlayerNotes = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PlayerNotes;
using ViewPaymentMean = Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean;
using Report_PokerBoostPoolSessionReport = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolSession.PokerBoostPoolSessionReport;
using Report_PokerGameSessionReport = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions.PokerGameSessionReport;
using Report_ClanGameSessionReport = Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameSessions.ClanGameSessionReport;
using PokerGameSessions = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions;
using PromoCodes = Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;
using Report_JoiningRequestReport = Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.JoiningRequests.JoiningRequestReport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.JoiningRequests;
using PointsExchangeRates = Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.ExchangeRates;
using Cashier_Settings = Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings;
using PlayerGroups = Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups;
using WbSummaryInfo = Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo;
using Report_PredefinedAvatarsSettingsReport = Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Predefined.PredefinedAvatarsSettingsReport;
using Report_RevenueFromWebmaster = Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.ReferredAffiliates.BLRevenueFromWebmaster;
using Report_RevenueFromPlayers = Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.ReferredPlayers.BLRevenueFromPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.TamperToken;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGamesList;
using Cashouts = Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using CreditBacks = Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.CreditBacks;
using Report_PromoBonusHistoryRecord = Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusHistory.BLPromoBonusHistoryRecord;
using Report_PromoBonusHistoryRecordForPlayer = Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusHistory.BLPromoBonusHistoryForPlayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusHistory;
using Report_DepositLimits = Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits.BLDepositLimits;
using Report_PlayerDepositLimits = Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits.BLDepositLimitsForPlayer;
using DepositLimits = Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits;
using Deposits = Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Deposits;
using Report_TransactionFeeFromPlayers = Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers.BLTransactionFeeFromPlayers;
using Report_ForPlayer = Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers.BLTransactionFeeFromPlayersForPlayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.TransactionFeesFromPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.Deposits;
using Report_PokerBoostPoolsReport = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups.PokerBoostPoolsReport;
using PokerSettings = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings;
using Report_PokerTableReport = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups.PokerTableReport;
using Report_PokerBoostPoolHistoryReport = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolsHistory.PokerBoostPoolHistoryReport;
using Report_PokerTableHistoryReport = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory.PokerTableHistoryReport;
using PokerHistory = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History;
using Report_ClanTablesHistoryReport = Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.History.ClanTablesHistoryReport;
using Clans = Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans;
using UserAdministrators = Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.Administrators;
using GameTemplates = Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameTemplates;
using Reports = Com.Torsatra.ServiceManager.Reports.Reports;
using Transfers = Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Transfers;
using Report_SuspiciousPokerGameSessionReport = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousSessions.SuspiciousPokerGameSessionReport;
using ClubFraudPokerHand = Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousHands;
using PokerTournamentsHistory = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History;
using OpponentsTournaments = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report;
using TournamentSettings = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.PromotionalCodes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Cashier.PromotionalCodes;
using PlayerBanList = Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Captcha;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using TournamentHistory = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus;
using Report_PlayerRegistrationSettings = Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Registration.BLPlayerRegistrationSettings;
using Avatars = Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars;
using Report_PackReport = Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack.AvatarsPacksReport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents;
using Report_CashoutLimitsReport = Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits.CashoutLimitsReport;
using Report_PlayerCashoutLimitsReport = Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits.PlayerCashoutLimitsReport;
using CashoutLimits = Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits;
using Cashier_BLPlayerCreditBacks = Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CreditBacks.BLPlayerCreditBacks;

namespace Com.Torsatra.ServiceManager.Reports.Registrators
{

    /// <summary>
    /// The class is static and has no fields, so it holds no state of its own. Running Register() a
    /// second time sends every pair to ObjectPropertiesDescriptorRegister.Instance again. How a
    /// repeated pair is handled is up to that registry, not to this class.
    /// </summary>
    public static class ReportObjectPropertiesDescriptorRegister
    {
        /// <summary>
        /// Each statement names a report row type first and the descriptor for its properties
        /// second. The calls do not depend on each other, and nothing in this method reads the
        /// registry back. The pairs are in the shared registry only after this method has run to
        /// the end.
        /// </summary>
        public static void Register()
        {
            // An alias names a namespace, so MessageTemplates.BLTemplate and its descriptor both
            // resolve inside that namespace. A new pair follows the same pattern: add a using
            // alias if the namespace path is long, then add one Register call.
            Register<MessageTemplates.BLTemplate, MessageTemplates.TemplateReportPropertiesDescriptor>();
            // The descriptor type is split across two lines at the dot. It is still one qualified
            // name inside the ReserveAndTimeoutSettings namespace alias.
            Register<ReserveAndTimeoutSettings.SlotTimeoutsSettingsReport, ReserveAndTimeoutSettings
                .SlotTimeoutsSettingsReportPropertiesDescriptor>();
            Register<
                Timeouts.BLPokerTimeoutsSettings, Timeouts.PokerTimeoutsSettingsReportPropertiesDescriptor>();
            Register<ContestsSettings.ContestSettingsReport, ContestsSettings.ContestSettingsReportPropertiesDescriptor>();
            Register<Leaderboards.LeaderboardsList.ContestReport, Leaderboards.LeaderboardsList.ContestReportPropertiesDescriptor>();
            Register<Leaderboards.LeaderboardRanks.ContestParticipant, Leaderboards.LeaderboardRanks.ContestParticipantReportPropertiesDescriptor>();
            Register<Leaderboards.LeaderboardsList.ContestParticipantForPlayerReport, Leaderboards.LeaderboardRanks.ContestParticipantReportPropertiesDescriptor>();
            Register<ReferringSettings.BLReferringSettings, ReferringSettings.ReferringSettingsReportPropertiesDescriptor>();
            Register<Settings.ReferringSettings.BLPlayerReferringSettings,
                ReferringSettings.ReferringSettingsReportPropertiesDescriptor>();
            Register<Promotions.PromotionUsages.BLPromoUsage, Promotions.PromotionUsages.PromoUsageReportPropertiesDescriptor>();
            Register<Common_AuditLog.BLAuditLogRecord, Common_AuditLog.AuditLogRecordReportPropertiesDescriptor>();
            Register<BLPlayerAuditLogRecord, Common_AuditLog.AuditLogRecordReportPropertiesDescriptor>();
            Register<BLGameMachineAuditLogRecord, Common_AuditLog.AuditLogRecordReportPropertiesDescriptor>();
            Register<GameClientsAppearance.BLGameClientAppearanceReport, GameClientsAppearance.GameClientAppearanceReportPropertiesDescriptor>();
            // Both opponent statistics types here, player and server, come in through a plain
            // namespace import with no alias. Each one gets
            // TournamentOpponentStatisticsReportPropertiesDescriptor.
            Register<PlayerTournamentOpponentStatisticsReport, TournamentOpponentStatisticsReportPropertiesDescriptor>();
            Register<ServerTournamentOpponentStatisticsReport, TournamentOpponentStatisticsReportPropertiesDescriptor>();
            Register<Notifications.BLPlayerNotificationListItem,
                Notifications.PlayerNotificationListItemReportPropertiesDescriptor>();
            Register<
                SmsShortCodes.SmsProviderReport, SmsShortCodes.SmsProviderReportPropertiesDescriptor>();
            // The descriptor is in the Descriptors sub-namespace under PrivateTables, not next to
            // the settings row type. It is reached as PrivateTables.Descriptors rather than
            // through the separate Descriptors alias.
            Register<
                PrivateTables.BLPokerPrivateTablesSetting, PrivateTables.Descriptors.PokerPrivateTablesSettingReportPropertiesDescriptor>();
            Register<TournamentTickets.BLTournamentTicket,
                TournamentTickets.TournamentTicketReportPropertiesDescriptor>();
            Register<AgentRevenueSettings.BLAgentRevenueSettings,
                AgentRevenueSettings.AgentRevenueSettingsReportPropertiesDescriptor>();
            Register<BonusAbuse.BonusRewardSettingsReport, BonusAbuse.BonusRewardSettingsReportPropertiesDescriptor>();
            // The descriptor name repeats the word Report, as
            // PlayLimitReportReportPropertiesDescriptor. It has to be written exactly as declared
            // for the generic argument to resolve.
            Register<PlayLimits.PlayLimitReport, PlayLimits.PlayLimitReportReportPropertiesDescriptor>();
            Register<Report_QuickSeatBlockReport, QuickSeats.Report.QuickSeatBlockReportPropertiesDescriptor>();
            Register<BLSitNGoPlayers, TournamentPlayersReportPropertiesDescriptor>();
            Register<BLTournamentPlayers, TournamentPlayersReportPropertiesDescriptor>();
            Register<BLPokerWindfallPlayers, TournamentPlayersReportPropertiesDescriptor>();
            Register<News.BLNewsListItem, News.NewsReportPropertiesDescriptor>();
            Register<Transactions.BLTransaction, Transactions.TransactionReportPropertiesDescriptor>();
            Register<ActiveTasks.BLActiveQuery, ActiveTasks.ActiveQueryReportPropertiesDescriptor>();
            Register<ReferredPlayers.BLAgentReferredPlayer, ReferredPlayers.AgentReferredPlayerReportPropertiesDescriptor>();
            Register<RevenueFromPlayersGame.BLAgentRevenuePlayersGame, RevenueFromPlayersGame.AgentRevenuePlayersGameReportPropertiesDescriptor>();
            Register<GameRestrictions.BLGameRestriction, GameRestrictions.GameRestrictionReportPropertiesDescriptor>();
            Register<WalletExchangeSettings.BLWalletSettings, WalletExchangeSettings.WalletSettingsReportPropertiesDescriptor>();
            Register<PlayerFraudControl.IovationSettings.BLIovationSettings, IovationSettings.IovationSettingsReportPropertiesDescriptor>();
            Register<
                PlayerFraudControl.SuspicionSettings.BLSuspicionSettings, SuspicionSettings.SuspicionSettingsReportPropertiesDescriptor>();
            Register<BlackLabel.BLBlackLableSettings, BlackLabel.BlackLabelSettingsReportPropertiesDescriptor>();
            Register<GameStatistics.PokerGameStatisticsReport, GameStatistics.PokerGameStatisticsReportPropertiesDescriptor>();
            Register<Fraud.TableStatisticsByPosition.PokerTableStatisticsByPositionReport, GameStatistics.PokerGameStatisticsReportPropertiesDescriptor>();
            Register<TournamentStatistics.PokerTournamentStatisticsReport, TournamentStatistics.PokerTournamentStatisticsReportPropertiesDescriptor>();
            Register<
                TournamentStatistics.TournamentsHistory.PokerTournamentStatisticsHistoryReport, TournamentStatistics.TournamentsHistory.PokerTournamentStatisticsHistoryReportPropertiesDescriptor>();
            Register<GameStatisticsHandHistory.PokerGameStatisticsHandHistoryReport, HandsHistory.PokerHistoryHandReportPropertiesDescriptor>();
            Register<TournamentPokerHand.PokerTournamentStatisticsHandHistoryReport, HandsHistory.PokerHistoryHandReportPropertiesDescriptor>();
            Register<HandsHistory.BLPlayerPokerHand, HandsHistory.PokerHistoryHandReportPropertiesDescriptor>();
            Register<HandsHistory.BLPokerHand, HandsHistory.PokerHistoryHandReportPropertiesDescriptor>();
            Register<
                BoostPoolsHistory.BoostPoolPokerHandReport, HandsHistory.PokerHistoryHandReportPropertiesDescriptor>();
            // Report_BLBasePokerTournamentHand is a type alias for the common base tournament hand
            // type, which is registered here in its own right.
            Register<Report_BLBasePokerTournamentHand, HandsHistory.PokerHistoryHandReportPropertiesDescriptor>();
            Register<PlayerNotes.BLPlayerNotesListItem,
                PlayerNotes.PlayerNotesReportPropertiesDescriptor>();
            Register<ViewPaymentMean.BLPaymentMeansListItem, ViewPaymentMean.PaymentMeansListItemReportPropertiesDescriptor>();
            Register<Report_PokerBoostPoolSessionReport, PokerGameSessions.PokerSessionReportPropertiesDescriptor>();
            Register<Report_PokerGameSessionReport, PokerGameSessions.PokerSessionReportPropertiesDescriptor>();
            Register<Report_ClanGameSessionReport, PokerGameSessions.PokerSessionReportPropertiesDescriptor>();
            Register<Promotions.Promotions.BLPromotionsListItem, Promotions.Promotions.PromotionsListItemReportPropertiesDescriptor>();
            // The joining request descriptor, with Report written twice in its name, comes in
            // through the plain JoiningRequests namespace import. The row type uses the
            // Report_JoiningRequestReport alias.
            Register<Report_JoiningRequestReport, JoiningRequestReportReportPropertiesDescriptor>();
            Register<
                PointsExchangeRates.BLCompPointsExchangeRate, PointsExchangeRates.CompPointsExchangeRateReportPropertiesDescriptor>();
            Register<Clans.Settings.GeneralClansSettingsReport, Clans.Settings.GeneralClansSettingsReportPropertiesDescriptor>();
            Register<PlayerGroups.PlayerPermissions.BLPlayerPermissionSettingsListItem,
                PlayerGroups.PlayerPermissions.PlayerPermissionSettingsListItemReportPropertiesDescriptor>();
            Register<WbSummaryInfo.BLWebmasterSummaryInfo, WbSummaryInfo.AffiliateSummaryInfoReportPropertiesDescriptor>();
            Register<Avatars.Custom.CustomAvatarsReport, Avatars.Custom.CustomAvatarsReportPropertiesDescriptor>();
            Register<
                Report_PredefinedAvatarsSettingsReport, Avatars.Predefined.PredefinedAvatarsSettingsReportPropertiesDescriptor>();
            Register<
                Referring.ReferredAgents.BLAgentReferredAgent, Users.Common.RevenueReportPropertiesDescriptor>();
            Register<Report_RevenueFromWebmaster, Users.Common.RevenueReportPropertiesDescriptor>();
            Register<Report_RevenueFromPlayers, Users.Common.RevenueReportPropertiesDescriptor>();
            Register<BLTamperToken, TamperTokenReportPropertiesDescriptor>();
            Register<BLRemoteActivityHistory, RemoteActivityHistoryReportPropertiesDescriptor>();
            Register<RemoteGamesReport, RemoteGamesListItemReportPropertiesDescriptor>();
            Register<Cashouts.BLPlayerCashoutRequest, Cashouts.PlayerCashoutRequestReportPropertiesDescriptor>();
            Register<CreditBacks.BLCreditBack, CreditBacks.CreditBackReportPropertiesDescriptor>();
            Register<Cashier_BLPlayerCreditBacks, CreditBacks.CreditBackReportPropertiesDescriptor>();
            Register<Report_PromoBonusHistoryRecord, PromoBonusHistoryRecordReportPropertiesDescriptor>();
            Register<Report_PromoBonusHistoryRecordForPlayer, PromoBonusHistoryRecordReportPropertiesDescriptor>();
            Register<Report_DepositLimits, DepositLimits.DepositLimitsReportPropertiesDescriptor>();
            Register<Report_PlayerDepositLimits, DepositLimits.DepositLimitsReportPropertiesDescriptor>();
            Register<Deposits.BLDeposit, Deposits.DepositReportPropertiesDescriptor>();
            // Cashier is the Users.Player.Cashier alias, so this is the player deposit type. It is
            // still described by the global Deposits descriptor.
            Register<Cashier.Deposits.BLPlayerDeposit, Deposits.DepositReportPropertiesDescriptor>();
            Register<Report_TransactionFeeFromPlayers, TransactionFeeFromPlayersReportPropertiesDescriptor>();
            Register<Report_ForPlayer, TransactionFeeFromPlayersReportPropertiesDescriptor>();
            Register<Cashier_Settings.PaymentSystemSettings.BLPaymentSystemSettingsRow, Cashier_Settings.PaymentSystemSettings.PaymentSystemSettingsRowReportPropertiesDescriptor>();
            // BLDepositAnalizerRecord and its descriptor come in through the Sucpicious.Deposits
            // namespace import. Both names are written as declared.
            Register<BLDepositAnalizerRecord, DepositAnalizerRecordReportPropertiesDescriptor>();
            // A boost pools report and a table report, both from TableGroups, share
            // PokerTableGroupReportPropertiesDescriptor.
            Register<Report_PokerBoostPoolsReport, PokerSettings.TableGroups.PokerTableGroupReportPropertiesDescriptor>();
            Register<Report_PokerTableReport, PokerSettings.TableGroups.PokerTableGroupReportPropertiesDescriptor>();
            Register<Report_PokerBoostPoolHistoryReport, PokerHistory.TablesHistory.PokerTableReportPropertiesDescriptor>();
            Register<Report_PokerTableHistoryReport, PokerHistory.TablesHistory.PokerTableReportPropertiesDescriptor>();
            Register<Report_ClanTablesHistoryReport, PokerHistory.TablesHistory.PokerTableReportPropertiesDescriptor>();
            Register<UserAdministrators.BLAdmin, UserAdministrators.AdminReportPropertiesDescriptor>();
            Register<GameTemplates.ClanGameTemplatesReport, GameTemplates.ClanGameTemplatesReportPropertiesDescriptor>();
            Register<Transfers.ClanTransferReport, Transfers.ClanTransferReportPropertiesDescriptor>();
            // The descriptor is written with its full namespace. No alias is declared for the
            // SuspiciousSessions namespace, only one for the row type itself.
            Register<Report_SuspiciousPokerGameSessionReport
                , Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousSessions.SuspiciousPokerGameSessionReportPropertiesDescriptor>();
            Register<ClubFraudPokerHand.SuspiciousPokerHandReport, ClubFraudPokerHand.SuspiciousPokerHandReportPropertiesDescriptor>();
            Register<ClubFraudPokerHand.SuspiciousPokerHandCommonInfoReport, ClubFraudPokerHand.SuspiciousPokerHandCommonInfoReportPropertiesDescriptor>();
            Register<ClubFraudPokerHand.SuspiciousPokerHandGamerInfoReport, ClubFraudPokerHand.SuspiciousPokerHandGamerInfoReportPropertiesDescriptor>();
            Register<PromoCodes.BLPromoCodeListItem, PromoCodes.PromoCodeReportPropertiesDescriptor>();
            Register<
                BLPromoCodeListItemForAgent, PromoCodes.PromoCodeReportPropertiesDescriptor>();
            Register<
                BLPromoCodeListItemForAffiliate, PromoCodes.PromoCodeReportPropertiesDescriptor>();
            Register<PlayerBanList.BLBansListForPlayer, PlayerBanList.BansListForPlayerReportPropertiesDescriptor>();
            Register<BLBansList, BansListForPlayerReportPropertiesDescriptor>();
            // The captcha row type and its player-scoped form share
            // CaptchaRowReportPropertiesDescriptor, reached through the Captcha namespace import.
            Register<BLCaptchaReportRow, CaptchaRowReportPropertiesDescriptor>();
            Register<BLCaptchaReportRowForPlayer, CaptchaRowReportPropertiesDescriptor>();
            Register<BLRequestedReport, RequestedReportPropertiesDescriptor>();
            // This descriptor name uses the singular PropertyDescriptor, unlike the other
            // descriptors in this method. The generic constraint still requires it to implement
            // IObjectPropertiesDescriptor.
            Register<OpponentsTournaments.
                OpponentTournamentReport, OpponentsTournaments.OpponentTournamentReportPropertyDescriptor>();
            Register<TournamentSettings.Sit_N_Go.BLSitNGo,
                TournamentSettingReportPropertiesDescriptor>();
            Register<
                TournamentSettings.Tournaments.BLTournament, TournamentSettingReportPropertiesDescriptor>();
            Register<TournamentSettings.Windfall.BLPokerWindfallSettingsReport, TournamentSettingReportPropertiesDescriptor>();
            Register<
                PokerTournamentsHistory.SitNGoSummaryInfo.BLSitNGoInfo, TournamentInfoReportPropertiesDescriptor>();
            Register<
                PokerTournamentsHistory.TournamentSummaryInfo.BLTournamentInfo, TournamentInfoReportPropertiesDescriptor>();
            Register<
                PokerTournamentsHistory.Windfall.SummaryInfo.BLPokerWindfallInfo, TournamentInfoReportPropertiesDescriptor>();
            Register<
                TournamentHistory.BLTournamentHistory, TournamentHistoryReportPropertiesDescriptor>();
            Register<
                TournamentHistory.BLTournamentPlayerHistory, TournamentHistoryReportPropertiesDescriptor>();
            Register<PokerTournamentsHistory.Windfall.History.BLPlayerPokerWindfallHistory, TournamentHistoryReportPropertiesDescriptor>();
            Register<Player.P2PTransfers.TransferLimits.BLTransferLimits, Player.P2PTransfers.TransferLimits.TransferLimitsReportPropertiesDescriptor>();
            // The descriptor name GameBonsuReportPropertiesDescriptor is used exactly as declared
            // in the GameBonus namespace import.
            Register<BLGameBonus, GameBonsuReportPropertiesDescriptor>();
            Register<Report_PlayerRegistrationSettings, Settings.Registration.RegistrationSettingsReportPropertiesDescriptor>();
            // Reports is an alias for the root reports namespace, so this descriptor is written
            // with a path that starts at Users. The row type uses the Report_PackReport alias.
            Register<Report_PackReport, Reports.Users.Player.Avatars.Pack.AvatarsPacksReportPropertiesDescriptor>();
            Register<CasinoGameAppearanceReport, CasinoGameAppearanceReportPropertiesDescriptor>();
            Register<AttachedDocumentReport, AttachedDocumentReportPropertiesDescriptor>();
            Register<Report_CashoutLimitsReport, CashoutLimits.CashoutLimitsReportPropertiesDescriptor>();
            Register<Report_PlayerCashoutLimitsReport, CashoutLimits.PlayerCashoutLimitsReportPropertiesDescriptor>();
        }

        /// <summary>
        /// Both type parameters are constrained. A pair whose first type does not derive from
        /// BLReportBase, or whose second type does not implement IObjectPropertiesDescriptor, fails
        /// to compile, so a bad pair above never gets to run. No instance of either type is created
        /// here; only the types are passed on.
        /// </summary>
        private static void Register<TReportBase, TObjectPropertiesDescriptor>()
            where TReportBase : BLReportBase
            where TObjectPropertiesDescriptor : IObjectPropertiesDescriptor
        {
            // The pair is forwarded unchanged to the singleton registry, and nothing is returned,
            // so this wrapper only adds the constraint check and the shorter call.
            ObjectPropertiesDescriptorRegister.Instance.Register<TReportBase, TObjectPropertiesDescriptor>();
        }
    }

}
