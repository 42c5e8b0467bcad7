/*
 * Describes a player's wallet exchanges: BLCurrencyExchangeForPlayer rows loaded with
 * GET_PLAYER_CURRENCY_EXCHANGES under a BLCurrencyExchangeForUserFilter. Its types come from the
 * global cashier history namespace, and it overrides no actions or child reports.
 */
using System;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.CurrencyExchanges;
using Com.Torsatra.ServiceManager.ReportsBase.Descriptors;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Registrators.Descriptors.PlayerExplorer.PaymentHistory
{
    public class CurrencyExchangeForPlayerDescriptor : ReportDescriptor, ITreeConfigReportItem
    {
        #region Overrides of ReportDescriptor

        /// <summary>
        /// The title says wallets while the method id and types say currency exchange; both refer
        /// to the same rows here.
        /// </summary>
        public override string Title => "Wallets exchanges";

        public override MethodId LoadingMethodId
            => MethodIdCM.GET_PLAYER_CURRENCY_EXCHANGES;

        public override Type TargetObjectType => typeof(BLCurrencyExchangeForPlayer);

        public override Type FilterReportType => typeof(BLCurrencyExchangeForUserFilter);

        public override PermissionsInfo PermissionsInfo
           => new PermissionsInfo("Player wallets exchanges (Player Explorer)");

        #endregion
    }
}
