/*
 * Sets an offset on the shared time zone manager and checks its text form, the conversion of times
 * in both directions and the value written to the main config file, then puts back the earlier
 * offset.
 */
using System;
using System.IO;
using System.Xml;
using Com.Torsatra.ServiceManager.Config;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Xunit;

namespace Com.Torsatra.ServiceManager.Tests
{
    public class TimeZoneManagerTests
    {
        [Fact]
        public void TheOffsetIsAppliedToTimesAndKeptInThePreferences()
        {
            TimeZoneManager manager = TimeZoneManager.Instance;
            // Kept so the finally block can restore the singleton's offset and config file even if
            // an assertion fails.
            TimeSpan offset = manager.Offset;
            try
            {
                manager.Offset = new TimeSpan(5, 30, 0);

                Assert.Equal("UTC+5:30", manager.OffsetString);
                // 12:00 plus 5:30 gives 17:30, and GetUtc subtracts it back.
                Assert.Equal(new DateTime(2024, 3, 1, 17, 30, 0), manager.GetLocal(new DateTime(2024, 3, 1, 12, 0, 0)));
                Assert.Equal(new DateTime(2024, 3, 1, 12, 0, 0), manager.GetUtc(new DateTime(2024, 3, 1, 17, 30, 0)));
                var doc = new XmlDocument();
                doc.Load(Path.Combine(ConfigManager.Instance.RootDir, AppConstants.MainConfigName));
                // The file keeps a sign and two-digit hours, unlike OffsetString.
                Assert.Equal("+05:30", doc.SelectSingleNode("/main/timezone/timeoffset").InnerText);
            }
            finally
            {
                manager.Offset = offset;
            }
        }
    }
}
