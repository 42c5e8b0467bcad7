/*
 * Fetches the details of one audit log record from the server and unwraps each transport converter
 * into its AuditLogDetailsView. Callers get plain view objects back in the same AsyncCallEventArgs
 * shape.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.AuditLog.Details.Transport;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Admin.AuditLog.Details
{
	internal class AuditLogRepository : BaseRepository
	{
		public AuditLogRepository(IServer server)
			: base(server)
		{
		}

		public async Task<AsyncCallEventArgs> GetRecordDetails(BLBaseGUID recordId)
		{
			AsyncCallEventArgs response = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_AUDIT_LOG_RECORD_DETAILS_VIEW, server, recordId, typeof(AuditLogDetailsViewTransportConverter));
			// A failed or unloaded response is returned as it is, and its Objects are not touched.
			if (!response.IsLoaded)
			{
				return response;
			}
			// ChangedObjects and TotalRecords carry over unchanged. Only Objects is replaced, by
			// the Value of each converter.
			return new AsyncCallEventArgs(response.Objects.Cast<AuditLogDetailsViewTransportConverter>().Select((item) => item.Value).ToList(), response.ChangedObjects, response.TotalRecords);
		}
	}
}
