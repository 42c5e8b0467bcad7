/*
 * Contract for an owner that exposes its games filter view model.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.UacFilters
{
    internal interface IGamesFilterViewModelContainer
    {
        GamesFilterViewModel GamesFilterViewModel { get; }
    }
}
