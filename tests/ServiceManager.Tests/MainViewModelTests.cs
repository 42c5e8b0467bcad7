/*
 * Runs the Change Password menu command of a MainViewModel built from the manager singletons and
 * answers ChangePasswordForm. The saved entry's URL and password must then decode with the new
 * local password. So the command re-encodes the saved servers, not only the stored user.
 */
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Preferences;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using Com.Torsatra.ServiceManager.Utils;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    public class MainViewModelTests
    {
        [Fact]
        public void ChangingTheLocalPasswordFromTheMenuReEncodesTheSavedServers()
        {
            MainManagerTests.LoginLocally("old secret");
            MainManagerTests.ClearServers();
            ServerManager.Instance.Add(new ServerConnect { ServerName = "Main", Url = "http://127.0.0.1:9001", LoginName = "admin", Password = "admin secret", SavePassword = true });
            // As AppStartup hands the managers to the main window.
            var menu = new MainViewModel(MainManager.Instance, ControllersManager.Instance, AutoUpdaterConfig.Instance, WPFSkinManager.Instance);

            // The command returns nothing, so it is wrapped to return true for Answer's result
            // type.
            Dialogs.Answer(() => { menu.ChangePasswordCommand.Execute(null); return true; },
                Dialogs.Fill<ChangePasswordForm>(("oldPasswordEdit", "old secret"), ("passwordEdit", "new secret"), ("confirmEdit", "new secret")));

            // Read from the stored list, not from ServerManager, so the check covers what was
            // written.
            var stored = PreferenceManager.Instance.LoadServerList()["Main Login:admin"];
            Assert.Equal("http://127.0.0.1:9001", stored.Url.Decode("new secret"));
            Assert.Equal("admin secret", stored.Password.Decode("new secret"));
        }
    }
}
