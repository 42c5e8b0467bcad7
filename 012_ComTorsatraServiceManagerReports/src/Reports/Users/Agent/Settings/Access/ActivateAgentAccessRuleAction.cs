/*
 * Supplies the agent-specific permission name to the shared access-rule activation action.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.Access
{
  internal class ActivateAgentAccessRuleAction : ActivateAccessRuleAction
  {
    protected override string Permission => "Activate agent access rule";
  }
}
