using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.AffiliatePercents {
    /// <summary>
    /// Информация о проценте/абсолютном значении для аффилиата.
    /// </summary>
    [ClassVersion("1.11")]
    internal class BLAffPercents : Users.Common.Referring.BLBaseRevenuePercents {
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="transport">Транспортный объект, хранящий информацию об объекте.</param>
        /// <param name="server">Сервер.</param>
        protected BLAffPercents(TransportLayer.TAffiliateMoneyParameter transport, BizLogic.IServer server)
            : base(transport, server) {
            // For the money variant, Percent holds the absolute amount, not a percentage. The
            // wallet's currency code is appended to Parameter, so a parameter P becomes "P,
            // <code>". A row with an empty wallet is labelled UNKNOWN_CURRENCY.
            var value = TLConverter.GetMoney(transport.amount, false);
            Percent = value.Value;
            var currency = !value.Wallet.IsEmpty ? SessionData.GetWalletCurrencyCode(value.Wallet) : "UNKNOWN_CURRENCY";
            Parameter = Parameter + ", " + currency;
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="transport">Транспортный объект, хранящий информацию об объекте.</param>
        /// <param name="server">Сервер.</param>
        protected BLAffPercents(TransportLayer.TAffiliatePercentParameter transport, BizLogic.IServer server)
            : base(transport, server) {
            // For the percent variant, ", %" is appended, so the Parameter suffix tells which kind
            // of number the Value column holds.
            Percent = TLConverter.GetDecimal(transport.percent);
            Parameter += ", %";
        }

        /// <summary>
        /// Программа вознаграждений.
        /// </summary>
        [CommonCategory]
        [DisplayText("Revenue program")]
        public string RevenueProgram => ProgramName;

        /// <summary>
        /// Значение.
        /// </summary>
        [CommonCategory]
        [DisplayText("Value")]
        public decimal Percent { get; }

        /// <summary>
        /// Массив полей, отображаемых в UI. В соответсвии с порядком следования в массиве.
        /// </summary>
        /// <returns></returns>
        public override string[] GetOrderProperties() {
            return new[]
                       {
                           nameof(RevenueProgram),
                           nameof(Parameter),
                           nameof(Percent),
                           nameof(ChangeDate)
                       };
        }

        /// <summary>
        /// Пустой конструктор для сериализации.
        /// </summary>
        protected BLAffPercents() {
        }
    }
}
