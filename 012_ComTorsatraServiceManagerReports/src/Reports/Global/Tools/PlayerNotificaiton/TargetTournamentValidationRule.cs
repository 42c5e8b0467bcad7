/*
 * Same check as the tournament-setting rule, applied to tournament targets: other targets pass,
 * and a tournament target passes only when the found object's status is correct and its link is
 * valid.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
	internal class TargetTournamentValidationRule : ConditionValidationRule
	{
		private readonly IMessage message;

		public TargetTournamentValidationRule(IMessage message) =>
			this.message = message;

		public override bool Validate(Control control, object value)
		{
			if (!message.TargetIsTournament || (message.FindObjectHasCorrectStatus && message.TournamentLinkIsValid()))
			{
				return true;
			}

			this.ErrorText = "Tournament link is invalid";
			return false;
		}
	}
}
