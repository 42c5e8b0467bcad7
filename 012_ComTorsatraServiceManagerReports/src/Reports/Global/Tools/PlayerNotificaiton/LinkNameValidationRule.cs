/*
 * Declares a validation condition that keeps the notification view and a message object given to
 * its constructor, leaving ErrorType at the base class value.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
    using DevExpress.XtraEditors.DXErrorProvider;

    internal class LinkNameValidationRule : ConditionValidationRule
    {
        private readonly IMessage message;
        private readonly IPlayerNotificationView view;

        public LinkNameValidationRule(
            IPlayerNotificationView view,
            IMessage message)

        {
            this.view = view;
            this.message = message;
        }
    }
}
