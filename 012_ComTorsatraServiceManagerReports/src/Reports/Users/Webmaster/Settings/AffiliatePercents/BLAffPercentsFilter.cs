using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.AffiliatePercents {
    /// <summary>
    /// Фильтр обрабатывающий информацию о процентах между вэб-мастерами и партнерами.
    /// </summary>
    internal class BLAffPercentsFilter : BLReportBaseFilter, IGUIDListFilter {
        /// <summary>
        /// ID аффилиатов.
        /// </summary>
        private readonly BizLogic.BLGUIDList ids;

        /// <summary>
        /// Проценты по умолчанию.
        /// </summary>
        private readonly bool defaultPercents;

        /// <summary>
        /// Пустой конструктор.
        /// </summary>
        public BLAffPercentsFilter() {
            ids = new BizLogic.BLGUIDList();
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="ids">ID аффилиатов.</param>
        /// <param name="defaultPercents">Проценты по умолчанию.</param>
        public BLAffPercentsFilter(BizLogic.BLGUIDList ids, bool defaultPercents) {
            // The list is stored as given. The Ids setter later edits this same instance.
            this.ids = ids;
            this.defaultPercents = defaultPercents;
        }

        /// <summary>
        /// Получить транспортный объект.
        /// </summary>
        /// <returns></returns>
        public override object GetTransport() {
            // A false defaultPercents flag asks for the individual values of the listed ids, and
            // true asks for defaults. An empty-GUID list is passed when defaults are edited.
            return new TWMasterPercentFilter {
                defaultPercents = defaultPercents,
                ids = TLConverter.PrepareGUIDArray(ids)
            };
        }

        /// <summary>
        /// Идентификаторы объектов.
        /// </summary>
        public BizLogic.BLGUIDList Ids {
            get => ids;

            // The setter empties and refills the list held since construction instead of replacing
            // the reference.
            set {
                ids.Clear();
                ids.Add(value);
            }
        }

        /// <summary>
        /// Массив полей, отображаемых в UI. В соответствии с порядком следования в массиве.
        /// </summary>
        public override string[] GetOrderProperties() {
            // The filter exposes no fields in the UI.
            return new string[] { };
        }
    }
}
