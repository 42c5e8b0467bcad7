/*
 * Turns a server transport of audit log details into an AuditLogDetailsView. The constructor
 * overload that matches the transport type decides which view subclass is built. The result is
 * exposed through Value, and AuditLogRepository unwraps it from there.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.SmsProviders.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.AuditLog.Details.Transport
{
	internal class AuditLogDetailsViewTransportConverter
	{
		public AuditLogDetailsView Value { get; }

		public AuditLogDetailsViewTransportConverter(TSmsProviderAuditLogDetailsView transport, IServer server)
		{
			// Both sides are passed to SmsProviderTransportConverter.Create without a null check
			// here.
			Value = new SmsProviderAuditLogDetailsView(SmsProviderTransportConverter.Create(transport.newValues, server), SmsProviderTransportConverter.Create(transport.oldValues, server));
		}

		public AuditLogDetailsViewTransportConverter(TPromoCodeAuditLogDetailsView transport, IServer server)
		{
			// A null transport side stays null instead of being passed to the BLPromoCode
			// constructor.
			BLPromoCode newPromoCode = transport.newValues != null ? new BLPromoCode(transport.newValues, server) : null;
			BLPromoCode oldPromoCode = transport.oldValues != null ? new BLPromoCode(transport.oldValues, server) : null;
			Value = new PromoCodeAuditLogDetailsView(newPromoCode, oldPromoCode);
		}
	}
}
