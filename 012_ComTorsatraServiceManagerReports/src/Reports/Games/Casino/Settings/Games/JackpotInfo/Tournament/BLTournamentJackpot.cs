/*
 * Represents a tournament jackpot on the client and converts it into the transport form sent to
 * the server. One constructor builds a new jackpot from the session data cached for a server,
 * using the tournament jackpot type, the default wallet and default settings; the other copies an
 * existing jackpot. ConverToTransport sends the current amount only after it has been changed, and
 * both money values use the jackpot's wallet.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament
{
    internal class BLTournamentJackpot : BLBaseLogicTransportable<TJackpot>
    {
        /// <summary>
        /// No property exposes this field, so it stays as the constructor set it.
        /// </summary>
        private readonly BLBaseGUID jackpotType;

        private decimal currentAmount;
        private bool currentAmountChanged;

        /// <summary>
        /// A new jackpot starts with a null name, zero amounts and the change flag cleared.
        /// </summary>
        public BLTournamentJackpot(IServer server)
        {
            BLSessionData sessionData = SessionDataCache.Instance[server];
            jackpotType = sessionData.Constants.JackpotType.TournamentJackpot;
            WalletId = sessionData.Options.DefaultWalletId;

            Settings = new BLTournamentJackpotSettings(server);
        }

        public BLTournamentJackpot(BLJackpotInfo jackpot)
            : base(jackpot.Guid)
        {
            jackpotType = jackpot.JackpotTypeId;
            Name = jackpot.Name;
            WalletId = jackpot.WalletId;
            // Value is read directly, so a jackpot without a current or initial amount fails here.
            // The field is set, not the property, so the loaded amount does not count as a change.
            currentAmount = jackpot.CurrentAmount.Value;
            InitialAmount = jackpot.InitialAmount.Value;
            // The cast throws if the loaded settings are not BLTournamentJackpotSettings.
            Settings = (BLTournamentJackpotSettings)jackpot.JackpotSettings;
        }

        public string Name { get; set; }

        public BLBaseGUID WalletId { get; set; }

        public decimal CurrentAmount
        {
            get => currentAmount;
            set
            {
                // Records whether any assignment changed the value; setting the same value again
                // keeps the flag.
                currentAmountChanged |= currentAmount != value;
                currentAmount = value;
            }
        }

        public decimal InitialAmount { get; set; }

        public BLTournamentJackpotSettings Settings { get; }

        protected override TJackpot ConverToTransport()
        {
            TJackpot jackpot = new TJackpot
            {
                name = Name,
                jackpotType = TLConverter.PrepareGuid(jackpotType),
                moneyType = TLConverter.PrepareGuid(WalletId),
                currentAmount = currentAmountChanged ? TLConverter.PrepareMoney(new Money(CurrentAmount, WalletId)) : null,
                initialAmount = TLConverter.PrepareMoney(new Money(InitialAmount, WalletId)),
                settings = JackpotSettingsTransportConverter.PrepareJackpotSettings(Settings)
            };
            return jackpot;
        }
    }
}
