/*
 * Opens a viewer for one audit log record. It loads the record's details through
 * AuditLogRepository and then dispatches on the concrete view type. Promo code changes are shown
 * through PromotionalCodeActionLogic, and SMS provider changes are shown in an SmsProviderWindow.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.AuditLog;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.SmsProviders.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.AuditLog.Details
{
	internal class ViewAuditLogDetailsActionLogic
	{
		public static async Task Call(BLAuditLogRecord record)
		{
			AuditLogRepository repository = new AuditLogRepository(record.Server);
			var details = await repository.GetRecordDetails(record.Guid);
			// If loading fails, the method returns quietly and shows nothing.
			if (!details.IsLoaded)
			{
				return;
			}
			// Only the first object is used, and First throws if the loaded list is empty.
			var detailsView = details.Objects.Cast<AuditLogDetailsView>().First();
			if (detailsView is PromoCodeAuditLogDetailsView promoCodeDetailsView)
			{
				PromotionalCodeActionLogic promotionalCodeActionLogic = new PromotionalCodeActionLogic(record.Server, typeof(BLPromoCodeListItem));
				await promotionalCodeActionLogic.ViewChanges(promoCodeDetailsView.NewValues, promoCodeDetailsView.OldValues);
			}
			// Any other view subclass matches neither check, so nothing is shown for it.
			if (detailsView is SmsProviderAuditLogDetailsView smsProviderDetailsView)
			{
				SmsProviderWindow smsProviderWindow = new SmsProviderWindow(new SmsProviderViewModel(record.AuditLogObject.ObjectName, smsProviderDetailsView.NewValue, smsProviderDetailsView.OldValue));
				smsProviderWindow.Show();
			}
		}
	}
}
