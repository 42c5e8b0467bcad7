using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Managers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    /// <summary>
    /// Started by the launcher, so that Application.CompanyName and ProductName are the launcher's:
    /// registers the logs as AppStartup does, logs an error and runs the main menu's "Send preferences
    /// to support", printing and closing each dialog shown. With the argument "hold", the RPC log is
    /// held open for writing through the send, as a logger that keeps its file open does.
    /// </summary>
    public static class SendPreferencesProbe
    {
        public static void Start(string[] args)
        {
            LogRegistrator.Register();
            MessageHelper.LogError("Logged before the pack", null);
            MailConfig.Instance.To = "support@example.com";
            using (args.Contains("hold") ? new FileStream(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", "rpc.log"), FileMode.Append, FileAccess.Write, FileShare.Read) : null)
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
                    {
                        Console.WriteLine(MessageHelperTests.Control(form, "labelControl").Text);
                        form.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                // As AppStartup hands the managers to the main window.
                new MainViewModel(MainManager.Instance, ControllersManager.Instance, AutoUpdaterConfig.Instance, WPFSkinManager.Instance).SendPreferencesCommand.Execute(null);
            }
        }
    }

    public class SendPreferencesTests
    {
        [Theory]
        [InlineData("")]
        [InlineData("hold")]
        public void TheMenuMailsThePreferencesAndTheLogsTheProgramWrote(string launcherArgs)
        {
            // A copy of the program on the launcher's shipped preference settings, with an application
            // data folder and a mail outbox of its own.
            string root = Path.Combine(Path.GetTempPath(), "sm-sendprefs-" + Guid.NewGuid().ToString("N"));
            string app = AutoUpdateManagerTests.NewApplicationFolder(root, typeof(SendPreferencesProbe), false);
            var start = new ProcessStartInfo("mono", "CMClientLoader.exe " + launcherArgs) { WorkingDirectory = app, UseShellExecute = false, RedirectStandardOutput = true };
            start.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(root, "config");
            start.EnvironmentVariables["MAPI_OUTBOX"] = Path.Combine(root, "outbox");
            try
            {
                using (Process launcher = Process.Start(start))
                {
                    // No dialog: neither "Preferences folder not found" nor "Logs folder not found".
                    Assert.Equal("", launcher.StandardOutput.ReadToEnd());
                    Assert.True(launcher.WaitForExit(90000));
                }

                string message = File.ReadAllText(Directory.GetFiles(root, "message.txt", SearchOption.AllDirectories).Single());
                Assert.StartsWith("To: Service Manager error report <SMTP:support@example.com>\nSubject: SM preferences pack (version ", message);
                using (ZipArchive pack = ZipFile.OpenRead(Directory.GetFiles(root, "SM_perfcut_*.zip", SearchOption.AllDirectories).Single()))
                {
                    // The preference file that the first start copied, and the main log that the run wrote.
                    string[] names = pack.Entries.Select(entry => entry.Name).ToArray();
                    Assert.Contains("preferences.xml", names);
                    Assert.Contains("main.log", names);
                    Assert.Equal(File.ReadAllText(Directory.GetFiles(Path.Combine(root, "config"), "preferences.xml", SearchOption.AllDirectories).Single()), new StreamReader(pack.GetEntry("preferences.xml").Open()).ReadToEnd());
                    Assert.Contains("Logged before the pack", new StreamReader(pack.GetEntry("main.log").Open()).ReadToEnd());
                }
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}
