/*
 * Multi-select game view model keyed by plain strings. It adds nothing to
 * BaseGamesMultiSelectViewModel.
 */
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem.View
{
	class GamesMultiSelectViewModel : BaseGamesMultiSelectViewModel<string>
	{
	}
}
