/*
 * Message telling listeners whether the access rule selection has just become empty.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    internal class AccessRuleChangedMessage
    {
        public AccessRuleChangedMessage(bool isNullItem)
        {
            IsNullItem = isNullItem;
        }

        public bool IsNullItem { get; }
    }
}
