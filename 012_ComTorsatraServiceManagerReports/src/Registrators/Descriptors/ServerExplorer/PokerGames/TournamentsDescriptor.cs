/*
 * Describes the poker tournament settings report: GET_POKER_TOURNAMENT_SETTINGS loads BLTournament
 * rows filtered by BLTournamentsFilter. Its actions open, enable, disable, delete, clone and tag
 * tournament settings. The layout follows SitNGoDescriptor, which calls the same method with
 * sit'n'go types. OpenPokerTournamentAction is a using alias for the OpenTournamentAction type
 * under Settings.Tournaments.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.CommManagers;

using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes;
using OpenPokerTournamentAction = Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Tournaments.OpenTournamentAction;


namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    public class TournamentsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {

        public override string Title {
            get {
                return "Poker tournaments";
            }
        }

        public override MethodId LoadingMethodId {
            get {
                // SitNGoDescriptor uses the same loading method, so BLTournament and
                // BLTournamentsFilter below are what set this report apart.
                return MethodIdCM.GET_POKER_TOURNAMENT_SETTINGS;
            }
        }

        public override Type TargetObjectType {
            get {
                return typeof(BLTournament);
            }
        }

        public override Type FilterReportType {
            get {
                return typeof(BLTournamentsFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo {
            get {
                return new PermissionsInfo("Poker tournament settings");
            }
        }

        public override IList<ITreeConfigActionItem> ActionTree {
            get {
                // Fresh array on each read. Enabling uses EnablePokerTournamentSettingAction while
                // disabling uses DisableTournamentAction. DeleteTournamentAction is the same type
                // the sit'n'go settings list, labelled here for tournament schedules.
                return new ITreeConfigActionItem[]
                {
                    new OpenPokerTournamentAction(),

                    new ActionSeparator(),

                    new OpenPokerSatelliteSeriesAction(),

                    new ActionSeparator(),
                    
                    new EnablePokerTournamentSettingAction(),
                    new DisableTournamentAction(),

                    new ActionSeparator(),

                    new DeleteTournamentAction("Delete tournament", "Delete poker tournament schedule"),

                    new ActionSeparator(),

                    new CloneTournamentAction(),

                    new ActionSeparator(),

                    new EditPokerTournamentTagsAction()
                };
            }
        }

        public override Type DefaultActionType {
            get {
                // The default is the aliased OpenPokerTournamentAction, which is also the first
                // ActionTree entry.
                return typeof(OpenPokerTournamentAction);
            }
        }
    }
}
