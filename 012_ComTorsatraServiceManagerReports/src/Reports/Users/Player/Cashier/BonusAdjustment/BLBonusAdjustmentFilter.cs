using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Filters;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment
{
    /// <summary>
    /// Фильтр «Account Bonus Adjustment»
    /// </summary>
    [Serializable]
    [Paging]
    [ClassVersion("1.10")]
    internal class BLBonusAdjustmentFilter : PlayerAdjustmentListFilter
    {
        #region Serialization/Deserialization

        /// <summary>
        /// Конструктор для сериализации/десериализации
        /// </summary>
        protected BLBonusAdjustmentFilter()
        {
        }

        /// <summary>
        /// Конструктор клиентской части фильтра
        /// </summary>
        protected BLBonusAdjustmentFilter(IServer server) : base(server)
        {
        }

        /// <summary>
        /// Deserialization constructor; it must stay for stored filters of this class to load.
        /// </summary>
        protected BLBonusAdjustmentFilter(SerializationInfo si, StreamingContext ctx) : base(si, ctx)
        {
        }

        #endregion

        #region Invoke support

        /// <summary>
        /// Получить список свойств, перед которыми надо добавить параметры сортировки
        /// </summary>
        /// <returns> Cписок свойств перед которыми добавляется сортировка по дате и времени </returns>
        public override string[] GetOrderProperties()
        {
            // Order of the filter fields shown after the sort parameters; Player and PlayerShortId
            // come after Wallets and Networks, and Amount last.
            return new[]
                {nameof(ReportPeriodWithTime), nameof(Wallets), nameof(Networks), nameof(Player), nameof(PlayerShortId), nameof(InitiatorFilters), nameof(Amount)};
        }

        #endregion
    }
}
