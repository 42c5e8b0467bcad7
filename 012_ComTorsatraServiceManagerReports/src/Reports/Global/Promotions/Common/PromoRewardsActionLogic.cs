/*
 * Builds the data behind the promotion reward dialog and shows it. Call gets a PromoRewardsBean
 * from CreateBean, which fixes the list of offered bonus types and then builds one editor bean per
 * type through CreateSettingBean and its helpers for amount, percent of deposit, player group and
 * random prize editors. CreateBean sets offeredTypes before any editor bean is built, which
 * matters because CreateRandomPrizeBean reads it. The bean's own Save reads this class's Save
 * field when the dialog saves, so the field can be set any time before then.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Currencies;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.WalletPocket;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Setting;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Search.Tournament;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.BaseAmount;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.FlatAmount;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.OfflinePrize;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PartOfLbp;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PercentOfDeposit;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PlayerGroup;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.PrizePool;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.RandomPrize.Template;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Ticket;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.UpgradeCompPointsLevel;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Groups.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    /// <summary>
    /// Opens the dialog of one promotion reward: a new one (Create), or the given one for Edit or
    /// View. Every available bonus type gets its own editor bean, the edited setting in the bean of
    /// its type and a new setting in the others; the chosen setting goes back through Save.
    /// </summary>
    internal class PromoRewardsActionLogic
    {
        /// <summary>
        /// Gets the setting chosen in the dialog; may stay null, since the bean forwards to it with
        /// a null check.
        /// </summary>
        public Action<BLBaseBonusSetting> Save;

        /// <summary>
        /// Null in create mode, as the three-argument constructor passes.
        /// </summary>
        private readonly BLBaseBonusSetting bonusSetting;
        private readonly BonusSettingsData bonusSettingsData;
        /// <summary>
        /// Null makes CreateBean take every type of the bonus setting type dictionary and keep
        /// those whose feature is on.
        /// </summary>
        private readonly IReadOnlyList<BLBaseGUID> availablePromoBonusTypes;
        private readonly IServer server;
        private readonly OperationType operationType;
        /// <summary>
        /// The offered types without an edited type added; set in CreateBean and used as the option
        /// types of a random prize.
        /// </summary>
        private IReadOnlyList<BLBaseGUID> offeredTypes;

        /// <summary>
        /// Create mode: no edited setting, so the first type is preselected and every editor bean
        /// gets a new setting.
        /// </summary>
        public PromoRewardsActionLogic(BonusSettingsData bonusSettingsData, IReadOnlyList<BLBaseGUID> availablePromoBonusTypes, IServer server)
            : this(null, bonusSettingsData, availablePromoBonusTypes, server, OperationType.Create)
        {
        }

        public PromoRewardsActionLogic(BLBaseBonusSetting bonusSetting, BonusSettingsData bonusSettingsData,
            IReadOnlyList<BLBaseGUID> availablePromoBonusTypes, IServer server, OperationType operationType)
        {
            this.bonusSetting = bonusSetting;
            this.bonusSettingsData = bonusSettingsData;
            this.availablePromoBonusTypes = availablePromoBonusTypes;
            this.server = server;
            this.operationType = operationType;
        }

        /// <summary>
        /// Shows the dialog modally over parentControl, so Save has run when this returns.
        /// </summary>
        public void Call(Control parentControl)
        {
            // The bean, with every editor bean, is complete before the form is constructed.
            var form = new BonusSettingForm(CreateBean(), new RandomPrizeTemplateRepository(server));
            form.ShowDialog(parentControl);
        }

        private PromoRewardsBean CreateBean()
        {
            BLSessionData sessionData = SessionDataCache.Instance[server];
            FeatureManager featureManager = FeatureManager.Instance;
            // Every type in the final list, the edited type and any caller-supplied type included,
            // must be a key here, since names are taken with the indexer below.
            IDictionary<BLBaseGUID, string> typeNames = AllDictionaries.Instance.GetDictionary(DictionariesEnum.DYID_BONUS_SETTING_TYPE, server);
            // No list offers every type the dialog edits whose feature is on. An edited setting
            // keeps its type even when that type is no longer offered.
            offeredTypes = availablePromoBonusTypes ?? new AvailablePromoBonusTypesBuilder(server).FilterPromoBonusTypesByFeatures(typeNames.Keys.ToList());
            // ToList makes a new list, so adding the edited type here leaves offeredTypes, and
            // with it the random prize options, unchanged.
            var types = offeredTypes.ToList();
            // Example: offered {FlatAmount, RandomPrize} while editing a PercentOfDeposit setting
            // gives types {FlatAmount, RandomPrize, PercentOfDeposit}, and PercentOfDeposit is
            // preselected.
            if (bonusSetting != null && !types.Contains(bonusSetting.BonusType))
            {
                types.Add(bonusSetting.BonusType);
            }

            // In create mode the first type is preselected, so the type list must not be empty
            // there. Exactly one points wallet type must exist for Single, and DefaultWalletId
            // must be among the general wallet ids, because CreatePercentOfDepositBean looks it up
            // in WalletCurrencyCode.
            var bean = new PromoRewardsBean
            {
                Save = setting => Save?.Invoke(setting),
                AvailableBonusSettingTypes = types.ToDictionary(type => type, type => typeNames[type]),
                OperationType = operationType,
                BonusSettingTypes = bonusSettingsData.BonusSettingTypes,
                SelectedPromoBonusType = bonusSetting?.BonusType ?? types.First(),
                LockedBonusesFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.LOCKED_BONUSES), server),
                GameBonusFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.GAME_BONUS), server),
                GameBonusRecoveringFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.GAME_BONUS_RECOVERING), server),
                CasinoGamesFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.CASINO_GAMES), server),
                RingGamesBaseFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.RING_GAMES_BASE), server),
                CompPointsFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.COMP_POINTS), server),
                MultiWalletsFeatureEnabled = featureManager.HasFeature(new Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS), server),
                PromoWalletPocketTypes = bonusSettingsData.PromoWalletPocketTypes,
                Languages = sessionData.Languages.ToDictionary(language => language.Code),
                LocalizedTextComparer = bonusSettingsData.LocalizedTextComparer,
                FormatProvider = bonusSettingsData.FormatProvider,
                CompPointsWalletId = sessionData.GetWalletTypes(WalletAttribute.Points).Single().Key,
                DefaultWalletId = sessionData.Options.DefaultWalletId,
                WalletCurrencyCode = sessionData.GetWalletTypes(WalletAttributes.General).ToDictionary(pair => pair.Key, pair => pair.Value.ShortName),
                IsContestFinalPrize = bonusSettingsData.IsContestFinalPrize,
                WebDocPageUrl = new WebDocPageUrl(server.Url)
            };
            // Assigned after the initializer because CreateSettingBean reads
            // GameBonusFeatureEnabled, WalletCurrencyCode and DefaultWalletId from this bean. The
            // types are distinct here, as the edited type is added only when missing.
            bean.BonusLockSettingsBeans = types.ToDictionary(type => type, type => CreateSettingBean(type, bean));
            return bean;
        }

        /// <summary>
        /// The editor bean of one bonus type, holding a copy of the edited setting when it is of
        /// that type, else a new setting.
        /// </summary>
        private BaseBonusSettingBean CreateSettingBean(BLBaseGUID type, PromoRewardsBean promoRewardsBean)
        {
            // The ids each branch compares against; the first matching branch picks both the
            // editor bean and the new setting.
            var types = bonusSettingsData.BonusSettingTypes;
            BaseBonusSettingBean bean;
            BLBaseBonusSetting newSetting;
            // FlatAmount and the three branches after it share the base amount editor and differ
            // only in the setting class.
            if (type.Equals(types.FlatAmount))
            {
                bean = CreateBaseAmountBean();
                newSetting = new BLFlatAmountBonusSetting(type);
            }
            else if (type.Equals(types.FlatAmountProportionalToLbp))
            {
                bean = CreateBaseAmountBean();
                newSetting = new BLPartOfLbpBonusSetting(type);
            }
            else if (type.Equals(types.PrizePoolProportionalToLbp))
            {
                bean = CreateBaseAmountBean();
                newSetting = new BLPrizePoolProportionalToLbpBonusSetting(type);
            }
            else if (type.Equals(types.PrizePoolEqually))
            {
                bean = CreateBaseAmountBean();
                newSetting = new BLPrizePoolEquallyBonusSetting(type);
            }
            else if (type.Equals(types.PercentOfDeposit))
            {
                // Unlike the other branches, this setting is built from the server instead of the
                // type id.
                bean = CreatePercentOfDepositBean(promoRewardsBean);
                newSetting = new BLPercentOfDepositBonusSetting(server);
            }
            else if (type.Equals(types.TicketToSettings))
            {
                bean = new SettingTicketBonusSettingBean { FindTournamentService = new FindTournamentSettingServiceFactory(server).Create() };
                newSetting = new BLTicketBonusSetting(type);
            }
            else if (type.Equals(types.TicketToTournament))
            {
                bean = new SpecificTicketBonusSettingBean { FindTournamentService = new FindTournamentServiceFactory(server).Create() };
                newSetting = new BLSpecificTicketBonusSetting(type);
            }
            else if (type.Equals(types.UpgradeCpLevel))
            {
                bean = new UpgradeCpLevelBonusSettingBean
                {
                    CompPointLevels = bonusSettingsData.CompPointLevels.ToDictionary(pair => pair.Key, pair => pair.Value.Name)
                };
                newSetting = new BLUpgradeCpLevelBonusSetting(type);
            }
            else if (type.Equals(types.OfflinePrize))
            {
                bean = new OfflinePrizeBonusSettingBean();
                newSetting = new BLOfflinePrizeBonusSetting(type);
            }
            else if (type.Equals(types.IncludeToGroup) || type.Equals(types.ExcludeFromGroup))
            {
                // Include and exclude share one editor; a second check picks the setting class.
                bean = CreatePlayerGroupBean();
                newSetting = type.Equals(types.IncludeToGroup)
                    ? (BLBaseBonusSetting)new BLIncludeToGroupBonusSetting(type)
                    : new BLExcludeFromGroupBonusSetting(type);
            }
            else if (type.Equals(types.RandomPrize))
            {
                bean = CreateRandomPrizeBean();
                newSetting = new BLRandomPrizeBonusSetting(type);
            }
            else
            {
                // A type with no branch stops CreateBean for the whole dialog, whether it was
                // offered or is the edited one.
                throw new TorsatraException("Unsupported bonus setting type: " + type);
            }

            // Only the bean whose type equals the edited setting's type gets that setting, through
            // Clone; every other bean, and every bean in create mode, gets the new setting built
            // above.
            bean.BonusSetting = bonusSetting != null && bonusSetting.BonusType.Equals(type) ? bonusSetting.Clone() : newSetting;
            bean.ExpirationPeriodUnits = bonusSettingsData.ExpirationPeriodUnits;
            // With the game bonus feature off, GamesAccesRuleViewModel is never set on any bean.
            if (promoRewardsBean.GameBonusFeatureEnabled)
            {
                BLBaseGUID gamesFilterArea = SessionDataCache.Instance[server].Constants.UserAccessAreas.GameBonusGamesFilter;
                var navigationService = new OtherAccessRuleNavigationService(server, new[] { gamesFilterArea }, gamesFilterArea);
                bean.GamesAccesRuleViewModel = new AccessRuleSingleSelectionViewModel(navigationService)
                {
                    AllowNullItem = true,
                    Items = bonusSettingsData.AccessRuleItems
                };
            }
            return bean;
        }

        /// <summary>
        /// Each call creates its own WalletPockets, so each of the four amount types has its own
        /// pocket list.
        /// </summary>
        private BaseAmountBonusSettingBean CreateBaseAmountBean()
        {
            return new BaseAmountBonusSettingBean
            {
                WalletPockets = new WalletPockets(bonusSettingsData.PromoWalletPocketTypeNames, server).GetWalletPockets()
            };
        }

        /// <summary>
        /// Exchange rates are loaded when the type is chosen, and only when the max bonus is given
        /// per currency.
        /// </summary>
        private PercentOfDepositBonusSettingBean CreatePercentOfDepositBean(PromoRewardsBean promoRewardsBean)
        {
            // Follows the dialog's operation type.
            var currenciesBean = new CurrenciesBean { OperationType = operationType };
            CurrencyCode maxBonusCurrencyCode = bonusSettingsData.DepositMaxBonusCurrencyCode;
            var bean = new PercentOfDepositBonusSettingBean
            {
                DefaultCurrency = promoRewardsBean.WalletCurrencyCode[promoRewardsBean.DefaultWalletId],
                PromoWalletPocketTypes = bonusSettingsData.PromoWalletPocketTypeNames,
                CurrenciesBean = currenciesBean,
                DepositMaxBonusAmountEnabled = bonusSettingsData.DepositMaxBonusAmountEnabled,
                DepositMaxBonusCurrencyCode = maxBonusCurrencyCode,
                DepositMaxBonusCurrency = maxBonusCurrencyCode == null ? null : SessionDataCache.Instance[server].CurrencyNames[maxBonusCurrencyCode]
            };
            // Nothing loads here: the editor calls LoadExchangeRates, and the loaded flag comes
            // back through the bean's ExchangeRatesLoaded, read when it fires, so the editor may
            // set it after this returns.
            var currenciesActionLogic = new CurrenciesActionLogic(currenciesBean, server)
            {
                ExchangeRatesLoaded = isLoaded => bean.ExchangeRatesLoaded?.Invoke(isLoaded)
            };
            bean.LoadExchangeRates = currenciesActionLogic.Call;
            return bean;
        }

        private PlayerGroupBonusSettingBean CreatePlayerGroupBean()
        {
            // One repository serves every load made through this bean.
            var repository = new PlayerGroupsRepository(server);
            return new PlayerGroupBonusSettingBean
            {
                PlayerGroupNames = bonusSettingsData.PlayerGroupNames,
                LoadPlayerGroupActions = async (groupId, onInclusion, loaded) =>
                {
                    // Errors go to MessageHelper instead of leaving the lambda; loaded runs only
                    // when IsLoaded is true, so a failed load leaves the editor's callback
                    // uncalled.
                    try
                    {
                        var result = await repository.GetPlayerGroupActions(groupId, onInclusion);
                        if (result.IsLoaded)
                        {
                            loaded(result.Objects);
                        }
                    }
                    catch (Exception e)
                    {
                        MessageHelper.ProcessError(e);
                    }
                }
            };
        }

        /// <summary>
        /// The options of a random prize are bonuses themselves, edited with the same dialog; a
        /// random prize cannot be one of them.
        /// </summary>
        private RandomPrizeBonusSettingBean CreateRandomPrizeBean()
        {
            var bonusSettingsBean = new BonusSettingsBean();
            // Example: offered {FlatAmount, RandomPrize, OfflinePrize} gives options {FlatAmount,
            // OfflinePrize}, so a random prize never lists itself as an option.
            var optionTypes = offeredTypes.Where(type => !type.Equals(bonusSettingsData.BonusSettingTypes.RandomPrize)).ToList();
            var optionsLogic = new SingleBonusSettingsActionLogic(bonusSettingsBean, optionTypes, server);
            var bean = new RandomPrizeBonusSettingBean { BonusSettingsBean = bonusSettingsBean };
            // Reads bean.OnLoad when loading finishes, so the editor can hook it after this method
            // returns.
            optionsLogic.AfterLoadData = isLoaded => bean.OnLoad?.Invoke(isLoaded);
            // The options load only when the editor calls LoadOptions, with null passed to Call.
            bean.LoadOptions = () => optionsLogic.Call(null);
            return bean;
        }
    }
}
