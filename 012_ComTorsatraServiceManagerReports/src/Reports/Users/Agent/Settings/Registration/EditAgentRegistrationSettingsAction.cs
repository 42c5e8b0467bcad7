/*
 * Edits agent registration settings under its own permission string.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.Registration
{
    internal class EditAgentRegistrationSettingsAction:EditRegistrationSettingsAction
    {
        protected override string Permission => "Edit agent registration settings";

        /// <summary>
        /// The selection must be a BLRegistrationSettings, or the cast throws; its server supplies
        /// both the cached Agent user type and the target of the call.
        /// </summary>
        protected override void Execute(BLBase selectedObject)
        {
            BLRegistrationSettings agent = (BLRegistrationSettings)selectedObject;

            new RegistrationSettingsActionLogic(SessionDataCache.Instance[agent.Server].Constants.UserTypes.Agent, agent.Server).Call();
        }
    }
}
