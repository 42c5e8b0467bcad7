/*
 * Code-behind for the collection multi-selector view that only loads its XAML-defined components.
 */
using System.Windows;
using System.Windows.Controls;
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.CollectionMultiSelector
{

	public partial class CollectionMultiSelectorLayoutItemValueView
	{

		public CollectionMultiSelectorLayoutItemValueView()
		{
			InitializeComponent();
		}

	}

}
