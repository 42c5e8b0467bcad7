/*
 * Provides the "Close promotion" action for one selected promotion row. It is allowed only while
 * that promotion's status is Active or Inactive, as given by the cached constants of the row's
 * server. After the user confirms, it sends CLOSE_PROMOTION with the row's GUID to that server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions
{
	internal class ClosePromotionAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Close promotion";
		}

		protected override string Permission
		{
			get { return "Close promotion"; }
		}

		protected override bool CheckState(BLBase selectedObject)
		{
			// The selected object must be a BLPromotionsListItem; any other type throws here.
			var promotionListItem = (BLPromotionsListItem) selectedObject;
			BLPromotionStatuses promotionStatuses =
				SessionDataCache.Instance[promotionListItem.Server].Constants.PromotionStatuses;
			object status = promotionListItem.Status.Selected;
			// The status constants are looked up per server, so rows from different servers are
			// compared against their own values.
			return status.Equals(promotionStatuses.Active) || status.Equals(promotionStatuses.Inactive);
		}

		protected override void Execute(BLBase selectedObject)
		{
			// Only an explicit No cancels; any other dialog result goes on to close the promotion.
			if (
				MessageHelper.ShowQuestionMessage(Resources.QUESTION_CLOSE_PROMOTION) ==
				System.Windows.Forms.DialogResult.No)
				return;

			// Nothing here waits for or inspects a result of the call.
			SimplifiedServiceCall.AsyncCall(MethodIdCM.CLOSE_PROMOTION, selectedObject.Server, selectedObject.Guid);
		}
	}
}
