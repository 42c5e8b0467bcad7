/*
 * Describes the players report of the Sit'n'Go Explorer. It shows BLSitNGoPlayers rows filtered by
 * BLTournamentPlayersFilter, with a visible filter and actions aimed at single players. The
 * TournamentExplorer class of the same name uses BLTournamentPlayers and tournament-specific
 * unregister and ban actions. That other class is the one TournamentExplorerDescriptor uses.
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

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SitNGoExplorer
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
			// Is the sit'n'go row type; the same-named TournamentExplorer descriptor returns
			// BLTournamentPlayers here instead.
			get { return typeof (BLSitNGoPlayers); }
		}

		public override Type FilterReportType
		{
			get { return typeof (BLTournamentPlayersFilter); }
		}

		public override PermissionsInfo PermissionsInfo
		{
			get { return new PermissionsInfo("Players registered in sit'n'go (Sit'n'Go Explorer)"); }
		}

		public override System.Collections.Generic.IList<ITreeConfigActionItem> ActionTree
		{
			get
			{
				// Separators split the list into five groups: history views, unregister, bonus and
				// award, captcha, and ban or unban. A new array is built on each read.
				return new ITreeConfigActionItem[]
						{
							new ViewDetailedHandHistoryForTournamentPlayerAction(),
							new ViewTournamentChatHistoryForTournamentPlayerAction(),
							new ActionSeparator(),
							new UnregisterSitNGoPlayerAction(),
							new ActionSeparator(),
							new GiveBonusForTournamentPlayerAction(),
							new AwardPlayerMultiAction(),
							new ActionSeparator(),
							new AskCaptchaTournamentPlayersAction(),
							new ViewCaptchaHistoryTournamentPlayersAction(),
							new ActionSeparator(),
							new BanInSitNGoAction(),
							new UnbanInSitNGoAction(),
						};
			}
		}

		public override Type DefaultActionType
		{
			// Is the same type as the first ActionTree entry, so the default action also appears
			// in the list.
			get { return typeof (ViewDetailedHandHistoryForTournamentPlayerAction); }
		}
	}
}
