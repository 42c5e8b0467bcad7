/*
 * Warning rule for notification rules that use user IP or OS conditions. With NotEquals against
 * true, the rule holds while the checked value is not true, so a true value raises the warning.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
    internal class UserSessionDependentAccessRule : ConditionValidationRule
	{
        private readonly IPlayerNotificationView playerNotificationForm;
        
        public UserSessionDependentAccessRule(IPlayerNotificationView playerNotificationForm)
		{
            this.playerNotificationForm = playerNotificationForm;
            ConditionOperator = ConditionOperator.NotEquals;
            Value1 = true;
            // The SMS wording is fixed when the rule is built; turning SMS on or off later does
            // not change this text.
            var secondPart = playerNotificationForm.SmsNotificationEnabled ? " and SMS" : string.Empty;
			ErrorText = "Specified rule contains conditions on User IP or User OS.\n" +
                        "These conditions cannot be defined for push" + secondPart + " notifications and will always return FALSE.";
            ErrorType = ErrorType.Warning;
        }
    }
}
