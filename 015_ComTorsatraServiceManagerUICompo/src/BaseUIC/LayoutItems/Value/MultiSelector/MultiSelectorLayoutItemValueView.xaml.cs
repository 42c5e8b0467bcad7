using System.Windows;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.MultiSelector
{
	public partial class MultiSelectorLayoutItemValueView
	{

		/// <summary>
		/// Code-behind for the multi-selector view; only builds its XAML.
		/// </summary>
		public MultiSelectorLayoutItemValueView()
		{
			InitializeComponent();
		}

	}

}
