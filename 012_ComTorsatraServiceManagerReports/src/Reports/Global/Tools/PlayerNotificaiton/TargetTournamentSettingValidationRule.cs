/*
 * DevExpress validation rule for the notification message: any target other than a tournament
 * setting passes, and a tournament-setting target passes only when the found object has a correct
 * status and a valid link.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
	internal class TargetTournamentSettingValidationRule : ConditionValidationRule
	{
		private readonly IMessage message;

		public TargetTournamentSettingValidationRule(IMessage message) =>
			this.message = message;

		public override bool Validate(Control control, object value)
		{
			if (!message.TargetIsSetting || (message.FindObjectHasCorrectStatus && message.TournamentLinkIsValid()))
			{
				return true;
			}
			this.ErrorText = "Tournament setting link is invalid";
			return false;
		}
	}
}
