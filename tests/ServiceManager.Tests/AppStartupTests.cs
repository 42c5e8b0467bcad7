using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Com.Torsatra.ServiceManager.CMClient;
using Com.Torsatra.ServiceManager.Config.Settings;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    public class AppStartupTests
    {
        [Fact]
        public void CancelledLoginEndsTheStartWithoutCreatingApp()
        {
            // The launcher runs in a domain of its own, on its shipped settings (CMClient's
            // AppStartup.AppStartupMain) with the tests' preference folder.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            XDocument settings = XDocument.Load(Path.Combine(dir, "CMClientLoader.exe.config"));
            settings.Descendants("add").Single(add => (string)add.Attribute("key") == "pref_application_dir").SetAttributeValue("value", "ServiceManagerTests");
            string configFile = Path.Combine(Path.GetTempPath(), "AppStartupTests.config");
            settings.Save(configFile);
            AppDomain domain = AppDomain.CreateDomain("launcher", null, new AppDomainSetup { ApplicationBase = dir, ConfigurationFile = configFile });
            try
            {
                domain.DoCallBack(StartAndCancelEveryDialog);

                // Under Mono an App would fail for want of WPF, reported through MessageHelper's
                // dialog: only the local-password dialog shows.
                Assert.Equal(new[] { "EnterNewPassword" }, (string[])domain.GetData("shown"));
            }
            finally
            {
                AppDomain.Unload(domain);
                File.Delete(configFile);
            }
        }

        /// <summary>A first start through the launcher; each dialog shown is noted and cancelled.</summary>
        private static void StartAndCancelEveryDialog()
        {
            ClientAuthConfig.Instance.User = "";
            var shown = new List<Form>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                    if (form == null || shown.Contains(form)) return;
                    shown.Add(form);
                    form.DialogResult = DialogResult.Cancel;
                };
                timer.Start();
                typeof(FrameworkLoader).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { new string[0] });
            }
            AppDomain.CurrentDomain.SetData("shown", shown.Select(form => form.GetType().Name).ToArray());
        }
    }
}
