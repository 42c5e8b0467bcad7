/*
 * Registers the tournament info report. It binds the GET_POKER_TOURNAMENT_INFO loading call to
 * BLTournamentInfo result objects and an IGUIDArray filter type, turns VisibleFilter off, and
 * gates access with its own permission name.
 */
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.TournamentSummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.TournamentExplorer
{
    public class TournamentInfoDescriptor: ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title
        {
            get
            {
                return "";
            }
        }

        public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_TOURNAMENT_INFO;
        
        public override bool VisibleFilter => false;

        public override Type TargetObjectType => typeof(BLTournamentInfo);

        public override Type FilterReportType => typeof(IGUIDArray);
        /// <summary>
        /// The property is expression-bodied, so each read builds a new PermissionsInfo.
        /// WebmasterMailSettingsDescriptor shares the IGUIDArray filter type named on the line
        /// above.
        /// </summary>
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Tournament info (Tournament Explorer)");
    }
}
