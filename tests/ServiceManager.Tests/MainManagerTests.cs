/*
 * Tests how MainManager keeps the server list. The list is saved through PreferenceManager, with
 * URLs and kept passwords encoded with the local password. The private LoadServerList reads it
 * back. When no list file exists, the default servers of the settings file are taken instead. When
 * the local password differs, loading fails with a TorsatraException. GetPassword is driven
 * through its login form. Every test first logs in locally and empties ServerManager, because all
 * tests share these singletons.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Config;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Preferences;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI;
using Com.Torsatra.ServiceManager.Utils;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    public class MainManagerTests
    {
        private static readonly string Account = WindowsIdentity.GetCurrent().Name;

        /// <summary>Unlocks the program with a local password, as the start does.</summary>
        internal static void LoginLocally(string password)
        {
            // The account name encoded with the password is what the login form's password is
            // checked against.
            ClientAuthConfig.Instance.User = Account.Encode(password);
            // Saved, so that the config's file poll, reloading after another test's save, reads the same user.
            ClientAuthConfig.Instance.Save();
            // Login must return true once the form is filled with the same password.
            Assert.True(Dialogs.Answer(() => MainManager.Instance.Login(), Dialogs.Fill<GlobalLoginForm>(("passwordEdit", password))));
        }

        internal static void ClearServers()
        {
            foreach (var server in ServerManager.Instance.Servers)
                ServerManager.Instance.Remove(server);
        }

        /// <summary>The load of the start (CompleteInit's first step).</summary>
        private static void LoadServerList()
        {
            try
            {
                // Reflection wraps any exception in TargetInvocationException. Rethrowing the
                // inner one lets callers assert on the real type, such as TorsatraException.
                typeof(MainManager).GetMethod("LoadServerList", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(MainManager.Instance, null);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        [Fact]
        public void ServerListIsSavedEncodedWithTheLocalPasswordAndLoadedBack()
        {
            LoginLocally("local secret");
            ClearServers();
            ServerManager.Instance.Add(new ServerConnect { ServerName = "Main", Url = "http://127.0.0.1:9001", LoginName = "admin", Password = "admin secret", SavePassword = true });
            // SavePassword false: this server's password must not be written to the list.
            ServerManager.Instance.Add(new ServerConnect { ServerName = "Backup", Url = "http://127.0.0.1:9002", LoginName = "viewer", Password = "not kept", SavePassword = false });

            MainManager.Instance.SaveServerList();

            var stored = PreferenceManager.Instance.LoadServerList();
            // Entries are keyed by server name, " Login:" and login name, as in "Main
            // Login:admin". The URL is stored encoded as well as the password.
            Assert.Equal("http://127.0.0.1:9001", stored["Main Login:admin"].Url.Decode("local secret"));
            Assert.Equal("admin secret", stored["Main Login:admin"].Password.Decode("local secret"));
            // A password that is not kept is stored as null, not as an encoded empty value.
            Assert.Null(stored["Backup Login:viewer"].Password);

            ClearServers();
            LoadServerList();

            var servers = ServerManager.Instance.Servers.ToList();
            // After the reload, Backup comes before Main, the reverse of the order they were
            // added, and the test pins that order.
            Assert.Equal(new[] { "Backup", "Main" }, servers.Select(s => s.ServerName));
            Assert.Equal(new[] { "http://127.0.0.1:9002", "http://127.0.0.1:9001" }, servers.Select(s => s.Url));
            Assert.Equal(new[] { "viewer", "admin" }, servers.Select(s => s.LoginName));
            // The kept password comes back decoded; the other stays null.
            Assert.Equal(new[] { null, "admin secret" }, servers.Select(s => s.Password));
            Assert.Equal(new[] { false, true }, servers.Select(s => s.SavePassword));
        }

        [Fact]
        public void WithNoListTheDefaultServersOfTheSettingsFileAreTaken()
        {
            LoginLocally("local secret");
            ClearServers();
            // Without the list file, the load falls back to the defaults.
            File.Delete(Path.Combine(ConfigManager.Instance.RootDir, AppConstants.ServersListFileName));

            LoadServerList();

            var defaults = DefServersConfig.Instance.Items.ToList();
            // Guards against a comparison of two empty sequences passing trivially.
            Assert.NotEmpty(defaults);
            Assert.Equal(defaults.Select(d => d.ServerName), ServerManager.Instance.Servers.Select(s => s.ServerName));
            Assert.Equal(defaults.Select(d => d.Url), ServerManager.Instance.Servers.Select(s => s.Url));
            // The defaults are also written to the stored list with their login names.
            Assert.Equal(defaults.Select(d => d.LoginName), PreferenceManager.Instance.LoadServerList().Values.Select(s => s.LoginName));
        }

        [Fact]
        public void AWrongLocalPasswordIsReported()
        {
            LoginLocally("local secret");
            ClearServers();
            ServerManager.Instance.Add(new ServerConnect { ServerName = "Main", Url = "http://127.0.0.1:9001", LoginName = "admin" });
            MainManager.Instance.SaveServerList();

            // Logging in again with another password re-encodes the stored user, so the list saved
            // above can no longer be decoded.
            LoginLocally("another secret");
            ClearServers();

            var error = Assert.Throws<TorsatraException>(() => LoadServerList());
            Assert.Equal("Can't load server list. Probably invalid local password.", error.Message);
            // A failed load must add no servers.
            Assert.Empty(ServerManager.Instance.Servers);
        }

        [Fact]
        public void GetPasswordShowsLoginFormAndKeepsOrDropsTheSavedPassword()
        {
            LoginLocally("local secret");
            ClearServers();
            var server = new ServerConnect { ServerName = "Main", Url = "http://127.0.0.1:9001", LoginName = "admin", Password = "old secret", SavePassword = true };
            ServerManager.Instance.Add(server);

            // Unchecked: the typed password is returned, the stored one is dropped from the list.
            Assert.Equal("typed", Dialogs.Answer(() => MainManager.Instance.GetPassword(server), AnswerLoginForm("root", "typed", false)));
            Assert.Equal("root", server.LoginName);
            Assert.False(server.SavePassword);
            Assert.Null(PreferenceManager.Instance.LoadServerList()["Main Login:root"].Password);

            // Checked: the typed password is kept.
            Assert.Equal("new secret", Dialogs.Answer(() => MainManager.Instance.GetPassword(server), AnswerLoginForm("root", "new secret", true)));
            Assert.Equal("new secret", server.Password);
            Assert.Equal("new secret", PreferenceManager.Instance.LoadServerList()["Main Login:root"].Password.Decode("local secret"));

            // Cancel leaves the server as it was.
            Assert.Null(Dialogs.Answer(() => MainManager.Instance.GetPassword(server), form => form is LoginForm && (form.DialogResult = DialogResult.Cancel) == DialogResult.Cancel));
            // SavePassword is still true from the checked answer before, so cancelling changed
            // nothing.
            Assert.True(server.SavePassword);
        }

        /// <summary>
        /// Builds a step that answers only a LoginForm: it fills login and password, sets the
        /// save-password box, and presses OK.
        /// </summary>
        private static Func<Form, bool> AnswerLoginForm(string login, string password, bool save)
        {
            return form =>
            {
                if (!(form is LoginForm)) return false;
                form.Controls.Find("loginEdit", true).Single().Text = login;
                form.Controls.Find("passwordEdit", true).Single().Text = password;
                ((CheckBox)form.Controls.Find("savePasswordCheckBox", true).Single()).Checked = save;
                ((Button)form.Controls.Find("okBtn", true).Single()).PerformClick();
                return true;
            };
        }
    }
}
