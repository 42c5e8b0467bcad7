/*
 * Colours the ArchiveDate column of the packs report. A date still in the future compared with
 * TimeZoneManager.GetLocalNow() is shown gray; past or current dates keep the default colour. For
 * example, an archive set for tomorrow shows gray.
 */
using System;
using System.Drawing;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.UIComponents;
using NodaTime;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack
{
    internal class AvatarsPacksReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<AvatarsPacksReport>
    {
        public override void Configure()
        {
            WithProperty(report => report.ArchiveDate)
                .HasColorFormatter(FormatArchiveDate);
        }

        private static Color? FormatArchiveDate(DateTime archiveDate)
        {
            if (archiveDate <= TimeZoneManager.GetLocalNow()) return null;
            else return UserColors.GrayColor;
        }
    }
}
