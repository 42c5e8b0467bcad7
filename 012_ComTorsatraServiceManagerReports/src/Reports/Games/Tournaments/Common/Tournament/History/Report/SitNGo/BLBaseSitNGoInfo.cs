/*
 * Base report row for one sit'n'go tournament, presenting figures from the wrapped
 * TournamentHistory as labelled report properties. Most properties read straight through to the
 * history object, so they show whatever it holds when read. Password, DetailedStatus and IsVisible
 * are instead captured once in the constructor, from the transport record and the history's
 * cancellation details. DetailedStatus adds to the base status name a second line explaining how
 * the prize pool was settled when the tournament was canceled after starting.
 */
using System.Text;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TicketToAllRule;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.TransportLayer;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SitNGo
{
    internal abstract class BLBaseSitNGoInfo : BLBaseTournamentInfo<BLBaseSitNGoHistory>
    {

        [CommonCategory]
        [DisplayText("Rebuys amount")]
        [DefaultHidden]
        public Money TotalRebuy => TournamentHistory.TotalRebuy;

        [CommonCategory]
        [DisplayText("Addons amount")]
        [DefaultHidden]
        public Money TotalAddon => TournamentHistory.TotalAddon;

        [CommonCategory]
        [DisplayText("Buy-ins amount")]
        [DefaultHidden]
        public Money TotalBuyIn => TournamentHistory.TotalBuyIn;

        [CommonCategory]
        [DisplayText("Total entries")]
        public RegisteredPlayersAndPlayersDetails TotalEntries => TournamentHistory.TotalEntries;

        [CommonCategory]
        [DisplayText("Total players")]
        public RegisteredPlayersAndPlayersDetails TotalPlayers => TournamentHistory.TotalPlayers;

        [CommonCategory]
        [DisplayText(" - Overlay")]
        public OverlayGuaranteedPrize OverlayDetails => TournamentHistory.OverlayDetails;

        [CommonCategory]
        [DisplayText("GTD")]
        public MoneyReportValue GuaranteedPrize => TournamentHistory.GuaranteedPrize;

        [CommonCategory]
        [DisplayText("Buy-in cost")]
        public BuyInCostDetails BuyInCostDetails => TournamentHistory.BuyInCostDetails;

        [CommonCategory]
        [DisplayText("Rebuy cost")]
        public RebuyCostDetails RebuyCostDetails => TournamentHistory.RebuyCostDetails;

        [CommonCategory]
        [DisplayText("Addon cost")]
        public AddonCostDetails AddonCostDetails => TournamentHistory.AddonCostDetails;

        [CommonCategory]
        [DisplayText("Prize pool")]
        public PrizePoolDetails PrizePoolDetails => TournamentHistory.PrizePoolDetails;

        [CommonCategory]
        [DisplayText("- B+R+A")]
        public TotalBuyInsDetails TotalBuyInsDetails => TournamentHistory.TotalBuyInsDetails;

        /// <summary>
        /// Tagged with the knockout-tournaments feature key, unlike the other properties of this
        /// class.
        /// </summary>
        [CommonCategory]
        [DisplayText("Knockout pool")]
        [Feature(new[] { FeatureKeys.KNOCKOUT_TOURNAMENTS })]
        public KnockoutPoolDetails KnockoutPoolDetails => TournamentHistory.KnockoutPoolDetails;

        [CommonCategory]
        [DisplayText("Total fees")]
        public TotalFeesDetails TotalFeesDetails => TournamentHistory.TotalFeesDetails;

        [CommonCategory]
        [DisplayText("Sit'n'go name")]
        public string SitNGoName => TournamentHistory.Name;

        /// <summary>
        /// A snapshot taken in the constructor after passing through TLConverter.PrepareString, not
        /// a live read from TournamentHistory.
        /// </summary>
        [CommonCategory]
        [DisplayText("Password")]
        public string Password { get; }

        /// <summary>
        /// Can span two lines, since GetStatus puts the status name and the settlement text on
        /// separate lines.
        /// </summary>
        [CommonCategory]
        [DisplayText("Status")]
        [MemoString]
        public string DetailedStatus { get; }

        [CommonCategory]
        [DisplayText("Total entries for paytable")]
        [DefaultHidden]
        public TotalEntriesDetails TotalEntriesForPaytable => TournamentHistory.TotalEntriesForPaytable;

        /// <summary>
        /// Carries no category or display attributes, unlike the other public properties; it
        /// mirrors transport.tournamentVisible as given, null included.
        /// </summary>
        public bool? IsVisible { get; }

        /// <summary>
        /// The base constructor runs first, so Status and StatusName, which GetStatus reads, are
        /// already set when DetailedStatus is built.
        /// </summary>
        protected BLBaseSitNGoInfo(BLBaseSitNGoHistory tournamentHistory, TAbstractTournamentInfo transport, IServer server)
            : base(tournamentHistory, transport, server)
        {
            this.Password = TLConverter.PrepareString(transport.password);
            this.DetailedStatus = GetStatus(tournamentHistory.CanceledTournamentStatusDetails);
            this.IsVisible = transport.tournamentVisible;
        }

        /// <summary>
        /// Leaves Password, DetailedStatus and IsVisible at null.
        /// </summary>
        protected BLBaseSitNGoInfo()
        {
        }

        /// <summary>
        /// Returns the plain StatusName unless the status is CanceledAfter and details exist.
        /// Example: CanceledAfter with rule ReturnContributions gives StatusName, a newline, then
        /// "Contributions was returned".
        /// </summary>
        private string GetStatus(CanceledTournamentStatusDetails statusDetails)
        {
            if (statusDetails == null || Status != TournamentStatus.CanceledAfter)
            {
                return StatusName;
            }

            StringBuilder builder = new StringBuilder();
            builder.AppendLine(StatusName);

            switch (statusDetails.Rule)
            {
                case PrizesDistributionRule.HalfEquallyHalfByChips:
                    builder.Append("Prizes paid: 50% equally, 50% by chips");
                    break;
                case PrizesDistributionRule.ReturnContributions:
                    builder.Append("Contributions was returned");
                    break;
                case PrizesDistributionRule.LowestPrizeRestByChips:
                    builder.Append("Prizes paid: Lowest prize, rest by chips");
                    break;
                case PrizesDistributionRule.TakePrizePoolToHouse:
                    builder.Append("Prize pool was taken to House");
                    break;
                case PrizesDistributionRule.TicketToAll:
                    // The TicketToAll rule relies on the details object being a
                    // TicketToAllStatusDetails; any other type makes this cast throw
                    // InvalidCastException.
                    TicketToAllStatusDetails ticketToAllDetails = (TicketToAllStatusDetails)statusDetails;
                    // The numeric tournament type is turned into readable text through the server
                    // dictionary DYID_TOURNEY_TYPE, then shown with the ticket tournament id after
                    // a '#'.
                    string tournamentTypeDescription = ServerDictionaries.GetDictionary("DYID_TOURNEY_TYPE")[ticketToAllDetails.TournamentType];
                    builder.Append($"Tickets were issued, {tournamentTypeDescription} #{ticketToAllDetails.TournamentId}");
                    break;
                default:
                    // Any rule not listed above throws here, and because GetStatus runs inside the
                    // constructor, building the row fails.
                    throw new System.ArgumentOutOfRangeException();
            }

            return builder.ToString();
        }

        /// <summary>
        /// A sit'n'go named "Daily" yields the caption "Sit'n'Go Daily".
        /// </summary>
        public override string GetCaption() => "Sit'n'Go " + SitNGoName;
    }
}
