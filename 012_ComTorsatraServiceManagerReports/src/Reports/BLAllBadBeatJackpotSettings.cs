/*
 * Holds one bad beat jackpot (its name, amounts, wallet, type and BLBadBeatJackpotSettings) and
 * converts it to a TJackpot. It is built either fresh for a server, with defaults taken from that
 * server's session data, or from an existing BLJackpotInfo. ConverToTransport sends the current
 * amount only when the CurrentAmount setter has marked it changed, so an untouched amount is left
 * out of the transport.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports
{
    namespace Games.Casino.Settings.Common
    {
        internal class BLAllBadBeatJackpotSettings : BLBaseLogicTransportable<TJackpot>
        {
            #region Fields

            private readonly BLBadBeatJackpotSettings jackpotSettings;
            private string name;
            private Money currentAmount;
            /// <summary>
            /// Only the CurrentAmount setter sets this; both constructors leave it false.
            /// </summary>
            private bool currentAmountChanged;
            private readonly BLBaseGUID jackpotType;
            private BLBaseGUID walletId;

            #endregion Fields

            #region Constructors

            public BLAllBadBeatJackpotSettings(IServer server)
            {
                jackpotSettings = new BLBadBeatJackpotSettings(server);
                // Session data is looked up per server in the shared cache; the wallet defaults to
                // its default wallet type, and the jackpot type to the bad beat constant.
                BLSessionData blSessionData = SessionDataCache.Instance[server];
                walletId = blSessionData.DefaultWalletType.Guid;
                jackpotType = blSessionData.Constants.JackpotType.BadBeatJackpot;
            }

            /// <summary>
            /// The casts throw InvalidCastException if the info holds other settings
            /// or another type class.
            /// </summary>
            public BLAllBadBeatJackpotSettings(BLJackpotInfo jackpotInfo)
            {
                name = jackpotInfo.Name;
                currentAmount = jackpotInfo.CurrentAmount;
                InitialMinAmount = jackpotInfo.InitialAmount;
                jackpotSettings = (BLBadBeatJackpotSettings) jackpotInfo.JackpotSettings;
                jackpotType = (BLBaseGUID) jackpotInfo.JackpotType.Selected;
                walletId = jackpotInfo.WalletId;
                Guid = jackpotInfo.Guid;
            }

            #endregion Constructors

            #region Properties

            public string Name
            {
                get => name;
                set => name = value;
            }

            public Money CurrentAmount
            {
                get => currentAmount;
                set
                {
                    // Reflects only the latest assignment: with a current value of 100, setting
                    // 120 marks it changed, and setting 120 again clears the flag because the
                    // values are then equal.
                    currentAmountChanged = currentAmount.Value != value.Value;
                    currentAmount = value;
                }
            }

            public Money InitialMinAmount { get; set; }

            public BLBadBeatJackpotSettings JackpotSettings => jackpotSettings;

            public BLBaseGUID WalletId
            {
                get => walletId;
                set => walletId = value;
            }

            #endregion Properties
            #region Methods

            protected override TJackpot ConverToTransport()
            {
                TJackpot result = new TJackpot();

                // When unchanged, currentAmount keeps whatever default TJackpot gives it.
                if (currentAmountChanged)
                {
                    result.currentAmount = TLConverter.PrepareMoney(currentAmount);
                }

                result.initialAmount = TLConverter.PrepareMoney(InitialMinAmount);
                result.name = name;
                // Nested settings go through JackpotSettingsTransportConverter rather than being
                // converted here.
                result.settings = JackpotSettingsTransportConverter.PrepareJackpotSettings(jackpotSettings);
                result.jackpotType = TLConverter.PrepareGuid(jackpotType);
                result.moneyType = TLConverter.PrepareGuid(walletId);
                return result;
            }

            #endregion Methods
        }
    }
}
