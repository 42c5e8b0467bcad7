/*
 * Configures how promotion list item properties appear in report property views. Limits and
 * Schedule are shown as memo text. LastChange is shown as a local date-time followed by the login
 * that made the change.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base.Property;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions
{
	internal class PromotionsListItemReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLPromotionsListItem>
	{
		public override void Configure()
		{
			this.WithProperty(promotionsListItem => promotionsListItem.Limits).AsMemo();
			this.WithProperty(promotionsListItem => promotionsListItem.Schedule).AsMemo();
			this.WithProperty(promotionsListItem => promotionsListItem.LastChange).HasValueFormatter(FormatLastChange);
		}

		private static string FormatLastChange(LastChangeDateReportValue promotionsListItem)
		{
			// The date is converted to local time first, then joined to the initiator login with
			// one space, for example a local timestamp followed by the login text.
			return $"{GetLocalDateTime(promotionsListItem.Value)} {promotionsListItem.InitiatorLogin}";
		}
	}
}
