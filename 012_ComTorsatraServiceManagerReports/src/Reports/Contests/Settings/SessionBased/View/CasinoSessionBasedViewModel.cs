/*
 * The casino variant of the session-based contest editor. It uses a games filter and passes the
 * GENERAL parameter constant to the shared base view model. It also points the documentation link
 * to the casino session-based page.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Conditions;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Rules;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.UacFilters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.SessionBased.View
{
    internal class CasinoSessionBasedViewModel : SessionBasedViewModel
    {
        public CasinoSessionBasedViewModel(GamesFilterViewModel gamesFilterViewModel, 
                                           AccessRuleSingleSelectionViewModel playersFilterViewModel,
                                           ConditionsData conditionsData,
                                           string defaultCurrency) 
            : base(gamesFilterViewModel, 
                   playersFilterViewModel, 
                   conditionsData, 
                   ParameterConsts.GENERAL, 
                   defaultCurrency)
        {
        }

        public override WebDocPage DocLink => WebDocPages.DOCS_URL_CONTESTS_CSB_START;

        /// <summary>
        /// The base class calls this to pick which session-based config in the editor config
        /// applies; this variant takes the casino one.
        /// </summary>
        protected override SessionBasedConfig GetSessionBasedConfig(ContestEditorConfig config)
        {
            return config.CasinoSessionBasedConfig;
        }
    }
} 
