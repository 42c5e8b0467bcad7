/*
 * View model for the half-equally, half-by-chips rule. The constructor reads display values from
 * the canceled tournament state once, and CreateConfig turns the user-editable PayOverlay flag
 * into a HalfEquallyHalfByChipsConfig.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TournamentState;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.HalfEquallyHalfByChipsRule.View
{
    internal class HalfEquallyHalfByChipsRuleViewModel : RuleViewModel
    {
        /// <summary>
        /// Backing field for PayOverlay; it starts false, so overlay payment is off until the user
        /// turns it on.
        /// </summary>
        bool payOverlay;

        public HalfEquallyHalfByChipsRuleViewModel(
            DistributePrizesData data, 
            CanceledTournamentRepository repository,
            CanceledTournamentState tournamentState)
                : base(
                      data,
                      repository,
                      tournamentState,
                      PrizesDistributionRule.HalfEquallyHalfByChips)
        {
            RemainingOverlay = FormatPositiveMoney(tournamentState.RemainingOverlay);

            // Windfall is detected by comparing the tournament's type id with the Windfall type id
            // held in data.
            IsWindfall = tournamentState.TourneyType.Equals(data.TournamentTypes.Windfall);

            RemainingKoPool = FormatPositiveMoney(
                tournamentState.RemainingKoPool);

            // These flags are true only for amounts above 0; an amount of 0 or below leaves them
            // false.
            HasJpFee = tournamentState.PlayersJpFee > 0;

            HasBountyJpFee = tournamentState.PlayersBountyJpFee > 0;
        }

        public string RemainingOverlay { get; }

        public bool PayOverlay
        {
            get => payOverlay;
            set => SetPropertyValue(ref payOverlay, value, nameof(PayOverlay));
        }

        public bool IsWindfall { get; }

        public string RemainingKoPool { get; }

        public bool HasJpFee { get; }

        public bool HasBountyJpFee { get; }

        public override RuleConfig CreateConfig()
        {
            return new HalfEquallyHalfByChipsConfig(PayOverlay);
        }
    }
}
