/*
 * Confirms and applies a bulk enable or disable of player email settings. Call builds a summary of
 * the pending changes, shows it in ChangePlayerEmailSettingsForm, and stops unless the user
 * confirms with OK. On confirmation it sends each setting's player Guid and type id to the server
 * asynchronously. SaveCompleted runs when that call finishes and reloads the report only if the
 * result was loaded, so the report is not refreshed otherwise.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.Settings
{
    internal class ChangePlayerEmailSettingsActionLogic
    {
        private readonly bool enable;
        private readonly ICollection<BLPlayerEmailSetting> playerEmailSettings;
        private readonly IServer server;
        private readonly IReportContext reportContext;

        public ChangePlayerEmailSettingsActionLogic(bool enable, ICollection<BLPlayerEmailSetting> playerEmailSettings, IServer server, IReportContext reportContext)
        {
            this.enable = enable;
            this.playerEmailSettings = playerEmailSettings;
            this.server = server;
            this.reportContext = reportContext;
        }

        public void Call()
        {
            string action = enable ? Resources.ENABLED : Resources.DISABLED;
            IEnumerable<string> changesList;
            // If every setting belongs to the same player, the summary has one line per setting.
            // Otherwise settings are grouped by type and the number of settings of each type is
            // shown. For example, settings A, A, B give "A … for 2 players." and "B … for 1
            // players." An empty collection has zero distinct players, takes the grouped branch
            // and produces an empty message.
            if (playerEmailSettings.Select(setting => setting.Player.Guid).Distinct().Count() == 1)
                changesList = playerEmailSettings.Select(setting => $"{setting.Type} will be {action}.");
            else
                changesList = playerEmailSettings.Select(setting => setting.Type).Distinct().ToDictionary(type => type, type => playerEmailSettings.Count(setting => setting.Type == type))
                    .Where(type => type.Value > 0).Select(type => $"{type.Key} will be {action} for {type.Value} players.");

            string message = string.Join("\r\n", changesList);
            var changePlayerEmailSettingsForm = new ChangePlayerEmailSettingsForm(enable ? Resources.ENABLE_SETTINGS : Resources.DISABLE_SETTINGS, message);
            if (changePlayerEmailSettingsForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            var playerEmailSettingsForChange = playerEmailSettings.Select(setting => new BLPlayerEmailSettingForChange(setting.Player.Guid, setting.TypeId)).ToList();
            var arguments = new BLSetPlayersEmailSettingsArgs(enable, playerEmailSettingsForChange);

            SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_PLAYERS_EMAIL_SETTINGS, server, new object[] { arguments.CreateTransport() }, SaveCompleted);
        }

        private void SaveCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                reportContext.ReloadReport();
            }
        }
    }
}
