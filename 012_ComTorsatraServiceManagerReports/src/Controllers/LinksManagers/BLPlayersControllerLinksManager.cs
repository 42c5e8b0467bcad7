/*
 * Turns link clicks in player report rows into navigation to other report nodes or explorer
 * windows. Goto maps a link key to a private handler. Most handlers read the first selected row,
 * ask the controller for a report node by descriptor type and server, and write the row's
 * identifiers into that node's filter. Some handlers also copy criteria from CurrentFilter, the
 * filter of the report being left, before calling controller.DoGoTo. Handlers that use GetNodeById
 * stop silently when no node is found, while those that use GetNode apply the filter without that
 * check; a few handlers open an explorer through ActionManager instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.CasinoGames;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.Comppoints;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PaymentHistory;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PokerGames;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.RemoteSystems;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.RummyGames;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.SuspiciousInformation;
using Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames;
using OpponentTournamentDescriptor = Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PokerGames.OpponentTournamentDescriptor;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.ChargeBacks;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.GameBonusExchanges;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Exchange;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.GameSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.BonusRewards;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.PromotionUsages;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.GameSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity.Source;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGameSession;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RoundsList;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.BoostPoolSession;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.TableStatisticsByPosition;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatisticsHandHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LotteryTickets;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.OpponentStatistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.PokerGameSessions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.TablesHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsTournaments;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Statistics.TournamentsHistory.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Captcha;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ChargeBacks;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CreditBacks;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Deposits;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PaymentMeans;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Sucpicious.AuditLog;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Nodes;
using Com.Torsatra.ServiceManager.Utils;
using JetBrains.Annotations;

namespace Com.Torsatra.ServiceManager.Reports.Controllers.LinksManagers
{
	/// <summary>
	/// Inherits controller and CurrentFilter from the base class. Several handlers cast
	/// CurrentFilter to one exact filter type, so each link key must only be raised from the report
	/// whose filter has that type, otherwise the cast throws InvalidCastException.
	/// </summary>
	internal class BLPlayersControllerLinksManager : BLBaseControllerLinksManager
	{
		/// <summary>
		/// These public constants have the same text as case labels in Goto, but the switch
		/// compares against its own string literals, so a changed value here must be changed in the
		/// matching case label too.
		/// </summary>
		public const string LOTTERY_TICKETS_LINK = "LOTTERY_TICKETS_LINK";
		public const string FILE = "File";
		public const string PLAYER_POKER_SESSIONS_LINK = "PLAYER_POKER_SESSIONS_LINK";
        /// <summary>
        /// Only hands the controller to the base class; all navigation state comes from the
        /// controller and the selected rows at call time.
        /// </summary>
        public BLPlayersControllerLinksManager(BLPlayersController controller) : base(controller)
		{
		}

		/// <summary>
		/// Keys that match no case fall out of the switch and do nothing. Most branches read only
		/// the first element, so an empty objects list makes First() or the indexer throw.
		/// </summary>
		public override void Goto(IReadOnlyList<BLBase> objects, string linkKey)
		{
			switch (linkKey)
			{
				case "Cashout ID":
					GoToCashout(objects);
					break;
				case "Hands":
					GoToHandsHistory(objects);
					break;
				case "POKER_TOURNAMENT_STATISTICS_HANDS_LINK":
					// Cast converts every row, not just the first, because this handler builds its
					// filter from all selected tournaments; a row of another type throws while
					// ToList enumerates.
					GoToPokerTournamentStatisticsHands(objects.Cast<PokerTournamentStatisticsHistoryReport>().ToList());
					break;
				case "POKER_GAME_STATISTICS_HAND_HISTORY_REPORT_LINK":
                    // The by-position subtype is tested first because it needs its own
                    // hand-history descriptor and filter; any other statistics row falls to the
                    // default branch.
                    var pokerGameStatisticsReport = objects.Cast<PokerGameStatisticsReport>().First();
                    switch (pokerGameStatisticsReport)
                    {
                        case PokerTableStatisticsByPositionReport pokerTableStatisticsByPositionReport:
                            GoToPokerTableStatisticsByPositionReportHandsHistoryReport(pokerTableStatisticsByPositionReport);
							break;
						default:
							GoToPokerGameStatisticsHandHistoryReport(pokerGameStatisticsReport);
							break;
                    }
					break;
				case "POKER_TOURNAMENT_STATISTICS_HISTORY_REPORT_LINK":
					GoToPokerTournamentStatisticsHistoryReport(objects.Cast<PokerTournamentStatisticsReport>().First());
					break;
				case "Rounds":
					GoToGameRounds(objects);
					break;
				case "File":
					// This key does not navigate: it loads the attached file of the first row,
					// which must be an AttachedDocumentReport or the cast throws.
					AttachedDocumentHelper.LoadFileContent((AttachedDocumentReport)objects.First());
					break;
				case "CHARGE_BACK_DEPOSIT_ID_LINK":
					GoToDepositsFromChargeBacks(objects);
					break;
				case "DEPOSIT_FROM_PROMO_USAGE":
					GoToDepositsFromPromoUsage(objects);
					break;
				case "DEPOSIT_FROM_PAYMENT_MEANS_LINK":
					GoToDepositsFromPaymentMeans(objects);
					break;
				case "WITHDRAWALS_FROM_PAYMENT_MEANS_LINK":
					GoToWithdrawalsFromPaymentMeans(objects);
					break;
				case "SOURCE_LINK":
					GoToPromotionUsagesFromTournamentTicket(objects);
					break;
				case "PROMO_USAGE_LINK":
					GoToPromotionUsagesFromPromoBonus(objects);
					break;
				case "PROMOTIONS_LINK":
					GoToPromotionUsagesFromDeposit(objects);
					break;
				case "CHARGEBACK_LINK":
					GoToPromotionUsagesFromChargeback(objects);
					break;
				case "PROMOTION_USAGES_LINK":
					GoToPromotionUsagesFromGameBonus(objects);
					break;
				case "BONUS_HISTORY_LINK":
					GoToBonusHistory(objects);
					break;
				case "BONUS_REWARDS_LINK":
					GoToBonusRewards(objects);
					break;
				case "ADDITIONAL_INFO_LINK":
					GoToAdditionalInfo(objects);
					break;
				case "LOTTERY_TICKETS_LINK":
					GoToLotteryTickets(objects);
					break;
				case "REMOTE_ACTIVITY_HISTORY_SOURCE_LINK":
					GoToSourceFromRemoteActivityHistory(objects);
					break;
				case "PLAYER_POKER_SESSIONS_LINK":
					GoToPlayerPokerSessions(objects);
					break;
				case "INITIATOR_LINK":
					GoToAgentExplorer(objects);
					break;
				case "POKER_GAME_SESSION_LINK":
					GoToPokerSessionFromCaptchaHistory(objects);
					break;
				case "CAPTCHA_HISTORY_LINK":
					GoToCaptchaHistory(objects);
					break;
				case "BAN_LIST_LINK":
					GoToPokerSessionFromBanList(objects);
					break;
				case "GO_TO_GAME_BONUSES":
					GoToGameBonuses(objects);
					break;
				case "OPPONENT_TOURNAMENTS":
					GoToOpponentTournament(objects);
					break;
                case "POKER_TABLE_STATISTICS_BY_POSITION_REPORT_LINK":
                    // Only the first row's game, stakes, wallet and seats are used to build the
                    // by-position filter.
                    GoPokerTableStatisticsByPosition(objects.Cast<PokerGameStatisticsReport>().First());
                    break;
			}
		}

		/// <summary>
		/// Opens the agent explorer only when the first audit-log record's InitiatorLink is an
		/// IExplorerLink; a null link or any other type does nothing.
		/// </summary>
		private void GoToAgentExplorer(IReadOnlyList<BLBase> objectsList)
		{
		   if (objectsList.GetFirstElement<BLPlayerAuditLogRecord>().InitiatorLink is IExplorerLink agentLink)
		   {
			   ActionManager.Instance.OpenExplorerAction.Open(objectsList, agentLink, controller);
		   }
		}

		/// <summary>
		/// Applies the cashout id only if three checks pass: the credit-backs node exists, the
		/// player in that node's root summary has the cashout's PlayerGUID, and the node's server
		/// is the same instance as the cashout's server. Any failed check returns without
		/// navigating.
		/// </summary>
		private void GoToCashout(IReadOnlyList<BLBase> objectsList)
		{
			BLPlayerCashoutRequest cashoutRequest = (BLPlayerCashoutRequest)objectsList[0];
			BLReportNode node = controller.GetNodeById(typeof(PlayerCreditBacksDescriptor), cashoutRequest.Server);
			if (node == null)
			{
				return;
			}
			Reports.Users.Common.BLPlayer player = ((BLPlayerSummaryInfo)controller.GetRootObject(node.TreeNode)).Player;
			if (!player.Guid.Equals(cashoutRequest.PlayerGUID) || !ReferenceEquals(cashoutRequest.Server, controller.GetServer(node)))
			{
				return;
			}
			BLPlayerCreditBacksFilter filter = (BLPlayerCreditBacksFilter)node.Filter;
			filter.SetCashoutId(cashoutRequest.Guid);
			controller.DoGoTo(node, filter);
		}

		/// <summary>
		/// Chooses the hands-history report from the runtime type of the first row. A row of any
		/// unlisted type does nothing.
		/// </summary>
		private void GoToHandsHistory(IReadOnlyList<BLBase> objectsList)
		{
			BLBase session = objectsList.First();
			switch (session)
			{
				case ClanGameSessionReport _:
					GoToHandHistoryClanGameSession(session);
					break;
				case PokerGameSessionReport _:
				case SuspiciousPokerGameSessionReport _:
					GoToHandsHistoryPoker(session);
					break;
				case PokerBoostPoolSessionReport _:
					GoToHandHistoryForBoostPoolSession(session);
					break;
				case BLPlayerRummyTable _:
					GoToHandsHistoryRummy(session);
					break;
				case BLRummyTable _:
					GoToPlayerHandsHistoryRummy(session);
					break;
			}
		}

		/// <summary>
		/// Filters the clan hand history by the session's own Guid, wrapped in a BLBaseGUID as
		/// BLPokerHandFilter expects. Only a missing node stops it; no server comparison is made
		/// here.
		/// </summary>
		private void GoToHandHistoryClanGameSession([NotNull] BLBase session)
		{
			BLReportNode node = controller.GetNodeById(typeof(ClanGameSessionsHandHistoryDescriptor), session.Server);
			if (node == null)
			{
				return;
			}
			BLPokerHandFilter filter = (BLPokerHandFilter)node.Filter;
			filter.GameSessionId = new BLBaseGUID(session.Guid);
			controller.DoGoTo(node, filter);
		}

		/// <summary>
		/// Same pattern as the clan branch, but it uses the boost-pool hand-history descriptor. The
		/// boost-pool session's Guid becomes the GameSessionId.
		/// </summary>
		private void GoToHandHistoryForBoostPoolSession([NotNull] BLBase boostPoolHistory)
		{
			BLReportNode node = controller.GetNodeById(typeof(PlayerPokerBoostPoolHandHistoryDescriptor), boostPoolHistory.Server);
			if (node == null)
			{
				return;
			}
			BLPokerHandFilter filter = (BLPokerHandFilter)node.Filter;
			filter.GameSessionId = new BLBaseGUID(boostPoolHistory.Guid);
			controller.DoGoTo(node, filter);
		}

		/// <summary>
		/// Unlike the clan and boost-pool branches, this one also requires the found node's server
		/// to be the same instance as the session's server, compared by reference, before it sets
		/// the filter.
		/// </summary>
		private void GoToHandsHistoryPoker([NotNull] BLBase session)
		{
			BLReportNode node = controller.GetNodeById(typeof(PlayerHandHistoryDescriptor), session.Server);
			if (node == null)
			{
				return;
			}
			if (!ReferenceEquals(session.Server, controller.GetServer(node)))
			{
				return;
			}
			BLPokerHandFilter filter = (BLPokerHandFilter)node.Filter;
			filter.GameSessionId = new BLBaseGUID(session.Guid);
			controller.DoGoTo(node, filter);
		}

		/// <summary>
		/// Rummy hands for a BLRummyTable row. The descriptor, server check and filter match
		/// GoToHandsHistoryRummy; only the row type cast differs. GameSessionId takes the Guid
		/// directly, without a BLBaseGUID wrapper.
		/// </summary>
		private void GoToPlayerHandsHistoryRummy([NotNull] BLBase obj)
		{
			BLRummyTable session = (BLRummyTable)obj;
			var node = controller.GetNodeById(typeof(PlayerRummyHandDescriptor), session.Server);
			if (node == null)
			{
				return;
			}

			if (!ReferenceEquals(session.Server, controller.GetServer(node)))
			{
				return;
			}

			var filter = (BLRummyHandFilter)node.Filter;
			filter.GameSessionId = session.Guid;
			controller.DoGoTo(node, filter);
		}

		/// <summary>
		/// Builds a hand-history filter for one statistics row. Row-specific values come from the
		/// row: game, stakes, wallet and seats. Date, attribute states, hand attributes and tags
		/// come from the statistics report's own filter, so the hands match what produced the row.
		/// GetNode is used without a null check, and List.Reset clears the node's previous results
		/// before the filter is rewritten.
		/// </summary>
		private void GoToPokerGameStatisticsHandHistoryReport(PokerGameStatisticsReport pokerGameStatisticsReport)
		{
			BLReportNode reportNode =
				GetNode(typeof(PlayerPokerGameStatisticsHandHistoryReportDescriptor), pokerGameStatisticsReport.Server);
			reportNode.List.Reset();
			PlayerPokerGameStatisticsHandReportFilter filter = (PlayerPokerGameStatisticsHandReportFilter)reportNode.Filter;
			filter.Games.SelectGames(pokerGameStatisticsReport.GameName);
			// Both ends of HighStake are set to the row's upper stake, which pins the range to one
			// value. For example, a row whose Stakes.Stakes.To is 2 gives a HighStake range of 2
			// to 2.
			filter.HighStake.From = pokerGameStatisticsReport.Stakes.Stakes.To;
			filter.HighStake.To = pokerGameStatisticsReport.Stakes.Stakes.To;
			filter.Wallets.SelectOnlyOneId(pokerGameStatisticsReport.WalletId);
			filter.Seats.SetFromAndTo(pokerGameStatisticsReport.Seats);
			// CurrentFilter must be the plain statistics filter here; the by-position variant is
			// routed to the next method by the type switch in Goto.
			var currentFilter = (PlayerPokerGameStatisticsReportFilter)CurrentFilter;
			filter.Date = (BLDateTimeRange)currentFilter.Date.Clone();
			filter.Attributes.SetStates(currentFilter.Attributes.States);
			filter.HandAttributes.SetStates(currentFilter.HandAttributes.States);
			filter.Tags.SetSelectedIds(currentFilter.Tags.GetSelectedIds());
			controller.DoGoTo(reportNode, filter);
		}

		/// <summary>
		/// Same filter-building as GoToPokerGameStatisticsHandHistoryReport, with two differences.
		/// It targets the by-position hand-history descriptor, and it also restricts PlayerPosition
		/// to the row's PlayerPositionId.
		/// </summary>
		private void GoToPokerTableStatisticsByPositionReportHandsHistoryReport(PokerTableStatisticsByPositionReport pokerGameStatisticsReport)
		{
			BLReportNode reportNode =
				GetNode(typeof(PlayerPokerTableStatisticsByPositionHandsHistoryReportDescriptor), pokerGameStatisticsReport.Server);
			reportNode.List.Reset();
			PlayerPokerGameStatisticsHandReportFilter filter = (PlayerPokerGameStatisticsHandReportFilter)reportNode.Filter;
			filter.Games.SelectGames(pokerGameStatisticsReport.GameName);
			filter.HighStake.From = pokerGameStatisticsReport.Stakes.Stakes.To;
			filter.HighStake.To = pokerGameStatisticsReport.Stakes.Stakes.To;
			filter.Wallets.SelectOnlyOneId(pokerGameStatisticsReport.WalletId);
			filter.Seats.SetFromAndTo(pokerGameStatisticsReport.Seats);
			// The source filter is cast to the by-position filter type because this branch is
			// reached only from PokerTableStatisticsByPositionReport rows.
			var currentFilter = (PlayerPokerTableStatisticsByPositionReportFilter)CurrentFilter;
			filter.Date = (BLDateTimeRange)currentFilter.Date.Clone();
			filter.Attributes.SetStates(currentFilter.Attributes.States);
			filter.HandAttributes.SetStates(currentFilter.HandAttributes.States);
            filter.PlayerPosition.SelectItems(pokerGameStatisticsReport.PlayerPositionId);
			filter.Tags.SetSelectedIds(currentFilter.Tags.GetSelectedIds());
			controller.DoGoTo(reportNode, filter);
		}

		/// <summary>
		/// Moves from a tournament statistics row to its tournament history. TourneyType, game,
		/// wallet and seats come from the row, and the BuyInCost range is pinned to the row's
		/// single buy-in value. The start and end dates, attribute states and tags come from the
		/// current statistics filter.
		/// </summary>
		private void GoToPokerTournamentStatisticsHistoryReport(PokerTournamentStatisticsReport pokerTournamentStatisticsReport)
		{
			BLReportNode reportNode =
				GetNode(typeof(PlayerPokerTournamentStatisticsHistoryReportDescriptor), pokerTournamentStatisticsReport.Server);
			reportNode.List.Reset();
			PlayerPokerTournamentStatisticsHistoryReportFilter filter = (PlayerPokerTournamentStatisticsHistoryReportFilter)reportNode.Filter;
			filter.TourneyTypes.SelectItems(pokerTournamentStatisticsReport.TourneyType);
			filter.Games.SelectGames(pokerTournamentStatisticsReport.GameName);
			filter.BuyInCost.SetFromAndTo(pokerTournamentStatisticsReport.BuyInCost.Value);
			filter.Wallets.SelectOnlyOneId(pokerTournamentStatisticsReport.WalletId);
			filter.Seats.SetFromAndTo(pokerTournamentStatisticsReport.Seats);
			var currentFilter = (PlayerPokerTournamentStatisticsReportFilter)CurrentFilter;
			filter.StartDate = (BLDateTimeRange)currentFilter.StartDate.Clone();
			filter.EndDate = (BLDateTimeRange)currentFilter.EndDate.Clone();
			filter.TournamentAttributes.SetStates(currentFilter.TournamentAttributes.States);
			filter.HandAttributes.SetStates(currentFilter.HandAttributes.States);
			filter.Tags.SetSelectedIds(currentFilter.Tags.GetSelectedIds());
			controller.DoGoTo(reportNode, filter);
		}

		/// <summary>
		/// The only handler that uses every selected row. The node is looked up on the first row's
		/// server, and the tournament ids of all rows become the filter's TournamentIds.
		/// </summary>
		private void GoToPokerTournamentStatisticsHands(IReadOnlyList<PokerTournamentStatisticsHistoryReport> pokerTournamentStatisticsHistoryReports)
		{
			BLReportNode reportNode =
				GetNode(typeof(PlayerPokerTournamentStatisticsHandHistoryReportDescriptor), pokerTournamentStatisticsHistoryReports.First().Server);
			reportNode.List.Reset();
			PlayerPokerTournamentStatisticsHandReportFilter filter =
				(PlayerPokerTournamentStatisticsHandReportFilter)reportNode.Filter;
			// Distinct removes repeated ids. For example, rows for tournaments A, A and B give the
			// list [A, B].
			filter.TournamentIds = pokerTournamentStatisticsHistoryReports
				.Select(pokerTournamentStatisticsHistoryReport => pokerTournamentStatisticsHistoryReport.TournamentId).Distinct().ToList();
			// Every other criterion is copied wholesale from the history report's filter rather
			// than taken from the rows, so all the listed tournaments are searched with the same
			// dates, types, games, buy-in, wallets, seats, attributes and tags.
			var currentFilter = (PlayerPokerTournamentStatisticsHistoryReportFilter)CurrentFilter;
			filter.StartDate = (BLDateTimeRange)currentFilter.StartDate.Clone();
			filter.EndDate = (BLDateTimeRange)currentFilter.EndDate.Clone();
			filter.TourneyTypes.SelectItems(currentFilter.TourneyTypes.GetSelectedIds());
			filter.Games.SelectGames(currentFilter.Games.GetSelectedIds().ToArray());
			filter.BuyInCost = (BLDecimalRange)currentFilter.BuyInCost.Clone();
			filter.Wallets.SetSelectedIds(currentFilter.Wallets.GetSelectedIds());
			filter.Seats = (BLIntRangeFilter)currentFilter.Seats.Clone();
			filter.TournamentAttributes.SetStates(currentFilter.TournamentAttributes.States);
			filter.HandAttributes.SetStates(currentFilter.HandAttributes.States);
			filter.Tags.SetSelectedIds(currentFilter.Tags.GetSelectedIds());
			controller.DoGoTo(reportNode, filter);
		}
        
        /// <summary>
        /// Opens the by-position statistics for one game-statistics row. This handler creates a new
        /// filter for the row's server and assigns it to the node instead of reusing node.Filter.
        /// </summary>
        private void GoPokerTableStatisticsByPosition(PokerGameStatisticsReport pokerGameStatisticsReport) {
            BLReportNode reportNode =
                GetNode(typeof(PlayerPokerTableStatisticsByPositionReportDescriptor), pokerGameStatisticsReport.Server);

			reportNode.List.Reset();
			PlayerPokerTableStatisticsByPositionReportFilter filter = new PlayerPokerTableStatisticsByPositionReportFilter(pokerGameStatisticsReport.Server);
			reportNode.Filter = filter;

			// Both ends of the Hands range are set to null before the row values are copied in.
			filter.Hands.From = null;
			filter.Hands.To = null;

			filter.Games.SelectGames(pokerGameStatisticsReport.GameName);
			filter.HighStake.From = pokerGameStatisticsReport.Stakes.Stakes.To;
			filter.HighStake.To = pokerGameStatisticsReport.Stakes.Stakes.To;
			filter.Wallets.SelectOnlyOneId(pokerGameStatisticsReport.WalletId);
			filter.Seats.SetFromAndTo(pokerGameStatisticsReport.Seats);
			// Date, attributes and tags come from the game-statistics filter being left, so the
			// by-position report covers the same period and selections.
			var currentFilter = (PlayerPokerGameStatisticsReportFilter)CurrentFilter;
			filter.Date = (BLDateTimeRange)currentFilter.Date.Clone();
			filter.Attributes.SetStates(currentFilter.Attributes.States);
			filter.HandAttributes.SetStates(currentFilter.HandAttributes.States);
			filter.Tags.SetSelectedIds(currentFilter.Tags.GetSelectedIds());
			controller.DoGoTo(reportNode, filter);
		}

		/// <summary>
		/// Rummy hands for a BLPlayerRummyTable row. It follows the same steps as
		/// GoToPlayerHandsHistoryRummy: node lookup, server identity check, then GameSessionId set
		/// to the table's Guid.
		/// </summary>
		private void GoToHandsHistoryRummy([NotNull] BLBase obj)
		{
			BLPlayerRummyTable session = (BLPlayerRummyTable)obj;
			var node = controller.GetNodeById(typeof(PlayerRummyHandDescriptor), session.Server);
			if (node == null)
			{
				return;
			}

			if (!ReferenceEquals(session.Server, controller.GetServer(node)))
			{
				return;
			}

			var filter = (BLRummyHandFilter)node.Filter;
			filter.GameSessionId = session.Guid;
			controller.DoGoTo(node, filter);
		}

		/// <summary>
		/// The first row must be a BLGameSession, and the rounds filter receives a BLGUIDList built
		/// from that one session's Guid.
		/// </summary>
		private void GoToGameRounds(IReadOnlyList<BLBase> objectsList)
		{
			BLGameSession session = (BLGameSession)objectsList[0];
			var node = controller.GetNodeById(typeof(GameRoundDescriptor), session.Server);
			if (node == null)
			{
				return;
			}

			BLGameRoundFilter filter = (BLGameRoundFilter)node.Filter;
			filter.SessionIds = new BLGUIDList(session.Guid);
			controller.DoGoTo(node, filter);
		}

		/// <summary>
		/// The deposit filter matches on a string InternalId, so the chargeback's DepositId is
		/// turned into its short string form by BLHelper first.
		/// </summary>
		private void GoToDepositsFromChargeBacks(IReadOnlyList<BLBase> objectsList)
		{
			BLPlayerChargeBack chargeBack = objectsList.GetFirstElement<BLPlayerChargeBack>();
			GoToDeposits(chargeBack.Server, BLHelper.GuidToShortString(chargeBack.DepositId));
		}

		private void GoToDepositsFromPromoUsage(IReadOnlyList<BLBase> objectsList)
		{
			// The first row is cast to BLPromoUsage, and its DepositGuidString is already in the
			// string form that GoToDeposits expects.
			var promoUsage = (BLPromoUsage)objectsList.GetFirstElement<BLBase>();
			GoToDeposits(promoUsage.Server, promoUsage.DepositGuidString);
		}
		/// <summary>
		/// Shared deposit navigation for the chargeback, promo-usage and additional-info links.
		/// </summary>
		private void GoToDeposits(IServer server, string internalId)
		{
			BLReportNode node = controller.GetNodeById(typeof(PlayerDepositDescriptor), server);
			if (node == null)
			{
				return;
			}
			var filter = (BLPlayerDepositFilter)node.Filter;
			filter.InternalId = internalId;
			// The period comes from the current filter only if it is a BLRepPeriodWithTimeFilter,
			// in which case a new range is built from its ReportPeriodWithTime. Any other filter
			// type gets a freshly constructed BLDateTimeRange.
			filter.ReportPeriodWithTime = CurrentFilter is BLRepPeriodWithTimeFilter periodFilter ?
				new BLDateTimeRange(periodFilter.ReportPeriodWithTime) : new BLDateTimeRange();
			controller.DoGoTo(node, filter);
		}

		/// <summary>
		/// The payment-means number of the first row becomes the deposit filter's
		/// PaymentMeansNumber; no period or other criteria are set here.
		/// </summary>
		private void GoToDepositsFromPaymentMeans(IReadOnlyList<BLBase> objectsList)
		{
			BLPlayerPaymentMeansListItem listItem = objectsList.GetFirstElement<BLPlayerPaymentMeansListItem>();
			BLReportNode node = controller.GetNodeById(typeof(PlayerDepositDescriptor), listItem.Server);
			if (node == null)
			{
				return;
			}
			BLPlayerDepositFilter filter = (BLPlayerDepositFilter)node.Filter;
			filter.PaymentMeansNumber = listItem.PaymentMeansNumber;
			controller.DoGoTo(node, filter);
		}

		/// <summary>
		/// Uses the same payment-means number as the deposits link, but targets the credit-backs
		/// node and filter, which lists withdrawals.
		/// </summary>
		private void GoToWithdrawalsFromPaymentMeans(IReadOnlyList<BLBase> objectsList)
		{
			BLPlayerPaymentMeansListItem listItem = objectsList.GetFirstElement<BLPlayerPaymentMeansListItem>();
			BLReportNode node = controller.GetNodeById(typeof(PlayerCreditBacksDescriptor), listItem.Server);
			if (node == null)
			{
				return;
			}
			BLPlayerCreditBacksFilter filter = (BLPlayerCreditBacksFilter)node.Filter;
			filter.PaymentMeansNumber = listItem.PaymentMeansNumber;
			controller.DoGoTo(node, filter);
		}

		/// <summary>
		/// Shared promotion-usage navigation. Every caller shown passes one id and null for the
		/// other, and both setters are called with whatever was passed.
		/// </summary>
		private void GoToPromotionUsage(IServer server, BLBaseGUID promoUsageId, BLBaseGUID depositId)
		{
			var node = controller.GetNodeById(typeof(PromoUsageForPlayerDescriptor), server);
			if (node == null)
			{
				return;
			}

			var filter = (BLPromotionsUsagesForPlayerFilter)node.Filter;
			filter.SetDepositId(depositId);
			filter.SetUsageId(promoUsageId);
			controller.DoGoTo(node, filter);
		}

		private void GoToPromotionUsagesFromTournamentTicket(IReadOnlyList<BLBase> objectsList)
		{
			var ticket = objectsList.GetFirstElement<BLTournamentTicket>();
			// A tournament ticket links to its promotion usage by PromoUsageGuid; no deposit id is
			// passed.
			GoToPromotionUsage(ticket.Server, ticket.PromoUsageGuid, null);
		}

		private void GoToPromotionUsagesFromPromoBonus(IReadOnlyList<BLBase> objectsList)
		{
			// The first row is cast to BLPromoBonus; only its PromoUsageGuid and server are used.
			var bonus = (BLPromoBonus)objectsList.GetFirstElement<BLBase>();
			GoToPromotionUsage(bonus.Server, bonus.PromoUsageGuid, null);
		}

		private void GoToPromotionUsagesFromDeposit(IReadOnlyList<BLBase> objectsList)
		{
			var deposit = objectsList.GetFirstElement<BLBase>();
			// Any row type is accepted here, and its own Guid is treated as the deposit id for the
			// usage filter.
			GoToPromotionUsage(deposit.Server, null, deposit.Guid);
		}

		private void GoToPromotionUsagesFromChargeback(IReadOnlyList<BLBase> objectsList)
		{
			var chargeback = objectsList.GetFirstElement<BLChargeBack>();
			// A chargeback reaches promotion usages through the deposit it charged back, not
			// through a usage id.
			GoToPromotionUsage(chargeback.Server, null, chargeback.DepositId);
		}

		/// <summary>
		/// This handler accepts IEnumerable rather than IReadOnlyList; it still reads only the
		/// first element, cast to BLGameBonus for its PromoUsageId.
		/// </summary>
		private void GoToPromotionUsagesFromGameBonus(IEnumerable<BLBase> objectsList)
		{
			var gameBonus = (BLGameBonus)objectsList.GetFirstElement<BLBase>();
			GoToPromotionUsage(gameBonus.Server, gameBonus.PromoUsageId, null);
		}

		private void GoToBonusHistory(IReadOnlyList<BLBase> objectsList)
		{
			var bonus = objectsList.GetFirstElement<BLPromoBonus>();
			var node = controller.GetNodeById(typeof(PromoBonusHistoryRecordForPlayerDescriptor), bonus.Server);
			if (node == null)
			{
				return;
			}
			((BLPromotionsBonusHistoryForPlayerFilter)node.Filter).SetBonusId(bonus.Guid);
			controller.DoGoTo(node, node.Filter);
		}

		/// <summary>
		/// Only BLPromoUsage rows are supported. Any other type throws a TorsatraException naming
		/// the runtime type, and nothing is navigated.
		/// </summary>
		private void GoToBonusRewards(IReadOnlyList<BLBase> objectsList)
		{
			var first = objectsList.GetFirstElement<BLBase>();
			BLBaseGUID usageId;
			switch (first)
			{
				case BLPromoUsage promoUsage:
					usageId = promoUsage.UsageId;
					break;
				default:
					throw new TorsatraException(@"Unsupported type: " + first.GetType());
			}
			GoToBonusRewards(usageId, first.Server);
		}

		/// <summary>
		/// Looks up the bonus-rewards node on the given server, sets the usage id on its existing
		/// filter and navigates; a missing node stops it silently.
		/// </summary>
		private void GoToBonusRewards(BLBaseGUID usageId, IServer server)
		{
			var node = controller.GetNodeById(typeof(PromoBonusForPlayerDescriptor), server);
			if (node == null)
			{
				return;
			}
			((BLPromotionsBonusRewardsFilter)node.Filter).SetUsageId(usageId);
			controller.DoGoTo(node, node.Filter);
		}

		/// <summary>
		/// The referrer takes precedence: if it is set, the referrer explorer opens. Otherwise, a
		/// non-empty deposit string leads to the deposits report. With neither, nothing happens.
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
				GoToDeposits(usage.Server, usage.DepositGuidString);
			}
		}

		/// <summary>
		/// The node is looked up before the row type is checked. If the node is missing, an
		/// unsupported row returns silently instead of throwing.
		/// </summary>
		private void GoToLotteryTickets(IReadOnlyList<BLBase> objectsList)
		{
			var first = objectsList.GetFirstElement<BLBase>();
			var node = controller.GetNodeById(typeof(LotteryTicketsForPlayerDescriptor), first.Server);
			if (node == null)
			{
				return;
			}
			switch (first)
			{
				case ContestParticipantForPlayerReport contestParticipantForPlayerReport:
					((BLLotteryTicketsReportFilter)node.Filter).LotteryGuid = contestParticipantForPlayerReport.ContestId;
					controller.DoGoTo(node, node.Filter);
					break;
				default:
					throw new TorsatraException(@"Unsupported type: " + first.GetType());
			}
		}

		/// <summary>
		/// Follows a remote-activity record to its source. First the helper is asked for an
		/// explorer link for the source category; if it gives one, that explorer opens and the
		/// method ends. Otherwise the category picks a report node, and the source id, paired with
		/// the record's server, is set on that node's filter.
		/// </summary>
		private void GoToSourceFromRemoteActivityHistory(IReadOnlyList<BLBase> objectsList)
		{
			var activityHistoryRecordBase = objectsList.Cast<BLRemoteActivityHistory>().First();
			IServer server = activityHistoryRecordBase.Server;
			var source = activityHistoryRecordBase.Source;
			// gid pairs the source id with the record's server, and every branch below passes this
			// same value to its filter setter.
			var gid = new BLGUID(source.Id, server);
			var category = source.Category;
			var explorerLink = LinksManagerHelper.GetExplorerLinkByHistoryActivityCategory(category, gid, activityHistoryRecordBase);
			if (explorerLink != null)
			{
				ActionManager.Instance.OpenExplorerAction.Open(objectsList, explorerLink, controller);
				return;
			}

			BLReportNode node;
			switch (category)
			{
				case RemoteActivitySourceCategory.Casino:
					node = controller.GetNodeById(typeof(GameSessionForPlayerDescriptor), server);
					if (node == null)
					{
						return;
					}
					((CasinoGameSessionReportFilter)node.Filter).SetGameSessionId(gid);
					break;
				case RemoteActivitySourceCategory.RemotePlayer2House:
				case RemoteActivitySourceCategory.RemotePlayer2Player:
					node = controller.GetNodeById(typeof(RemoteGameSessionForPlayerDescriptor), server);
					if (node == null)
					{
						return;
					}
					((BLRemoteGameSessionFilter)node.Filter).SetSessionId(gid);
					break;
				case RemoteActivitySourceCategory.Poker:
					// The record's IsBoost flag chooses between the boost-pool sessions report and
					// the real-table sessions report; both filters are treated as
					// GameSessionsReportFilter.
					node = controller.GetNodeById(activityHistoryRecordBase.IsBoost
						? typeof(PlayerBoostPoolSessionsDescriptor)
						: typeof(PlayerPokerRealTableSessionsDescriptor), server);
					if (node == null)
					{
						return;
					}
					((GameSessionsReportFilter)node.Filter).SetSessionId(gid);
					break;
				case RemoteActivitySourceCategory.TicketToCashConversion:
					node = controller.GetNodeById(typeof(TournamentTicketPlayerDescriptor), server);
					if (node == null)
					{
						return;
					}
					((BLTournamentTicketFilter)node.Filter).SetInternalId(gid);
					break;
				case RemoteActivitySourceCategory.CompPointsExchange:
					node = controller.GetNodeById(typeof(CompPointsExchangeForPlayerDescriptor), server);
					if (node == null)
					{
						return;
					}
					((BLCompPointsExchangeFilter)node.Filter).SetInternalId(gid);
					break;
				case RemoteActivitySourceCategory.PromotionReward:
					node = controller.GetNodeById(typeof(PromoBonusForPlayerDescriptor), server);
					if (node == null)
					{
						return;
					}
					((BLPromotionsBonusRewardsFilter)node.Filter).SetBonusId(gid);
					break;
				case RemoteActivitySourceCategory.ContestPrize:
					node = controller.GetNodeById(typeof(PromoUsageForPlayerDescriptor), server);
					if (node == null)
					{
						return;
					}
					((BLPromotionsUsagesFilter)node.Filter).SetUsageId(gid);
					break;
				case RemoteActivitySourceCategory.GameBonusRelease:
					// This branch uses GetNode, so unlike the other branches it has no null check
					// before the filter cast.
					node = GetNode(typeof(GameBonusExchangeForPlayerDescriptor), server);
					((BLGameBonusForPlayerExchangeFilter)node.Filter).SetGameBonusId(gid);
					break;
				default:
					// Any category not listed throws ArgumentOutOfRangeException with the
					// parameter name "categoryId"; explorer-link categories never reach this
					// switch because of the early return.
					throw new ArgumentOutOfRangeException("categoryId");
			}
			// Every branch that does not return early ends here, with the node's own filter
			// already changed.
			controller.DoGoTo(node, node.Filter);
		}

		/// <summary>
		/// Moves from an opponent-statistics row to the player's real-table poker sessions. The
		/// session start date comes from the opponent filter's Period, and the login filter is
		/// narrowed to that opponent.
		/// </summary>
		private void GoToPlayerPokerSessions(IReadOnlyList<BLBase> objectsList)
		{
			var opponentStatistics = (BLOpponentStatistics)objectsList.First();
			var node = controller.GetNodeById(typeof(PlayerPokerRealTableSessionsDescriptor), opponentStatistics.Server);
			if (node == null)
			{
				return;
			}

			if (!ReferenceEquals(opponentStatistics.Server, controller.GetServer(node)))
			{
				return;
			}

			// CurrentFilter must be a BLOpponentStatisticsFilter, so this link only works from the
			// opponent statistics report.
			var opponentStatisticsFilter = (BLOpponentStatisticsFilter)CurrentFilter;
			var sessionsFilter = (PokerGameSessionsReportFilter)node.Filter;
			sessionsFilter.StartDate = new BLDateTimeRange(opponentStatisticsFilter.Period);
			// The login filter is cleared before the opponent's login is set.
			sessionsFilter.PlayerLogin.Clear();
			sessionsFilter.PlayerLogin.Value = opponentStatistics.OpponentLogin;
			controller.DoGoTo(node, sessionsFilter);
		}

		private void GoToPokerSessionFromCaptchaHistory(IReadOnlyList<BLBase> objectList)
		{
			// Cast followed by First returns null only when the first element itself is null, and
			// this check covers that case.
			var report = objectList.Cast<BLCaptchaReportRow>().First();
			if (report == null)
			{
				return;
			}

			// A row tied to a tournament with a known TourneyType opens the tournament explorer.
			// Otherwise the game session opens in the boost-pool or real-table sessions report,
			// depending on IsBoost.
			if (report.Tournament?.TourneyType != null)
			{
				var linkToTournament = LinksManagerHelper.GetTournamentExplorerLink(
					new BLGUID(report.Tournament.Id, report.Server), report.Tournament.TourneyType.Value);
				ActionManager.Instance.OpenExplorerAction.Open(objectList, linkToTournament, controller);
			}
			else
			{
				var node = controller.GetNodeById(report.IsBoost
					? typeof(PlayerBoostPoolSessionsDescriptor)
					: typeof(PlayerPokerRealTableSessionsDescriptor), report.Server);
				if (node == null)
				{
					return;
				}
				((PokerGameSessionsReportFilter)node.Filter).SetSessionId(report.GameSessionId);
				controller.DoGoTo(node, node.Filter);
			}
		}

		/// <summary>
		/// Filters the captcha history by the GuidString of a poker group session or a rummy table.
		/// Other row types throw a TorsatraException after the node lookup, and a missing node
		/// returns first.
		/// </summary>
		private void GoToCaptchaHistory(IReadOnlyList<BLBase> objectList)
		{
			var first = objectList.First();
			var node = controller.GetNodeById(typeof(PlayerCaptchaHistoryDescriptor), first.Server);
			if (node == null)
			{
				return;
			}
			var filter = (BLCaptchaReportFilter)node.Filter;
			switch (first)
			{
				case PokerGroupGameSessionReport pokerGroupGameSessionReport:
					filter.GameSessionId = pokerGroupGameSessionReport.GuidString;
					break;
				case BLPlayerRummyTable rummyTable:
					filter.GameSessionId = rummyTable.GuidString;
					break;
				default:
					throw new TorsatraException(@"Unsupported type: " + first.GetType());
			}
			controller.DoGoTo(node, node.Filter);
		}

		/// <summary>
		/// Ban records lead either to a tournament or to a poker session. The tournament explorer
		/// opens only when three conditions hold: the ban is not a table ban, tournament data is
		/// present, and its TourneyType is set.
		/// </summary>
		private void GoToPokerSessionFromBanList(IReadOnlyList<BLBase> objectsList)
		{
			var listForPlayer = objectsList.Cast<BLBansListForPlayer>().First();
			var bans = Constants.BanTypes;
			var tournamentData = listForPlayer.Tournament;
			if (!listForPlayer.BanInfo.Type.Equals(bans.BanOnTable) && tournamentData != null)
			{
				if (tournamentData.TourneyType != null)
				{
					var server = listForPlayer.Server;
					var linkToTournament = LinksManagerHelper.GetTournamentExplorerLink(
						new BLGUID(tournamentData.Id, server), tournamentData.TourneyType.Value);
					ActionManager.Instance.OpenExplorerAction.Open(objectsList, linkToTournament, controller);
					return;
				}
			}

			// Table bans, and tournament bans without a TourneyType, fall through to here. Both
			// use the session report chosen by IsBoost and the record's GameSessionId.
			var node = controller.GetNodeById(listForPlayer.IsBoost
				? typeof(PlayerBoostPoolSessionsDescriptor)
				: typeof(PlayerPokerRealTableSessionsDescriptor), listForPlayer.Server);
			if (node == null)
			{
				return;
			}
			((PokerGameSessionsReportFilter)node.Filter).SetSessionId(listForPlayer.GameSessionId);
			controller.DoGoTo(node, node.Filter);
		}

		/// <summary>
		/// The first row is cast to BLGameBonusForPlayerExchanges only after the node is found. Its
		/// string GameBonusIdString then becomes the filter's GameBonusId.
		/// </summary>
		private void GoToGameBonuses(IReadOnlyList<BLBase> objectsList)
		{
			var bLBase = objectsList[0];
			var node = controller.GetNodeById(typeof(GameBonusForPlayerDescriptor), bLBase.Server);
			if (node == null) return;

			var filter = (BLGameBonusFilter)node.Filter;
			filter.GameBonusId = ((BLGameBonusForPlayerExchanges)bLBase).GameBonusIdString;
			controller.DoGoTo(node, filter);
		}

		/// <summary>
		/// Opens the tournaments of one opponent. The target list is reset, and the opponent
		/// filter's DatePeriod is used to build a new range.
		/// </summary>
		private void GoToOpponentTournament(IReadOnlyList<BLBase> objectList)
		{
			var participant = objectList.Cast<TournamentOpponentStatisticsReport>().First();
			var node = GetNode(typeof(OpponentTournamentDescriptor), participant.Server);
			node.List.Reset();

			var filter = (OpponentTournamentFilter)node.Filter;
			// This reads controller.CurrentFilter directly rather than the inherited
			// CurrentFilter. The cast requires the opponent statistics filter.
			var participantFilter = (TournamentOpponentStatisticsFilter)controller.CurrentFilter;
			filter.DatePeriod = new BLDateTimeRange(participantFilter.DatePeriod);
			filter.ParentId = participant.Guid;

			// Besides the participant's Guid as ParentId, the filter receives the current node
			// list's CurrentQueryId as ParentQueryId. The current node must be a BLReportNode, or
			// the cast throws.
			var currentNode = (BLReportNode)controller.CurrentNode;
			filter.ParentQueryId = currentNode.List.CurrentQueryId;
			controller.DoGoTo(node, node.Filter);
		}
	}
}
