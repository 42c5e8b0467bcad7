/*
 * Grouped checklist converter for games that sets the text shown when no game or group matches the
 * filter.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.GameFilterItem
{
	internal class GamesGroupedMultiSelectorGuiConverter : GroupedMultiSelectorGuiConverter
	{
		public GamesGroupedMultiSelectorGuiConverter()
		{
			base.checkedListBoxControl.ItemsNotFoundText = "No games or groups match current filter";
		}
	}
}
