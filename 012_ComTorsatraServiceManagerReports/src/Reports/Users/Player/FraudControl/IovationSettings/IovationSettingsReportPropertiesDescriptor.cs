/*
 * Configures how the BLIovationSettings report row is displayed. Configure registers the displayed
 * properties and applies bold font to all of them except the caching list. The check flag, denial
 * captions and caching list get custom string formatters, and the last two are shown as multi-line
 * memo fields. Caching rows are turned into text by looking up each result type's caption in a
 * server dictionary and appending the cache duration in whole hours and minutes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.IovationSettings
{
    internal class IovationSettingsReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLIovationSettings>
    {
        public override void Configure()
        {
            WithProperty(iovationSettings => iovationSettings.CheckEnabled)
                .HasValueFormatter<string>(FormatCheckEnabled)
                .AsBoldFont();
            WithProperty(iovationSettings => iovationSettings.URL).AsBoldFont();
            WithProperty(iovationSettings => iovationSettings.SubsriberId).AsBoldFont();
            WithProperty(iovationSettings => iovationSettings.SubsriberAccount).AsBoldFont();
            WithProperty(iovationSettings => iovationSettings.BuisnessRule).AsBoldFont();
            WithProperty(iovationSettings => iovationSettings.DenyResultValues)
                .HasValueFormatter<string>(FormatDenyResul)
                .AsBoldFont()
                .AsMemo();
            WithProperty(iovationSettings => iovationSettings.EnabledCachingSettings)
                .HasValueFormatter<string>(FormatCachingSettings)
                .AsMemo();
        }

        private static string FormatCheckEnabled(bool checkEnabled)
        {
            return checkEnabled ? "Enabled" : "Disabled";
        }

        private static string FormatDenyResul(IReadOnlyList<string> denialResults)
        {
            // Captions go one per line; an empty list displays as "never".
            return denialResults.Any() ? string.Join("\r\n", denialResults) : "never";
        }

        private static string FormatCachingSettings(
            IReadOnlyList<IovationCachingSettings> cachingSettings,
            BLIovationSettings context)
        {
            IEnumerable<string> cachingSettingsText = cachingSettings
                .Select(cachingSetting => GetCachingSettingsText(cachingSetting, context));

            return string.Join("\r\n", cachingSettingsText);
        }

        private static string GetCachingSettingsText(IovationCachingSettings settings, BLIovationSettings context)
        {
            var resultTypeCaption = context.ServerDictionaries
                .GetDictionary("DYID_IOVATION_CHECK_RESULT_TYPE")[settings.ResultType];

            var text = new StringBuilder($"'{resultTypeCaption}' checks will be cached for");
            var expiration = settings.Expiration;

            // The hours are the truncated total hours, so durations over a day stay in hours. For
            // example, 90 minutes gives TotalHours 1.5, so " 1h" is appended, and 25 hours gives "
            // 25h". Seconds are never shown, so a 30-second expiration leaves the text ending at
            // "cached for".
            var hours = Math.Truncate(expiration.TotalHours);
            if (Math.Abs(hours) > 0)
            {
                text.Append($" {hours}h");
            }

            // Minutes is only the 0 to 59 component left after whole hours. For example, 90
            // minutes appends " 30min", while an exact 2 hours appends nothing here.
            var minutes = expiration.Minutes;
            if (minutes > 0)
            {
                text.Append($" {minutes}min");
            }

            return text.ToString();
        }
    }
}
