/*
 * Chooses the row template in a tree list. Rows whose data implements IGroupedItemViewModel<> get
 * the group template, other IItemViewModel rows get the sub template, anything else throws, and
 * non-row items fall back to the base selector.
 */
using System.Windows;
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Xpf.Grid.TreeList;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSelector
{
	public class GropedRowDataTemplateSelector : DataTemplateSelector
	{
		public HierarchicalDataTemplate GroupDataTemplate { get; set; }
		public DataTemplate SubDataTemplate { get; set; }

		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			var data = item as TreeListRowData;
			if (data == null)
			{
				return base.SelectTemplate(item, container);
			}

			object row = data.Row;
			var type = row.GetType();

			// This is checked before IItemViewModel because group view models such as
			// GroupTreeItemViewModel implement both.
			if (TypeHelper.IsAssignableFromGeneric(typeof(IGroupedItemViewModel<>), row.GetType()))
			{
				return GroupDataTemplate;
			}

			if (typeof(IItemViewModel).IsAssignableFrom(type))
			{
				return SubDataTemplate;
			}

			throw new System.ArgumentOutOfRangeException("type");
		}
	}
}
