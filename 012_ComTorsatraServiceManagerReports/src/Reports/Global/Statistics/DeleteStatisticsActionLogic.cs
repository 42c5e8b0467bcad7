/*
 * Delete variant of the statistics action logic. It passes "Delete" as the action name, adds a
 * line to the question saying the action can't be undone, and asks with a warning yes/no box. On
 * Yes it asks the service to delete all the selected GUIDs.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics
{
	internal class DeleteStatisticsActionLogic : BaseStatisticsActionLogic
	{
		public DeleteStatisticsActionLogic(PlayerStatisticsService service, ICollection<BLBaseGUID> guids, IServer server, string statisticName)
			: base(service, guids, statisticName, server, "Delete")
		{
		}

		protected override string GetQuestionMessage()
		{
			// The warning goes on its own line after the base text, for example "Delete statistics
			// 'Name'?" followed by the warning.
			return base.GetQuestionMessage() + "\nThis action can not be reverted.";
		}

		protected override DialogResult ShowQuestion(string question)
		{
			return MessageHelper.ShowWarningMessageYesNo(question);
		}

		protected override void CallAction()
		{
			Service.DeleteStatistics(Guids);
		}
	}
}
