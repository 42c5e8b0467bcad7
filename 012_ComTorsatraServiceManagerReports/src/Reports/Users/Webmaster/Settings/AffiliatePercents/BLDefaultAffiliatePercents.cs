using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.AffiliatePercents {
    /// <summary>
    /// Информация о проценте / абсолютном значении для аффилиата.
    /// </summary>
    [ClassVersion("1.6")]
    internal class BLDefaultAffiliatePercents : BLAffPercents {
        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="transport">Транспортный объект, хранящий информацию об объекте.</param>
        /// <param name="server">Сервер.</param>
        protected BLDefaultAffiliatePercents(TransportLayer.TAffiliateMoneyParameter transport, BizLogic.IServer server)
            : base(transport, server) {
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="transport">Транспортный объект, хранящий информацию об объекте.</param>
        /// <param name="server">Сервер.</param>
        protected BLDefaultAffiliatePercents(TransportLayer.TAffiliatePercentParameter transport, BizLogic.IServer server)
            : base(
                  transport, server) {
        }

        /// <summary>
        /// Массив полей, отображаемых в UI. В соответсвии с порядком следования в массиве.
        /// </summary>
        /// <returns></returns>
        public override string[] GetOrderProperties() {
            // The same columns in the same order as BLAffPercents. Changing only the base override
            // leaves default rows unchanged.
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
        protected BLDefaultAffiliatePercents() {
        }
    }
}
