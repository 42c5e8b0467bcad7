/*
 * Single-selection action that starts the one-time authorization flow for the selected object as
 * the Player user type. The object's Guid is passed as the user id, and the caption and permission
 * share one text.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Authorization
{
	internal class AuthorizationViaPlayerAction : SingleSelectionAction
	{
		public override string GetCaption()
		{
			return "Authorization via player";
		}
		protected override string Permission
		{
			get
			{
				return "Authorization via player";
			}
		}
		protected override void Execute(BLBase selectedObject)
		{
			ServerConstants.BLUserTypes userTypes = SessionDataCache.Instance[selectedObject.Server].Constants.UserTypes;
			// The Player type makes the logic call CREATE_TMP_AUTHORIZATION_VIA_PLAYER with this
			// id as its only argument.
			new AuthorizationViaUserActionLogic(selectedObject.Server, userTypes.Player, (BLBaseGUID)selectedObject.Guid).Call();
		}
	}
}
