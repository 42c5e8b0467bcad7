/*
 * Describes the live poker tournaments report, with BLLivePokerTournament rows from
 * GET_LIVE_POKER_TOURNAMENTS filtered by BLLivePokerTournamentFilter. Its action list mixes live
 * tournament actions with a satellite series action imported from the satellite settings
 * namespace.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.SatelliteSeries;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.ServerExplorer.PokerGames
{
    public class LivePokerTournamentDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Live tournaments"; 
        public override Type TargetObjectType => typeof(BLLivePokerTournament);
        public override Type FilterReportType => typeof(BLLivePokerTournamentFilter);
        public override MethodId LoadingMethodId => MethodIdCM.GET_LIVE_POKER_TOURNAMENTS;
        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Live tournaments (Server Explorer)");

        /// <summary>
        /// ActionSeparator entries split the list into five groups: opening and cloning, enable and
        /// complete, delete, player registration, and tags. A new array is built on every read.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree =>
            new ITreeConfigActionItem[]
            {
                new OpenLiveTournamentAction(),
                new OpenPokerSatelliteSeriesAction(),
                new CloneLiveTournamentAction(),
                new ActionSeparator(),
                new EnableLiveTournamentSettingAction(),
                new CompleteLiveTournamentAction(),
                new ActionSeparator(),
                new DeleteLiveTournamentAction(),
                new ActionSeparator(),
                new RegisterLiveTournamentPlayerAction(),
                new ActionSeparator(),
                new EditLiveTournamentTagsAction(),
            };

        /// <summary>
        /// The default is the type of the first entry in ActionTree.
        /// </summary>
        public override Type DefaultActionType => typeof(OpenLiveTournamentAction);
    }
}
