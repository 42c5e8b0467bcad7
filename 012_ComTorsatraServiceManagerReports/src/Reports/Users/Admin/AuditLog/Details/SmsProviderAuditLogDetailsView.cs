/*
 * Holds the SMS provider state after and before an audited change. Both values come from
 * SmsProviderTransportConverter.Create.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.SmsProviders;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.AuditLog.Details
{
	internal class SmsProviderAuditLogDetailsView : AuditLogDetailsView
	{
		public SmsProvider NewValue { get; }

		public SmsProvider OldValue { get; }

		public SmsProviderAuditLogDetailsView(SmsProvider newValue, SmsProvider oldValue)
		{
			NewValue = newValue;
			OldValue = oldValue;
		}
	}
}
