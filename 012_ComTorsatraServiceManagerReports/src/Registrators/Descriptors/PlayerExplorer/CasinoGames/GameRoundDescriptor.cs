/*
 * Describes the game rounds list, a BLGameRound report loaded with GET_GAME_ROUND_LIST under a
 * BLGameRoundFilter. GameSessionForPlayerDescriptor lists it in its ReportTree, so in the Player
 * Explorer it sits beneath casino game sessions rather than directly in a folder.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RoundsList;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.CasinoGames
{
    public class GameRoundDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overrides of ReportDescriptor

        public override string Title => "Game rounds list";

        public override MethodId LoadingMethodId
            => MethodIdCM.GET_GAME_ROUND_LIST;

        public override Type TargetObjectType => typeof(BLGameRound);

        public override Type FilterReportType => typeof(BLGameRoundFilter);

        public override PermissionsInfo PermissionsInfo
           => new PermissionsInfo("Casino game rounds list (Player Explorer)");

        /// <summary>
        /// The default action is the one entry in ActionTree, so both must name
        /// ViewDetailedPlayerCasinoGameRoundHistoryAction.
        /// </summary>
        public override Type DefaultActionType => typeof(ViewDetailedPlayerCasinoGameRoundHistoryAction);

        public override IList<ITreeConfigActionItem> ActionTree =>
            new ITreeConfigActionItem[]
            {
                new ViewDetailedPlayerCasinoGameRoundHistoryAction()
            };

        #endregion
    }
}
