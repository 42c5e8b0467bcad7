/*
 * Fetches detail statistics for one row of an opponent report. GetDetails builds a details filter
 * from the row's query id, result id and period, then wraps it in a casino service call. It awaits
 * the call and turns the returned converter objects into plain detail records. The wrapper field
 * keeps the call started by the latest GetDetails, and Cancel stops that call.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList.Transport;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.DateRange;
using Com.Torsatra.ServiceManager.CommManagers;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList
{
	internal class OpponentsRepository : BaseRepository
	{
		CasinoServiceMethodCallTaskWrapper wrapper;

		public OpponentsRepository(IServer server)
		: base(server)
		{
		}

		public async Task<AsyncCallEventArgs> GetDetails(string queryId, BLBaseGUID resultId, BLDateTimeRange period)
		{
			TournamentOpponentStatisticsDetailsFilter filter = new TournamentOpponentStatisticsDetailsFilter(queryId, resultId, period, server);

			CasinoServiceMethodCall call = new CasinoServiceMethodCall(MethodIdCM.GET_PLAYER_TOURNAMENT_OPPONENT_STATISTICS_DETAILS, new object[] { filter }, typeof(TournamentOpponentStatisticsDetailsTransportConverter), server);

			wrapper = new CasinoServiceMethodCallTaskWrapper(call);

			AsyncCallEventArgs result = await wrapper.Call();

			// A result that did not load is passed back unchanged, so the caller sees the original
			// failure state.
			if (!result.IsLoaded)
			{
				return result;
			}

			// Each returned object is a details converter. Only its Details are kept, and the
			// server's total record count is carried into the new result.
			return new AsyncCallEventArgs(result.Objects.Cast<TournamentOpponentStatisticsDetailsTransportConverter>().Select(converter => converter.Details).ToList(), null, result.TotalRecords, null);
		}

		public void Cancel()
		{
			wrapper.CancelQuery();
		}
	}
}
