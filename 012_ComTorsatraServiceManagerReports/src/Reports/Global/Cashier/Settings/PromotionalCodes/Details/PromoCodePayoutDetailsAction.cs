/*
 * Menu action that opens the payout details window for the promo code selected in a list. It
 * builds a repository and a view model that uses the server's format provider, and shows the
 * window. Data loading starts only after the window is visible, so it can show its loading state
 * while the request runs.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.Details.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.Details
{
	public class PromoCodePayoutDetailsAction : SingleSelectionAction
	{
		protected override string Permission
		{
			get { return "Promo code details"; }
		}

		public override string GetCaption()
		{
			return "Promo code details";
		}

		protected override void Execute(BLBase selectedObject)
		{
			// The selection is cast directly, so this action only works on promo code list items.
			var promoCode = (BLPromoCodeListItem) selectedObject;
			var server = promoCode.Server;

			var sessionData = SessionDataCache.Instance[server];
			var formatProvider = sessionData.ServerFormatProvider;

			var repository = new PromoCodeRepository(server);

			var viewModel = new PromoCodePayoutDetailsViewModel(repository, formatProvider);
			var window = new PromoCodePayoutDetailsWindow(viewModel);
			window.Show();

			viewModel.Load(promoCode);
		}
	}
}
