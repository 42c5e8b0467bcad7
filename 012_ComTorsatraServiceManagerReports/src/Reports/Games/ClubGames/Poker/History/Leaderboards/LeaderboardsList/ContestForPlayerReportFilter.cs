/*
 * Defines a serializable, paged filter for per-player contest reports. It takes all its state and
 * behaviour from ContestReportFilter and changes only the list of property names that results may
 * be ordered by.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Leaderboards.LeaderboardsList {

    [Serializable]
    [Paging]
    [ClassVersion("1.5")]
    internal class ContestForPlayerReportFilter : ContestReportFilter {

        protected ContestForPlayerReportFilter(IServer server)
            : base(server) {
        }

        /// <summary>
        /// This constructor restores the filter through the base class's serialization constructor.
        /// </summary>
        protected ContestForPlayerReportFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx) {
        }

        protected ContestForPlayerReportFilter() {
        }

        /// <summary>
        /// These are the only column names this filter offers for sorting.
        /// </summary>
        public override string[] GetOrderProperties() {
            return new[] {"StartDate", "FinishDate", "SettingId", "LeaderboardName", "ContestTypes", "Schedules", "Status"};
        }
    }
}
