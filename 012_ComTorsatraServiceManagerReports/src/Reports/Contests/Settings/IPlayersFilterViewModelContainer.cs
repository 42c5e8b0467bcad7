/*
 * Contract for an owner that exposes a single-selection access rule view model, read-only.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings
{
    internal interface IPlayersFilterViewModelContainer
    {
        AccessRuleSingleSelectionViewModel AccessRulesViewModel { get; }
    }
}
