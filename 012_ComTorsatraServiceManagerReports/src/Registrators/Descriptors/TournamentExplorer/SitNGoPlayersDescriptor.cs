/*
 * Describes the players report of the Tournament Explorer. Despite its SitNGo name, it returns
 * BLTournamentPlayers rows and offers tournament-specific unregister, ban and unban actions.
 * TournamentExplorerDescriptor picks it up under that name, because a type in the enclosing
 * namespace takes precedence over a same-named class in the SitNGoExplorer namespace.
 */
using System;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.PlayerAwards;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.TournamentExplorer
{
	public class SitNGoPlayersDescriptor : ReportDescriptor, ITreeConfigReportItem
	{
		public override string Title
		{
			get { return "Players"; }
		}

		public override bool VisibleFilter
		{
			get { return true; }
		}

		public override MethodId LoadingMethodId
		{
			get { return MethodIdCM.GET_TOURNAMENT_PLAYERS; }
		}

		public override Type TargetObjectType
		{
			// Returns the tournament row type; the sit'n'go class of the same name returns
			// BLSitNGoPlayers here instead.
			get { return typeof (BLTournamentPlayers); }
		}

		public override Type FilterReportType
		{
			get { return typeof (BLTournamentPlayersFilter); }
		}

		public override PermissionsInfo PermissionsInfo
		{
			// Names the Tournament Explorer, which keeps this permission apart from the sit'n'go
			// players report.
			get { return new PermissionsInfo("Players registered in tournament (Tournament Explorer)"); }
		}

		public override System.Collections.Generic.IList<ITreeConfigActionItem> ActionTree
		{
			get
			{
				// Has the same layout and groups as the sit'n'go players list. Only three entries
				// differ: UnregisterTournamentPlayerAction, BanInTournamentAction and
				// UnbanInTournamentAction. A new array is built on each read.
				return new ITreeConfigActionItem[]
						{
							new ViewDetailedHandHistoryForTournamentPlayerAction(),
							new ViewTournamentChatHistoryForTournamentPlayerAction(),
							new ActionSeparator(),
							new UnregisterTournamentPlayerAction(),
							new ActionSeparator(),
							new GiveBonusForTournamentPlayerAction(),
							new AwardPlayerMultiAction(),
							new ActionSeparator(),
							new AskCaptchaTournamentPlayersAction(),
							new ViewCaptchaHistoryTournamentPlayersAction(),
							new ActionSeparator(),
							new BanInTournamentAction(),
							new UnbanInTournamentAction(),
						};
			}
		}

		public override Type DefaultActionType
		{
			// Is the same type as the first ActionTree entry.
			get { return typeof (ViewDetailedHandHistoryForTournamentPlayerAction); }
		}
	}
}
