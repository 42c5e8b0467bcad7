/*
 * Reuses the shared action for opening access rules and supplies only the agent-specific
 * permission names for editing and viewing.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.Access
{
  internal class EditAgentAccessRuleAction : OpenAccessRuleAction
  {
    #region Properties

    protected override string EditPermission => "Edit agent access rule";

    protected override string ViewPermission => "View agent access rule";

    #endregion
  }
}
