/*
 * Describes the tournament tables report. It shows BLPokerTournamentTable rows, loaded by
 * GET_POKER_TOURNAMENT_TABLES and filtered by BLPokerTournamentTableFilter. It has three table
 * actions and one child report, hands history. Its counterpart in the SitNGoExplorer namespace
 * uses BLPokerSitNGoTable and a sit'n'go chat action instead.
 */
using System;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentTables;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.TournamentExplorer
{
	public class PokerTournamentTableDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title
		{
			get { return "Tournament tables"; }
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
			get { return typeof (BLPokerTournamentTable); }
		}

		public override Type FilterReportType
		{
			get { return typeof (BLPokerTournamentTableFilter); }
		}

		public override PermissionsInfo PermissionsInfo
		{
			get { return new PermissionsInfo("Tournament tables (Tournament Explorer)"); }
		}

		public override System.Collections.Generic.IList<ITreeConfigActionItem> ActionTree
		{
			get
			{
				// Has no separators. SendChatMessageTournamentTableAction comes from the
				// SendChatMessage namespace imported above, where the sit'n'go table report uses
				// SendChatMessageSitNGoTableAction.
				return new ITreeConfigActionItem[]
						{
							new ViewDetailedHandHistoryForPokerTournamentTableAction(),
							new ViewTournamentChatHistoryForTournamentTableAction(),
							new SendChatMessageTournamentTableAction()
						};
			}
		}

		public override System.Collections.Generic.ICollection<ITreeConfigReportItem> ReportTree
		{
			// Resolves to the PokerHandHistoryDescriptor in this TournamentExplorer namespace, so
			// the child carries the Tournament Explorer permission text.
			get { return new ITreeConfigReportItem[] { new PokerHandHistoryDescriptor() }; }
		}
	}
}
