/*
 * Describes the poker tournament tickets report: LIST_TOURNAMENT_TICKETS loads BLTournamentTicket
 * rows and BLTournamentTicketFilter narrows them. The action list first offers actions that open
 * sit'n'go, tournament, live tournament and windfall settings or explorers from the tickets, then
 * actions that change the tickets. The permission, default action and action list are all built
 * fresh on each read.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.CommManagers;

using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets.OpenTournamentSetting;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets.OpenTournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets.SetExpirationDate;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets.SetStartingStack;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    public class TournamentTicketDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title {
            get {
                return "Tournament tickets";
            }
        }

        public override MethodId LoadingMethodId {
            get {
                return MethodIdCM.LIST_TOURNAMENT_TICKETS;
            }
        }

        public override Type TargetObjectType {
            get {
                return typeof(BLTournamentTicket);
            }
        }

        public override Type FilterReportType {
            get {
                return typeof(BLTournamentTicketFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo {
            get {
                return new PermissionsInfo("Poker tournament tickets (Server Explorer)");
            }
        }

        public override Type DefaultActionType {
            get {
                // ChangeTicketsAction is the default and also appears in ActionTree, third in the
                // editing group.
                return typeof(ChangeTicketsAction);
            }
        }

        public override IList<ITreeConfigActionItem> ActionTree {
            get {
                // New array per read. The first group holds seven open actions. Sit'n'go,
                // tournament and windfall each get a setting entry and an explorer entry, while
                // live tournament gets only a setting entry. After the one separator come the four
                // editing actions, ending with DeleteTicketsAction.
                return new ITreeConfigActionItem[]
                {
                    new OpenSitNGoSettingFromTicketsAction(),
                    new OpenTournamentSettingFromTicketsAction(),
                    new OpenLiveTournamentSettingFromTicketsAction(),
                    new OpenSitNGoExplorerAction(),
                    new OpenTournamentExplorerAction(),
                    new OpenPokerWindfallSettingFromTicketsAction(),
                    new OpenPokerWindfallExplorerAction(),

                    new ActionSeparator(),

                    new SetStartingStackAction(),
                    new SetExpirationDateAction(),
                    new ChangeTicketsAction(),
                    new DeleteTicketsAction()
                };
            }
        }
    }
}
