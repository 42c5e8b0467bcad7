/*
 * Picks the menu template for each item: a null item in the menu list is drawn as a separator, and
 * any other item uses the entry template.
 */
using System.Windows;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Summary.Menu {
	public class MenuSummaryItemTemplateSelector : DataTemplateSelector {
		public DataTemplate ItemTemplate { get; set; }
		public DataTemplate SeparatorTemplate { get; set; }

		public override DataTemplate SelectTemplate(object item, DependencyObject container) {
			if (item == null) {
				return SeparatorTemplate;
			}
			return ItemTemplate;
		}
	}
}
