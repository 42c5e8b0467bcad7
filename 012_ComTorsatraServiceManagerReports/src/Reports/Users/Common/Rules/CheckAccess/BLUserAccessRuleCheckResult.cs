/*
 * Holds one rule's outcome from an access check: the rule name and whether it allowed access, read
 * from the transport object. CheckCompleted casts the returned objects to this type.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules.CheckAccess
{
    internal class BLUserAccessRuleCheckResult
    {
        private readonly bool allowed;

        private readonly string ruleName;

        public BLUserAccessRuleCheckResult(TUserAccessRuleCheckResult transport, IServer server)
        {
            ruleName = transport.name;
            allowed = transport.allowed;
        }

        public bool Allowed => allowed;

        public string RuleName => ruleName;
    }
}
