namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.AffiliatePercents {
    /// <summary>
    /// Список процентов по умолчанию для веб-мастеров.
    /// </summary>
    internal class BLDefaultPercentsList : BLAffPercentsList {
        /// <summary>
        /// Возвращает параметры, необходимые для загрузки данного списка.
        /// </summary>
        protected override object[] GetLoadParameters() {
            // The same context ids as the base list, but the flag is true, so defaults are loaded.
            return new object[] {
                new BLAffPercentsFilter(
                        new BizLogic.BLGUIDList(ContextIdObjects), true
                    )
            };
        }
    }
}
