/*
 * Describes the poker sit'n'go settings report to the report framework by overriding
 * ReportDescriptor properties. These give a title, the server method that loads the rows, BLSitNGo
 * as the row type with BLSitNGoFilter as its filter, a permission label, an action list and a
 * default action. Each getter builds its result on every read, so nothing is kept between calls.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.CommManagers;

using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Sit_N_Go;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.DistributePrizes;


namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    public class SitNGoDescriptor : ReportDescriptor, ITreeConfigReportItem
    {

        public override string Title {
            get {
                return "Poker sit'n'go";
            }
        }

        public override MethodId LoadingMethodId {
            get {
                // TournamentsDescriptor uses the same loading method, so the target and filter
                // type pair below is what sets sit'n'go rows apart from tournament rows.
                return MethodIdCM.GET_POKER_TOURNAMENT_SETTINGS;
            }
        }

        public override Type TargetObjectType {
            get {
                return typeof(BLSitNGo);
            }
        }

        public override Type FilterReportType {
            get {
                return typeof(BLSitNGoFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo {
            get {
                return new PermissionsInfo("Poker sit'n'go settings");
            }
        }

        public override IList<ITreeConfigActionItem> ActionTree {
            get {
                // A new array is returned on every read, so a caller's changes to it do not
                // persist. Entries keep the listed order, with ActionSeparator items between the
                // groups. DeleteTournamentAction is the same type TournamentsDescriptor lists,
                // given sit'n'go labels here.
                return new ITreeConfigActionItem[]
                {
                    new OpenSitNGoAction(),

                    new ActionSeparator(),

                    new OpenPokerSatelliteSeriesAction(),

                    new ActionSeparator(),
                    
                    new EnableSitNGoAction(),
                    new DisableSitNGoAction(),

                    new ActionSeparator(),

                    new DeleteTournamentAction("Delete sit'n'go", "Delete poker sit'n'go settings"),

                    new ActionSeparator(),

                    new CloneSitNGoAction(),

                    new ActionSeparator(),

                    new EditPokerSitNGoTagsAction()
                };
            }
        }

        public override Type DefaultActionType {
            get {
                // OpenSitNGoAction is also the first ActionTree entry.
                return typeof(OpenSitNGoAction);
            }
        }
    }
}
