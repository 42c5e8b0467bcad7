/*
 * Describes the player's tournament tickets list. It supplies load, row, filter and permission
 * metadata, a default action and a two-part action list. The first part opens related settings or
 * explorers, and the second part edits tickets. Every property is computed on read, so the action
 * objects are new each time.
 */
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PokerGames
{
    using System;
    using System.Collections.Generic;

    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets.OpenTournament;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets.OpenTournamentSetting;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets.SetExpirationDate;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Settings.TournamentTickets.SetStartingStack;
    using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
    using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

    public class TournamentTicketPlayerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Tournament tickets";

        /// <summary>
        /// LIST_TOURNAMENT_TICKETS loads the rows, and BLTournamentTicketPlayerFilter narrows them
        /// for the current player.
        /// </summary>
        public override MethodId LoadingMethodId => MethodIdCM.LIST_TOURNAMENT_TICKETS;

        public override Type TargetObjectType => typeof(BLTournamentTicket);

        /// <summary>
        /// This filter type is what separates the player-scoped view of tournament tickets from
        /// other uses of BLTournamentTicket.
        /// </summary>
        public override Type FilterReportType => typeof(BLTournamentTicketPlayerFilter);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Poker tournament tickets (Player Explorer)");

        /// <summary>
        /// Unlike the history descriptors, the default here is not the first ActionTree entry.
        /// ChangePlayerTicketsAction is third from the end. Both values must stay present if either
        /// is changed.
        /// </summary>
        public override Type DefaultActionType => typeof(ChangePlayerTicketsAction);

        /// <summary>
        /// One ActionSeparator divides the array. Above it are seven open actions: three settings
        /// openers and two explorers for sit'n'go, tournament and live tournament, plus a windfall
        /// setting and a windfall explorer. Below it are four edit actions: set starting stack, set
        /// expiration date, change tickets and delete tickets. To add an opener, insert it above
        /// the separator.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree =>
            new ITreeConfigActionItem[]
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
                new SetExpirationDateForPlayerAction(), 
                new ChangePlayerTicketsAction(), 
                new DeletePlayerTicketsAction()
            };
    }
}
