/*
 * Describes the sit'n'go actions history report, with BLTournamentAction rows filtered by
 * BLTournamentActionsHistoryFilter. Apart from the class name and the explorer named in the
 * permission string, it matches PokerTournamentActionsDescriptor.
 */
using System;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.ActionsHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SitNGoExplorer
{
	internal class PokerSitNGoActionsDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title
		{
			get { return "Actions history"; }
		}

		public override bool VisibleFilter
		{
			// Returns true, unlike SitNGoInfoDescriptor, which hides its filter.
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
			// The explorer name in parentheses keeps this permission entry apart from the
			// Tournament Explorer one, which otherwise has the same text.
			get { return new PermissionsInfo("Actions History (Sit'n'Go Explorer)"); }
		}
	}
}
