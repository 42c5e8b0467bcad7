/*
 * Filter for the poker table history report. It adds a game selector and a grouped three-state
 * attribute selector to the base history filter, and turns the choices into a TPokerTableFilter
 * for the server. GetTransport fills in game names and attribute states, then hands the object to
 * InitFilter for the base filter's criteria. GetOrderProperties fixes the order of the filter
 * fields.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;

using Com.Torsatra.ServiceManager.Reports.Common;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes.AttributeThreeStateGroupedFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory;

    /// <summary>
    /// The serialization constructor below lets a saved filter be rebuilt through the base.
    /// </summary>
    [Serializable, Paging, ClassVersion("1.7")]
    internal class PokerTableHistoryForServerReportFilter : PokerHistoryForServerReportFilter
    {
        protected PokerTableHistoryForServerReportFilter()
        {
        }

        protected PokerTableHistoryForServerReportFilter(IServer server)
            : base(server)
        {
        }

        protected PokerTableHistoryForServerReportFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Game")]
        public PokerChineseGamesMultiSelector GameType { get; set; }

        /// <summary>
        /// The field target puts the attribute on the backing field, and only these four attribute
        /// groups are offered.
        /// </summary>
        [FilterCategory]
        [DisplayText("Attributes")]
        [field: PokerTableGroupSelector(
            new[]
            {
                PokerTableAttributeGroup.Gameplay,
                PokerTableAttributeGroup.Seats,
                PokerTableAttributeGroup.OfcFantasy,
                PokerTableAttributeGroup.Other
            })]
        public PokerTableGroupAttributesMultiSelector Attributes { get; set; }

        public override object GetTransport()
        {
            TPokerTableFilter filter = new TPokerTableFilter();

            // Game names are narrowed to the wallets selected in the base filter, so GameType and
            // Wallets must be set before this runs.
            filter.gameNames = GameType.GetGameNames(Wallets.GetSelectedIds()).ToArray();
            filter.attributes = TLConverter.PrepareAttributeStates(Attributes.States);

            // InitFilter receives the partly filled transport to add the base filter's own
            // criteria.
            InitFilter(filter);
            return filter;
        }

        public override string[] GetOrderProperties()
        {
            // Entries are property names, and most of them belong to the base filter rather than
            // to this class.
            return new[]
            {
                "DatePeriod",
                "Wallets",
                "GameType",
                "HighStakes",
                "TableName",
                "Attributes",
                "Tags",
                "JackpotName",
                "Hand",
                "Nickname",
                "PlayerLogin",
                "PlayerShortId",
                "Status",
                "TableId",
                "TableSettingId"
            };
        }
    }
