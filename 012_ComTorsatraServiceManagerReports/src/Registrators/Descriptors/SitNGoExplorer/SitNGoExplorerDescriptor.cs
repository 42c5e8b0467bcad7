/*
 * Defines the Sit'n'Go Explorer: its id, display name and short name, a root report, three child
 * reports, and the explorer-level action list. SitNGoInfoDescriptor is the root. Players, tables
 * and actions history hang below it, and tables nest hands history in turn. Every collection and
 * descriptor is built anew on each property read. Except for the row type of the players report,
 * it mirrors TournamentExplorerDescriptor, with sit'n'go-specific actions and permission text.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.FindHand;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.SitNGoSummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.SitNGoExplorer
{
	public class SitNGoExplorerDescriptor : ExplorerDescriptor
	{
		/// <summary>
		/// Returns "SitNGoExplorer", which differs from the Name text and the ShortName "SngE".
		/// </summary>
		public override string Id
		{
			get { return "SitNGoExplorer"; }
		}

		public override string Name
		{
			get { return "Sit'n'Go Explorer"; }
		}

		public override string ShortName
		{
			get { return "SngE"; }
		}

		public override ReportDescriptor RootReport
		{
			// A fresh SitNGoInfoDescriptor is built on each read, so the root report never carries
			// state between reads.
			get { return new SitNGoInfoDescriptor(); }
		}

		public override System.Collections.Generic.ICollection<ITreeConfigReportItem> ReportTree
		{
			get
			{
				// Each name resolves to a class in this namespace. Same-named classes in the
				// TournamentExplorer namespace use other row types or permission strings, so
				// moving one of these types to another namespace would change which one is used.
				return new ITreeConfigReportItem[]
						{
							new SitNGoPlayersDescriptor(),
							new PokerTournamentTableDescriptor(),
							new PokerSitNGoActionsDescriptor(),
						};
			}
		}

		/// <summary>
		/// The type is IReadOnlyList here, while report descriptors use IList for ActionTree; an
		/// array satisfies both.
		/// </summary>
		public override System.Collections.Generic.IReadOnlyList<ITreeConfigActionItem> ActionTree
		{
			get
			{
				// The entries keep array order, and ActionSeparator instances split them into
				// groups: open and password; satellite series; find hand and chat; registration;
				// pause and unpause; cancel and prize distribution; hide and show. Every string
				// argument names the Sit'n'Go Explorer.
				return new ITreeConfigActionItem[]
						{
							new OpenSitNGoAction(),
							new ChangeTournamentPasswordAction("Change sit'n'go password (Sit'n'Go Explorer)"),
							new ActionSeparator(),
							new OpenPokerSatelliteSeriesAction(),
							new ActionSeparator(),
							new FindTournamentHandAction("Find hand (Sit'n'Go Explorer)"),
							new SendChatMessageTournamentAction("Send message to sit'n'go tables chat (Sit'n'Go Explorer)"),
							new ViewPokerTournamentChatHistoryAction(),
							new ActionSeparator(),
							new RegisterSitNGoPlayerForSitNGoAction(),
							new ActionSeparator(),
							new PauseTournamentAction(
												"Pause poker sit'n'go (Sit'n'Go Explorer)",
												"Pause tournament"),
							new UnpauseTournamentAction(
												"Unpause poker sit'n'go (Sit'n'Go Explorer)",
												"Unpause tournament"),
							new ActionSeparator(),
							new CancelTournamentForTournamentAction(
												"Cancel poker sit'n'go (Sit'n'Go Explorer)",
												"Cancel sit'n'go"),
							new DistributePrizesAction(),
							new ActionSeparator(),
							new HideSitNGoAction(),
							new ShowSitNGoAction()
						};
			}
		}
	}
}
