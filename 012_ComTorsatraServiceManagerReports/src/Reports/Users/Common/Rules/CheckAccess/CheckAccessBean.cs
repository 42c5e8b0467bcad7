using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules.CheckAccess
{
    /// <summary>
    /// State shared by CheckAccessActionLogic and the check form. SelectUser and Check are set by
    /// the logic as requests. OnLoad and OnCheck are invoked with a success flag once the lists
    /// here are refreshed.
    /// </summary>
    internal class CheckAccessBean
    {
        public Action<bool> OnLoad;

        public Action<BLBaseGUID> SelectUser;

        public Action<BLBaseGUID, string, string> Check;

        public Action<bool> OnCheck;

        public ICollection<BLAccessRuleForCheck> AccessRuleForChecks { get; set; }

        public IDictionary<BLBaseGUID, string> UserTypes { get; set; }

        public ICollection<BLUserAccessRuleCheckResult> UserAccessRuleCheckResults { get; set; }
    }
}
