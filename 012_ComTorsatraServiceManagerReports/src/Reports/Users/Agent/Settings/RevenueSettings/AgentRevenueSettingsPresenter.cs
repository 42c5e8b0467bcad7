/*
 * Connects the revenue settings editor control to a loaded settings service. The constructor hides
 * the pay-per-acquisition inputs when that feature is off. Init fills the control from the
 * service's groups and editable settings. Save copies edited values back into that same settings
 * object. The service must have finished loading before Init, because Groups and RevenueSettings
 * are only set by its load. Save changes only the in-memory object and returns whether it did; it
 * sends nothing to the server.
 */
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Utils;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.RevenueSettings
{
    internal class AgentRevenueSettingsPresenter
    {
        private readonly AgentRevenueSettingsControl view;
        private readonly BaseAgentRevenueSettingsService agentRevenueSettingsService;

        public AgentRevenueSettingsPresenter(AgentRevenueSettingsControl view, BaseAgentRevenueSettingsService agentRevenueSettingsService)
        {
            this.view = view;
            this.agentRevenueSettingsService = agentRevenueSettingsService;

            // The feature flag is read here and again in Init and Save. Each read asks the feature
            // manager anew, so the three checks agree only while the flag stays unchanged.
            if (!agentRevenueSettingsService.PayPerAcquisitionEnabled)
            {
                view.HidePerAcquisitionControls();
            }
        }

        public void Init()
        {
            var playerGroups = agentRevenueSettingsService.Groups;
            view.AddPlayerGroups(playerGroups);

            var revenueSettings = agentRevenueSettingsService.RevenueSettings;
            var payPerAcquisitionSettings = revenueSettings.PayPerAcquisitionSettings;

            if (agentRevenueSettingsService.PayPerAcquisitionEnabled)
            {
                view.PayPerAcquisitionPlayerGroups = payPerAcquisitionSettings.AllowedPlayerGroups;
                view.PayPerAcquisitionPercent = payPerAcquisitionSettings.Percent;
            }

            var playerGrossRevenueSettings = revenueSettings.PlayerGrossRevenueSettings;
            view.GrossRevenuePlayerGroups = playerGrossRevenueSettings.AllowedPlayerGroups;
            // The percent objects are handed to the control as they are. Save copies no percents
            // back, so only changes made on these same objects reach the settings.
            view.SetParameters(playerGrossRevenueSettings.Percents);
        }

        public bool Save()
        {
            // Returns false, leaving the settings untouched, when the control's own checks fail.
            if (!view.ValidateControls()) return false;

            var revenueSettings = agentRevenueSettingsService.RevenueSettings;
            // Range checks run on the settings object as it currently stands. Any messages are
            // shown together, one per line, and Save stops with false.
            var errors = revenueSettings.Validate();
            if (errors.Any())
            {
                MessageHelper.ShowErrorMessage(errors.GetMultiLineString());
                return false;
            }

            if (agentRevenueSettingsService.PayPerAcquisitionEnabled)
            {
                var payPerAcquisitionSettings = revenueSettings.PayPerAcquisitionSettings;
                payPerAcquisitionSettings.AllowedPlayerGroups = view.PayPerAcquisitionPlayerGroups;
                payPerAcquisitionSettings.Percent = view.PayPerAcquisitionPercent;
            }

            var playerGrossRevenueSettings = agentRevenueSettingsService.RevenueSettings.PlayerGrossRevenueSettings;
            playerGrossRevenueSettings.AllowedPlayerGroups = view.GrossRevenuePlayerGroups;

            return true;
        }
    }
}
