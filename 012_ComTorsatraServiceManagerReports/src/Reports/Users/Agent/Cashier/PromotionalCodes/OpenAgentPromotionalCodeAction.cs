/*
 * Reuses the shared open action for promotional codes with agent-specific permissions: the first
 * argument names the view permission and the second the edit permission.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.PromotionalCodes
{
    class OpenAgentPromotionalCodeAction : OpenPromotionalCodeAction
    {
        public OpenAgentPromotionalCodeAction() : 
            base("View agent promotional code (Agent Explorer)", "Edit agent promotional code (Agent Explorer)")
        {
        }
    }
}
