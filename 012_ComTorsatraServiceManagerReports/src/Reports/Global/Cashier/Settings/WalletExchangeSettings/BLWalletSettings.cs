/*
 * Read-only report row for the global wallet settings, built from the server's TWalletSettings
 * transport object. The play money and token reset rules are turned into ResetSettings, or left
 * null when the server sends no reset value. Feature attributes tie each property to the features
 * that make it meaningful. WalletSettingsReportPropertiesDescriptor formats these properties for
 * display, and GetOrderProperties gives the order in which they are listed.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.WalletExchangeSettings
{
    [ClassVersion("1.6")]
    internal class BLWalletSettings : BLReportBase
    {
        protected BLWalletSettings(TWalletSettings transport, IServer server) : base(transport, server)
        {
            AllowWalletExchanges = transport.allowWalletExchanges;
            PlayMoneyResetValue = GetResetSettings(transport.playMoneyResetPeriodType, transport.playMoneyResetPeriodCount, transport.playMoneyResetValue);
            TokensResetValue = GetResetSettings(transport.tokensResetPeriodType, transport.tokensResetPeriodCount, transport.tokensResetValue);
        }

        protected BLWalletSettings()
        {
        }

        /// <summary>
        /// A missing reset value makes the whole setting null. Otherwise the period type GUID and
        /// the money value are converted from transport form and combined with the count.
        /// </summary>
        private ResetSettings GetResetSettings(TGuid tPeriodType, int periodCount, TMoney resetValue)
        {
            if (resetValue == null)
            {
                return null;
            }
            var periodType = TLConverterBase.GetBaseGUID(tPeriodType);
            var money = TLConverter.GetMoney(resetValue);
            return new ResetSettings(periodType, periodCount, money);
        }

        /// <summary>
        /// Shown only when multiple general wallets are on and cash autoconversion is off.
        /// WalletSettingsService.CashEnabled applies the same rule to the editor.
        /// </summary>
        [OrderedCategory("Wallet Settings", 1)]
        [DisplayText(" ")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        [FeatureNot(FeatureKeys.CASH_AUTOCONVERSION)]
        public bool AllowWalletExchanges { get; }

        /// <summary>
        /// Shown when either ring games or tournaments are enabled, matching
        /// WalletSettingsService.PlaymoneyEnabled.
        /// </summary>
        [DisplayText(" ")]
        [OrderedCategory("Wallet Settings", 2)]
        [Feature(FeatureOperator.Or, FeatureKeys.RING_GAMES_BASE, FeatureKeys.TOURNAMENTS)]
        public ResetSettings PlayMoneyResetValue { get; }

        [DisplayText(" ")]
        [OrderedCategory("Wallet Settings", 3)]
        [Feature(FeatureKeys.TOKENS)]
        public ResetSettings TokensResetValue { get; }

        public override string GetCaption() => "Wallet Settings";

        /// <summary>
        /// Listing order: the exchanges flag, then tokens, then play money.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(AllowWalletExchanges),
                nameof(TokensResetValue),
                nameof(PlayMoneyResetValue),
            };
        }
    }
}
