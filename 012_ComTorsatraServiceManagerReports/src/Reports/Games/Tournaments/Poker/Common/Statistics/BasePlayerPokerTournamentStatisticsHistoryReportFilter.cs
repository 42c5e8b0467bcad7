/*
 * An abstract poker tournament statistics filter that adds a player GUID list through
 * IGUIDListFilter and fixes the order of its filter properties. The date, game, seat, currency,
 * attribute and tag criteria all come unchanged from the base filter.
 */
#region
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
#endregion

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Common.Statistics
{
    abstract class BasePlayerPokerTournamentStatisticsHistoryReportFilter : BasePokerTournamentStatisticsHistoryReportFilter,
                                                                            IGUIDListFilter
    {

        #region Fields

        /// <summary>
        /// The field is marked NonSerialized, and the deserialization constructor does not restore
        /// it, so the list stays null on that path until Ids is set.
        /// </summary>
        [NonSerialized] private BLGUIDList playerIds;

        #endregion

        #region Constructors

        protected BasePlayerPokerTournamentStatisticsHistoryReportFilter(IServer server) : base(server)
        {
        }


        protected BasePlayerPokerTournamentStatisticsHistoryReportFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx) : base(si, ctx)
        {
        }
        #endregion

        #region Properties

        public BLGUIDList Ids
        {
            get => playerIds;
            set => playerIds = value;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Each name matches a public property of the base filter, and the list keeps the same
        /// ten-property order in which the base declares them. Ids is not in the list.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "StartDate",
                "EndDate",
                "TourneyTypes",
                "Games",
                "BuyInCost",
                "Wallets",
                "Seats",
                "TournamentAttributes",
                "HandAttributes",
                "Tags"
            };
        }
        #endregion
        #region Constructors

        /// <summary>
        /// Assigns nothing, so playerIds stays null here as well.
        /// </summary>
        protected BasePlayerPokerTournamentStatisticsHistoryReportFilter()
        {
        }

        #endregion
    }
}
