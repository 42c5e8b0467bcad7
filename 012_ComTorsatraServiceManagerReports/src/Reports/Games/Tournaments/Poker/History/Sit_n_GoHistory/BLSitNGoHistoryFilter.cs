/*
 * Search filter for the poker sit'n'go history report, marked serializable and paged. On top of
 * the base filter it adds an attribute selector limited to chosen attribute groups, with the
 * tournament jackpot attribute excluded. When the filter is turned into a transport filter,
 * InitFilter writes the selected attribute states into the poker history filter before the base
 * fills in the rest. GetOrderProperties fixes the order of the filter fields shown to the user.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Attributes.AttributeThreeStateGroupedFilter;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Sit_n_GoHistory
{
    /// <summary>
    /// <para>BLSitNGoHistoryFilter business logic</para>
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.46")]
    internal class BLSitNGoHistoryFilter : BLBaseSitNGoHistoryFilter
    {
        /// <summary>
        /// Only these attribute groups are offered in the selector, and the tournament jackpot
        /// attribute is left out of the offered attributes.
        /// </summary>
        [TournamentGroupSelector(TournamentAttributeGroup.Gameplay,
                                 TournamentAttributeGroup.Seats,
                                 TournamentAttributeGroup.OfcFantasy,
                                 TournamentAttributeGroup.Contributions,
                                 TournamentAttributeGroup.Prizes,
                                 TournamentAttributeGroup.Satellites,
                                 TournamentAttributeGroup.Other)]
        [ExcludeTournamentGroupSelector(TournamentAttribute.TournamentJackpot)]
        private TournamentGroupAttributesMultiSelector tournamentAttribute;
        
        protected BLSitNGoHistoryFilter(IServer server) : base(server)
        {
        }

        /// <summary>
        /// Serialization constructor; restoring stored state is delegated entirely to the base.
        /// </summary>
        protected BLSitNGoHistoryFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {

        }

        /// <summary>
        /// Exposed as the filter field shown as "Attribute", the same name listed in
        /// GetOrderProperties, so renaming the property means updating that list too.
        /// </summary>
        [FilterCategory]
        [DisplayText("Attribute")]
        public TournamentGroupAttributesMultiSelector Attribute
        {
            get => tournamentAttribute;
            set => tournamentAttribute = value;
        }

        /// <summary>
        /// The passed filter must be a TPokerTournamentHistoryFilter or the cast throws, and
        /// Attribute must be set or reading its States fails; the attribute states are written
        /// first, then the base initialises the remaining fields and returns the result.
        /// </summary>
        protected override TBaseFilter InitFilter(TBaseFilter baseFilter)
        {
            ((TPokerTournamentHistoryFilter)baseFilter).attributes = TLConverter.PrepareAttributeStates(Attribute.States);
            return base.InitFilter(baseFilter);
        }

        /// <summary>
        /// Filter fields in display order, from the date ranges through identifiers, costs and fees
        /// to players, statuses, the Attribute selector and Tags.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[] {
                "StartDateRange",
                "FinishDateRange",
                "SitNGoId",
                "SitNGoSettingId",
                "Caption",
                "SeriesId",
                "SeriesName",
                "BountyJpName",
                "Hand",
                "Wallets",
                "GameType",
                "BuyInCost",
                "BuyInPrizeFee",
                "BuyInFee",
                "KnockoutBounty",
                "BountyJpFee",
                "RebuyCost",
                "RebuyPrizeFee",
                "RebuyFee",
                "AddonCost",
                "AddonPrizeFee",
                "AddonFee",
                "Overlay",
                "GuaranteedPrize",
                "Registered",
                "Players",
                "Statuses",
                "Attribute",
                "Tags"
            };
        }
        
        /// <summary>
        /// Parameterless constructor with no body.
        /// </summary>
        protected BLSitNGoHistoryFilter()
        {
        }

    }
}
