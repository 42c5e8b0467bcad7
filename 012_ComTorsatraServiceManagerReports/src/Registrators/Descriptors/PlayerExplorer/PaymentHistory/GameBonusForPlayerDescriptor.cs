/*
 * Describes a player's game bonuses: BLGameBonus rows loaded with GET_GAME_BONUSES under a
 * PlayerGameBonusReportFilter. It offers three actions: opening a games filter, which is the
 * default, exchanging a bonus, and deleting it.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PaymentHistory
{
    public class GameBonusForPlayerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overrides of ReportDescriptor

        public override string Title => "Game bonuses";

        public override MethodId LoadingMethodId
            => MethodIdCM.GET_GAME_BONUSES;

        public override Type TargetObjectType => typeof(BLGameBonus);

        public override Type FilterReportType => typeof(PlayerGameBonusReportFilter);

        public override PermissionsInfo PermissionsInfo
           => new PermissionsInfo("Game bonuses (Player Explorer)");

        public override Type DefaultActionType => typeof(OpenGamesFilterAction);

        /// <summary>
        /// Unlike the array-based trees elsewhere, this returns a List, so callers may add or
        /// remove items; each read builds a new list, so such changes are not kept.
        /// </summary>
        public override IList<ITreeConfigActionItem> ActionTree => new List<ITreeConfigActionItem>
        {
            new OpenGamesFilterAction(),
            new ExchangeGameBonusPlayerAction(),
            new DeleteGameBonusPlayerAction()
        };

        #endregion
    }
}
