/*
 * Describes the sit'n'go tables report. Its rows are BLPokerSitNGoTable, loaded by
 * GET_POKER_TOURNAMENT_TABLES and filtered by BLPokerTournamentTableFilter. It offers three
 * actions on a table and nests the hands history report as its child. The tournament counterpart
 * differs in its row type, its chat action and its permission text.
 */
using System;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentTables;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SitNGoExplorer
{
	public class PokerTournamentTableDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title
		{
			get { return "Sit'n'go tables"; }
		}

		public override Type DefaultActionType
		{
			// Is the same type as the first ActionTree entry.
			get { return typeof (ViewDetailedHandHistoryForPokerTournamentTableAction); }
		}

		public override MethodId LoadingMethodId
		{
			get { return MethodIdCM.GET_POKER_TOURNAMENT_TABLES; }
		}

		public override Type TargetObjectType
		{
			get { return typeof (BLPokerSitNGoTable); }
		}

		public override Type FilterReportType
		{
			get { return typeof (BLPokerTournamentTableFilter); }
		}

		public override PermissionsInfo PermissionsInfo
		{
			get { return new PermissionsInfo("Sit'n'Go tables (Sit'n'Go Explorer)"); }
		}

		public override System.Collections.Generic.IList<ITreeConfigActionItem> ActionTree
		{
			// Has no separators. The chat action is the sit'n'go variant,
			// SendChatMessageSitNGoTableAction, where the tournament table report uses
			// SendChatMessageTournamentTableAction.
			get { return new ITreeConfigActionItem[] { new ViewDetailedHandHistoryForPokerTournamentTableAction(), new ViewTournamentChatHistoryForTournamentTableAction(), new SendChatMessageSitNGoTableAction() }; }
		}

		public override System.Collections.Generic.ICollection<ITreeConfigReportItem> ReportTree
		{
			// The unqualified name resolves to the PokerHandHistoryDescriptor in this
			// SitNGoExplorer namespace, not the TournamentExplorer one, so the child report
			// carries the Sit'n'Go Explorer permission.
			get { return new ITreeConfigReportItem[] { new PokerHandHistoryDescriptor() }; }
		}
	}
}
