/*
 * Requests one page of hands for a whole rummy table within a date range, on top of
 * DetailedHandHistoryForRummyActionLogic; results come back through the base callback
 * LoadHandsCompleted.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.TablesHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.HandsHistory;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.TablesHistory
{
    class ViewDetailedHandHistoryForRummyTableActionLogic : DetailedHandHistoryForRummyActionLogic
    {
        /// <summary>
        /// Date range taken from the table report's filter and applied to every hand page request.
        /// </summary>
        private readonly BLDateTimeRange dateRange;

        /// <summary>
        /// The base class gets the table's Guid, Name and Server.
        /// </summary>
        public ViewDetailedHandHistoryForRummyTableActionLogic(BLRummyTable pokerSession, BLDateTimeRange dateRangePeriod)
            : base(pokerSession.Guid, pokerSession.Name, pokerSession.Server)
        {
            dateRange = dateRangePeriod;
        }

        /// <summary>
        /// Paging comes from the base class's Pager rather than a fixed page size. Unlike the
        /// session logic, no game session is set, and the filter is converted with GetTransport
        /// before it is sent.
        /// </summary>
        protected override void LoadHands()
        {
            Pager pager = bean.Pager;

            BLRummyHandFilter filter = new BLRummyHandFilter(server)
            {
                TableId = tableId,
                DatePeriod = dateRange,
                FirstRecord = pager.FirstRecord,  
                MaxCountRecord = pager.RecordsCountPerPage
            };

            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_RUMMY_HANDS_HISTORY, server,
                new object[] { filter.GetTransport() },
                typeof(BLHandName),
                LoadHandsCompleted);
        }
    }
}
