/*
 * Identifies one report result row for the details call and turns it into a
 * TTournamentOpponentStatisticsDetailsFilter transport. The fields are set once in the constructor
 * and read only in GetTransport.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList
{
	class TournamentOpponentStatisticsDetailsFilter : BLBaseFilter
	{
		readonly string resultQueryId;
		readonly BLBaseGUID resultId;
		readonly BLDateTimeRange period;

		public TournamentOpponentStatisticsDetailsFilter(string resultQueryId, BLBaseGUID resultId, BLDateTimeRange period, IServer server)
		: base(server)
		{
			this.resultQueryId = resultQueryId;
			this.resultId = resultId;
			this.period = period;
		}

		/// <summary>
		/// The GUID and the date range go through TLConverter. The period uses the same false flag
		/// as the main filter. InitFilter applies the base filter settings before the transport is
		/// returned.
		/// </summary>
		public override Object GetTransport()
		{
			TTournamentOpponentStatisticsDetailsFilter transport = new TTournamentOpponentStatisticsDetailsFilter
			                                                        {
				                                                        resultQueryId = resultQueryId,
				                                                        resultId = TLConverter.PrepareGuid(resultId),
				                                                        period = TLConverter.PrepareDateRange(period, false)
			                                                        };

			return InitFilter(transport);
		}
	}
}
