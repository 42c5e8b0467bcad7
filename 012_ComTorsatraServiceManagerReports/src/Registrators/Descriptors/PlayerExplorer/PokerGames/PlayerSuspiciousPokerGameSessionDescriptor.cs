/*
 * Describes the player's suspicious poker game sessions report as a leaf node. It returns the load
 * method, the row and filter types, a permission label and a banded grid context. It overrides
 * neither ReportTree nor ActionTree and sets no default action.
 */
namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PokerGames
{
    using System;

    using Com.Torsatra.ServiceManager.CommManagers;
    using Com.Torsatra.ServiceManager.Reports.Base;
    using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousSessions;
    using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
    using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

    public class PlayerSuspiciousPokerGameSessionDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        public override string Title => "Suspicious sessions";

        public override MethodId LoadingMethodId => MethodIdCM.GET_SUSPICIOUS_POKER_GAME_SESSIONS;

        public override Type TargetObjectType => typeof(SuspiciousPokerGameSessionReport);

        public override Type FilterReportType => typeof(PlayerSuspiciousPokerGameSessionFilter);

        public override PermissionsInfo PermissionsInfo => new PermissionsInfo("Suspicious sessions (Player Explorer)");

        /// <summary>
        /// Display goes through BandedGridReportContext rather than a report-specific context.
        /// </summary>
        public override Type ReportContexType => typeof(BandedGridReportContext);
    }
}
