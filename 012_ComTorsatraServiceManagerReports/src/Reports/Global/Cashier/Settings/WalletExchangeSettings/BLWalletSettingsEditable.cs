/*
 * Mutable copy of the wallet settings used by the editor. It is built from the server's transport
 * object when WalletSettingsRepositary reads the settings, and EditWalletSettingsViewModel changes
 * it. CreateTransport turns it back into a TWalletSettings when it is saved. Unlike
 * BLWalletSettings, both reset settings are built here with no null check on the reset values.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.WalletExchangeSettings
{
    internal class BLWalletSettingsEditable : ITransportable<TWalletSettings>
    {
        protected BLWalletSettingsEditable(TWalletSettings transport, IServer server)
        {
            AllowWalletExchanges = transport.allowWalletExchanges;

            // Each wallet's reset rule is rebuilt from three transport fields: the period type
            // GUID, the period count and the reset money.
            var periodTypePlayMoney = TLConverterBase.GetBaseGUID(transport.playMoneyResetPeriodType);
            var valuePlayMoney = TLConverter.GetMoney(transport.playMoneyResetValue);
            PlayMoneyWalletResetSettings = new ResetSettings(periodTypePlayMoney, transport.playMoneyResetPeriodCount, valuePlayMoney);

            var periodTypeToken = TLConverterBase.GetBaseGUID(transport.tokensResetPeriodType);
            var valueToken = TLConverter.GetMoney(transport.tokensResetValue);
			TokenWalletResetSettings = new ResetSettings(periodTypeToken, transport.tokensResetPeriodCount, valueToken);
		}

        public ResetSettings TokenWalletResetSettings { get; set; }
        public ResetSettings PlayMoneyWalletResetSettings { get; set; }
        public bool AllowWalletExchanges { get; set; }

        /// <summary>
        /// Reverses the constructor field by field. Both reset settings are dereferenced, so
        /// neither property may be null when this is called.
        /// </summary>
        public TWalletSettings CreateTransport()
        {
            return new TWalletSettings
            {
                allowWalletExchanges = AllowWalletExchanges,
                playMoneyResetPeriodCount = PlayMoneyWalletResetSettings.PeriodCount,
                playMoneyResetPeriodType = TLConverter.PrepareGuid(PlayMoneyWalletResetSettings.PeriodType),
                playMoneyResetValue = TLConverter.PrepareMoney(PlayMoneyWalletResetSettings.ResetValue),
                tokensResetPeriodCount = TokenWalletResetSettings.PeriodCount,
                tokensResetPeriodType = TLConverter.PrepareGuid(TokenWalletResetSettings.PeriodType),
                tokensResetValue = TLConverter.PrepareMoney(TokenWalletResetSettings.ResetValue)
            };
        }
    }
}
