/*
 * Connects a BonusSettingsBean to the promotion bonus dialogs. The constructor stores delegates in
 * the bean, so the UI can ask to add, edit or view a setting. Each request creates a
 * PromoRewardsActionLogic with the current list of allowed types and shows it. Saved settings come
 * back through callbacks that raise the bean's BonusSettingAdded or BonusSettingEdited. The
 * container variants also write the saved setting into the given container first.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    internal class BonusSettingsActionLogic
    {
        private readonly BonusSettingsBean bean;
        private readonly IServer server;
        /// <summary>
        /// Null if only the two-argument constructor ran and SetAvailablePromoBonusTypes has not
        /// been called yet. Each dialog receives whatever value is current when it opens.
        /// </summary>
        private IReadOnlyList<BLBaseGUID> availablePromoBonusTypes;

        /// <summary>
        /// Binds this object's handlers into the bean's delegates and fills BonusSettingTypes from
        /// the session cache for this server. The bean then relies on these delegates for every
        /// add, edit and view action.
        /// </summary>
        public BonusSettingsActionLogic(BonusSettingsBean bean, IServer server)
        {
            this.server = server;
            this.bean = bean;
            this.bean.Add = Add;
            this.bean.Edit = (bonusSetting, parentControl) => Edit(bonusSetting, parentControl);
            this.bean.View = (bonusSetting, parentControl) => View(bonusSetting, parentControl);
            this.bean.AddBonus = AddBonus;
            this.bean.EditBonus = EditBonus;
            bean.BonusSettingTypes = SessionDataCache.Instance[server].Constants.BonusSettingTypes;
        }

        public BonusSettingsActionLogic(BonusSettingsBean bean, IReadOnlyList<BLBaseGUID> availablePromoBonusTypes, IServer server) : this(bean, server)
        {
            this.availablePromoBonusTypes = availablePromoBonusTypes;
        }

        /// <summary>
        /// Stores the new list for later dialogs and tells the bean to show it, if the bean has
        /// subscribed.
        /// </summary>
        public void SetAvailablePromoBonusTypes(IReadOnlyList<BLBaseGUID> availablePromoBonusTypes)
        {
            this.availablePromoBonusTypes = availablePromoBonusTypes;
            bean.ShowAvailableSettings?.Invoke(availablePromoBonusTypes);
        }

        public void Clear()
        {
            bean.Clear?.Invoke();
        }

        /// <summary>
        /// Opens a create dialog shown from parentControl. A saved setting is passed only to
        /// BonusSettingAdded.
        /// </summary>
        private void Add(Control parentControl)
        {
            new PromoRewardsActionLogic(bean.BonusSettingsData, availablePromoBonusTypes, server)
            {
                Save = bonusSetting =>
                {
                    bean.BonusSettingAdded?.Invoke(bonusSetting);
                }
            }.Call(parentControl);
        }

        private void Edit(BLBaseBonusSetting bonusSetting, Control parentControl)
        {
            new PromoRewardsActionLogic(bonusSetting, bean.BonusSettingsData, availablePromoBonusTypes, server,
                OperationType.Edit)
            {
                Save = setting =>
                {
                    bean.BonusSettingEdited?.Invoke(setting);
                }
            }.Call(parentControl);
        }

        /// <summary>
        /// View has no Save callback, so nothing is passed back to the bean.
        /// </summary>
        private void View(BLBaseBonusSetting bonusSetting, Control parentControl)
        {
            var promoRewardsActionLogic = new PromoRewardsActionLogic(bonusSetting, bean.BonusSettingsData,
                availablePromoBonusTypes, server, OperationType.View);
            promoRewardsActionLogic.Call(parentControl);
        }

        /// <summary>
        /// The container receives the saved setting before the event fires, so handlers of
        /// BonusSettingAdded already see it in place. The dialog is shown with no parent control.
        /// </summary>
        private void AddBonus(IBonusSettingContainer container)
        {
            new PromoRewardsActionLogic(bean.BonusSettingsData, availablePromoBonusTypes, server)
            {
                Save = setting =>
                {
                    container.BonusSetting = setting;
                    bean.BonusSettingAdded?.Invoke(setting);
                }
            }.Call(null);
        }

        /// <summary>
        /// Opens the container's current setting for editing and replaces it with the saved result
        /// before BonusSettingEdited fires.
        /// </summary>
        private void EditBonus(IBonusSettingContainer container)
        {
            new PromoRewardsActionLogic(container.BonusSetting, bean.BonusSettingsData, availablePromoBonusTypes, server,
                OperationType.Edit)
            {
                Save = setting =>
                {
                    container.BonusSetting = setting;
                    bean.BonusSettingEdited?.Invoke(setting);
                }
            }.Call(null);
        }

        /// <summary>
        /// A null list leaves the bean's current settings unchanged.
        /// </summary>
        public void Init(IReadOnlyList<BLBaseBonusSetting> bonusSettings)
        {
            if (bonusSettings != null)
            {
                bean.SetBonusSettings(bonusSettings);
            }
        }
    }
}
