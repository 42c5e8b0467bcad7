/*
 * Template for actions on selected statistics that must be confirmed before they run. Call builds
 * the question, shows it through the subclass's ShowQuestion, and runs CallAction only when the
 * answer is DialogResult.Yes; any other result ends the call without acting. The question names
 * the single statistic, or gives the count in bold when more than one is selected.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.Report;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics
{
	internal abstract class BaseStatisticsActionLogic
	{
		/// <summary>
		/// Shared by all subclasses and set once in the constructor.
		/// </summary>
		protected readonly IServer Server;
		protected readonly PlayerStatisticsService Service;
		protected readonly ICollection<BLBaseGUID> Guids;
		protected readonly string actionName;
		protected readonly string statisticName;

		public BaseStatisticsActionLogic(PlayerStatisticsService service, ICollection<BLBaseGUID> guids, string statisticName, IServer server, string actionName)
		{
			this.statisticName = statisticName;
			this.actionName = actionName;
			Service = service;
			Guids = guids;
			Server = server;
		}

		public void Call()
		{
			string question = GetQuestionMessage();

			var answer = ShowQuestion(question);
			if (answer != DialogResult.Yes) return;

			CallAction();
		}

		protected virtual string GetQuestionMessage()
		{
			// Example: with actionName "Delete" and three GUIDs the text is "Delete <b>3</b>
			// selected statistics?"; with one GUID, or none, it is "Delete statistics 'Name'?"
			// using statisticName.
			var count = Guids.Count;

			if (count > 1)
			{
				return $"{actionName} {string.Format("<b>{0}</b>", count)} selected statistics?";
			}
			else
			{
				return $"{actionName} statistics '{statisticName}'?";
			}
		}

		protected abstract DialogResult ShowQuestion(string question);
		protected abstract void CallAction();
	}
}
