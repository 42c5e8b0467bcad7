/*
 * Tests auto-update end to end through a real launcher process. The test serves update zips and an
 * autoupdate.xml from a scratch folder with Python's http.server on a free loopback port. For each
 * case it builds a fresh application folder whose launcher config starts UpdateProbe.Start, then
 * runs the launcher under mono. Inside that process the probe starts the update check, answers
 * each dialog it shows and prints one line per dialog, restart, error or quiet outcome. The test
 * then checks that output, the unpacked folders, the rewritten launcher config and the main log.
 * The cases run in order: newer version, same version, missing file, and a zip holding a folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Com.Torsatra.ServiceManager.AutoUpdater;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Config.Settings.Logs;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Managers;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    /// <summary>
    /// Started by the launcher in a scratch application folder (args: server url, what to wait
    /// for): checks the server for an update, answers the dialogs the update shows and prints them.
    /// </summary>
    public static class UpdateProbe
    {
        /// <summary>
        /// args[0] is the update site url and args[1] the outcome the test waits for. The loop ends
        /// on a restart, an error form, a quiet period in the "nothing" case, or the 60 second
        /// deadline.
        /// </summary>
        public static void Start(string[] args)
        {
            // Logs are registered before the check, so errors it raises can reach the main log
            // file that the test reads back in the missing-file case.
            LogRegistrator.Register();
            var server = new ServerConnect { Url = args[0] };
            var finished = new ManualResetEvent(false);
            // NeedRestart marks a finished update. It prints the "restart" line the test looks for
            // and releases the wait loop.
            AutoUpdateManager.Instance.NeedRestart += (s, e) =>
            {
                Console.WriteLine("restart");
                finished.Set();
            };
            // The dialogs run on another thread, so they are reached through Invoke below. This
            // thread only polls for them.
            AutoUpdateManager.Instance.Check(server);

            // The deadline caps the whole run at 60 seconds. quietUntil stays MaxValue until the
            // "nothing" case has seen the server's update info, and then it is set 3 seconds
            // ahead.
            DateTime deadline = DateTime.Now.AddSeconds(60), quietUntil = DateTime.MaxValue;
            // Each form is handled once. Without this set, the same dialog would be printed and
            // clicked again on every 200 ms round.
            var answered = new System.Collections.Generic.HashSet<Form>();
            // WaitOne(200) paces the poll at 200 ms and also ends the loop at once when finished
            // is set.
            while (!finished.WaitOne(200) && DateTime.Now < deadline)
            {
                // The last visible form not yet answered is the newest dialog.
                Form form = OpenForms().LastOrDefault(f => f.Visible && !answered.Contains(f));
                if (form != null)
                    answered.Add(form);
                // The update offer has a Download button. A dialog without one (Click returns
                // false) gets Restart clicked instead.
                if (form is MessageDialog)
                {
                    form.Invoke((Action)(() =>
                    {
                        Console.WriteLine("dialog: " + form.Text + ": " + MessageHelperTests.Control(form, "labelControl").Text);
                        if (!MessageHelperTests.Click(form, "Download"))
                            MessageHelperTests.Click(form, "Restart");
                    }));
                }
                else if (form is InternalErrorForm)
                {
                    // The error form is printed and dismissed with its "Don't Send" button. The
                    // run then ends, and the test reads the cause from the main log.
                    Console.WriteLine("error: " + form.Text);
                    form.Invoke((Action)(() => MessageHelperTests.Click(form, "&Don't Send")));
                    finished.Set();
                }
                else if (args[1] == "nothing" && quietUntil == DateTime.MaxValue && AutoUpdateManager.Instance.GetServerUpdateInfo(server) != null)
                {
                    // Non-null update info means the server was already asked. If no dialog shows
                    // in the next 3 seconds, none is expected. The MaxValue check sets this
                    // deadline only once.
                    quietUntil = DateTime.Now.AddSeconds(3);
                }
                else if (DateTime.Now > quietUntil)
                {
                    // The test compares the trimmed output with exactly "nothing", so no other
                    // line may be printed in this case.
                    Console.WriteLine("nothing");
                    finished.Set();
                }
            }
            // Exit ends the launcher process even while dialog threads are still alive, so the
            // test's WaitForExit returns.
            Environment.Exit(0);
        }

        private static Form[] OpenForms()
        {
            try
            {
                // ToArray copies the forms at once. If the dialogs' thread changes the collection
                // during enumeration, InvalidOperationException is thrown.
                return Application.OpenForms.Cast<Form>().ToArray();
            }
            catch (InvalidOperationException)
            {
                // Changed by the dialogs' thread meanwhile: read again on the next round.
                return new Form[0];
            }
        }
    }

    public class AutoUpdateManagerTests
    {
        /// <summary>
        /// {0} fills both the application and the components version. The urls are relative to the
        /// site root that http.server serves, matching the game-clients/sm folder built below.
        /// </summary>
        private const string UpdateInfo = "<SiriusConfig><ApplicationUrl>game-clients/sm/client.zip</ApplicationUrl><ApplicationVersion>{0}</ApplicationVersion>"
            + "<ApplicationBranch></ApplicationBranch><ComponentsUrl>game-clients/sm/components.zip</ComponentsUrl><ComponentsVersion>{0}</ComponentsVersion></SiriusConfig>";

        [Fact]
        public void ANewerVersionIsLoadedAnEqualOneChangesNothingAndAMissingFileIsReported()
        {
            // Each run gets a unique root, deleted recursively in the finally block.
            string root = Path.Combine(Path.GetTempPath(), "sm-update-" + Guid.NewGuid().ToString("N"));
            string site = Path.Combine(root, "site", "game-clients", "sm");
            Directory.CreateDirectory(site);
            Zip(Path.Combine(site, "client.zip"), "Client.txt", "client 1.1");
            Zip(Path.Combine(site, "components.zip"), "Components.txt", "components 1.1");
            // Port 0 lets the system pick a port. FreePort closes its listener again so Python can
            // bind to that port.
            int port = FreePort();
            Process http = Process.Start(new ProcessStartInfo("python3", $"-m http.server {port} --bind 127.0.0.1 --directory \"{Path.Combine(root, "site")}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            try
            {
                // Waiting for the port keeps the first launcher from reaching a site that is not
                // listening yet.
                WaitForPort(port);
                // The trailing slash joins with the relative zip urls. The logged message in the
                // missing-file case shows the result: url plus game-clients/sm/client.zip.
                string url = $"http://127.0.0.1:{port}/";

                // A newer version: both zips are unpacked beside the launcher and its config points at them.
                File.WriteAllText(Path.Combine(site, "autoupdate.xml"), string.Format(UpdateInfo, "1.1.0.0"));
                // A fresh folder per case keeps unpacked folders and config edits from one case
                // out of the next.
                string app = NewApplicationFolder(root, typeof(UpdateProbe), true);
                string output = RunLauncher(app, url, "restart");
                Assert.Contains("dialog: Service Manager update: A new version of Service Manager is available: 1.1.0.0", output);
                Assert.Contains("restart", output);
                Assert.Equal("client 1.1", File.ReadAllText(Path.Combine(app, "client_1.1.0.0", "Client.txt")));
                Assert.Equal("components 1.1", File.ReadAllText(Path.Combine(app, "components_1.1.0.0", "Components.txt")));
                XDocument config = XDocument.Load(Path.Combine(app, "CMClientLoader.exe.config"));
                Assert.Equal("1.1.0.0", Setting(config, "application_version"));
                Assert.Equal("client_1.1.0.0", Setting(config, "application_version_path"));
                Assert.Equal("1.1.0.0", Setting(config, "components_version"));
                Assert.Equal("components_1.1.0.0", Setting(config, "components_version_path"));
                // privatePath is read here but checked further below, after the other cases.
                string privatePath = config.Descendants().Single(e => e.Name.LocalName == "probing").Attribute("privatePath").Value;

                // The version it has: no dialog, no change.
                File.WriteAllText(Path.Combine(site, "autoupdate.xml"), string.Format(UpdateInfo, "1.0.0.0"));
                app = NewApplicationFolder(root, typeof(UpdateProbe), true);
                // The config text is kept so it can be compared exactly after the run.
                string before = File.ReadAllText(Path.Combine(app, "CMClientLoader.exe.config"));
                Assert.Equal("nothing", RunLauncher(app, url, "nothing").Trim());
                Assert.Equal(before, File.ReadAllText(Path.Combine(app, "CMClientLoader.exe.config")));
                // The copy holds only files, so any directory here would have been made by the
                // update.
                Assert.Empty(Directory.GetDirectories(app));

                // A file it names is missing: the download error is reported.
                File.Delete(Path.Combine(site, "client.zip"));
                File.WriteAllText(Path.Combine(site, "autoupdate.xml"), string.Format(UpdateInfo, "1.2.0.0"));
                app = NewApplicationFolder(root, typeof(UpdateProbe), true);
                // The probe treats only "nothing" specially. "error" just waits for the error
                // form.
                output = RunLauncher(app, url, "error");
                Assert.Contains("error: Service Manager Internal Error", output);
                // The main log's file name comes from LogsConfig, so the test reads the same file
                // the application writes.
                Assert.Contains($"Unable to download file: {url}game-clients/sm/client.zip.", File.ReadAllText(Path.Combine(app, LogsConfig.Instance.LogInfos.Single(l => l.Name == AppConstants.LogName_Main).FileName)));
                // A failed download leaves the launcher config's version unchanged.
                Assert.Equal("1.0.0.0", Setting(XDocument.Load(Path.Combine(app, "CMClientLoader.exe.config")), "application_version"));

                // The assemblies of the new version are probed for from its folders.
                Assert.Equal("skins;client_1.1.0.0;components_1.1.0.0", privatePath);

                // A zip with a folder, on a launcher config whose supportedRuntime has no sku (it is optional).
                Zip(Path.Combine(site, "client.zip"), "lib/Client.txt", "client 1.3");
                // components.zip is still the 1.1 archive here; only the client archive carries a
                // lib folder.
                File.WriteAllText(Path.Combine(site, "autoupdate.xml"), string.Format(UpdateInfo, "1.3.0.0"));
                app = NewApplicationFolder(root, typeof(UpdateProbe), true);
                config = XDocument.Load(Path.Combine(app, "CMClientLoader.exe.config"));
                // The sku attribute is removed from the launcher config before the launcher runs.
                config.Descendants("supportedRuntime").Single().Attribute("sku").Remove();
                config.Save(Path.Combine(app, "CMClientLoader.exe.config"));
                RunLauncher(app, url, "restart");
                // The folder inside the zip is kept under the unpacked version folder.
                Assert.Equal("client 1.3", File.ReadAllText(Path.Combine(app, "client_1.3.0.0", "lib", "Client.txt")));
            }
            finally
            {
                // The server process is killed and awaited before the root folder it serves is
                // deleted.
                http.Kill();
                http.WaitForExit();
                Directory.Delete(root, true);
            }
        }

        /// <summary>A copy of the test's output folder whose launcher config starts the probe's Start,
        /// on the tests' preference folder or on the launcher's own.</summary>
        internal static string NewApplicationFolder(string root, Type probe, bool testsPreferenceFolder)
        {
            // Only top-level files of the test output folder are copied; subfolders are not.
            string app = Path.Combine(root, "app-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(app);
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
                File.Copy(file, Path.Combine(app, Path.GetFileName(file)));
            string configFile = Path.Combine(app, "CMClientLoader.exe.config");
            XDocument config = XDocument.Load(configFile);
            // These three keys make the launcher load ServiceManager.Tests and call the probe's
            // static Start.
            Setting(config, "client_assembly", "ServiceManager.Tests");
            Setting(config, "startup_class", probe.FullName);
            Setting(config, "startup_method", nameof(UpdateProbe.Start));
            // When true, the copied config uses this test process's pref_application_dir.
            // Otherwise the launcher keeps its own value.
            if (testsPreferenceFolder)
                Setting(config, "pref_application_dir", ConfigurationSetting("pref_application_dir"));
            config.Save(configFile);
            return app;
        }

        private static string RunLauncher(string app, string url, string waitFor)
        {
            // The url and the outcome become the command-line arguments that reach the probe's
            // Start.
            var start = new ProcessStartInfo("mono", $"CMClientLoader.exe {url} {waitFor}")
            {
                WorkingDirectory = app,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process launcher = Process.Start(start))
            {
                // Output is read to the end before waiting. Waiting first could block the launcher
                // once the pipe buffer is full.
                string output = launcher.StandardOutput.ReadToEnd();
                // The 90 second limit is longer than the probe's own 60 second deadline.
                Assert.True(launcher.WaitForExit(90000));
                return output;
            }
        }

        private static string ConfigurationSetting(string key)
        {
            // This reads the test process's own application settings, not the copied launcher
            // config.
            return System.Configuration.ConfigurationManager.AppSettings[key];
        }

        private static string Setting(XDocument config, string key)
        {
            // Single throws if the key is missing or appears more than once.
            return config.Descendants("add").Single(e => (string)e.Attribute("key") == key).Attribute("value").Value;
        }

        private static void Setting(XDocument config, string key, string value)
        {
            config.Descendants("add").Single(e => (string)e.Attribute("key") == key).SetAttributeValue("value", value);
        }

        private static void Zip(string file, string entry, string text)
        {
            // Create mode makes a new archive file. client.zip is zipped again only after the
            // missing-file case has deleted it.
            using (ZipArchive zip = ZipFile.Open(file, ZipArchiveMode.Create))
            using (var writer = new StreamWriter(zip.CreateEntry(entry).Open()))
                writer.Write(text);
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// It tries up to 100 times, 100 ms apart (about 10 seconds), before giving up.
        /// </summary>
        private static void WaitForPort(int port)
        {
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (var client = new TcpClient())
                    {
                        client.Connect(IPAddress.Loopback, port);
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new TimeoutException("The update site did not start");
        }
    }
}
