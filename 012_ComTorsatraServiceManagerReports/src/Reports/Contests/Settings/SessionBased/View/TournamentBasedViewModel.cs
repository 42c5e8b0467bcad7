/*
 * Sets up the session-based contest editor for tournaments: it uses the tournament formula menu
 * structure, the tournament currency condition type and the tournament part of the editor config.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.UacFilters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SessionBased.View
{
  class TournamentBasedViewModel : SessionBasedViewModel
  {
    public TournamentBasedViewModel(GamesFilterViewModel gamesFilterViewModel, AccessRuleSingleSelectionViewModel playersFilterViewModel, ConditionsData conditionsData, string defaultCurrency)
      : base(
        gamesFilterViewModel,
        playersFilterViewModel,
        conditionsData,
        ParameterConsts.TOURNAMENT,
        defaultCurrency)
    {
      // Tournament rows use the tournament currency condition type taken from the shared
      // conditions data.
      CurrencyConditionType = conditionsData.ConditionObjectTypes.TournamentCurrency;
    }

    public override WebDocPage DocLink => WebDocPages.DOCS_URL_CONTESTS_TB_START;

    protected override SessionBasedConfig GetSessionBasedConfig(ContestEditorConfig config)
    {
      return config.TournamentBasedConfig;
    }
  }
}
