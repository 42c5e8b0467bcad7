/*
 * Offers activation only for a selected promotion whose status is Inactive and, after a
 * confirmation question, sends ACTIVATE_PROMOTION with its Guid.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions
{
	/// <summary>
	/// Counterpart of ClosePromotionAction: enabled only for Inactive promotions.
	/// </summary>
	internal class ActivatePromotionAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Activate promotion";
		}

		protected override string Permission
		{
			get { return "Activate promotion"; }
		}

		protected override bool CheckState(BLBase selectedObject)
		{
			// The cast assumes the selection is a BLPromotionsListItem; the Inactive status id
			// comes from the session constants of that item's own server.
			var promotionListItem = (BLPromotionsListItem) selectedObject;
			return promotionListItem.Status.Selected.Equals(
				SessionDataCache.Instance[promotionListItem.Server].Constants.PromotionStatuses.Inactive);
		}

		protected override void Execute(BLBase selectedObject)
		{
			// Only a No answer stops; any other result goes on to activate.
			if (MessageHelper.ShowQuestionMessage("Activate the promotion?") == System.Windows.Forms.DialogResult.No)
				return;

			SimplifiedServiceCall.AsyncCall(MethodIdCM.ACTIVATE_PROMOTION, selectedObject.Server, selectedObject.Guid);
		}
	}
}
