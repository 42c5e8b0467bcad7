using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.AffiliatePercents {
    /// <summary>
    /// Параметры для метода SET_W_MASTER_PERCENT.
    /// </summary>
    internal class BLSetWMasterPercentArgs : ITransportable<TSetWMasterPercentArgs> {
        /// <summary>
        /// По умолчанию.
        /// </summary>
        private readonly bool forDefault;

        /// <summary>
        /// Для уже существующей связи.
        /// </summary>
        private readonly bool forExistWM;

        /// <summary>
        /// ID.
        /// </summary>
        private readonly BLBaseGUID id;

        /// <summary>
        /// Информация о абсолютных значениях.
        /// </summary>
        private readonly ICollection<BLAffiliateMoneyParameter> moneyParameters;

        /// <summary>
        /// Информация о проценте.
        /// </summary>
        private readonly ICollection<BLAffiliatePercentParameter> percentParameters;

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="forDefault">По умолчанию.</param>
        /// <param name="forExistWM">Для уже существующей связи.</param>
        /// <param name="id">ID.</param>
        /// <param name="moneyParameters">Информация о абсолютном значении.</param>
        /// <param name="percentParameters">Информация о проценте.</param>
        public BLSetWMasterPercentArgs(
            bool forDefault,
            bool forExistWM,
            BLBaseGUID id,
            ICollection<BLAffiliateMoneyParameter> moneyParameters,
            ICollection<BLAffiliatePercentParameter> percentParameters)
        {
            // The flags are not checked against each other here.
            // ChangeAffiliatePercentsActionLogic sets at most one of them and both are false for
            // an individual affiliate. In default mode the id is an empty BLBaseGUID.
            this.forDefault = forDefault;
            this.forExistWM = forExistWM;
            this.id = id;
            this.moneyParameters = moneyParameters;
            this.percentParameters = percentParameters;
        }

        /// <summary>
        /// Создать транспортный объект.
        /// </summary>
        /// <returns></returns>
        public TSetWMasterPercentArgs CreateTransport() {
            // The single id is wrapped into a one-element array. Both parameter collections are
            // converted whole, so they must be set before CreateTransport runs.
            return new TSetWMasterPercentArgs {
                forDefault = forDefault,
                forExistWM = forExistWM,
                ids = TLConverter.PrepareGUIDArray(id),
                moneyParameters = TLConverter
                    .PrepareBizObjectListToTransportArray<TAffiliateMoneyParameter, BLAffiliateMoneyParameter>(
                        moneyParameters),
                percentParameters = TLConverter
                    .PrepareBizObjectListToTransportArray<TAffiliatePercentParameter, BLAffiliatePercentParameter>(
                        percentParameters)
            };
        }
    }
}
