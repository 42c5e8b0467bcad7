/*
 * Describes the tournament opponents list report: GET_TOURNAMENT_OPPONENT_STATISTICS loads
 * ServerTournamentOpponentStatisticsReport rows, filtered by
 * ServerTournamentOpponentStatisticsFilter and shown with OpponentsListReportContext. It offers no
 * actions of its own. Instead it nests one child report, OpponentTournamentDescriptor, through
 * ReportTree.
 */
using System;
using System.Collections.Generic;

using Com.Torsatra.ServiceManager.CommManagers;

using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.OpponentsList;
using OpponentTournamentDescriptor = Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames.OpponentTournamentDescriptor;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    /// <summary>
    /// The class has no access modifier, so it is internal to its assembly.
    /// </summary>
    class TournamentOpponentStatisticsDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title {
            get {
                return "Opponents list (tournaments)";
            }
        }

        public override MethodId LoadingMethodId {
            get {
                return MethodIdCM.GET_TOURNAMENT_OPPONENT_STATISTICS;
            }
        }

        public override Type TargetObjectType {
            get {
                return typeof(ServerTournamentOpponentStatisticsReport);
            }
        }

        public override Type FilterReportType {
            get {
                return typeof(ServerTournamentOpponentStatisticsFilter);
            }
        }

        public override PermissionsInfo PermissionsInfo {
            get {
                return new PermissionsInfo("Opponents list (tournaments) (Server Explorer)");
            }
        }

        public override Type ReportContexType {
            get {
                return typeof(OpponentsListReportContext);
            }
        }

        public override ICollection<ITreeConfigReportItem> ReportTree {
            get
            {
                // A new single-item list on each read, so a caller that adds to it does not change
                // the tree. The OpponentTournamentDescriptor name comes from a using alias that
                // points into this same namespace.
                return new List<ITreeConfigReportItem>()
                {
                    new OpponentTournamentDescriptor()
                };
            }
        }
    }
}
