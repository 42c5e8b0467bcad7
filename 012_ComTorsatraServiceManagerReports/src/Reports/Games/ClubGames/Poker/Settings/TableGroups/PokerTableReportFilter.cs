/*
 * Defines the filter for the poker table report, adding game type, table attribute and table
 * setting id criteria on top of the table group filter. It also turns the chosen values into a
 * transport filter object. GetTransport fills the game names and attribute states first, then lets
 * the base class fill the shared fields.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes.AttributeThreeStateGroupedFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using System.Linq;
using System.Runtime.Serialization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    [ClassVersion("1.25")]
    [Paging]
    [Serializable]
    class PokerTableReportFilter : PokerTableGroupReportFilter
    {
        protected PokerTableReportFilter() { }

        protected PokerTableReportFilter(IServer server) : base(server) { }

        protected PokerTableReportFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx) { }

        [FilterCategory]
        [DisplayText("Game")]
        public PokerChineseGamesMultiSelector GameType { get; set; }

        /// <summary>
        /// The field: target places the selector attribute on the backing field of the
        /// auto-property rather than on the property itself, and passes it the four attribute
        /// groups listed.
        /// </summary>
        [FilterCategory]
        [DisplayText("Attributes")]

        [field: PokerTableGroupSelector(
            PokerTableAttributeGroup.Gameplay,
            PokerTableAttributeGroup.Seats,
            PokerTableAttributeGroup.OfcFantasy,
            PokerTableAttributeGroup.Other
        )]
        public PokerTableGroupAttributesMultiSelector Attributes { get; set; }

        [FilterCategory]
        [DisplayText("Table setting ID")]
        [EditMaskString(EditMaskKeys.ByKeyDigitsLimitMinus)]
        public string TableSettingId
        {
            // Adds no storage of its own: reads and writes go straight to the base filter's
            // SettingId.
            get => SettingId;
            set => SettingId = value;
        }

        public override object GetTransport()
        {
            var filter = new TPokerTableGroupFilter();

            // Game names depend on the wallets currently selected, so the wallet selection must be
            // set before this is called.
            filter.gameNames = GameType.GetGameNames(Wallets.GetSelectedIds()).ToArray();

            filter.attributes = TLConverter.PrepareAttributeStates(Attributes.States);

            // InitFilter runs last and fills the fields shared with the table group filter on the
            // same object.
            InitFilter(filter);
            return filter;
        }

        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(DatePeriod),
                nameof(Wallets),
                nameof(GameType),
                nameof(HighStakes),
                nameof(TableName),
                nameof(Attributes),
                nameof(Tags),
                nameof(JackpotName),
                nameof(Status),
                nameof(TableSettingId)
            };
        }
    }
}
