using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.AffiliatePercents {
    /// <summary>
    /// Список процентов для веб-мастеров.
    /// </summary>
    internal class BLAffPercentsList : BLViewListBase {
        /// <summary>
        /// Возвращает параметры, необходимые для загрузки данного списка.
        /// </summary>
        protected override object[] GetLoadParameters() {
            // Individual values for the affiliates in context, with the default flag false.
            return new object[] {
                new BLAffPercentsFilter(
                        new BizLogic.BLGUIDList(ContextIdObjects), false
                )
            };
        }
    }
}
