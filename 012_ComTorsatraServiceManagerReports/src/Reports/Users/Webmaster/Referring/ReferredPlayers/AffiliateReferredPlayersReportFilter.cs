using System;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Referring.ReferredPlayers {
    /// <summary>
    /// Фильтр для загрузки списка отчета по рефералам веб-мастера.
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.0")]
    internal class AffiliateReferredPlayersReportFilter : Users.Common.Referring.ReferredPlayersReportFilter {
        /// <summary>
        /// Пустой конструктор для сериализации.
        /// </summary>
        public AffiliateReferredPlayersReportFilter() {
        }

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="server">Сервер на котором выполняется обработка фильтра.</param>
        public AffiliateReferredPlayersReportFilter(BizLogic.IServer server)
            : base(server) {
        }

        /// <summary>
        /// Вторичный конструктор.
        /// </summary>
        /// <param name="si"></param>
        /// <param name="ctx"></param>
        public AffiliateReferredPlayersReportFilter(
            System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx)
            : base(si, ctx) {
        }

        /// <summary>
        /// Получить транспортный объект.
        /// </summary>
        /// <returns></returns>
        public override object GetTransport() {
            // The affiliate revenue transport type is what sets this filter apart from the base
            // one. InitFilter fills it with the shared criteria, so the transport must exist
            // before that call.
            var transport = new TransportLayer.TAffiliateRevenueFromPlayersFilter();
            InitFilter(transport);
            return transport;
        }
    }
}
