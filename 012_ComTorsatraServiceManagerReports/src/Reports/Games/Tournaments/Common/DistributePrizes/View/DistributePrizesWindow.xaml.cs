/*
 * Code-behind that passes the view model to BaseWindow and loads the window's XAML layout.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes.View
{
	internal partial class DistributePrizesWindow : BaseWindow
	{
		public DistributePrizesWindow(DistributePrizesViewModel viewModel) : base(viewModel)
		{
			InitializeComponent();
		}
	}
}
