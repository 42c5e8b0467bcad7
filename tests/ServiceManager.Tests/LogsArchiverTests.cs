/*
 * Builds the internal LogsArchiver by reflection with a zip path and a report text, then calls
 * Save. The resulting zip's first entry must be error.txt holding that text, and its main.log
 * entry must equal the main log file on disk. An error is logged first so that the main log exists
 * and has content.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Com.Torsatra.ServiceManager.Config.Settings.Logs;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Managers;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    public class LogsArchiverTests
    {
        [Fact]
        public void SaveWritesAZipWithTheErrorAndTheLogFiles()
        {
            LogRegistrator.Register();
            // Logging before archiving means the main log file exists and is not empty when Save
            // copies it.
            MessageHelper.LogError("archived " + Guid.NewGuid().ToString("N"), null);
            string mainLog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LogsConfig.Instance.LogInfos.Single(l => l.Name == AppConstants.LogName_Main).FileName);
            string zip = Path.Combine(Path.GetTempPath(), "sm-logs-" + Guid.NewGuid().ToString("N") + ".zip");

            // Internal: the Save Logs button of the internal error form makes it (WPF dispatcher only).
            Type archiver = typeof(MessageHelper).Assembly.GetType("Com.Torsatra.ServiceManager.Helpers.LogsArchiver");
            // Activator picks the constructor taking the path and the text, in that order.
            object logs = Activator.CreateInstance(archiver, zip, "Error report text");
            archiver.GetMethod("Save").Invoke(logs, null);

            using (ZipArchive archive = ZipFile.OpenRead(zip))
            {
                Assert.Equal("error.txt", archive.Entries.First().Name);
                Assert.Equal("Error report text", new StreamReader(archive.Entries.First().Open()).ReadToEnd());
                // Compared as text after Save, so nothing may be written to the main log between
                // archiving and this read.
                Assert.Equal(File.ReadAllText(mainLog), new StreamReader(archive.GetEntry("main.log").Open()).ReadToEnd());
            }
            File.Delete(zip);
        }
    }
}
