/*
 * Fetches poker hand histories from the server for five views: a player's game session, a
 * tournament's hands for a set of gamers, a table, a tournament player and a tournament table.
 * Each view has a paged overload that builds a filter from a Pager and a search overload that
 * matches a hand or match number. Both overloads go to one private method that makes the server
 * call and passes the reply to CreateHandsList. CreateHandsList stores any query id the server
 * returns in the shared queryId field, which later paged filters and two of the page lookups send
 * back. Other methods load the details of one hand or Chinese poker match, or the hands page for a
 * given hand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Details;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory.Loader
{
	/// <summary>
	/// All list calls on one instance read and overwrite the same queryId, even when they use
	/// different filters.
	/// </summary>
	internal class HandHistoryRepository : BaseRepository
	{
		/// <summary>
		/// Empty until the first list response that carries a query id. After that it holds the
		/// latest id received and is sent with every paged request and page lookup.
		/// </summary>
		private String queryId;

		/// <summary>
		/// The server passed here is kept by BaseRepository and used for every call in this class.
		/// </summary>
		public HandHistoryRepository(IServer server)
			: base(server) { }

		#region Player hands 
		/// <summary>
		/// Paged request: the first record and page size come from the pager, and the stored query
		/// id is attached to the filter.
		/// </summary>
		public Task<ListCallResult<HistoryHand>> GetPlayersPokerHandsHistory(BLBaseGUID gameSessionId, Pager pager)
		{
			BLPokerHandFilter filter = new BLPokerHandFilter(server)
			{
				GameSessionId = gameSessionId,
				MaxCountRecord = pager.RecordsCountPerPage,
				FirstRecord = pager.FirstRecord
			};
			// Before the first reply that carries a query id, this passes the field's initial
			// null.
			filter.SetQuery(queryId);
			return GetPlayersPokerHandsHistory(filter);
		}

		/// <summary>
		/// Search overload: it sets no paging values and attaches no query id, only the hand or
		/// match number pattern.
		/// </summary>
		public Task<ListCallResult<HistoryHand>> GetPlayersPokerHandsHistory(BLBaseGUID gameSessionId, long handOrMatchNumberPattern)
		{
			BLPokerHandFilter filter = new BLPokerHandFilter(server)
			{
				GameSessionId = gameSessionId,
				HandOrMatchNumberPattern = handOrMatchNumberPattern
			};
			return GetPlayersPokerHandsHistory(filter);
		}

		private async Task<ListCallResult<HistoryHand>> GetPlayersPokerHandsHistory(BLPokerHandFilter filter)
		{
			// Sends the filter object itself, where the table and tournament variants send
			// filter.GetTransport(). Reply objects are requested as HistoryHandTransportConverter.
			var result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_PLAYERS_POKER_HANDS_HISTORY, server,
				new Object[] { filter }, new Type[] { typeof(HistoryHandTransportConverter) });

			// CreateHandsList also records any query id in the reply, so a search reply can
			// replace the id that later paged calls send.
			return CreateHandsList(result);
		}
		#endregion

		#region Player tournament hands
		public Task<ListCallResult<HistoryHand>> GetPlayerTournamentOpponentStatisticsHands(BLBaseGUID tournamentId, BLBaseGUID[] gamerIds, Pager pager)
		{
			// Builds the transport filter directly, converting ids with TLConverter, and copies
			// the stored query id into it.
			TPlayerTournamentOpponentStatisticsHandsFilter filter = new TPlayerTournamentOpponentStatisticsHandsFilter
			{
				tournamentId = TLConverter.PrepareGuid(tournamentId),
				gamerIds = TLConverter.PrepareGuidArray(gamerIds),
				firstRecord = pager.FirstRecord,
				maxCountRecord = pager.RecordsCountPerPage,
				queryId = queryId
			};
			return GetPlayerTournamentOpponentStatisticsHands(filter);
		}

		public Task<ListCallResult<HistoryHand>> GetPlayerTournamentOpponentStatisticsHands(BLBaseGUID tournamentId, BLBaseGUID[] gamerIds, long handOrMatchNumberPattern)
		{
			TPlayerTournamentOpponentStatisticsHandsFilter filter = new TPlayerTournamentOpponentStatisticsHandsFilter
			{
				tournamentId = TLConverter.PrepareGuid(tournamentId),
				gamerIds = TLConverter.PrepareGuidArray(gamerIds),
				handOrMatchNumberPattern = handOrMatchNumberPattern
			};
			return GetPlayerTournamentOpponentStatisticsHands(filter);
		}

		private async Task<ListCallResult<HistoryHand>> GetPlayerTournamentOpponentStatisticsHands(TPlayerTournamentOpponentStatisticsHandsFilter filter)
		{
			var result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_PLAYER_TOURNAMENT_OPPONENT_STATISTICS_HANDS, server,
				new Object[] { filter }, new Type[] { typeof(HistoryHandTransportConverter) });

			return CreateHandsList(result);
		}
		#endregion

		#region Table hands
		/// <summary>
		/// Table paging also restricts the hands by date period.
		/// </summary>
		public Task<ListCallResult<HistoryHand>> GetPokerHandsHistory(BLBaseGUID tableId, BLDateTimeRange datePeriod, Pager pager)
		{
			BLPokerHandFilter filter = new BLPokerHandFilter(server)
			{
				TableId = tableId,
				DatePeriod = datePeriod,
				FirstRecord = pager.FirstRecord,
				MaxCountRecord = pager.RecordsCountPerPage
			};
			filter.SetQuery(queryId);
			return GetPokerHandsHistory(filter);
		}

		public Task<ListCallResult<HistoryHand>> GetPokerHandsHistory(BLBaseGUID tableId, long handOrMatchNumberPattern)
		{
			BLPokerHandFilter filter = new BLPokerHandFilter(server)
			{
				TableId = tableId,
				HandOrMatchNumberPattern = handOrMatchNumberPattern
			};
			return GetPokerHandsHistory(filter);
		}

		private async Task<ListCallResult<HistoryHand>> GetPokerHandsHistory(BLPokerHandFilter filter)
		{
			// filter.GetTransport() converts the business filter to the form sent to the server.
			var result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_POKER_HANDS_HISTORY, server,
				new Object[] { filter.GetTransport() }, new Type[] { typeof(HistoryHandTransportConverter) });

			return CreateHandsList(result);
		}
		#endregion

		#region Tournament player hands
		public Task<ListCallResult<HistoryHand>> GetTournamentPlayerHandsHistory(BLBaseGUID tournamentId, BLBaseGUID playerId, Pager pager)
		{
			// Tournament and player ids go through the filter constructor, so only paging and the
			// query id are set afterwards.
			BLTournamentPlayerHandFilter filter = new BLTournamentPlayerHandFilter(tournamentId, playerId, server)
			{
				FirstRecord = pager.FirstRecord,
				MaxCountRecord = pager.RecordsCountPerPage
			};
			filter.SetQuery(queryId);
			return GetTournamentPlayerHandsHistory(filter);
		}

		public Task<ListCallResult<HistoryHand>> GetTournamentPlayerHandsHistory(BLBaseGUID tournamentId, BLBaseGUID playerId, long handOrMatchNumberPattern)
		{
			BLTournamentPlayerHandFilter filter = new BLTournamentPlayerHandFilter(tournamentId, playerId, server)
			{
				HandOrMatchNumberPattern = handOrMatchNumberPattern
			};
			return GetTournamentPlayerHandsHistory(filter);
		}

		private async Task<ListCallResult<HistoryHand>> GetTournamentPlayerHandsHistory(BLTournamentPlayerHandFilter filter)
		{
			var result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_TOURNAMENT_PLAYER_HANDS_HISTORY, server,
				new Object[] { filter.GetTransport() }, new Type[] { typeof(HistoryHandTransportConverter) });

			return CreateHandsList(result);
		}
		#endregion

		#region Tournament hands
		public Task<ListCallResult<HistoryHand>> GetTournamentHandsHistory(BLBaseGUID tournamentId, BLBaseGUID tableId, BLDateTimeRange datePeriod, Pager pager)
		{
			// Tournament paging narrows by both table and date period.
			BLPokerTournamentHandFilter filter = new BLPokerTournamentHandFilter(server)
			{
				TableId = tableId,
				TournamentId = tournamentId,
				DatePeriod = datePeriod,
				FirstRecord = pager.FirstRecord,
				MaxCountRecord = pager.RecordsCountPerPage
			};
			filter.SetQuery(queryId);
			return GetTournamentHandsHistory(filter);
		}

		public Task<ListCallResult<HistoryHand>> GetTournamentHandsHistory(BLBaseGUID tournamentId, BLBaseGUID tableId, long handOrMatchNumberPattern)
		{
			BLPokerTournamentHandFilter filter = new BLPokerTournamentHandFilter(server)
			{
				TableId = tableId,
				TournamentId = tournamentId,
				HandOrMatchNumberPattern = handOrMatchNumberPattern,
			};
			return GetTournamentHandsHistory(filter);
		}

		private async Task<ListCallResult<HistoryHand>> GetTournamentHandsHistory(BLPokerTournamentHandFilter filter)
		{
			var result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_TOURNAMENT_HANDS_HISTORY, server,
				new Object[] { filter.GetTransport() }, new Type[] { typeof(HistoryHandTransportConverter) });

			return CreateHandsList(result);
		}
		#endregion

		/// <summary>
		/// The query id is read before the IsLoaded check, so even a reply that is not loaded
		/// updates it. A null or empty id keeps the previous one: if replies carry id A and then
		/// none, A stays stored. A loaded reply is unwrapped from each converter to its HistoryHand
		/// and copied into a list, and TotalRecords is passed along for the pager. Cast throws if
		/// any object is not a HistoryHandTransportConverter.
		/// </summary>
		private ListCallResult<HistoryHand> CreateHandsList(AsyncCallEventArgs result)
		{
			// The latest query id received from the server replaces any earlier one.
			if (!String.IsNullOrEmpty(result.QueryId))
			{
				queryId = result.QueryId;
			}

			if (!result.IsLoaded)
			{
				return ListCallResult<HistoryHand>.EmptyList;
			}

			IEnumerable<HistoryHand> handHistories = result.Objects.Cast<HistoryHandTransportConverter>()
				.Select(converter => converter.HistoryHand);
			return new ListCallResult<HistoryHand>(handHistories.ToList(), result.TotalRecords);
		}

		/// <summary>
		/// SingleOrDefault gives null when a loaded reply has no objects and throws when it has
		/// more than one. A reply that is not loaded gives CallResult.Empty.
		/// </summary>
		public async Task<CallResult<BLPokerHandHistoryDetails>> GetPokerHandHistoryDetails(BLBaseGUID tableId, BLBaseGUID tournamentId, long handNumber)
		{
			BLPokerHandHistoryDetailsArgs args = new BLPokerHandHistoryDetailsArgs(tableId, tournamentId, handNumber);

			AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_POKER_HAND_HISTORY_DETAILS, server,
				new Object[] { args.CreateTransport() }, typeof(BLPokerHandHistoryDetails));

			return result.IsLoaded
				? new CallResult<BLPokerHandHistoryDetails>(result.Objects.Cast<BLPokerHandHistoryDetails>().SingleOrDefault())
				: CallResult<BLPokerHandHistoryDetails>.Empty;
		}

		/// <summary>
		/// Same shape as the hand details call, with a different method id and with the match
		/// number passed first to the args constructor. The result type is also
		/// BLPokerHandHistoryDetails.
		/// </summary>
		public async Task<CallResult<BLPokerHandHistoryDetails>> GetChinesePokerMatchHistoryDetails(BLBaseGUID tableId, BLBaseGUID tournamentId, long matchNumber)
		{
			PokerMatchHistoryDetailsArgs args = new PokerMatchHistoryDetailsArgs(matchNumber, tableId, tournamentId);

			AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_CHINESE_POKER_MATCH_HISTORY_DETAILS, server,
				new Object[] { args.CreateTransport() }, typeof(BLPokerHandHistoryDetails));

			return result.IsLoaded
				? new CallResult<BLPokerHandHistoryDetails>(result.Objects.Cast<BLPokerHandHistoryDetails>().SingleOrDefault())
				: CallResult<BLPokerHandHistoryDetails>.Empty;
		}

		/// <summary>
		/// Looks up the hands page for handId at a table, with maxCountRecord as the page size.
		/// This filter carries no query id.
		/// </summary>
		public async Task<CallResult<HistoryHandsPage>> GetPokerHandsHistoryPage(BLBaseGUID tableId, BLBaseGUID handId, long maxCountRecord)
		{
			TPokerHandsPageFilter filter = new TPokerHandsPageFilter
			{
				tableId = TLConverter.PrepareGuid(tableId),
				handId = TLConverter.PrepareGuid(handId),
				maxCountRecord = maxCountRecord
			};
			AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_POKER_HANDS_HISTORY_PAGE, server, new Object[] { filter },
				typeof(HistoryHandsPageTransportConverter));

			return CreateHandsPage(result);
		}

		public async Task<CallResult<HistoryHandsPage>> GetTournamentHandsHistoryPage(BLBaseGUID tournamentId, BLBaseGUID tableId, BLBaseGUID handId, long maxCountRecord)
		{
			TPokerHandsPageFilter filter = new TPokerHandsPageFilter
			{
				tournamentId = TLConverter.PrepareGuid(tournamentId),
				tableId = TLConverter.PrepareGuid(tableId),
				handId = TLConverter.PrepareGuid(handId),
				maxCountRecord = maxCountRecord
			};

			AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_TOURNAMENT_HANDS_HISTORY_PAGE, server, new Object[] { filter },
				typeof(HistoryHandsPageTransportConverter));

			return CreateHandsPage(result);
		}

		public async Task<CallResult<HistoryHandsPage>> GetTournamentPlayerHandsHistoryPage(BLBaseGUID tournamentId, BLBaseGUID playerId, BLBaseGUID handId, long maxCountRecord)
		{
			// Passes raw arguments instead of a filter. The query id sent is whatever the last
			// list reply stored, wrapped in a BLBaseGUID.
			AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_TOURNAMENT_PLAYER_HANDS_HISTORY_PAGE,
				server, new Object[] { tournamentId, playerId, new BLBaseGUID(queryId), handId, maxCountRecord }, typeof(HistoryHandsPageTransportConverter));

			return CreateHandsPage(result);
		}
		
		public async Task<CallResult<HistoryHandsPage>> GetPlayersPokerHandsHistoryPage(BLBaseGUID gameSessionId, BLBaseGUID handId, long maxCountRecord)
		{
			TPokerHandsPageFilter filter = new TPokerHandsPageFilter
			{
				gameSessionId = TLConverter.PrepareGuid(gameSessionId),
				handId = TLConverter.PrepareGuid(handId),
				maxCountRecord = maxCountRecord
			};
			AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_PLAYERS_POKER_HANDS_HISTORY_PAGE, server, new Object[] { filter },
				typeof(HistoryHandsPageTransportConverter));

			return CreateHandsPage(result);
		}

		public async Task<CallResult<HistoryHandsPage>> GetPlayerTournamentOpponentStatisticsHandsPage(BLBaseGUID tournamentId, BLBaseGUID[] gamerIds, BLBaseGUID handId, long maxCountRecord)
		{
			// Only gamerIds are converted with TLConverter; tournamentId and handId go as
			// BLBaseGUID, together with the stored query id.
			AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(
				MethodIdCM.GET_PLAYER_TOURNAMENT_OPPONENT_STATISTICS_HANDS_PAGE, server, new Object[]{ tournamentId, TLConverter.PrepareGuidArray(gamerIds), new BLBaseGUID(queryId), handId, 
				maxCountRecord }, typeof(HistoryHandsPageTransportConverter));

			return CreateHandsPage(result);
		}

		/// <summary>
		/// Single throws when a loaded reply has zero objects or several, unlike the details
		/// methods, which use SingleOrDefault. The method is static because it reads no query id.
		/// </summary>
		private static CallResult<HistoryHandsPage> CreateHandsPage(AsyncCallEventArgs result)
		{
			return result.IsLoaded 
				? new CallResult<HistoryHandsPage>(result.Objects.Cast<HistoryHandsPageTransportConverter>().Single().Page)
				: CallResult<HistoryHandsPage>.Empty;
		}
	}
}
