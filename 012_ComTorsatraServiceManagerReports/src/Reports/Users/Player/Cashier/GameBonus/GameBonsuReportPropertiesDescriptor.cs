/*
 * Sets up how a game bonus shows its LastChange property. The property is shown as a memo whose
 * text is the local date and time, followed on a new line by the last change comment when one is
 * present.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus
{
    class GameBonsuReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLGameBonus>
    {
        public override void Configure()
        {
            WithProperty(report => report.LastChange)
                .HasValueFormatter(FormatLastChange)
                .AsMemo();
        }

        private static string FormatLastChange(DateTime lastChange, BLGameBonus report)
        {
            // GetLocalDateTime converts the stored time, and "G" formats it as the general date
            // and long time pattern of the current culture.
            var localDateTime = GetLocalDateTime(lastChange).ToString("G");
            var comment = report.LastChangeComment;

            if (!string.IsNullOrEmpty(comment))
            {
                // The CRLF puts the comment on a second line of the memo.
                return localDateTime + "\r\n" + comment;
            }

            return localDateTime;
        }
    }
}
