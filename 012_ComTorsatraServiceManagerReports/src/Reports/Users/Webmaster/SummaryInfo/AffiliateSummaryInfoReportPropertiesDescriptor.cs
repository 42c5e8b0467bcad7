/*
 * Sets up how the affiliate summary report shows its Status column: rows whose status is Locked
 * get a red color, and every other row keeps the default color.
 */
using System.Drawing;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.SummaryInfo
{
    class AffiliateSummaryInfoReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLWebmasterSummaryInfo>
    {
        public override void Configure()
        {
            this.WithProperty( summaryInfo => summaryInfo.Status )
                .HasColorFormatter( FormatStatusColor );
        }

        private static Color? FormatStatusColor( TypesSelector status, BLWebmasterSummaryInfo context )
        {
            // The selected status is cast to BLBaseGUID and compared with the Locked GUID taken
            // from the row's own server constants. A null Color means no override.
            return ( (BLBaseGUID)status.Selected ).Equals( context.Constants.WebmasterStatuses.Locked ) ? UserColors.RedColor : default( Color? );
        }
    }
}
