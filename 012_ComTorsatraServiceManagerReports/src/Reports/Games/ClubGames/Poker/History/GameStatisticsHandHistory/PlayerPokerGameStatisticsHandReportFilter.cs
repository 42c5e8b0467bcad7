/*
 * Restricts the poker game statistics hand report to a set of player ids, which are supplied
 * through the Ids property. GetTransport builds a TPokerGameStatisticsHandFilter with only the
 * players array filled, then hands it to the base class's InitFilter. The result of InitFilter is
 * what GetTransport returns.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.GameStatisticsHandHistory
{
    [ClassVersion("1.3")]
    [Paging]
    [Serializable]
    class PlayerPokerGameStatisticsHandReportFilter: BasePokerGameStatisticsHandReportFilter, IGUIDListFilter 
    {


        /// <summary>
        /// Marked NonSerialized, so the id list is lost when the filter is serialized; a
        /// deserialized filter holds null here until Ids is assigned again.
        /// </summary>
        [NonSerialized]
        private BLGUIDList playerIds;

        protected PlayerPokerGameStatisticsHandReportFilter(IServer server) : base(server)
        {
        }

        protected PlayerPokerGameStatisticsHandReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        protected PlayerPokerGameStatisticsHandReportFilter()
        {
        }
        
        public BLGUIDList Ids
        {
            get => playerIds;
            set => playerIds = value;
        }

        public  override object GetTransport()
        {
            TPokerGameStatisticsHandFilter filter = new TPokerGameStatisticsHandFilter
            {
                players = TLConverter.PrepareGUIDArray(Ids)
            };

            return InitFilter(filter);
        }

        /// <summary>
        /// These are only property names and their order; this class declares none of them.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
                {
                    "Date",
                    "Games",
                    "HighStake",
                    "Wallets",
                    "Seats",
                    "PlayerPosition",
                    "TableName",
                    "Net",
                    "Attributes",
                    "HandAttributes",
                    "Tags"
                };
        }
    }
}
