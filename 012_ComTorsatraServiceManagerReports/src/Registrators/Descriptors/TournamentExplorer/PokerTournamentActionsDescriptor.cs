/*
 * Describes the tournament actions history report. It shows BLTournamentAction rows with a visible
 * BLTournamentActionsHistoryFilter filter. It is internal and matches PokerSitNGoActionsDescriptor
 * except for its name and its permission text.
 */
using System;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.ActionsHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.TournamentExplorer
{
	internal class PokerTournamentActionsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title
		{
			get { return "Actions history"; }
		}

		public override bool VisibleFilter
		{
			// Returns true, so the filter for this report is shown.
			get { return true; }
		}

		public override MethodId LoadingMethodId
		{
			get { return MethodIdCM.GET_TOURNAMENT_ACTIONS_HISTORY; }
		}

		public override Type TargetObjectType
		{
			get { return typeof (BLTournamentAction); }
		}

		public override Type FilterReportType
		{
			get { return typeof (BLTournamentActionsHistoryFilter); }
		}

		public override PermissionsInfo PermissionsInfo
		{
			// Only the explorer name in parentheses separates this from the sit'n'go actions
			// history permission.
			get { return new PermissionsInfo("Actions History (Tournament Explorer)"); }
		}
	}
}
