/*
 * Connects one PromotionSettingBean to one server promotion setting. The constructor prepares the
 * bean's expiration bean and a BonusSettingsActionLogic for each of the referred and referrer
 * bonus settings. Call binds a promotion and gives the expiration bean the types of the promotions
 * before it. LoadingCompleted copies the promotion into the bean once shared bonus data has loaded
 * and then refreshes the GUI, and Save copies the bean back into the same promotion object. Call
 * must run before LoadingCompleted and Save, since both read the stored promotion.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using IServer = Com.Torsatra.ServiceManager.BizLogic.IServer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings
{
    internal class PromotionSettingsActionLogic
    {
        private readonly IServer server;
        private BLBaseP2PPromotionSetting promotionSetting;
        private readonly BonusSettingsActionLogic referredActionLogic;
        private readonly BonusSettingsActionLogic referrerActionLogic;
        private readonly PromotionSettingBean bean;

        public PromotionSettingsActionLogic(
            PromotionSettingBean bean,
            IReadOnlyList<BLBaseGUID> promoBonusTypes,
            IServer server)
        {
            this.bean = bean;
            this.server = server;
            // Only PeriodTypes is set here; the per-promotion fields are filled later by Call.
            bean.PromotionExpirationBean = new PromotionExpirationBean
            {
                PeriodTypes = AllDictionaries.Instance
                    .GetDictionary("DYID_PROMO_P2P_EXPIRATION_PERIOD_TYPE", server)
            };
            // Uses the bonus settings beans already on the bean, so they must be assigned before
            // construction.
            referredActionLogic = new BonusSettingsActionLogic(
                bean.ReferredBonusesSettings,
                promoBonusTypes,
                server);
            referrerActionLogic = new BonusSettingsActionLogic(
                bean.ReferrerBonusesSettings,
                promoBonusTypes,
                server);
        }

        public void Call(
            BLBaseP2PPromotionSetting promotionSetting,
            IList<BLBaseGUID> previousPromotionTypes)
        {
            this.promotionSetting = promotionSetting;
            bean.Type = promotionSetting.PromoType;
            bean.PromotionExpirationBean.PromotionSettingTypes = AllDictionaries.Instance
                .GetDictionary("DYID_PROMO_TYPE", server);
            // A fresh list is built so that later additions the caller makes to
            // previousPromotionTypes do not reach this bean.
            bean.PromotionExpirationBean.PreviousPromotionTypes =
                new List<BLBaseGUID>();
            foreach (var item in previousPromotionTypes)
            {
                bean.PromotionExpirationBean.PreviousPromotionTypes.Add(item);
            }

            bean.PromotionExpirationBean.PromotionType = bean.Type;
            bean.PromotionExpirationBean.P2PExpirationDateReferenceType =
                SessionDataCache.Instance[server]
                    .Constants.P2PExpirationDateReferenceType;
        }

        /// <summary>
        /// Clears both bonus settings action logics before a promotion is rebound by Call.
        /// </summary>
        public void Clear()
        {
            referredActionLogic.Clear();
            referrerActionLogic.Clear();
        }

        public void LoadingCompleted(
            bool isLoaded,
            BonusSettingsData bonusSettingsData)
        {
            if (isLoaded)
            {
                // Both sides share the one BonusSettingsData instance that was loaded.
                bean.ReferredBonusesSettings.BonusSettingsData = bonusSettingsData;
                bean.ReferrerBonusesSettings.BonusSettingsData = bonusSettingsData;

                bean.NeedAdministratorsApproval = promotionSetting.AdministratorApprovalNeeded;
                bean.PromotionExpirationBean.Settings = promotionSetting.ExpirationSettings;
                // A null side leaves the bean's existing bonus settings as they are.
                if (promotionSetting.ReferredBonusesSettings != null)
                {
                    bean.ReferredBonusesSettings
                        .SetBonusSettings(promotionSetting.ReferredBonusesSettings);
                }

                if (promotionSetting.ReferrerBonusesSettings != null)
                {
                    bean.ReferrerBonusesSettings
                        .SetBonusSettings(promotionSetting.ReferrerBonusesSettings);
                }


                BLPromoTypes promoTypes = GetPromoTypes();
                // Accumulative deposit promotions need exchange rates. The deposit sum is copied,
                // a new CurrenciesBean is loaded, and the method returns early, so the GUI refresh
                // happens in ExchangeRatesLoaded after the rates arrive instead of here.
                if (promotionSetting.PromoType.Equals(promoTypes.P2PAccumulativeDeposit))
                {
                    bean.DepositSum = ((BLP2PAccumulativeDepositPromotionSetting)promotionSetting).DepositSum;
                    bean.BonusDepositLimitsBean = new CurrenciesBean();
                    var actionLogic = new CurrenciesActionLogic(bean.BonusDepositLimitsBean, server)
                    {
                        ExchangeRatesLoaded = ExchangeRatesLoaded
                    };
                    actionLogic.Call();
                    return;
                }
                else if (promotionSetting.PromoType.Equals(promoTypes.P2PEarnedCp))
                {
                    // The cast relies on the promo type check above matching the concrete setting
                    // class.
                    bean.CompPointsAmount = ((BLP2PEarnedCpPromotionSetting)promotionSetting).CpAmount;
                }
            }

            // Reached for every type except accumulative deposit, and also when isLoaded is false,
            // with nothing copied into the bean.
            UpdateGUI(isLoaded);
        }

        private BLPromoTypes GetPromoTypes()
        {
            return SessionDataCache.Instance[server].Constants.PromoTypes;
        }

        private void ExchangeRatesLoaded(bool isLoaded)
        {
            UpdateGUI(isLoaded);
        }

        private void UpdateGUI(bool isLoaded)
        {
            // Runs the bean's callback, if any, before passing the load result to both bonus
            // settings beans.
            if (bean.UpdateGUIAfterLoading != null)
            {
                bean.UpdateGUIAfterLoading(isLoaded);
            }

            bean.ReferredBonusesSettings.OnLoad(isLoaded);
            bean.ReferrerBonusesSettings.OnLoad(isLoaded);
        }

        public BLBaseP2PPromotionSetting PromotionSetting
        {
            get
            {
                return promotionSetting;
            }
        }

        public void Save()
        {
            BLPromoTypes promoTypes = GetPromoTypes();
            // Only the field for the promotion's own type is written back; the shared fields below
            // are written for every type.
            if (promotionSetting.PromoType.Equals(promoTypes.P2PAccumulativeDeposit))
            {
                ((BLP2PAccumulativeDepositPromotionSetting)promotionSetting).DepositSum = bean.DepositSum;
            }
            else if (promotionSetting.PromoType.Equals(promoTypes.P2PEarnedCp))
            {
                ((BLP2PEarnedCpPromotionSetting)promotionSetting).CpAmount =
                    bean.CompPointsAmount;
            }

            promotionSetting.AdministratorApprovalNeeded =
                bean.NeedAdministratorsApproval;
            // Takes whatever Settings the expiration bean holds, which is null when the expiration
            // rule was switched off.
            promotionSetting.ExpirationSettings = bean.PromotionExpirationBean.Settings;
            promotionSetting.ReferredBonusesSettings =
                bean.ReferredBonusesSettings.BonusSettings;
            promotionSetting.ReferrerBonusesSettings =
                bean.ReferrerBonusesSettings.BonusSettings;
        }
    }
}
