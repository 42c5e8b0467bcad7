/*
 * Poker variant of the session-based contest settings. It hands the GENERAL catalogue to
 * SessionBasedViewModel, marks the game-currency condition type as the currency condition, reads
 * the poker section of a ContestEditorConfig and points to its help page.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.UacFilters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SessionBased.View
{
    internal class PokerSessionBasedViewModel : SessionBasedViewModel
    {
        /// <summary>
        /// CurrencyConditionType is assigned in the expression body, which runs after the base
        /// constructor, so base construction cannot see this value.
        /// </summary>
        public PokerSessionBasedViewModel(GamesFilterViewModel gamesFilterViewModel,
            AccessRuleSingleSelectionViewModel playersFilterViewModel, ConditionsData conditionsData,
            string defaultCurrency) : base(gamesFilterViewModel, playersFilterViewModel, conditionsData,
            ParameterConsts.GENERAL, defaultCurrency) => CurrencyConditionType = conditionsData.ConditionObjectTypes.GameCurrency;

        public override WebDocPage DocLink => WebDocPages.DOCS_URL_CONTESTS_SB_START;

        protected override SessionBasedConfig GetSessionBasedConfig(ContestEditorConfig config) =>
            config.PokerSessionBasedConfig;
    }
}
