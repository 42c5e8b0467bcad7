/*
 * Describes a player's game bonus exchanges: BLGameBonusForPlayerExchanges rows loaded with
 * GET_GAME_BONUS_EXCHANGES under a BLGameBonusForPlayerExchangeFilter. The types come from the
 * global cashier history namespace, and no actions or child reports are overridden.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.GameBonusExchanges;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PaymentHistory
{
    public class GameBonusExchangeForPlayerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overrides of ReportDescriptor

        public override string Title => "Game bonus exchanges";

        public override MethodId LoadingMethodId
            => MethodIdCM.GET_GAME_BONUS_EXCHANGES;

        public override Type TargetObjectType => typeof(BLGameBonusForPlayerExchanges);

        public override Type FilterReportType => typeof(BLGameBonusForPlayerExchangeFilter);

        /// <summary>
        /// The permission text lacks the leading "Player" that most siblings use;
        /// GameBonusForPlayerDescriptor follows the same pattern.
        /// </summary>
        public override PermissionsInfo PermissionsInfo
           => new PermissionsInfo("Game bonus exchanges (Player Explorer)");

        #endregion
    }
}
