/*
 * Describes the player's poker windfall history report. It returns the load method, the row and
 * filter types, and a permission label. It also supplies a grouped action list and a default
 * action for a selected row. Nothing is stored, and the action array is rebuilt on each read.
 */
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PokerGames
{
    using System;
    using System.Collections.Generic;

    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Common.ChatHistory;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.History;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.Players;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Actions;
    using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
    using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

    /// <summary>
    /// The class is internal, so only code in the same assembly can create it. PokerGamesFolder
    /// does so from the same namespace.
    /// </summary>
    internal class PokerWindfallHistoryDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Poker windfall history";

        public override MethodId LoadingMethodId => MethodIdCM.GET_POKER_WINDFALL_PLAYERS_HISTORY;

        /// <summary>
        /// The row type BLPlayerPokerWindfallHistory also fixes which actions can act on a selected
        /// row.
        /// </summary>
        public override Type TargetObjectType => typeof(BLPlayerPokerWindfallHistory);

        public override Type FilterReportType => typeof(BLPlayerPokerWindfallHistoryFilter);

        public override PermissionsInfo PermissionsInfo =>
            new PermissionsInfo("Poker windfall history (Player Explorer)");

        /// <summary>
        /// Five ActionSeparator entries split the array into six groups. The groups cover hand and
        /// chat history, opening windfall settings, unregistering the player, asking for or viewing
        /// captcha history, and banning or unbanning in windfall. The same layout appears in the
        /// sit'n'go and tournament history descriptors.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree =>
            new ITreeConfigActionItem[]
            {
                new ViewDetailedHandHistoryForWindfallPlayerHistoryAction(),
                new ViewPokerTournamentChatHistoryAction(),
                new ActionSeparator(),
                new OpenPokerWindfallSettingsAction(),
                new ActionSeparator(),
                new UnregisterPokerWindfallPlayerForPlayerAction(),
                new ActionSeparator(),
                new AskCaptchaWindfallPlayerHistoryAction(),
                new ViewCaptchaHistoryWindfallPlayerHistoryAction(),
                new ActionSeparator(),
                new BanInWindfallAction(),
                new UnbanInWindfallAction()
            };

        /// <summary>
        /// The default is the first action in ActionTree. Its position below the list does not
        /// matter, since it is just another property.
        /// </summary>
        public override Type DefaultActionType => typeof(ViewDetailedHandHistoryForWindfallPlayerHistoryAction);
    }
}
