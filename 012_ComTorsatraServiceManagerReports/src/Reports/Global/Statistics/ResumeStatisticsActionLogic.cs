/*
 * Resume variant of the set-status logic. It passes "Resume" as the action name and true, so the
 * base class sets the Active status after a yes/no question.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics
{
	internal class ResumeStatisticsActionLogic : BaseSetStatisticsStatusActionLogic
	{
		public ResumeStatisticsActionLogic(PlayerStatisticsService service, ICollection<BLBaseGUID> guids, string statisticName, IServer server)
			: base(service, guids, statisticName, server, "Resume", true)
		{
		}
	}
}
