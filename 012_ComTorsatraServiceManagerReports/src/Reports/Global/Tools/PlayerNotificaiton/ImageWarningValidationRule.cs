/*
 * Declares a warning-level validation condition that keeps a reference to the notification view
 * passed to its constructor; ErrorType is set to Warning there.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.PlayerNotificaiton
{
    using DevExpress.XtraEditors.DXErrorProvider;

    internal class ImageWarningValidationRule : ConditionValidationRule
    {
        private readonly IPlayerNotificationView imageControl;

        public ImageWarningValidationRule(IPlayerNotificationView imageControl)
        {
            this.imageControl = imageControl;

            this.ErrorType = ErrorType.Warning;
        }
    }
}
