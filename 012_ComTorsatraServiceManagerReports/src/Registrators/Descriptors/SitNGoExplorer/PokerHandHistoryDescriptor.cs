/*
 * Describes the hands history report under a sit'n'go table. Rows are BLBasePokerTournamentHand,
 * loaded by GET_TOURNAMENT_HANDS_HISTORY and filtered by BLPokerTournamentHandFilter, and shown in
 * a BandedGridReportContext. A class with the same name exists in the TournamentExplorer namespace
 * and differs only in its permission string. References from inside this namespace resolve to this
 * class, because types in the enclosing namespace are found before the imported ones.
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

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SitNGoExplorer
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
			get { return new PermissionsInfo("Poker sit'n'go hands history (Sit'n'Go Explorer)"); }
		}

		public override Type DefaultActionType
		{
			// Matches the first entry of ActionTree, so the default action is also offered in the
			// list.
			get { return typeof (ViewPokerTournamentDetailedHandsHistoryAction); }
		}

		public override Type ReportContexType
		{
			// Overrides the base context type with a banded grid for this report only; the other
			// sit'n'go descriptors keep whatever the base class returns.
			get { return typeof (BandedGridReportContext); }
		}

		public override System.Collections.Generic.IList<ITreeConfigActionItem> ActionTree
		{
			// Holds three entries: a separator puts chat history in its own group, apart from
			// detailed hands history. A new array is built on each read.
			get { return new ITreeConfigActionItem[] { new ViewPokerTournamentDetailedHandsHistoryAction(), new ActionSeparator(), new ViewPokerTournamentHandChatHistoryAction() }; }
		}
	}
}
