/*
 * Holds the state shared between the reset-password logic and its form: user details, entered
 * values, feature flags, and callbacks in both directions.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.ResetPassword
{
    internal class ResetUserPasswordBean
    {
        /// <summary>
        /// The form sets this callback, and the logic invokes it with the save result after the
        /// async reset.
        /// </summary>
        public BoolHandler UpdateGUIAfterSaving;

        #region Properties

        public string UserTypeText { get; set; }
        public string Login { get; set; }
        public string FullName { get; set; }
        public string Password { get; set; }
        public bool IsAdmin { get; set; }
        public bool SendEmail { get; set; }
        public string PasswordMask { get; set; }
        public bool EmailNotificationEnabled { get; set; }

        #endregion Properties

        /// <summary>
        /// The logic sets Save and EditTemplate, and the form calls them.
        /// </summary>
        public SimpleHandler Save;

        public SimpleHandler EditTemplate;
    }
}
