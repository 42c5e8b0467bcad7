/*
 * View model for the lowest-prize, rest-by-chips rule. The constructor fills display values from
 * the tournament state and turns PayOverlay on when overlay remains. PayOverlayChangedCommand
 * reloads through the base Load while IsLoading is set, and CreateConfig packs the current flag
 * into a LowestPrizeRestByChipsConfig.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TournamentState;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.View;
using DevExpress.Mvvm;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.LowestPrizeRestByChipsRule.View
{
    internal class LowestPrizeRestByChipsRuleViewModel : RuleViewModel
    {
        bool payOverlay;

        public LowestPrizeRestByChipsRuleViewModel(
            DistributePrizesData data,
            CanceledTournamentRepository repository,
            CanceledTournamentState tournamentState)
            : base(data,
                  repository,
                  tournamentState,
                  PrizesDistributionRule.LowestPrizeRestByChips)
        {
            RemainingOverlay = FormatPositiveMoney(tournamentState.RemainingOverlay);

            // Overlay payment is preselected only when RemainingOverlay is above 0; a remaining
            // overlay of 0 leaves it off.
            PayOverlay = tournamentState.RemainingOverlay > 0;
            // Reloading runs through this command, not through the PayOverlay setter, so setting
            // the flag in code, as above, does not start a load.
            PayOverlayChangedCommand = new AsyncCommand(PayOverlayChanged);

            IsWindfall = tournamentState.TourneyType.Equals(data.TournamentTypes.Windfall);

            RemainingKoPool = FormatPositiveMoney(tournamentState.RemainingKoPool);

            HasJpFee = tournamentState.PlayersJpFee > 0;

            HasBountyJpFee = tournamentState.PlayersBountyJpFee > 0;
        }

        public string RemainingOverlay { get; }

        public bool PayOverlay
        {
            get => payOverlay;
            set => SetPropertyValue(ref payOverlay, value, nameof(PayOverlay));
        }

        public IAsyncCommand PayOverlayChangedCommand { get; }

        public bool IsWindfall { get; }

        public string RemainingKoPool { get; }

        public bool HasJpFee { get; }

        public bool HasBountyJpFee { get; }

        public override RuleConfig CreateConfig()
        {
            return new LowestPrizeRestByChipsConfig(PayOverlay);
        }

        /// <summary>
        /// IsLoading is true while Load runs and is set back to false once it completes.
        /// </summary>
        async Task PayOverlayChanged()
        {
            IsLoading = true;
            await Load();
            IsLoading = false;
        }
    }
}
