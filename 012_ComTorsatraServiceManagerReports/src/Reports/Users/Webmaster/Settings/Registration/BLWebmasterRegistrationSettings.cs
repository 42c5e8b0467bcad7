/*
 * Specializes the shared registration settings for affiliates. It only changes which inherited
 * properties are shown and in what order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.Registration
{
    [ClassVersion("1.10")]
    class BLWebmasterRegistrationSettings : BLRegistrationSettings
    {
        protected BLWebmasterRegistrationSettings( TRegistrationSettings transport, IServer server )
            : base( transport, server )
        {
        }

        protected BLWebmasterRegistrationSettings()
        {
        }

        public override string[] GetOrderProperties()
        {
            // Each name must match a property on the base class, and properties left out of this
            // list are not placed in the order.
            return new[] { "EmailActivation", "PasswordStrengthThreshold", "FailedLoginThresholdString", "RegistrationFieldMemo" };
        }
    }
}
