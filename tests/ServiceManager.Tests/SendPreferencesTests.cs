using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    public class SendPreferencesTests
    {
        [Fact]
        public void TheMenuMailsThePreferenceAndLogFoldersPacked()
        {
            // The folders it packs: <application data>/<company>/<product> and log/ beside the program.
            string prefs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.CompanyName, Application.ProductName);
            string logs = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
            bool prefsExisted = Directory.Exists(prefs), logsExisted = Directory.Exists(logs);
            string pref = Path.Combine(prefs, "sm-test-" + Guid.NewGuid().ToString("N") + ".xml");
            string log = Path.Combine(logs, "sm-test-" + Guid.NewGuid().ToString("N") + ".log");
            Directory.CreateDirectory(prefs);
            Directory.CreateDirectory(logs);
            File.WriteAllText(pref, "<main>preferences</main>");
            File.WriteAllText(log, "log lines");
            string to = MailConfig.Instance.To;
            string outbox = ErrorReportMailTests.NewOutbox();
            try
            {
                MailConfig.Instance.To = "support@example.com";

                // As AppStartup hands the managers to the main window.
                var menu = new MainViewModel(MainManager.Instance, ControllersManager.Instance, AutoUpdaterConfig.Instance, WPFSkinManager.Instance);
                menu.SendPreferencesCommand.Execute(null);

                string message = File.ReadAllText(Directory.GetFiles(outbox, "message.txt", SearchOption.AllDirectories).Single());
                Assert.StartsWith("To: Service Manager error report <SMTP:support@example.com>\nSubject: SM preferences pack (version ", message);
                using (ZipArchive pack = ZipFile.OpenRead(Directory.GetFiles(outbox, "SM_perfcut_*.zip", SearchOption.AllDirectories).Single()))
                {
                    Assert.Equal("<main>preferences</main>", new StreamReader(pack.GetEntry(Path.GetFileName(pref)).Open()).ReadToEnd());
                    Assert.Equal("log lines", new StreamReader(pack.GetEntry(Path.GetFileName(log)).Open()).ReadToEnd());
                }
            }
            finally
            {
                MailConfig.Instance.To = to;
                File.Delete(pref);
                File.Delete(log);
                if (!prefsExisted) Directory.Delete(prefs);
                if (!logsExisted) Directory.Delete(logs);
                if (Directory.Exists(outbox)) Directory.Delete(outbox, true);
            }
        }
    }
}
