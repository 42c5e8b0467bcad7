/*
 * Opens the add, edit and view dialogs for promotion bonuses through PromoRewardsActionLogic,
 * passing each dialog the list of allowed bonus types. That list starts empty. It is replaced by a
 * list already filtered by server features whenever SetAvailablePromoBonusTypes runs, including
 * from the second constructor.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    /// <summary>
    /// Сервис действий над бонусами рассылок.
    /// </summary>
    internal class BonusService
    {
        private readonly IServer server;
        private IReadOnlyList<BLBaseGUID> availablePromoBonusTypes;

        /// <summary>
        /// Создает экземпляр <see cref="BonusService"/>.
        /// </summary>
        public BonusService(IServer server)
        {
            this.server = server;
            // Stays empty until it is set, so with the single-argument constructor alone the
            // dialogs receive no allowed types.
            availablePromoBonusTypes = new List<BLBaseGUID>();
        }

        /// <summary>
        /// Создает экземпляр <see cref="BonusService"/>.
        /// </summary>
        public BonusService(IServer server, IReadOnlyList<BLBaseGUID> availablePromoBonusTypes) : this(server)
        {
            SetAvailablePromoBonusTypes(availablePromoBonusTypes);
        }


        /// <summary>
        /// Добавляет бонус.
        /// </summary>
        /// <returns> Добавленный бонус. </returns>
        public BLBaseBonusSetting Add(BonusSettingsData bonusSettingsData, Control parentControl)
        {
            // Stays null unless the logic invokes the Save callback, so a dialog that ends without
            // saving returns null.
            BLBaseBonusSetting added = null;

            new PromoRewardsActionLogic(bonusSettingsData, availablePromoBonusTypes, server)
            {
                Save = setting => { added = setting; }
            }.Call(parentControl);
            return added;
        }

        /// <summary>
        /// Редактирует бонус.
        /// </summary>
        /// <returns> Отредактированный бонус. </returns>
        public BLBaseBonusSetting Edit(BLBaseBonusSetting bonusSetting, BonusSettingsData bonusSettingsData,
            Control parentControl)
        {
            // The callback overwrites the parameter, so the caller gets the saved setting, or the
            // one it passed in if Save was never invoked.
            new PromoRewardsActionLogic(bonusSetting, bonusSettingsData, availablePromoBonusTypes, server,
                    OperationType.Edit)
                {Save = setting => { bonusSetting = setting; }}.Call(parentControl);

            return bonusSetting;
        }

        /// <summary>
        /// Просматривает бонус.
        /// </summary>
        public void View(BLBaseBonusSetting bonusSetting, BonusSettingsData bonusSettingsData, Control parentControl)
        {
            // No Save callback is set, so viewing never hands back a setting.
            var viewLogic = new PromoRewardsActionLogic(bonusSetting,
                bonusSettingsData,
                availablePromoBonusTypes,
                server,
                OperationType.View);
            viewLogic.Call(parentControl);
        }

        public void SetAvailablePromoBonusTypes(IReadOnlyList<BLBaseGUID> availablePromoBonusTypes)
        {
            // The given list is filtered through AvailablePromoBonusTypesBuilder, so types whose
            // features are off, or that the builder's table lacks, are never offered.
            this.availablePromoBonusTypes = new AvailablePromoBonusTypesBuilder(server)
                .FilterPromoBonusTypesByFeatures(availablePromoBonusTypes);
        }
    }
}
