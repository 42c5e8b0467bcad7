/*
 * Fills the shared BLObjectsFactory instance with type pairings for the types imported from the
 * game, tournament, casino, contest, chat and cashier namespaces above. RegisterAll fetches the
 * factory once and then makes one Register call per pairing, each passing two Type objects built
 * with typeof. The first argument is a business-layer, report or transport-converter class and the
 * second is the type it is paired with. Many first arguments appear in several calls with
 * different second arguments, and many second arguments are shared by several first arguments, so
 * the pairings for one type can be spread across the method.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.BlindStructures.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.FugaSettings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.FreeGames;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.DefaultGameMachineSettings;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Statistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.GameMachinesList.ReserveAll;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Rooms;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RoundsList;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Accounting.Games;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Windfall;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Constant;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Windfall;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.TablesHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.ActionsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.ActionsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Details;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolSession;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PrivateTables;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries.Search;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.RakeStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGameSession;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGamesList;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Sit_n_GoHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.SitNGoSummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.Players;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.History;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivitySummary;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.RemoteTransfers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.TableStatisticsByPosition;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatisticsHandHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousHands;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.OpponentStatistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PlayerNotes;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteSystem;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Lottery;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardRanks.AddContestParticipant;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.PaytableTemplates;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentTables;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.TablesHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.Details;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.Details;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.LevelsControl.PlayerLevels.Details;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings.Details;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LotteryTickets;


using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.ChatChannels;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.PlayersChat.Advertisements;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.ChatMessagesHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Transport;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameMachineHistory;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.GameClientsAppearance;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Pseudonyms;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Schedule.Timeline;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Report;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.PlayLimits.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList.DropsInfo.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TournamentState.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.CanceledPlayers.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Details;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters.Initiator.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.ChinesePoker.Settings.PointsStructure.Transport;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Initializers
{
    /// <summary>
    /// Static holder for a single registration routine. It has no fields, so every pairing lives in
    /// the factory that RegisterAll writes to, and this class keeps no record of what it has
    /// already registered.
    /// </summary>
    public static class GamesFactoryInitializer
    {
        /// <summary>
        /// Runs every game-related Register call in one pass, top to bottom, with no branching,
        /// loops or conditions, so the same pairings are issued on every run. Nothing here checks
        /// whether it has already run, so a second call repeats all registrations. How the factory
        /// treats a repeat is decided inside Register. Any code that relies on these pairings has
        /// to run after this method.
        /// </summary>
        public static void RegisterAll()
        {
            // The factory is read from Instance once and kept in a local, so all calls below go to
            // the same object. A different instance could only come from Instance returning
            // something else on a later call.
            BLObjectsFactory factory= BLObjectsFactory.Instance;

            // The calls start with settings, structure and bot pairings.
            // PokerLevelsStructureReport is paired with TBlindStructureListItem here and with
            // TChinesePokerPointsStructureListItem much further down, so a source type's full set
            // of targets can only be found by searching the whole method.
            factory.Register(typeof(BLAdditionalGameSettings), typeof(TAdditionalGameTableSettings));
            factory.Register(typeof(PokerLevelsStructureReport), typeof(TBlindStructureListItem));
            factory.Register(typeof(PokerBlindStructureTransportConverter), typeof(TBlindStructure));
            // The bot group pairs hands and tables with their own targets. BLBotPokerTable's
            // target, TBotPokerSession, is shared further down with BLStrategyPokerTable, so that
            // target has two sources.
            factory.Register(typeof(BLBotPokerHand), typeof(TBotHand));
            factory.Register(typeof(BLBotPokerTable), typeof(TBotPokerSession));
            // Three slot-session variants, the plain one plus ForBot and ForStrategy, all share
            // TBotSlotMachineSession as their second argument. Adding a further variant means
            // adding its own Register line, because each pairing here is spelled out one type at a
            // time.
            factory.Register(typeof(BLBotSlotMachineSession), typeof(TBotSlotMachineSession));
            factory.Register(typeof(BLBotSlotMachineSessionForBot), typeof(TBotSlotMachineSession));
            factory.Register(typeof(BLBotSlotMachineSessionForStrategy), typeof(TBotSlotMachineSession));
            factory.Register(typeof(ContestEditorConfig), typeof(TContestEditorConfig));
            // BLFoundTournamentTable is the first of four sources for TPokerTournamentTable. The
            // other three, BLPokerSitNGoTable, BLPokerTournamentTable and BLPokerWindfallTable,
            // come together near the lottery block.
            factory.Register(typeof(BLFoundTournamentTable), typeof(TPokerTournamentTable));
            // BLFugaGameSettings is paired with two targets, table settings and the JP table
            // settings, in consecutive calls. That is the usual pattern whenever one source is
            // registered against several transport types.
            factory.Register(typeof(BLFugaGameSettings), typeof(TFugaGameTableSettings));
            factory.Register(typeof(BLFugaGameSettings), typeof(TFugaJPTableSettings));
            factory.Register(typeof(BLFreeGameSettings), typeof(TFreeGameSettings));

            // Chat histories are split by scope, game and room, with one source per target. Slot
            // chat messages, chat channels and advertisements are registered separately further
            // down.
            factory.Register(typeof(BLGameChatHistory), typeof(TGameChatHistory));
            factory.Register(typeof(BLRoomChatHistory), typeof(TRoomChatHistory));
            
            // Game machine pairings cover the machine, its settings, statistics, counts and the
            // parameters wizard with its config. Each source has exactly one target here. The
            // machine audit log record is registered near the end of the method.
            factory.Register(typeof(BLGameMachine), typeof(TSlotMachine));
            factory.Register(typeof(BLGameMachineSettings), typeof(TSlotMachineSettings));
            factory.Register(typeof(BLGameMachineStatistics), typeof(TGameMachineStatistics));
            factory.Register(typeof(BLSlotMachineCounts), typeof(TSlotMachineCounts));
            factory.Register(typeof(BLGameParametersWizard), typeof(TGameParametersWizard));
            factory.Register(typeof(BLGameParametersWizardConfig), typeof(TGameParametersWizardConfig));
            
            // Room pairings cover the room, its statistics and the room wizard, one target per
            // source. The statistics pairing is written twice in a row.
            factory.Register(typeof(BLGameRoom), typeof(TGameRoom));
            factory.Register(typeof(BLGameRoomStatistics), typeof(TGameRoomStatistics));
            factory.Register(typeof(BLGameRoomStatistics), typeof(TGameRoomStatistics));
            factory.Register(typeof(BLGameRoomWizard), typeof(TGameRoomWizard));
            
            // Rounds and accounting records each get a single, distinct target.
            factory.Register(typeof(BLGameRound), typeof(TPlayerRound));
            factory.Register(typeof(BLGamesAccountingRecord), typeof(TGamesAccountingRecord));
            
            // Player-side and server-side game sessions share the one target TPlayerGameSession,
            // so both sources are paired with the same second argument.
            factory.Register(typeof(BLGameSessionForPlayer), typeof(TPlayerGameSession));
            factory.Register(typeof(BLGameSessionForServer), typeof(TPlayerGameSession));
            // Session and game statistics each have their own target; the game statistics pairing
            // is written twice in a row.
            factory.Register(typeof(BLGameSessionStatistics), typeof(TGameSessionStatistics));
            factory.Register(typeof(BLGameStatistics), typeof(TGameStatistics));
            factory.Register(typeof(BLGameStatistics), typeof(TGameStatistics));
            
            // TJackpot ends up with four sources: BLJackpotInfo, gold, contest and windfall
            // jackpots. BLJackpotInfo is the only one of the four also paired with the list-item
            // target, TJackpotListItem.
            factory.Register(typeof(BLJackpotInfo), typeof(TJackpotListItem));
            factory.Register(typeof(BLJackpotInfo), typeof(TJackpot));
            factory.Register(typeof(BLGoldJackpot), typeof(TJackpot));
            factory.Register(typeof(BLContestJackpot), typeof(TJackpot));
            factory.Register(typeof(BLWindfallJackpot), typeof(TJackpot));
            
            // Payout tables pair one list-item type and four table kinds (constant, fixed, float,
            // windfall), each with its own structure target. None of these second arguments is
            // reused elsewhere in the method.
            factory.Register(typeof(BLPayoutTablesListItem), typeof(TPayoutStructureListItem));
            factory.Register(typeof(BLConstantPayoutTable), typeof(TPayoutStructure));
            factory.Register(typeof(BLFixedPayoutTable), typeof(TFixedPayoutStructure));
            factory.Register(typeof(BLFloatPayoutTable), typeof(TFloatPayoutStructure));
            factory.Register(typeof(BLWindfallPayoutTable), typeof(TWindfallPayoutStructure));
            
            // TPlayerHistoryHand takes BLPlayerPokerHand and PlayerBoostPokerHandReport here, and
            // HistoryHandTransportConverter near the end, giving three sources.
            // BoostPoolPokerHandReport instead goes to TPokerHand.
            factory.Register(typeof(BLPlayerPokerHand), typeof(TPlayerHistoryHand));
            factory.Register(typeof(PlayerBoostPokerHandReport), typeof(TPlayerHistoryHand));
            factory.Register(typeof(BoostPoolPokerHandReport), typeof(TPokerHand));

            // Rummy hand and table pairings for the player view. TRummyHand has three sources in
            // the method: BLPlayerRummyHand here, plus BLRummyHand and BLHandName in the rummy
            // block further down.
            factory.Register(typeof(BLPlayerRummyHand), typeof(TRummyHand));
            factory.Register(typeof(BLPlayerRummyTable), typeof(TRummySession));
            
            // TTournamentMoneyAdjustment has two sources: this player-level adjustment and
            // BLTournamentMoneyAdjustment in the tournament block.
            factory.Register(typeof(BLPlayerTournamentMoneyAdjustment), typeof(TTournamentMoneyAdjustment));

            // BLPokerHand and BLBasePokerTournamentHand are each paired with both TPokerHand and
            // TChinesePokerHand, four calls in all. Together with BoostPoolPokerHandReport and
            // HistoryHandTransportConverter, that gives TPokerHand four sources.
            factory.Register(typeof(BLPokerHand), typeof(TPokerHand));
            factory.Register(typeof(BLPokerHand), typeof(TChinesePokerHand));

            factory.Register(typeof(BLBasePokerTournamentHand), typeof(TPokerHand));
            factory.Register(typeof(BLBasePokerTournamentHand), typeof(TChinesePokerHand));
            
            // TTournamentAction takes both the general tournament action and the windfall action
            // as sources.
            factory.Register(typeof(BLTournamentAction), typeof(TTournamentAction));
            factory.Register(typeof(BLPokerWindfallAction), typeof(TTournamentAction));
            
            
            // One details source, BLPokerHandHistoryDetails, is registered against two targets:
            // match history details and hand history details.
            factory.Register(typeof(BLPokerHandHistoryDetails), typeof(TMatchHistoryDetails));
            factory.Register(typeof(BLPokerHandHistoryDetails), typeof(THandHistoryDetails));
            
            // HistoryHandTransportConverter starts here with TPokerHand. Its other two targets,
            // TChinesePokerHand and TPlayerHistoryHand, are registered near the end, so all three
            // lines must be kept in step when the converter changes.
            factory.Register(typeof(HistoryHandTransportConverter), typeof(TPokerHand));
            // TPokerSession has two sources, the game session report and the boost pool session
            // report, registered a few lines apart.
            factory.Register(typeof(PokerGameSessionReport), typeof(TPokerSession));

            factory.Register(typeof(PokerBoostPoolSessionReport), typeof(TPokerSession));


            // PokerTableReport and PokerBoostPoolsReport are each paired with the same three
            // targets: table group, its settings and its tags. PokerTableGroupTransportConverter,
            // registered between them, adds a third source only for TPokerTableGroup.
            factory.Register(typeof(PokerTableReport), typeof(TPokerTableGroup));
            factory.Register(typeof(PokerTableReport), typeof(TPokerTableGroupSettings));
            factory.Register(typeof(PokerTableReport), typeof(TPokerTableGroupTags));

            factory.Register(typeof(PokerTableGroupTransportConverter), typeof(TPokerTableGroup));
         
            factory.Register(typeof(PokerBoostPoolsReport), typeof(TPokerTableGroup));
            factory.Register(typeof(PokerBoostPoolsReport), typeof(TPokerTableGroupSettings));
            factory.Register(typeof(PokerBoostPoolsReport), typeof(TPokerTableGroupTags));

            // Private table settings have a single dedicated target.
            factory.Register(typeof(BLPokerPrivateTablesSetting), typeof(TPokerPrivateTablesSetting));
            
            // TPokerTable takes two history sources, the table history report and the boost pool
            // history report.
            factory.Register(typeof(PokerTableHistoryReport), typeof(TPokerTable));
            factory.Register(typeof(PokerBoostPoolHistoryReport), typeof(TPokerTable));

            // TCommonGameConfig has two sources, the timeouts settings object and
            // CommonGameConfigTransportConverter.
            factory.Register(typeof(BLPokerTimeoutsSettings), typeof(TCommonGameConfig));
            factory.Register(typeof(CommonGameConfigTransportConverter), typeof(TCommonGameConfig));

            
            // Tournament series pairings: the series itself has its own target, while series info
            // and found series both go to TPokerTournamentSeriesInfo.
            factory.Register(typeof(BLPokerTournamentSeries), typeof(TPokerTournamentSeries));
            factory.Register(typeof(BLPokerTournamentSeriesInfo), typeof(TPokerTournamentSeriesInfo));
            factory.Register(typeof(BLFoundTournamentSeries), typeof(TPokerTournamentSeriesInfo));
            
            // Rake structure and its list item map to separate targets, one each.
            factory.Register(typeof(BLRakeStructure), typeof(TRakeStructure));
            factory.Register(typeof(BLRakeStructureListItem), typeof(TRakeStructureListItem));

            

            // TRemoteGameSession takes both the general remote session and the per-player remote
            // session.
            factory.Register(typeof(BLRemoteGameSession), typeof(TRemoteGameSession));
            factory.Register(typeof(BLRemoteGameSessionForPlayer), typeof(TRemoteGameSession));

            // The remote games report gets its own list-item target. BLRummyHand, registered next,
            // is the second of three sources for TRummyHand.
            factory.Register(typeof(RemoteGamesReport), typeof(TRemoteGamesListItem));
            factory.Register(typeof(BLRummyHand), typeof(TRummyHand));

            // BLHandName is the third source for TRummyHand.
            factory.Register(typeof(BLHandName), typeof(TRummyHand));
            
            // Rummy hand details, the short hand form and rummy tables and table groups each get
            // one target. The short hand form is paired with TTourneyTableHandHistory rather than
            // a rummy-named type.
            factory.Register(typeof(BLRummyHandDetails), typeof(TRummyHandDetails));
            
            factory.Register(typeof(BLRummyHandShort), typeof(TTourneyTableHandHistory));
            
            factory.Register(typeof(BLRummyTable), typeof(TRummyTable));
            factory.Register(typeof(BLRummyTableGroup), typeof(TRummyTableGroup));
            
            
            // BLSitNGo is paired with three settings targets: poker, Chinese poker and tags.
            // BLTournament and BLLivePokerTournament repeat the same three, and
            // BLLivePokerTournament also adds TLivePokerTournament.
            factory.Register(typeof(BLSitNGo), typeof(TPokerTournamentSettings));
            factory.Register(typeof(BLSitNGo), typeof(TChinesePokerTournamentSettings));
            factory.Register(typeof(BLSitNGo), typeof(TTournamentSettingsTags));

            // BLSitNGoHistory gets four targets: info and history, each in poker and Chinese poker
            // form. BLTournamentHistory below repeats the same four.
            factory.Register(typeof(BLSitNGoHistory), typeof(TPokerTournamentInfo));
            factory.Register(typeof(BLSitNGoHistory), typeof(TChinesePokerTournamentInfo));

            factory.Register(typeof(BLSitNGoHistory), typeof(TPokerTournamentHistory));
            factory.Register(typeof(BLSitNGoHistory), typeof(TChinesePokerTournamentHistory));
            
            // BLSitNGoInfo covers only the two info targets. TPokerTournamentInfo collects six
            // sources across the method and TChinesePokerTournamentInfo collects five.
            // BLPokerWindfallHistory is paired with TPokerTournamentInfo but not with
            // TChinesePokerTournamentInfo.
            factory.Register(typeof(BLSitNGoInfo), typeof(TPokerTournamentInfo));
            factory.Register(typeof(BLSitNGoInfo), typeof(TChinesePokerTournamentInfo));

            
            // TPokerTournamentPlayerHistory has three sources: this one, BLTournamentPlayerHistory
            // and BLPlayerPokerWindfallHistory.
            factory.Register(typeof(BLSitNGoPlayerHistory), typeof(TPokerTournamentPlayerHistory));
            
            // TTournamentPlayer has four sources: SitNGo players, windfall players, tournament
            // players and BLTournamentPlayerSettings from the live tournament block.
            factory.Register(typeof(BLSitNGoPlayers), typeof(TTournamentPlayer));

            factory.Register(typeof(BLPokerWindfallPlayers), typeof(TTournamentPlayer));

            // The casino games report and the settings converter each have one target.
            // RemoteGameSettingsTransportConverter is paired with both remote game settings and
            // external remote system games.
            factory.Register(typeof(CasinoGamesReport), typeof(TCasinoGameConfigAndStats));
            factory.Register(typeof(CasinoGameSettingsTransportConverter), typeof(TCasinoGameSettings));
            factory.Register(typeof(RemoteGameSettingsTransportConverter), typeof(TRemoteGameSettings));
            factory.Register(typeof(RemoteGameSettingsTransportConverter), typeof(TExternalRemoteSystemGames));
            // Appearance pairings: the report goes to the games list item, and
            // CasinoGameClientAppearanceTransportConverter is paired with both the list config and
            // the select-games target. The per-game settings converter has its own target.
            factory.Register(typeof(CasinoGameAppearanceReport), typeof(TGameClientAppearanceGamesListItem));

            factory.Register(typeof(CasinoGameClientAppearanceTransportConverter), typeof(TGamesClientAppearanceGamesListConfig));
            factory.Register(typeof(CasinoGameClientAppearanceTransportConverter), typeof(TGameClientAppearanceSelectGames));
            factory.Register(typeof(GameClientAppearanceGameSettingsTransportConverter), typeof(TGameClientAppearanceGame));
            
            // The slot machine wizard has one target. BLStrategyPokerTable adds the second source
            // for TBotPokerSession.
            factory.Register(typeof(BLSlotMachineWizard), typeof(TSlotMachineWizard));

            factory.Register(typeof(BLStrategyPokerTable), typeof(TBotPokerSession));

            // TPokerTournamentSettings collects four sources across the method: BLSitNGo, this
            // one, BLTournament and BLLivePokerTournament. The found-setting search result goes to
            // the short-info target.
            factory.Register(typeof(BLPokerTournamentSettings), typeof(TPokerTournamentSettings));
            factory.Register(typeof(BLFoundTournamentSetting), typeof(TTournamentSettingsShortInfo));

            // BLTournament mirrors BLSitNGo's three settings targets exactly.
            factory.Register(typeof(BLTournament), typeof(TPokerTournamentSettings));
            factory.Register(typeof(BLTournament), typeof(TChinesePokerTournamentSettings));
            factory.Register(typeof(BLTournament), typeof(TTournamentSettingsTags));

            // Tourney counts have one dedicated target.
            factory.Register(typeof(BLTourneyCounts), typeof(TTourneyCounts));

            // BLTournamentHistory mirrors BLSitNGoHistory's four info and history targets.
            factory.Register(typeof(BLTournamentHistory), typeof(TPokerTournamentInfo));
            factory.Register(typeof(BLTournamentHistory), typeof(TChinesePokerTournamentInfo));

            factory.Register(typeof(BLTournamentHistory), typeof(TPokerTournamentHistory));
            factory.Register(typeof(BLTournamentHistory), typeof(TChinesePokerTournamentHistory));
            
            // The found tournament search result goes to the short-info target, separate from the
            // settings short info above.
            factory.Register(typeof(BLFoundTournament), typeof(TTournamentShortInfo));
            
            // BLTournamentInfo and BLPokerWindfallInfo each cover both info targets, poker and
            // Chinese poker.
            factory.Register(typeof(BLTournamentInfo), typeof(TPokerTournamentInfo));
            factory.Register(typeof(BLTournamentInfo), typeof(TChinesePokerTournamentInfo));

            factory.Register(typeof(BLPokerWindfallInfo), typeof(TPokerTournamentInfo));
            factory.Register(typeof(BLPokerWindfallInfo), typeof(TChinesePokerTournamentInfo));
            
            // Second source for TTournamentMoneyAdjustment, after the player-level adjustment
            // registered earlier.
            factory.Register(typeof(BLTournamentMoneyAdjustment), typeof(TTournamentMoneyAdjustment));

            factory.Register(typeof(BLTournamentPlayerHistory), typeof(TPokerTournamentPlayerHistory));

            // Tournament players, tickets and the registration candidates list and registration
            // info each get one target.
            factory.Register(typeof(BLTournamentPlayers), typeof(TTournamentPlayer));
            factory.Register(typeof(BLTournamentTicket), typeof(TTournamentTicket));
            factory.Register(typeof(BLPokerTournamentRegistrationCandidatesList), typeof(TPokerTournamentRegistrationCandidatesList));
            factory.Register(typeof(BLPokerTournamentRegistrationInfo), typeof(TPokerTournamentRegistrationInfo));
            
            // TRemoteActivityHistory has two sources, the remote activity history and the
            // comp-points remote transfers report, imported from the cashier namespace.
            factory.Register(typeof(BLWeightTable), typeof(TWeightTable));
            factory.Register(typeof(BLRemoteActivitySummary), typeof(TRemoteActivitySummary));
            factory.Register(typeof(BLRemoteActivityHistory), typeof(TRemoteActivityHistory));
            factory.Register(typeof(CompPointsRemoteTransfersReport), typeof(TRemoteActivityHistory));
            
            
            // BLLivePokerTournament is registered against four targets, the most of any source:
            // the three settings targets shared with BLSitNGo and BLTournament, plus
            // TLivePokerTournament.
            factory.Register(typeof(BLLivePokerTournament), typeof(TPokerTournamentSettings));
            factory.Register(typeof(BLLivePokerTournament), typeof(TChinesePokerTournamentSettings));
            factory.Register(typeof(BLLivePokerTournament), typeof(TLivePokerTournament));
            factory.Register(typeof(BLLivePokerTournament), typeof(TTournamentSettingsTags));
            factory.Register(typeof(BLTournamentPlayerSettings), typeof(TTournamentPlayer));
            
            
            // Statistics pairings. TPlayerPokerHandHistory takes two sources, the game statistics
            // hand history and the tournament statistics hand history; the other reports each get
            // their own target.
            factory.Register(typeof(PokerGameStatisticsReport), typeof(TPokerGameStatistics));
            
            factory.Register(typeof(PokerTableStatisticsByPositionReport), typeof(TPokerTableStatisticsByPosition));

            factory.Register(typeof(PokerGameStatisticsHandHistoryReport), typeof(TPlayerPokerHandHistory));

            factory.Register(typeof(PokerTournamentStatisticsReport), typeof(TPokerTournamentStatistics));
            factory.Register(typeof(PokerTournamentStatisticsHistoryReport), typeof(TPokerTournamentStatisticsHistory));

            factory.Register(typeof(PokerTournamentStatisticsHandHistoryReport), typeof(TPlayerPokerHandHistory));

            // Suspicious session and suspicious hand reports each have a dedicated target.
            factory.Register(typeof(SuspiciousPokerGameSessionReport), typeof(TSuspiciousPokerGameSession));
            factory.Register(typeof(SuspiciousPokerHandReport), typeof(TSuspiciousPokerHand));
            
            // Opponent statistics and player notes list items map one to one.
            factory.Register(typeof(BLOpponentStatistics), typeof(TOpponentStatistics));
            factory.Register(typeof(BLPlayerNotesListItem), typeof(TPlayerNotesListItem));
            
            // Contest pairings: TContest takes both ContestReport and ExtendedLotteryInfo, and
            // participants, candidates, paytable templates and the settings wizard converter each
            // get one target.
            factory.Register(typeof(RemoteSystemReport), typeof(TRemoteSystem));
            factory.Register(typeof(ContestSettingsReport), typeof(TContestSettings));
            factory.Register(typeof(ContestReport), typeof(TContest));
            factory.Register(typeof(ExtendedLotteryInfo), typeof(TContest));
            factory.Register(typeof(ContestParticipant), typeof(TContestParticipant));
            
            factory.Register(typeof(ContestSettingTransportConverter), typeof(TContestSettingsWizard));
            factory.Register(typeof(ContestParticipantCandidates), typeof(TContestParticipantCandidatesList));
            factory.Register(typeof(ContestPaytableTemplate), typeof(TContestPaytableTemplate));
            
            // The remaining three sources for TPokerTournamentTable, after BLFoundTournamentTable
            // at the top of the method.
            factory.Register(typeof(BLPokerSitNGoTable), typeof(TPokerTournamentTable));
            factory.Register(typeof(BLPokerTournamentTable), typeof(TPokerTournamentTable));
            factory.Register(typeof(BLPokerWindfallTable), typeof(TPokerTournamentTable));
            
            // Lottery drawing, winning tickets, check results and tickets each map one to one.
            factory.Register(typeof(BLLotteryInfoForDrawing), typeof(TLotteryInfoForDrawing));
            factory.Register(typeof(BLLotteryWinningTickets), typeof(TLotteryWinningTickets));
            factory.Register(typeof(BLLotteryTicketsCheckResult), typeof(TLotteryTicketsCheckResult));
            factory.Register(typeof(BLLotteryTickets), typeof(TLotteryTickets));
            // TChatChannel has two sources, the plain and editable channel, and TAdvertisement has
            // three: plain, editable and images.
            factory.Register(typeof(BLChatChannel), typeof(TChatChannel));
            factory.Register(typeof(BLChatChannelEditable), typeof(TChatChannel));
            factory.Register(typeof(BLAdvertisement), typeof(TAdvertisement));
            factory.Register(typeof(BLAdvertisementEditable), typeof(TAdvertisement));
            factory.Register(typeof(BLAdvertisementImages), typeof(TAdvertisement));
            factory.Register(typeof(BLSlotChatMessage), typeof(TChatMessage));
            // Second target for PokerLevelsStructureReport.
            // ChinesePokerPointsStructureTransportConverter gets the points-structure target.
            factory.Register(typeof(PokerLevelsStructureReport), typeof(TChinesePokerPointsStructureListItem));
            factory.Register(typeof(ChinesePokerPointsStructureTransportConverter), typeof(TChinesePokerPointsStructure));
            
            // Chinese poker settings add the fourth source for TChineseePokerTournamentSettings.
            // The windfall settings report goes to windfall settings and tags, which makes it the
            // fourth source for TTournamentSettingsTags, and the windfall converter also targets
            // windfall settings.
            factory.Register(typeof(BLChinesePokerTournamentSetting), typeof(TChinesePokerTournamentSettings));
            factory.Register(typeof(BLPokerWindfallSettingsReport), typeof(TPokerWindfallSettings));
            factory.Register(typeof(BLPokerWindfallSettingsReport), typeof(TTournamentSettingsTags));
            factory.Register(typeof(PokerWindfallTransportConverter), typeof(TPokerWindfallSettings));
            
            // BLPokerWindfallHistory is paired with TPokerTournamentInfo and both history targets,
            // three calls. BLPlayerPokerWindfallHistory is the third player-history source.
            factory.Register(typeof(BLPokerWindfallHistory), typeof(TPokerTournamentInfo));
            factory.Register(typeof(BLPokerWindfallHistory), typeof(TPokerTournamentHistory));
            factory.Register(typeof(BLPokerWindfallHistory), typeof(TChinesePokerTournamentHistory));
            factory.Register(typeof(BLPlayerPokerWindfallHistory), typeof(TPokerTournamentPlayerHistory));
            
            
            // The audit log record has one target. The next two lines finish
            // HistoryHandTransportConverter's three targets begun earlier.
            factory.Register(typeof(BLGameMachineAuditLogRecord), typeof(TGameMachineAuditLogRecord));
            factory.Register(typeof(HistoryHandTransportConverter), typeof(TChinesePokerHand));
            factory.Register(typeof(HistoryHandTransportConverter), typeof(TPlayerHistoryHand));
            
            // TGameClientAppearance takes both the appearance report and the appearance object.
            factory.Register(typeof(BLGameClientAppearanceReport), typeof(TGameClientAppearance));
            factory.Register(typeof(BLGameClientAppearance), typeof(TGameClientAppearance));
            
            // Pseudonyms, their config, strings and the schedule timeline map one to one.
            factory.Register(typeof(BLPseudonym), typeof(TPseudonym));
            factory.Register(typeof(BLPseudonymConfig), typeof(TPseudonymsConfig));
            factory.Register(typeof(BLStrings), typeof(TStrings));
            factory.Register(typeof(BLScheduleTimeline), typeof(TScheduleTimeline));
            // Quick seat blocks and play limits each split into a report that goes to a list item
            // and a transport converter that goes to the full type.
            factory.Register(typeof(QuickSeatBlockReport), typeof(TQuickSeatBlockListItem));
            factory.Register(typeof(QuickSeatCategoryTransportConverter), typeof(TQuickSeatCategory));
            factory.Register(typeof(PlayLimitReport), typeof(TPlayLimitListItem));
            factory.Register(typeof(PlayLimitTransportConverter), typeof(TPlayLimit));
            // TTournamentOpponentStatistics and TOpponentTournament each take a server-side and a
            // player-side report; the details converter has its own target.
            factory.Register(typeof(ServerTournamentOpponentStatisticsReport), typeof(TTournamentOpponentStatistics));
            factory.Register(typeof(PlayerTournamentOpponentStatisticsReport), typeof(TTournamentOpponentStatistics));
            factory.Register(typeof(OpponentTournamentReport), typeof(TOpponentTournament));
            factory.Register(typeof(PlayerOpponentTournamentReport), typeof(TOpponentTournament));
            factory.Register(typeof(TournamentOpponentStatisticsDetailsTransportConverter), typeof(TTournamentOpponentStatisticsDetails));
            
            // Drops view, cash drop paytable, bad beat config, canceled tournament state, canceled
            // players and rule parameters each pair a converter or config with one target.
            factory.Register(typeof(DropsViewTransportConverter), typeof(TDropsView));
            factory.Register(typeof(CashDropPaytableTransportConverter), typeof(TCashDropPaytable));
            factory.Register(typeof(BLBadBeatMinCombinationConfig), typeof(TBadBeatMinCombinationConfig));
            factory.Register(typeof(CanceledTournamentStateTransportConverter), typeof(TCanceledTournamentState));
            factory.Register(typeof(CanceledPlayerTransportConverter), typeof(TCanceledPlayer));
            factory.Register(typeof(RuleParametersTransportConverter), typeof(TPrizeDistributionRuleParameters));
            // Payout details pairings. PromoCodePayoutDetails appears twice, paired with
            // TPromocodePayoutDetails and with TPromotionPayoutDetails, and the latter is also
            // paired with PromotionPayoutDetails.
            factory.Register(typeof(ContestPayoutDetails), typeof(TLeaderboardPayoutDetails));
            factory.Register(typeof(PromoCodePayoutDetails), typeof(TPromocodePayoutDetails));
            factory.Register(typeof(PromotionPayoutDetails), typeof(TPromotionPayoutDetails));
            factory.Register(typeof(PlayerLevelPayoutDetails), typeof(TPlayerLevelPayoutDetails));
            factory.Register(typeof(P2PReferringPayoutDetails), typeof(TP2PReferringPayoutDetails));
            factory.Register(typeof(PromoCodePayoutDetails), typeof(TPromotionPayoutDetails));
            // TournamentScheduleNextStart is the only source here paired with TDateTime.
            factory.Register(typeof(HistoryHandsPageTransportConverter), typeof(THistoryHandsPage));
            factory.Register(typeof(TournamentScheduleNextStart), typeof(TDateTime));
            factory.Register(typeof(TournamentTimelineTransportConverter), typeof(TTournamentTimeline));
            factory.Register(typeof(InitiatorListItemTransportConverter), typeof(TInitiatorListItem));
            // TCashoutLimits takes both CashoutLimitsReport and CashoutLimitsTransportConverter.
            // The converter is also paired with TPlayerCashoutLimits, and the state converter has
            // its own target.
            factory.Register(typeof(CashoutLimitsReport), typeof(TCashoutLimits));
            factory.Register(typeof(PlayerCashoutLimitsReport), typeof(TPlayerCashoutLimitsReportRow));
            factory.Register(typeof(CashoutLimitsTransportConverter), typeof(TCashoutLimits));
            factory.Register(typeof(CashoutLimitsTransportConverter), typeof(TPlayerCashoutLimits));
            factory.Register(typeof(CashoutLimitsStateTransportConverter), typeof(TCashoutLimitsState));
        }   
    }
}
