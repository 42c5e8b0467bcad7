/*
 * Defines the Tournament Explorer: its id, names, root report, child reports, and explorer-level
 * actions. TournamentInfoDescriptor is the root. Players, tables and actions history are its
 * children, and each property read builds new descriptor and action instances. It mirrors
 * SitNGoExplorerDescriptor, with tournament-specific open, register and hide or show actions and
 * Tournament Explorer permission strings.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.FindHand;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.TournamentExplorer
{
	public class TournamentExplorerDescriptor : ExplorerDescriptor
	{
		public override string Id
		{
			get { return "TournamentExplorer"; }
		}

		public override string Name
		{
			get { return "Tournament Explorer"; }
		}

		public override string ShortName
		{
			// Returns "TE", where the Sit'n'Go Explorer uses "SngE", so both explorers have
			// distinct short names.
			get { return "TE"; }
		}

		public override ReportDescriptor RootReport
		{
			// Builds a new TournamentInfoDescriptor on each read.
			get { return new TournamentInfoDescriptor(); }
		}

		public override System.Collections.Generic.ICollection<ITreeConfigReportItem> ReportTree
		{
			get
			{
				// Each unqualified name resolves to a class in this TournamentExplorer namespace.
				// SitNGoPlayersDescriptor here is the tournament variant with BLTournamentPlayers
				// rows, not the sit'n'go one.
				return new ITreeConfigReportItem[]
						{
							new SitNGoPlayersDescriptor(),
							new PokerTournamentTableDescriptor(),
							new PokerTournamentActionsDescriptor(),
						};
			}
		}

		public override System.Collections.Generic.IReadOnlyList<ITreeConfigActionItem> ActionTree
		{
			get
			{
				// Has the same grouping and order as the Sit'n'Go Explorer list. Every string
				// argument names the Tournament Explorer, and separators split the groups. An
				// array serves as the IReadOnlyList, and a new one is built on each read.
				return new ITreeConfigActionItem[]
						{
							new OpenTournamentAction(),
							new ChangeTournamentPasswordAction("Change tournament password (Tournament Explorer)"),
							new ActionSeparator(),
							new OpenPokerSatelliteSeriesAction(),
							new ActionSeparator(),
							new FindTournamentHandAction("Find hand (Tournament Explorer)"),
							new SendChatMessageTournamentAction("Send message to tournament tables chat (Tournament Explorer)"),
							new ViewPokerTournamentChatHistoryAction(),
							new ActionSeparator(),
							new RegisterTournamentPlayerForTournamentAction(),
							new ActionSeparator(),
							new PauseTournamentAction(
												"Pause poker tournament (Tournament Explorer)",
												"Pause tournament"),
							new UnpauseTournamentAction(
												"Unpause poker tournament (Tournament Explorer)",
												"Unpause tournament"),
							new ActionSeparator(),
							new CancelTournamentForTournamentAction(
												"Cancel poker tournament (Tournament Explorer)",
												"Cancel tournament"),
							new DistributePrizesAction(),
							new ActionSeparator(),
							new HideTournamentAction(),
							new ShowTournamentAction()
						};
			}
		}
	}
}
