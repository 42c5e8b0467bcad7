/*
 * Offers a reset-password action on a single selected player report, enabled only while the
 * player's status counts as enabled. Running it builds the full name from the first and last name,
 * then passes the player's GUID, login and server to the shared reset logic.
 */
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PersonalInfo
{
	public class ResetPasswordAction : SingleSelectionAction
	{
		protected override string Permission => "Reset player password";

		public override string GetCaption()
		{
			return $"Reset password";
		}

		protected override bool CheckState(BizLogic.BLBase obj)
		{
			var selected = (PlayerPersonalReport) obj;

			return Users.Common.UserHelper.IsPlayerEnabled(selected.PlayerStatus);
		}

		protected override void Execute(BizLogic.BLBase selectedObject)
		{
			var selected = (PlayerPersonalReport) selectedObject;
			var fullName = selected.FirstName + " " + selected.LastName;
			Users.Common.ResetPassword.ResetUserPasswordActionLogic.ForPlayer(selected.Guid, selected.Login, fullName,
				selected.Server).Call();
		}

	}
}
