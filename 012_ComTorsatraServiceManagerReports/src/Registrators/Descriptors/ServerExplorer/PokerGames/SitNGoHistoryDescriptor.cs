/*
 * Describes the poker sit'n'go history report: GET_POKER_TOURNAMENTS_HISTORY loads BLSitNGoHistory
 * rows, BLSitNGoHistoryFilter narrows them, and a list of run-time actions is offered on them.
 * TournamentHistoryDescriptor calls the same loading method. The two reports differ in row type,
 * filter, labels and the player-registration action. Every getter builds its value anew on each
 * read.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.CommManagers;

using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Sit_n_GoHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Cancel;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.UnpauseAll;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.PauseAll;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    public class SitNGoHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "Poker sit'n'go history";
            }
        }

        public override MethodId LoadingMethodId
        {
            get
            {
                return MethodIdCM.GET_POKER_TOURNAMENTS_HISTORY;
            }
        }

        public override Type TargetObjectType
        {
            get
            {
                return typeof(BLSitNGoHistory);
            }
        }

        public override Type FilterReportType
        {
            get
            {
                return typeof(BLSitNGoHistoryFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo
        {
            get
            {
                // This label ends in "(Server Explorer)", while the sit'n'go settings descriptor
                // passes "Poker sit'n'go settings", so history and settings carry different
                // permission labels.
                return new PermissionsInfo("Poker sit'n'go history (Server Explorer)");
            }
        }

        public override Type DefaultActionType
        {
            get
            {
                // The default is OpenExplorerAction, a type that is not among the ActionTree
                // entries, whose first entry is OpenSitNGoAction.
                return typeof(OpenExplorerAction);
            }
        }

        public override IList<ITreeConfigActionItem> ActionTree
        {
            get
            {
                // Builds a new array on each read. The pause and unpause entries come in three
                // scopes in this order: a single sit'n'go, the selected ones, then all of them.
                // The first two scopes take sit'n'go labels here, while the all-scope actions take
                // no arguments. The chat-send, pause and cancel actions are the same types
                // TournamentHistoryDescriptor lists with tournament labels.
                // RegisterSitNGoPlayerAction is the entry that differs.
                return new ITreeConfigActionItem[]
                {
                    new OpenSitNGoAction(),

                    new ActionSeparator(),

                    new OpenPokerSatelliteSeriesAction(),

                    new ActionSeparator(),

                    new SendChatMessageTournamentAction("Send message to sit'n'go tables chat (Server Explorer)"),

                    new ViewPokerTournamentChatHistoryAction(),

                    new ActionSeparator(),

                    new RegisterSitNGoPlayerAction(),

                    new ActionSeparator(),

                    new PauseTournamentAction("Pause poker sit'n'go", "Pause tournament"),
                    new UnpauseTournamentAction("Continue poker sit'n'go", "Unpause tournament"),
                    new PauseSelectedTournamentsAction("Pause selected poker sit'n'gos"),
                    new UnpauseSelectedTournamentsAction("Unpause selected poker sit'n'gos"),
                    new PauseAllTournamentsAction(),
                    new UnpauseAllTournamentsAction(),

                    new ActionSeparator(),

                    new CancelTournamentAction("Cancel poker sit'n'go", "Cancel sit'n'go"),
                    new DistributePrizesAction()
                };
            }
        }
    }
}
