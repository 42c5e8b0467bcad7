/*
 * Code-behind for the labelled money view that only initialises its XAML components.
 */
using System.Windows;
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.Money
{

	public partial class LabelledMoneyLayoutItemValueView
	{

		public LabelledMoneyLayoutItemValueView()
		{
			InitializeComponent();
		}

	}

}
