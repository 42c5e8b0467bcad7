/*
 * Gathers what the promotion editor needs and shows it without blocking. Call fills the
 * PromotionBean step by step: the promotion itself, new or from GET_PROMOTION_FOR_EDIT, then bonus
 * setting data, currencies, dictionaries and user finders, and then the form, whose Save runs the
 * private Save that sends SET_PROMOTION. The promotion's bonus settings are loaded into
 * bonusSettingsBean only after the form is shown. Both beans are created once per instance and
 * reused by every Call on it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Promotions
{
    /// <summary>
    /// Opens the editor of a deposit promotion: a new one, or the one with the given id as loaded
    /// for edit. The promotion is saved with SET_PROMOTION and OnPromotionSave gets the outcome.
    /// </summary>
    internal class PromotionActionLogic
    {
        /// <summary>
        /// Gets the IsLoaded result of SET_PROMOTION, both when the save succeeds and when it
        /// fails.
        /// </summary>
        public Action<bool> OnPromotionSave;

        private readonly BLBaseGUID promotionId;
        /// <summary>
        /// Used only when creating; null falls back to SingleDeposit, and with a promotionId it is
        /// ignored.
        /// </summary>
        private readonly BLBaseGUID promotionType;
        private readonly IServer server;
        private readonly PromotionBean bean = new PromotionBean();
        private readonly BonusSettingsBean bonusSettingsBean = new BonusSettingsBean();
        private PromotionForm form;

        public PromotionActionLogic(IServer server) : this(null, null, server)
        {
        }

        public PromotionActionLogic(BLBaseGUID promotionId, IServer server) : this(promotionId, null, server)
        {
        }

        public PromotionActionLogic(BLBaseGUID promotionId, BLBaseGUID promotionType, IServer server)
        {
            this.promotionId = promotionId;
            this.promotionType = promotionType;
            this.server = server;
        }

        /// <summary>
        /// Async void, so failures are reported here. Nothing opens if the promotion does not load.
        /// </summary>
        public async void Call(Control owner = null, Action onCancel = null)
        {
            try
            {
                BLSessionData sessionData = SessionDataCache.Instance[server];
                var promoTypes = sessionData.Constants.PromoTypes;
                // No id means a new promotion.
                if (promotionId == null)
                {
                    bean.Promotion = new BLPromotion { PromotionType = promotionType ?? promoTypes.SingleDeposit };
                }
                else
                {
                    AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_PROMOTION_FOR_EDIT, server, promotionId, typeof(BLPromotion));
                    if (!result.IsLoaded)
                    {
                        // Returning here shows no form and never calls onCancel, since the
                        // FormClosed handler has not been attached yet.
                        return;
                    }
                    // Takes the first returned object as the promotion.
                    bean.Promotion = result.Objects.Cast<BLPromotion>().First();
                }

                var dataResult = await new BonusSettingDataService(server).LoadBonusSettingsData();
                if (!dataResult.IsLoaded)
                {
                    // Same as above: no form, and onCancel is not called.
                    return;
                }
                bean.BonusSettingsData = dataResult.Value;
                bean.CurrenciesBean = new CurrenciesBean();
                // Awaited, so the currencies are loaded before the form exists.
                await new CurrenciesActionLogic(bean.CurrenciesBean, server).CallAsync();
                bean.CurrencyCodes = sessionData.CurrencyNames.ToDictionary(pair => pair.Key, pair => pair.Value);
                bean.FacesByDomains = sessionData.FaceConfig.GroupedFacesCollection;
                var userTypes = sessionData.Constants.UserTypes;
                bean.FindUsersService = new FindMultiUsersService(new[] { userTypes.Player }, server);
                bean.FindReferrersService = new FindMultiUsersService(new[] { userTypes.Agent, userTypes.Player, userTypes.Webmaster }, server);
                ServerDictionaries dictionaries = AllDictionaries.Instance.GetDictionaries(server);
                bean.PaymentSystems = dictionaries.GetDictionary("SYNTH_PAYMENT_SYSTEMS");
                bean.Sexes = dictionaries.GetDictionary("SYNTH_PLAYER_SEXTYPE");
                bean.TrustedTypes = dictionaries.GetDictionary("SYNTH_TRUSTED_NOT_TRUSTED_ANY");
                bean.PlayerGroups = bean.BonusSettingsData.PlayerGroupNames.ToDictionary(pair => pair.Key, pair => pair.Value.Name);
                bean.PromotionDeferredPayment = sessionData.Constants.PromotionDeferredPayment;
                // True only when the recurrence constants exist and their Month equals the
                // promotion's recurrence; a null PromotionRecurrence gives null, which is not ==
                // true, so false.
                bean.IsMonthRecurrence = sessionData.Constants.PromotionRecurrence?.Month.Equals(bean.Promotion.Recurrence) == true;

                // The three types the editor can choose; each must be a key of DYID_PROMO_TYPE, as
                // names are taken with the indexer.
                var promotionTypes = new[] { promoTypes.SingleDeposit, promoTypes.AccumulativeDeposit, promoTypes.ByApi };
                IDictionary<BLBaseGUID, string> promotionTypeNames = dictionaries.GetDictionary("DYID_PROMO_TYPE");
                // The bonus types of deposit bonuses; the builder drops those whose feature is off.
                var settingTypes = bean.BonusSettingsData.BonusSettingTypes;
                var bonusTypes = new AvailablePromoBonusTypesBuilder(server).FilterPromoBonusTypesByFeatures(new[]
                {
                    settingTypes.FlatAmount, settingTypes.PercentOfDeposit, settingTypes.TicketToSettings, settingTypes.TicketToTournament,
                    settingTypes.UpgradeCpLevel, settingTypes.OfflinePrize, settingTypes.IncludeToGroup, settingTypes.ExcludeFromGroup,
                    settingTypes.RandomPrize
                });
                var bonusSettingsLogic = new SingleBonusSettingsActionLogic(bonusSettingsBean, bonusTypes, server);

                // Set by the form's Save and read on close. Example: a save that fails leaves it
                // false, so closing afterwards still calls onCancel; after a successful save it is
                // true and onCancel is skipped.
                bool saved = false;
                form = new PromotionForm(bean, bonusSettingsBean,
                    promotionTypes.ToDictionary(type => type, type => promotionTypeNames[type]), sessionData.Options.DefaultLanguageCode, promotionId == null)
                {
                    Save = async () =>
                    {
                        saved = await Save();
                        return saved;
                    }
                };
                form.FormClosed += (sender, e) =>
                {
                    if (!saved)
                    {
                        onCancel?.Invoke();
                    }
                };
                // Show does not block, so Call goes on to load the bonus settings while the form
                // is open.
                form.Show(owner);
                // Fills bonusSettingsBean with the promotion's own bonuses.
                await bonusSettingsLogic.CallAsync(bean.Promotion.BonusesSettings);
            }
            catch (Exception e)
            {
                MessageHelper.ProcessError(e);
            }
        }

        /// <summary>
        /// OnPromotionSave and the form get the same IsLoaded value.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> Save()
        {
            AsyncCallEventArgs result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.SET_PROMOTION, server, bean.Promotion);
            OnPromotionSave?.Invoke(result.IsLoaded);
            return result.IsLoaded;
        }
    }
}
