/*
 * Filter for the Windfall tables history report. All of its fields, paging and serialization come
 * from the base table filter, and this class only fixes the order in which those fields are shown.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using System;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.TablesHistory
{
    [Serializable, ClassVersion("1.2"), Paging()]
    class BLPokerWindfallTableFilter : BLBasePokerTableFilter
    {
        #region Protected constructors

        protected BLPokerWindfallTableFilter()
        { }

        protected BLPokerWindfallTableFilter(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// Deserialization constructor that leaves all restoring to the base class.
        /// </summary>
        protected BLPokerWindfallTableFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        { }

        #endregion

        public override string[] GetOrderProperties()
        {
            // The date period comes first, then the hand, then the three player lookups.
            return new string[] { nameof(DatePeriod), nameof(Hand), nameof(PlayerNickname), nameof(PlayerLogin), nameof(PlayerShortId) };
        }
    }
}
