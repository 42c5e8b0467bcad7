/*
 * Context-menu action, gated by the "Promotion details" permission, that opens the payout details
 * window for one selected promotion list item. Execute builds a repository and view model for the
 * item's server, shows the window, and only then calls Load. The window is therefore visible while
 * the data arrives asynchronously.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Details.View;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions.Details
{
	public class PromotionPayoutDetailsAction : SingleSelectionAction
	{
		protected override string Permission => "Promotion details";

		public override string GetCaption()
		{
			return "Promotion details";
		}

		protected override void Execute(BLBase selectedObject)
		{
			// The selection must be a BLPromotionsListItem; any other type throws
			// InvalidCastException here.
			BLPromotionsListItem promotion = (BLPromotionsListItem)selectedObject;

			IServer server = promotion.Server;

			var formatProvider = SessionDataCache.Instance[server].ServerFormatProvider;
			PromotionPayoutDetailsViewModel viewModel = new PromotionPayoutDetailsViewModel(new PromotionRepository(server), formatProvider);

			PromotionPayoutDetailsWindow wnd = new PromotionPayoutDetailsWindow(viewModel);
			wnd.Show();

			// Load returns at once; the window fills in as the asynchronous fetch completes.
			viewModel.Load(promotion);
		}
	}
}
