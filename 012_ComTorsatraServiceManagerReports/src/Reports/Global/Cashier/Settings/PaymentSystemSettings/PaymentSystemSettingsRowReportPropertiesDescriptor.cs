/*
 * Shows payment system settings rows in a report grid. Configure declares the name, icon, deposit,
 * cashout and currency columns and attaches private static formatters. Each formatter turns a raw
 * value, together with its row, into display text or a cell color. The deposit and cashout columns
 * share one text formatter and one color formatter, so their wording and graying stay in step.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PaymentSystemSettings
{
    internal class PaymentSystemSettingsRowReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLPaymentSystemSettingsRow>
    {
        /// <summary>
        /// Lists of up to this many currencies are shown in full; longer lists are cut to
        /// VISIBLE_COUNT entries plus a count of the rest.
        /// </summary>
        private const int MAX_VISIBLE_COUNT = 10;
        private const int VISIBLE_COUNT = 7;
        
        public override void Configure()
        {
            HasDoNotCollapseRow();

            WithProperty(paymentSystemSettingsRow => paymentSystemSettingsRow.PaymentSystemName)
                .HasValueFormatter(FormatName)
                .AsHtml()
                .AsMemo();
            WithProperty(row => row.Icon)
                .HasResourceName("Resources.xaml")
                .HasValueTemplateKey("Icon");
            WithProperty(row => row.Deposits)
                .HasValueFormatter(FormatEnabledOn)
                .HasColorFormatter(FormatEnabledOnColor)
                .AsMemo();
            WithProperty(row => row.Cashouts)
                .HasValueFormatter(FormatEnabledOn)
                .HasColorFormatter(FormatEnabledOnColor)
                .AsMemo();
            WithProperty(paymentSystemSettingsRow => paymentSystemSettingsRow.Currencies)
                .HasValueFormatter(FormatCurrencies)
                .AsMemo();
        }

        /// <summary>
        /// Shows the custom name alone when it equals the type name. Otherwise it adds a line break
        /// and the type name in small gray markup: custom Alpha with type Beta gives Alpha, a
        /// break, then Beta inside the gray and size tags.
        /// </summary>
        private static string FormatName(string customName, BLPaymentSystemSettingsRow report)
        {
            string paymentSystemTypeName = report.PaymentSystemTypeName;
            if (customName == paymentSystemTypeName)
                return customName;

            string commentText = $"<size={2}>{paymentSystemTypeName}</size>";
            string formattedText = $"<color=gray>{commentText}</color>";
            return $"{customName}<br>{formattedText}";
        }
        
        /// <summary>
        /// A null list gives an empty cell. Faces are listed one per line only when the list is
        /// non-empty and the whole row is enabled, so a disabled row reads Disabled even when faces
        /// are set.
        /// </summary>
        private static string FormatEnabledOn(IReadOnlyList<string> faces, BLPaymentSystemSettingsRow report)
        {
            if (faces == null)
                return string.Empty;
            
            return faces.Any() && report.IsEnabled
                ? string.Join("\r\n", faces) 
                : "Disabled";
        }
        
        /// <summary>
        /// Returns no color exactly where FormatEnabledOn shows faces or an empty cell, and gray
        /// where it shows Disabled.
        /// </summary>
        private static Color? FormatEnabledOnColor(IReadOnlyList<string> faces, BLPaymentSystemSettingsRow report) => 
            faces == null || (faces.Any() && report.IsEnabled)
                ? null
                : UserColors.GrayColor;
        
        private static string FormatCurrencies(IReadOnlyList<string> currencies)
        {
            if (!currencies.Any())
                return string.Empty;

            var count = currencies.Count;
            if (count <= MAX_VISIBLE_COUNT)
                return string.Join(", ", currencies);

            // With 12 currencies the first 7 are shown followed by " and 5 more"; exactly 10 are
            // all listed.
            return string.Join(", ", currencies.Take(VISIBLE_COUNT)) + $" and {count - VISIBLE_COUNT} more";
        }
    }
}
