#if !EXTERNAL
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Captcha
{
    /// <summary>
    ///     Фильтр отчета о срабатывании каптчи у игрока
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.1")]
    internal class BLCaptchaReportForPlayerFilter : BLCaptchaReportFilter, IGUIDListFilter
    {
        [NonSerialized] private BLGUIDList playerIds;

        #region Serialization/Deserialization

        /// <summary>
        ///     Конструктор для сериализации/десериализации
        /// </summary>
        protected BLCaptchaReportForPlayerFilter()
        {
        }

        /// <summary>
        ///     Конструктор фильтра на клиенте
        /// </summary>
        /// <param name="server"> Сервер, из которого получены данные </param>
        protected BLCaptchaReportForPlayerFilter(IServer server) : base(server)
        {
        }

        /// <summary>
        ///     Конструктор фильтра на клиенте
        /// </summary>
        protected BLCaptchaReportForPlayerFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        #endregion

        #region Transport/BL support

        /// <summary>
        ///     Получить содержимое транспортного объекта из фильтра
        /// </summary>
        /// <returns> Транспортный объект </returns>
        public override object GetTransport()
        {
            var transport = (TCaptchaReportFilter) base.GetTransport();
            transport.playerGuids = TLConverter.PrepareGUIDArray(playerIds);
            return transport;
        }

        /// <summary>
        ///     Получить список свойств, перед которыми надо добавить параметры сортировки
        /// </summary>
        /// <returns> Список свойств перед которыми добавляется сортировка по дате и времени </returns>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                nameof(StartDate), nameof(CaptchaResults), nameof(TableName), nameof(GameSessionId), nameof(TournamentName),
                nameof(TournamentId), nameof(Hand)
            };
        }

        /// <summary>
        ///     Id-шники игроков
        /// </summary>
        public BLGUIDList Ids
        {
            get => playerIds;
            set => playerIds = value;
        }

        #endregion
    }
}
#endif
