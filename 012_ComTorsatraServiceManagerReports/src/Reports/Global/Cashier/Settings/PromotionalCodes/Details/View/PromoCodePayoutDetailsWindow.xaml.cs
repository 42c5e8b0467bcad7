/*
 * Code-behind for the payout details window. It passes the view model to BaseWindow and then loads
 * the XAML.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.Details.View
{
	/// <summary>
	/// Interaction logic for PromoCodePayoutDetailsWindow.xaml
	/// </summary>
	internal partial class PromoCodePayoutDetailsWindow : BaseWindow
	{
		public PromoCodePayoutDetailsWindow(PromoCodePayoutDetailsViewModel viewModel) : base(viewModel)
		{
			InitializeComponent();
		}
	}
}
