/*
 * Reuses the shared promotional code activation action, but requires the agent-specific activation
 * permission.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.PromotionalCodes
{
    class ActivateAgentPromotionalCodeAction : ActivatePromotionalCodeAction
    {
        protected override string Permission => "Activate agent promotional code (Agent Explorer)";
    }
}
