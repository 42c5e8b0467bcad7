/*
 * Server calls for player statistics: create, delete and set status. Each goes through
 * SimplifiedServiceCall.AsyncCallTask with its own method id, with the arguments converted to
 * transport form. Every call names BLStatisticsReport as the result type and returns the task
 * without awaiting it, so callers decide whether to wait.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.Report;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics
{
	internal class PlayerStatisticsRepository : BaseRepository
	{
		public PlayerStatisticsRepository(IServer server) : base(server)
		{
		}

		public Task<AsyncCallEventArgs> CreateStatistics(BLPlayerStatisticsSettingsArgs args)
		{
			// args must not be null, since CreateTransport is called on it directly.
			return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.CREATE_PLAYER_STATISTICS, server, new object[] { args.CreateTransport() }, typeof(BLStatisticsReport));
		}

		public Task<AsyncCallEventArgs> DeleteStatistics(ICollection<BLBaseGUID> guids)
		{
			return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.DELETE_PLAYER_STATISTICS, server, new object[] { TLConverter.PrepareGUIDArray(guids) }, typeof(BLStatisticsReport));
		}

		public Task<AsyncCallEventArgs> SetStatisticsStatus(ICollection<BLBaseGUID> guids, BLBaseGUID status)
		{
			// The GUID array and the status GUID are sent as two separate arguments, in that
			// order.
			return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_PLAYER_STATISTICS_STATUS, server, new object[] { TLConverter.PrepareGUIDArray(guids), TLConverter.PrepareGuid(status) }, typeof(BLStatisticsReport));
		}
	}
}
