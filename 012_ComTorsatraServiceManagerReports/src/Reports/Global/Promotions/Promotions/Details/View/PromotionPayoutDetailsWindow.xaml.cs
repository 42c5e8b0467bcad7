/*
 * Window for promotion payout details that passes its view model to BaseWindow and builds its
 * designed layout.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Details.View
{
	internal partial class PromotionPayoutDetailsWindow : BaseWindow
	{
		public PromotionPayoutDetailsWindow(PromotionPayoutDetailsViewModel viewModel) : base(viewModel)
		{
			InitializeComponent();
		}
	}
}
