/*
 * Code-behind for the numeric range value view; it only loads the XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.Range
{
	public partial class NumericRangeLayoutItemValueView : UserControl
	{
		public NumericRangeLayoutItemValueView()
		{
			InitializeComponent();
		}
	}
}
