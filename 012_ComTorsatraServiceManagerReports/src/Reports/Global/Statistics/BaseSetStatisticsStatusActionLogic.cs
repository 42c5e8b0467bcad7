/*
 * Shared logic for actions that switch the selected statistics between active and stopped. The
 * constructor flag chooses the target status. Once the user answers Yes to the plain yes/no
 * question, CallAction reads the status GUIDs from the server's session constants and sends that
 * one status for all the selected GUIDs through the service.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using System.Collections.Generic;
using System.Windows.Forms;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics
{
	internal abstract class BaseSetStatisticsStatusActionLogic : BaseStatisticsActionLogic
	{
		private readonly bool enableStatistics;

		protected BaseSetStatisticsStatusActionLogic(PlayerStatisticsService service, ICollection<BLBaseGUID> guids, string statisticName, IServer server, string actionName, bool enableStatistics)
			: base(service, guids, statisticName, server, actionName)
		{
			this.enableStatistics = enableStatistics;
		}

		protected override DialogResult ShowQuestion(string question)
		{
			return MessageHelper.ShowQuestionMessageYesNo(question);
		}

		protected override void CallAction()
		{
			ServerConstants.BLPlayerStatsSettingsStatus statuses = SessionDataCache.Instance[Server].Constants.PlayerStatsSettingsStatus;
			// When the flag is true, Active is chosen, and when it is false, Stoped is chosen;
			// ResumeStatisticsActionLogic passes true, so it sets statistics active.
			BLBaseGUID status = enableStatistics ? statuses.Active : statuses.Stoped;
			Service.SetStatisticsStatus(Guids, status);
		}
	}
}
