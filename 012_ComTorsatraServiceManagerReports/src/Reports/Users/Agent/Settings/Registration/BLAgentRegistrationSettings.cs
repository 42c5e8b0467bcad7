/*
 * Holds agent registration settings on top of the shared registration settings type, passing both
 * constructors straight through; only the property order is specific to agents.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.Registration
{
    [ClassVersion("1.11")]
    internal class BLAgentRegistrationSettings : BLRegistrationSettings
    {
        protected BLAgentRegistrationSettings(TRegistrationSettings transport, IServer server)
            : base(transport, server)
        {
        }

        protected BLAgentRegistrationSettings()
        {
        }

        /// <summary>
        /// Lists five property names in a fixed order, building a new array on every call.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[] {"Faces", "EmailActivation", "PasswordStrengthThreshold", "FailedLoginThresholdString", "RegistrationFieldMemo"};
        }
    }
}
