/*
 * Configures display of captcha report rows: Game is formatted by BanCaptchaGameFormatter and
 * shown as memo text, and so is Details.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Captcha
{
    internal class CaptchaRowReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLCaptchaReportRow>
    {
        #region Overrides of ReportObjectPropertiesDescriptor<BLCaptchaReportRow>

        /// <inheritdoc />
        public override void Configure()
        {
            WithProperty(reportRow => reportRow.Game)
                .HasValueFormatter<BanCaptchaGameFormatter>()
                .AsMemo();
            // Details holds the question and the answer joined by a slash, as set in the row
            // constructor.
            WithProperty(reportRow => reportRow.Details)
                .AsMemo();
        }

        #endregion
    }
}
