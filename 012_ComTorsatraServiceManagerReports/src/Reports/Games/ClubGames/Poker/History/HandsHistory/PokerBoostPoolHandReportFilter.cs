/*
 * Boost pool hand filter: the common poker hand filter, serializable and paged, with its own
 * property order. It adds no fields of its own.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory
{
    [Serializable]
    [ClassVersion("1.2")]
    [Paging]
    internal class PokerBoostPoolHandReportFilter : BLPokerHandFilter
    {
        public PokerBoostPoolHandReportFilter(IServer server) : base(server)
        {
        }

        protected PokerBoostPoolHandReportFilter(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected PokerBoostPoolHandReportFilter()
        {
        }

        /// <summary>
        /// Same order as the tournament hand filter, except that the last entry is Attributes
        /// instead of EntryNumber.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "DatePeriod",
                "PlayerNickname",
                "PlayerLogin",
                "PlayerShortId",
                "Numbers",
                "Attributes"
            };
        }
    }
}
