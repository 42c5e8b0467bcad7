/*
 * Validates a URL target in two stages. A missing link while a link name is filled is a critical
 * error; otherwise, an SMS channel among the selected notification types gives a warning.
 */
using DevExpress.XtraEditors.DXErrorProvider;
using System.Linq;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
    internal class TargetUrlValidationRule : ConditionValidationRule
    {
		private readonly IPlayerNotificationView view;
		private readonly IMessage message;

		public TargetUrlValidationRule(IPlayerNotificationView view, IMessage message)
		{
			this.view = view;
			this.message = message;
			ErrorType = ErrorType.Critical;
		}

        public override bool Validate(Control control, object value)
        {
			if (!view.Message.TargetIsUrl) return true;

			// && short-circuits, so the SMS warning is only checked once the error check passes
			// and cannot overwrite its type or text; e.g. an empty link with a name and SMS
			// selected yields the critical error.
			return ShowError() && ShowWarning();
		}

		private bool ShowError()
		{
			var targetIsFilled = message.TargetIsFilled;
			var linkNameIsFilled = !string.IsNullOrEmpty(message.LinkName);

			if (targetIsFilled || !linkNameIsFilled) return true;

			ErrorType = ErrorType.Critical;
			ErrorText = "Please specify link";
			return false;
		}

		private bool ShowWarning()
		{
			var selectedNotificationTypesContainSms = view.NotificationTypes.Contains(PlayerNotificationType.SmsMessage);

			if (!selectedNotificationTypesContainSms) return true;

			ErrorType = ErrorType.Warning;
			ErrorText = "Links are not supported for SMS notifications";
			return false;
		}
	}
}
