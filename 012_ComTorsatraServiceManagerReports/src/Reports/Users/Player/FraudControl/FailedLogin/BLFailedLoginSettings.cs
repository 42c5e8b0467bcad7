/*
 * Report object that turns failed-login settings into one readable line. The constructor joins the
 * face names, or falls back to "Default setting" when there are none, keeps the registration
 * settings id, and builds the Action text through GetAction. GetAction compares the action id with
 * the server's action type constants and fills in the threshold and, for declined logins, the
 * period in minutes. An unrecognized action type throws, so the object cannot be built.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.TransportLayer;
using Constants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.FailedLogin
{
    [ClassVersion("1.3")]
    internal class BLFailedLoginSettings : BLReportBase, IFacedObject
    {
        private const string DO_NOTHING = "Do nothing";
        private const string CHANGE_PASSWORD = "Change password after {0} failed logins";
        private const string LOCK_PLAYER = "Lock player after {0} failed logins";
        /// <summary>
        /// Placeholder {0} is the failed-login threshold and {1} is the decline period, matching
        /// the argument order in GetAction.
        /// </summary>
        private const string DECLINE_LOGIN = "Decline login attempts for {1} min after {0} failed logins";

        private readonly string face;

        protected BLFailedLoginSettings(TFailedLoginSettings transport, IServer server) : base(transport, server)
        {
            // Null and empty face lists both fall back to the default text. Faces "A" and "B" give
            // "A, B".
            face = transport.faces != null && transport.faces.Any()
                ? string.Join(", ", transport.faces.ToArray())
                : "Default setting";
            SettingsGuid = TLConverterBase.GetBaseGUID(transport.registrationSettings);
            // Computed once at construction, so the text never follows later changes.
            Action = GetAction(transport);
        }

        protected BLFailedLoginSettings()
        {
        }

        private string GetAction(TFailedLoginSettings transport)
        {
            var actions = Constants.FailedLoginActionTypes;
            var actionType = TLConverterBase.GetBaseGUID(transport.failedLoginAction);
            // None is checked first and returns without using the threshold.
            if (actionType.Equals(actions.None))
            {
                return DO_NOTHING;
            }

            var count = transport.failedLoginThreshold;
            if (actionType.Equals(actions.ChangePassword))
            {
                return string.Format(CHANGE_PASSWORD, count);
            }

            if (actionType.Equals(actions.LockUser))
            {
                return string.Format(LOCK_PLAYER, count);
            }

            if (actionType.Equals(actions.DeclineLogin))
            {
                // With a threshold of 5 and a period of 10 this gives "Decline login attempts for
                // 10 min after 5 failed logins".
                return string.Format(DECLINE_LOGIN, count, transport.declineLoginPeriod);
            }

            // Reached only when the id matches none of the four known types; the exception
            // propagates out of the constructor.
            throw new TorsatraException("Unknown failed login action type");
        }

        [CommonCategory]
        [DisplayText(" ")]
        public string Action { get; }

        public BLBaseGUID SettingsGuid { get; }

        /// <summary>
        /// Returns the text cached by the constructor.
        /// </summary>
        public string GetFaces()
        {
            return face;
        }

        public override string GetCaption()
        {
            return "Failed Login Settings";
        }

        public override string[] GetOrderProperties()
        {
            // Only Action is listed; SettingsGuid has no display attributes and is not ordered
            // here.
            return new[] {"Action"};
        }
    }
}
