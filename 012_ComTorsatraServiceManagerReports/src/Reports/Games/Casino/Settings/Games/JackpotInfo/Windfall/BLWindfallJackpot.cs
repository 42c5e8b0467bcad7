/*
 * Business object for a windfall jackpot, built from a TJackpot transport and converted back for
 * saving. The constructor splits the transport's money into an amount and a wallet. It also
 * converts the settings and keeps the first entry as windfall settings. ConverToTransport
 * recombines the same fields, so a changed CurrentAmount is written back with the original wallet.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Windfall
{
    internal class BLWindfallJackpot : BLBaseLogicTransportable<TJackpot>
    {
        private readonly string name;
        private readonly BLBaseGUID jackpotType;
        private decimal currentAmount;
        private readonly BLBaseGUID walletId;
        private readonly BLWindfallJackpotSettings windfallJackpotSettings;

        protected BLWindfallJackpot(TJackpot transport, IServer server) : base(transport)
        {
            name = transport.name;
            jackpotType = TLConverter.GetBaseGUID(transport.jackpotType);
            Money currentAmountMoney = TLConverter.GetMoney(transport.currentAmount, false);
            currentAmount = currentAmountMoney.Value;
            walletId = currentAmountMoney.Wallet;
            BLAbstractJackpotSettings[] settings = JackpotSettingsTransportConverter.GetJackpotSettings(transport.settings, server);
            // First throws on an empty array, and the cast throws if the first entry is not
            // windfall settings.
            windfallJackpotSettings = (BLWindfallJackpotSettings) settings.First();
        }

        public string Name => name;

        public decimal CurrentAmount
        {
            get => currentAmount;
            set => currentAmount = value;
        }

        public BLBaseGUID WalletId => walletId;

        public BLWindfallJackpotSettings WindfallJackpotSettings => windfallJackpotSettings;

        protected override TJackpot ConverToTransport()
        {
            return new TJackpot
            {
                name = name,
                jackpotType = TLConverter.PrepareGuid(jackpotType),
                currentAmount = TLConverter.PrepareMoney(currentAmount, walletId),
                settings = JackpotSettingsTransportConverter.PrepareJackpotSettings(windfallJackpotSettings)
            };
        }
    }
}
