/*
 * Describes the poker tournaments history report: GET_POKER_TOURNAMENTS_HISTORY loads
 * BLTournamentHistory rows, BLTournamentHistoryFilter narrows them, and
 * TimelineReportContext<TournamentTimelineDataConfig> is named as the context type. It mirrors
 * SitNGoHistoryDescriptor, which calls the same method. It differs by taking tournament row and
 * filter types, registering players with RegisterTournamentPlayerAction and opening settings
 * through OpenPokerTournamentAction. That name is a using alias for the OpenTournamentAction type
 * under Settings.Tournaments. Each getter returns a fresh object on every read.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.CommManagers;


using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Cancel;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes;
using OpenPokerTournamentAction = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments.OpenTournamentAction;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.SendChatMessage;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.UnpauseAll;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common.PauseAll;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    public class TournamentHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title {
            get {
                return "Poker tournaments history";
            }
        }

        public override MethodId LoadingMethodId {
            get {
                // This is the same method id the sit'n'go history uses, so the target and filter
                // types are what set this report apart.
                return MethodIdCM.GET_POKER_TOURNAMENTS_HISTORY;
            }
        }

        public override Type TargetObjectType {
            get {
                return typeof(BLTournamentHistory);
            }
        }

        public override Type FilterReportType {
            get {
                return typeof(BLTournamentHistoryFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo {
            get {
                return new PermissionsInfo("Poker tournaments history (Server Explorer)");
            }
        }

        public override Type ReportContexType {
            get {
                // Of the two history descriptors here, only this one overrides the context type, a
                // timeline context with TournamentTimelineDataConfig as its type argument.
                // SitNGoHistoryDescriptor keeps the base value.
                return typeof(TimelineReportContext<TournamentTimelineDataConfig>);
            }
        }

        public override Type DefaultActionType {
            get {
                // OpenExplorerAction is the default, although it does not appear in ActionTree.
                return typeof(OpenExplorerAction);
            }
        }

        public override IList<ITreeConfigActionItem> ActionTree {
            get {
                // Returns a new array each time. The pause entries go from one tournament to the
                // selected ones to all of them. The shared chat, pause and cancel action types
                // take tournament wording here, where SitNGoHistoryDescriptor passes sit'n'go
                // wording. The all-scope pause and unpause actions take no arguments in either
                // descriptor.
                return new ITreeConfigActionItem[]
                {
                    new OpenPokerTournamentAction(),

                    new ActionSeparator(),

                    new OpenPokerSatelliteSeriesAction(),

                    new ActionSeparator(),

                    new SendChatMessageTournamentAction("Send message to tournament tables chat (Server Explorer)"),

                    new ViewPokerTournamentChatHistoryAction(),

                    new ActionSeparator(),

                    new RegisterTournamentPlayerAction(),

                    new ActionSeparator(),

                    new PauseTournamentAction("Pause poker tournament", "Pause tournament"),
                    new UnpauseTournamentAction("Continue poker tournament", "Unpause tournament"),
                    new PauseSelectedTournamentsAction("Pause selected poker tournaments"),
                    new UnpauseSelectedTournamentsAction("Unpause selected poker tournaments"),
                    new PauseAllTournamentsAction(),
                    new UnpauseAllTournamentsAction(),

                    new ActionSeparator(),

                    new CancelTournamentAction("Cancel poker tournament", "Cancel tournament"),
                    new DistributePrizesAction()
                };
            }
        }
    }
}
