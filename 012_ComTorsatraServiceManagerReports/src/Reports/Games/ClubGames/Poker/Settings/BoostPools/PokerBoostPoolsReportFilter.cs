/*
 * Filter for the boost pools report, built on the table group filter. It uses a boost game
 * selector and limits attribute choices to three groups with Private excluded. It also exposes the
 * base SettingId under the label "Boost setting ID". GetTransport fills a TPokerTableGroupFilter
 * with the game names for the selected wallets and the attribute states, then calls InitFilter for
 * the rest.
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
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.BoostPools;

    [Serializable, Paging, ClassVersion("1.2")]
    internal class PokerBoostPoolsReportFilter : PokerTableGroupReportFilter
    {
        protected PokerBoostPoolsReportFilter()
        {
        }

        protected PokerBoostPoolsReportFilter(IServer server)
            : base(server)
        {
        }

        protected PokerBoostPoolsReportFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        [FilterCategory]
        [DisplayText("Game")]
        public PokerBoostGamesMultiSelector GameType { get; set; }

        [FilterCategory]
        [DisplayText("Attributes")]
        [field: PokerTableGroupSelector(
            new[]
            {
                PokerTableAttributeGroup.Seats,
                PokerTableAttributeGroup.Gameplay,
                PokerTableAttributeGroup.Other
            })]
        [field: ExcludePokerTableGroupSelector(PokerTableAttribute.Private)]
        public PokerTableGroupAttributesMultiSelector Attributes { get; set; }

        /// <summary>
        /// An alias for the base SettingId with no storage of its own; the edit mask constrains
        /// what can be typed.
        /// </summary>
        [FilterCategory]
        [DisplayText("Boost setting ID")]
        [EditMaskString(EditMaskKeys.MD5)]
        public string BoostSettingId
        {
            get => SettingId;
            set => SettingId = value;
        }

        public override object GetTransport()
        {
            var filter = new TPokerTableGroupFilter();
            // Requires GameType and Wallets to be set, since game names are narrowed to the
            // selected wallets.
            filter.gameNames = GameType.GetGameNames(Wallets.GetSelectedIds()).ToArray();
            filter.attributes = TLConverter.PrepareAttributeStates(Attributes.States);
            InitFilter(filter);
            return filter;
        }

        public override string[] GetOrderProperties()
        {
            // BoostSettingId stands in the order where the table group filter's setting id would
            // be.
            return new[] { "DatePeriod", "Wallets", "GameType", "HighStakes", "TableName", "Attributes", "Tags", "JackpotName", "Status", "BoostSettingId" };
        }
    }
