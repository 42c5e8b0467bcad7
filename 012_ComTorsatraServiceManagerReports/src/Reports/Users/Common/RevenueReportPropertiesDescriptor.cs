/*
 * Sets how revenue report rows are displayed. Configure attaches a colour formatter to the Status
 * column. The formatter paints rows whose referral status is Moved or Disabled in red and returns
 * null, meaning no colour, for every other status.
 */
using System;
using System.Drawing;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.UIComponents;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common
{
	internal class RevenueReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLRevenueBase>
	{
		public override void Configure()
		{
            WithProperty(revenue => revenue.Status)
                .HasColorFormatter(FormatStatusColor);
		}

        private static Color? FormatStatusColor(TypesSelector status, BLReportBase context)
        {
            // The selected item must be a BLBaseGUID, or the cast throws. The constants come from
            // the row context, so each row is checked against its own server's values.
            var guid = (BLBaseGUID)status.Selected;
            var referredStatusType = context.Constants.ReferredStatusType;
            if (!guid.Equals(referredStatusType.Moved) && !guid.Equals(referredStatusType.Disabled))
                return null;
            return UserColors.RedColor;
        }
    }
}
