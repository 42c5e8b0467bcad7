/*
 * Reuses the shared promotional code deactivation action, but requires the agent-specific
 * deactivation permission.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.PromotionalCodes
{
    class DeactivateAgentPromotionalCodeAction : DeactivatePromotionalCodeAction
    {
        protected override string Permission => "Deactivate agent promotional code (Agent Explorer)";
    }
}
