/*
 * Read-only report row for one jackpot. It is built either from a jackpot transport or from a list
 * item that adds period totals. The list-item constructor first runs the jackpot constructor and
 * then fills each total only where the transport has it, leaving the rest null. Server-dependent
 * values, namely the currency code and the type and status selectors, are resolved during
 * construction through the session cache and TLConverter. GetOrderProperties gives the display
 * order of the shown columns.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo
{
    [ClassVersion("1.17")]
    internal class BLJackpotInfo : BLReportBase
    {
        private readonly BLGameOwner gameOwner;

        private readonly Money currentAmount;

        private readonly Money initialAmount;

        /// <summary>
        /// Defaults to false when the transport leaves the flag unset.
        /// </summary>
        private readonly bool simulated;

        private readonly Money simulatedAmount;

        private readonly string name;

        private readonly double percent;

        private readonly int number;

        private readonly Money lowerBoundForBotToHitJackpot;

        private readonly Money upperBoundForBotToHitJackpot;

        private readonly int botPeriodSeconds;

        private readonly decimal? singleIncreaseByBots;

        private readonly TypesSelector jackpotType;

        private readonly BLBaseGUID walletId;

        private readonly string currencyCode;

        /// <summary>
        /// Holds only the first converted settings object, or null when there is none.
        /// </summary>
        private readonly BLAbstractJackpotSettings jackpotSettings;

        private readonly TypesSelector status;

        private readonly string face;

        /// <summary>
        /// The nullable totals stay null when the object is built from a plain TJackpot, or when
        /// the list item lacks that value.
        /// </summary>
        private readonly Money? opening;

        private readonly Money? jackpotAdjustments;

        private readonly Money? jackpotFees;

        private readonly Money? winnings;

        private readonly Money? houseRevenue;

        private readonly Money? turnover;

        private readonly Money? closing;

        /// <summary>
        /// The cast routes through the TJackpot constructor first, so all shared fields are set
        /// before any total is read here.
        /// </summary>
        protected BLJackpotInfo(TJackpotListItem transport, IServer server) : this((TJackpot)transport, server)
        {
            if (transport.adjustments != null)
                jackpotAdjustments = TLConverter.GetMoney(transport.adjustments, false);

            if (transport.fees != null)
                jackpotFees = TLConverter.GetMoney(transport.fees, false);

            if (transport.houseRevenue != null)
                houseRevenue = TLConverter.GetMoney(transport.houseRevenue, false);

            if (transport.totalTurnover != null)
                turnover = TLConverter.GetMoney(transport.totalTurnover, false);

            if (transport.openingBalance != null)
                opening = TLConverter.GetMoney(transport.openingBalance, false);

            if (transport.closingBalance != null)
                closing = TLConverter.GetMoney(transport.closingBalance, false);

            if (transport.winnings != null)
                winnings = TLConverter.GetMoney(transport.winnings, false);
        }

        protected BLJackpotInfo(TJackpot transport, IServer server) : base(transport, server)
        {
            currentAmount = TLConverter.GetMoney(transport.currentAmount, false);
            initialAmount = TLConverter.GetMoney(transport.initialAmount, false);
            // A missing simulated flag reads as false.
            simulated = transport.simulated.GetValueOrDefault();
            simulatedAmount = TLConverter.GetMoney(transport.simulatedAmount, false);

            // Without an owner in the transport, gameOwner stays null and GameOwner returns null.
            if (transport.owner != null)
                gameOwner = new BLGameOwner(transport.owner, server);

            name = transport.name;
            percent = transport.percent;
            number = transport.number;
            upperBoundForBotToHitJackpot = TLConverter.GetMoney(transport.upperBoundForBotToHitJackpot, false);
            lowerBoundForBotToHitJackpot = TLConverter.GetMoney(transport.lowerBoundForBotToHitJackpot, false);
            singleIncreaseByBots = TLConverter.GetDecimal(transport.singleIncreaseByBots);
            // A missing period reads as 0 seconds.
            botPeriodSeconds = transport.botPeriodSeconds.GetValueOrDefault();

            walletId = TLConverterBase.GetBaseGUID(transport.moneyType);

            // The currency code is looked up by wallet id in the per-server session cache, so
            // walletId must be assigned first.
            currencyCode = SessionDataCache.Instance[server].GetWalletCurrencyCode(walletId);

            jackpotType = TLConverter.GetTypesSelector("DYID_JACKPOT_TYPE", server, transport.jackpotType);

            var settings = JackpotSettingsTransportConverter.GetJackpotSettings(transport.settings, server);

            // A null or empty result leaves jackpotSettings null. When there are several, only the
            // first is kept.
            if (settings != null && settings.Length > 0)
                jackpotSettings = settings[0];

            status = TLConverter.GetTypesSelector("DYID_JACKPOT_STATUS", server, transport.status);

            // A null or empty face becomes "General". Any other value goes through PrepareString.
            face = string.IsNullOrEmpty(transport.face) ? "General" : TLConverter.PrepareString(transport.face);
        }

        /// <summary>
        /// Leaves every field at its default: null references and selectors, zero numbers, a false
        /// flag.
        /// </summary>
        protected BLJackpotInfo()
        {
        }

        [CommonCategory]
        [DisplayText("Jackpot type")]
        public TypesSelector JackpotType => jackpotType;

        [CommonCategory]
        [DisplayText("Jackpot name")]
        public string Name => name;

        [CommonCategory]
        [DisplayText("Current jackpot amount")]
        [EditMaskString(EditMaskKeys.MoneyFractions)]
        public Money CurrentAmount => currentAmount;

        public bool Simulated => simulated;

        public Money SimulatedAmount => simulatedAmount;

        [CommonCategory]
        [DisplayText("Status")]
        public TypesSelector Status => status;

        [CommonCategory]
        [DisplayText("Currency")]
        [RowCurrencyColumn]
        public string CurrencyCode => currencyCode;

        [CommonCategory]
        [DisplayText("Face")]
        public string Face => face;

        [CommonCategory]
        [DisplayText("Opening")]
        [EditMaskString(EditMaskKeys.MoneyFractions)]
        public Money? Opening => opening;

        [CommonCategory]
        [DisplayText("Jackpot adjustments")]
        [EditMaskString(EditMaskKeys.MoneyFractions)]
        public Money? JackpotAdjustments => jackpotAdjustments;

        [CommonCategory]
        [DisplayText("Jackpot fees")]
        [EditMaskString(EditMaskKeys.MoneyFractions)]
        public Money? JackpotFees => jackpotFees;

        [CommonCategory]
        [DisplayText("Winnings ")]
        [EditMaskString(EditMaskKeys.MoneyFractions)]
        public Money? Winnings => winnings;

        [CommonCategory]
        [DisplayText("House revenue")]
        [EditMaskString(EditMaskKeys.MoneyFractions)]
        public Money? HouseRevenue => houseRevenue;

        [CommonCategory]
        [DisplayText("Turnover ")]
        [EditMaskString(EditMaskKeys.MoneyFractions)]
        public Money? Turnover => turnover;

        [CommonCategory]
        [DisplayText("Closing ")]
        [EditMaskString(EditMaskKeys.MoneyFractions)]
        public Money? Closing => closing;

        public BLBaseGUID WalletId => walletId;

        public Money InitialAmount => initialAmount;

        public BLGameOwner GameOwner => gameOwner;

        public decimal? SingleIncreaseByBots => singleIncreaseByBots;

        public int BotPeriodSeconds => botPeriodSeconds;

        public Money LowerBoundForBotToHitJackpot => lowerBoundForBotToHitJackpot;

        public Money UpperBoundForBotToHitJackpot => upperBoundForBotToHitJackpot;

        public int Number => number;

        public double Percent => percent;

        public BLAbstractJackpotSettings JackpotSettings => jackpotSettings;
        /// <summary>
        /// Reads the selection of the type selector as a GUID, so it needs jackpotType to be set,
        /// which the transport constructors do.
        /// </summary>
        public BLBaseGUID JackpotTypeId => (BLBaseGUID)jackpotType.Selected;

        public override string GetCaption() => "Jackpot";

        /// <summary>
        /// Property names are plain strings here, so renaming a property means changing its entry
        /// too. Properties not listed, such as Simulated, WalletId and the bot settings, are not
        /// part of this order.
        /// </summary>
        public override string[] GetOrderProperties() => new string[]
        {
            "JackpotType",
            "Face",
            "Name",
            "Status",
            "CurrencyCode",
            "CurrentAmount",
            "Opening",
            "JackpotAdjustments",
            "JackpotFees",
            "Winnings",
            "HouseRevenue",
            "Turnover",
            "Closing"
        };
    }
}
