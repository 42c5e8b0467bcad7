/*
 * View model for the return-contributions rule. It only shows PlayersKoFee, formatted by
 * FormatPositiveMoney, and offers the user no options.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.TournamentState;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.ReturnContributionsRule.View
{
    internal class ReturnContributionsRuleViewModel : RuleViewModel
    {
        public ReturnContributionsRuleViewModel(
            DistributePrizesData data,
            CanceledTournamentRepository repository,
            CanceledTournamentState tournamentState)
                : base(data,
                      repository,
                      tournamentState,
                      PrizesDistributionRule.ReturnContributions)
        {
            PlayersKoFee = FormatPositiveMoney(tournamentState.PlayersKoFee);
        }

        public string PlayersKoFee { get; }

        /// <summary>
        /// Returns null because this rule has no settings, so callers get no config object for it.
        /// </summary>
        public override RuleConfig CreateConfig()
        {
            return null;
        }
    }
}
