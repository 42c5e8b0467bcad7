/*
 * Describes the hands history report under a tournament table. It shows BLBasePokerTournamentHand
 * rows filtered by BLPokerTournamentHandFilter in a banded grid, with a default action and a
 * three-entry action list. Its only difference from the SitNGoExplorer class of the same name is
 * the permission text. Code in this namespace resolves the unqualified name to this class.
 */
using System;

using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.TournamentExplorer
{
	public class PokerHandHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title
		{
			get { return "Hands history"; }
		}

		public override MethodId LoadingMethodId
		{
			get { return MethodIdCM.GET_TOURNAMENT_HANDS_HISTORY; }
		}

		public override Type TargetObjectType
		{
			get { return typeof (BLBasePokerTournamentHand); }
		}

		public override Type FilterReportType
		{
			get { return typeof (BLPokerTournamentHandFilter); }
		}

		public override PermissionsInfo PermissionsInfo
		{
			// The Tournament Explorer suffix keeps this entry apart from the sit'n'go hands
			// history permission.
			get { return new PermissionsInfo("Tournament hands history (Tournament Explorer)"); }
		}

		public override Type DefaultActionType
		{
			// Is the same type as the first ActionTree entry.
			get { return typeof (ViewPokerTournamentDetailedHandsHistoryAction); }
		}

		public override Type ReportContexType
		{
			// Returns a banded grid context instead of the base class default, the same as the
			// sit'n'go hands history report.
			get { return typeof (BandedGridReportContext); }
		}

		public override System.Collections.Generic.IList<ITreeConfigActionItem> ActionTree
		{
			// A separator puts the chat history action in a group apart from detailed hands
			// history; a new array is built on each read.
			get { return new ITreeConfigActionItem[] { new ViewPokerTournamentDetailedHandsHistoryAction(), new ActionSeparator(), new ViewPokerTournamentHandChatHistoryAction() }; }
		}
	}
}
