/*
 * Tests how the main config file and its sections stay in step. A user name edited on disk is
 * picked up by ClientAuthConfig, polled for up to 30 seconds. A value set on a section is written
 * back by Save. A flipped proxy flag is saved alone and then restored.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Xml;
using Com.Torsatra.ServiceManager.Config;
using Com.Torsatra.ServiceManager.Config.Settings;
using Com.Torsatra.ServiceManager.General;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    public class ConfigTests
    {
        private const string UserPath = "/main/authentication/user";

        [Fact]
        public void SectionIsReloadedWhenTheFileChangesAndSavedToIt()
        {
            ClientAuthConfig auth = ClientAuthConfig.Instance;
            // Both tests read and write this same main config file under the config root folder.
            string file = Path.Combine(ConfigManager.Instance.RootDir, AppConstants.MainConfigName);

            // Changed on disk: the file checker reloads the section.
            string edited = "edited-" + Guid.NewGuid().ToString("N");
            // A Guid makes the value new on every run, so the poll cannot pass on a value left by
            // an earlier run.
            var doc = new XmlDocument();
            doc.Load(file);
            doc.SelectSingleNode(UserPath).InnerText = edited;
            doc.Save(file);
            Stopwatch watch = Stopwatch.StartNew();
            // The reload comes later from the file checker, so the section is polled every 200 ms
            // for up to 30 seconds.
            while (auth.User != edited && watch.Elapsed < TimeSpan.FromSeconds(30))
                Thread.Sleep(200);
            Assert.Equal(edited, auth.User);

            // Changed in the section: Save writes it to the file.
            string saved = "saved-" + Guid.NewGuid().ToString("N");
            auth.User = saved;
            auth.Save();
            doc.Load(file);
            Assert.Equal(saved, doc.SelectSingleNode(UserPath).InnerText);
        }

        [Fact]
        public void ChangedProxyFlagAloneIsSaved()
        {
            ClientSettingsConfig settings = ClientSettingsConfig.Instance;
            bool proxy = settings.UseSystemDefaultProxy;
            try
            {
                settings.UseSystemDefaultProxy = !proxy;
                settings.Save();
                var doc = new XmlDocument();
                doc.Load(Path.Combine(ConfigManager.Instance.RootDir, AppConstants.MainConfigName));
                // bool.ToString gives "True" or "False", the text the element is expected to hold.
                Assert.Equal((!proxy).ToString(), doc.SelectSingleNode("/main/settings/usesystemdefaultproxy").InnerText);
            }
            finally
            {
                // The original flag is restored and saved, so the file ends as it began.
                settings.UseSystemDefaultProxy = proxy;
                settings.Save();
            }
        }
    }
}
