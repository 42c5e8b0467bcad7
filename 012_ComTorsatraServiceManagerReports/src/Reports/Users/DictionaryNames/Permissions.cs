/*
 * Re-exposes three AdminPermission constants under local names, so the agent actions refer to them
 * without naming the registrators class.
 */
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.DictionaryNames
{
    /// <summary>
    /// Permissions of the agent actions.
    /// </summary>
    internal static class Permissions
    {
        internal const string PERMISSION_LOCK_AGENT = AdminPermission.LOCK_AGENT;
        internal const string PERMISSION_RESET_AGENT_PASSWORD = AdminPermission.RESET_AGENT_PASSWORD;
        internal const string PERMISSION_UNLOCK_AGENT = AdminPermission.UNLOCK_AGENT;
    }
}
