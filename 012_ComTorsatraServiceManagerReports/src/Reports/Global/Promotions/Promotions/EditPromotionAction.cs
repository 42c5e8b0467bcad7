/*
 * Provides the "Edit promotion" action for one selected promotion row. If the row's server grants
 * that permission, it opens PromotionActionLogic with the promotion's GUID and selected type.
 * Otherwise it opens the row through OpenObjectManager instead.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions
{
	internal class EditPromotionAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Edit promotion";
		}

		public override PermissionsInfo GetPermissions()
		{
			return new PermissionsInfo("Edit promotion");
		}

		protected override void Execute(BLBase selectedObject)
		{
			var promotionListItem = (BLPromotionsListItem)selectedObject;
			// Permission is checked per server inside Execute, so users without it still get the
			// OpenObjectManager path rather than nothing.
			if (GetPermissions().Check(promotionListItem.Server))
			{
				// PromotionType.Selected is expected to hold a BLBaseGUID; anything else throws on
				// this cast.
				var type = (BLBaseGUID) promotionListItem.PromotionType.Selected;
				new PromotionActionLogic((BLBaseGUID)promotionListItem.Guid, type, selectedObject.Server).Call(null, null);
			}
			else
				OpenObjectManager.Instance.OpenObject(promotionListItem, true);
		}
	}
}
