/*
 * Lets an operator view and edit peer-to-peer referring bonus settings, either the common ones or
 * those of one player. The constructor builds a fixed, ordered list of promotion settings from the
 * enabled features, and one UI bean for each entry. Call shows the form and then loads the common
 * settings from the server. When a player is given, it goes on to load that player's settings.
 * Init lines up the loaded settings with the fixed list before passing them to the shared
 * collection logic. The form triggers Save and Reset through delegates on the bean, and results
 * come back through bean callbacks and OnSave.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Settings.ReferringSettings;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings
{
    /// <summary>
    /// Has two modes: playerId is null for the common settings and set for one player. That choice
    /// picks the service methods used to load and save.
    /// </summary>
    internal class PlayerReferringSettingsActionLogic
    {
        private readonly IServer server;
        private readonly PlayerReferringSettingsBean bean;
        private readonly BLBaseGUID playerId;

        /// <summary>
        /// Set on every successful first load. It is also the source of defaults for Reset in
        /// player mode.
        /// </summary>
        private BLPlayerReferringSettingsEditable commonReferringSettings;
        /// <summary>
        /// Set only in player mode, after the second load succeeds.
        /// </summary>
        private BLPlayerReferringSettingsEditable playerReferringSettings;

        private readonly PromotionSettingsCollectionActionLogic actionLogic;
        /// <summary>
        /// The template and order of promotion settings. Init uses it to match server data, and the
        /// form numbers its controls in the same order.
        /// </summary>
        private readonly IList<BLBaseP2PPromotionSetting> initialPromotionSettings;

        public PlayerReferringSettingsActionLogic(IServer server)
        {
            this.server = server;

            bean = new PlayerReferringSettingsBean();

            var constants = SessionDataCache.Instance[server].Constants;

            // Give-a-bonus is always the first entry. Deposit and comp-point entries follow only
            // when their features are enabled.
            initialPromotionSettings = new List<BLBaseP2PPromotionSetting>
            {
                new BLP2PGiveBonusPromotionSetting(constants.PromoTypes.P2PGiveABonus)
            };

            if (FeatureManager.Instance.HasFeature(new Feature(Registrators.FeatureKeys.DEPOSITS), server, null))
            {
                initialPromotionSettings.Add(new BLP2PAccumulativeDepositPromotionSetting(constants.PromoTypes.P2PAccumulativeDeposit));
            }
            // With comp points enabled, two entries share the earned-CP promo type. Init matches
            // each one to a different server entry of that type.
            if(FeatureManager.Instance.HasFeature(new Feature(Registrators.FeatureKeys.COMP_POINTS), server, null))
            {
                BLBaseGUID p2pEarnedCpPromoType = constants.PromoTypes.P2PEarnedCp;

                initialPromotionSettings.Add(new BLP2PEarnedCpPromotionSetting(p2pEarnedCpPromoType));
                initialPromotionSettings.Add(new BLP2PEarnedCpPromotionSetting(p2pEarnedCpPromoType));
            }

            int settingsCount = initialPromotionSettings.Count;

            // Holds one bean per template entry, in the same order, so both lists line up by
            // position.
            bean.PromotionSettings = new List<PromotionSettingBean>(settingsCount);

            foreach (var initialPromotionSetting in initialPromotionSettings)
            {
                var promotionSettingBean = new PromotionSettingBean
                {
                    Type = initialPromotionSetting.PromoType,
                    ReferredBonusesSettings = new BonusSettingsBean(),
                    ReferrerBonusesSettings = new BonusSettingsBean()
                };

                bean.PromotionSettings.Add(promotionSettingBean);
            }

            var bonusTypes = constants.BonusSettingTypes;

            bean.PromoTypes = constants.PromoTypes;

            // The bonus kinds the collection logic may offer for each promotion.
            var availableBonusTypes = new[]
            {
                bonusTypes.FlatAmount,
                bonusTypes.TicketToSettings,
                bonusTypes.TicketToTournament,
                bonusTypes.UpgradeCpLevel,
                bonusTypes.OfflinePrize,
                bonusTypes.IncludeToGroup,
                bonusTypes.ExcludeFromGroup,
                bonusTypes.RandomPrize
            };

            bean.Save = Save;
            bean.Reset = Reset;

            // The collection logic works on the same bean list the form reads. Its load callback
            // goes through AfterLoad to the form.
            actionLogic = new PromotionSettingsCollectionActionLogic(bean.PromotionSettings, availableBonusTypes, server);
            actionLogic.AfterLoadData = AfterLoad;
        }

        /// <summary>
        /// Runs the server-only constructor first. Setting playerId switches loading and saving to
        /// the per-player service calls.
        /// </summary>
        public PlayerReferringSettingsActionLogic(BLPlayer player)
            : this(player.Server)
        {
            playerId = player.Guid;

            bean.PlayerLogin = player.Account;
            bean.PlayerFullname = player.FullName;
        }

        public Action<bool> OnSave { get; set; }

        /// <summary>
        /// The form opens before any data arrives. Its Reset and Apply buttons stay disabled until
        /// the bean's load callback fires.
        /// </summary>
        public void Call(Control owner = null, Action onCancel = null)
        {
            bean.OnCancel = onCancel;

            var form = new PlayerReferringSettingsForm(bean);

            if (owner != null)
            {
                form.Show(owner);
            }
            else
            {
                form.Show();
            }
            
            SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_REFERRING_SETTINGS, server, typeof(BLPlayerReferringSettingsEditable), LoadingCompleted);   
        }

        /// <summary>
        /// On success, the common settings are always stored, even in player mode, so that Reset
        /// has defaults to copy. On failure nothing more happens here.
        /// </summary>
        private void LoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                commonReferringSettings = eventArgs.Objects.Cast<BLPlayerReferringSettingsEditable>().First();

                if (playerId != null)
                {
                    SimplifiedServiceCall.AsyncCall(MethodIdCM.GET_PLAYERS_REFERRING_SETTINGS, server, new object[] { TLConverter.PrepareGUIDList(playerId) }, typeof(BLPlayerReferringSettingsEditable), PlayerSettingsLoadingCompleted);
                }
                else
                {
                    Init(commonReferringSettings);
                }
            }
        }

        private void PlayerSettingsLoadingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            if (eventArgs.IsLoaded)
            {
                playerReferringSettings = eventArgs.Objects.Cast<BLPlayerReferringSettingsEditable>().First();
                Init(playerReferringSettings);
            }
        }

        /// <summary>
        /// Rebuilds PromotionSettings in template order. For example, with template [GiveBonus,
        /// Deposit, CP, CP] and server list [CP, GiveBonus], the result is [GiveBonus(server),
        /// Deposit(new), CP(server), CP(new)]. Server entries whose type is not in the template are
        /// dropped.
        /// </summary>
        private void Init(BLPlayerReferringSettingsEditable referringSettings)
        {
            bean.PayBonus = referringSettings.BonusEnabled;

            var sourcePromotionSettings = referringSettings.PromotionSettings.ToList();
            var resultSourcePromotionSettings = new List<BLBaseP2PPromotionSetting>(initialPromotionSettings.Count);

            foreach (var initialPromotionSetting in initialPromotionSettings)
            {
                var promotionSetting = sourcePromotionSettings.FirstOrDefault(sourcePromotionSetting => initialPromotionSetting.PromoType.Equals(sourcePromotionSetting.PromoType));

                if (promotionSetting != null)
                {
                    resultSourcePromotionSettings.Add(promotionSetting);
                    // Removing the matched entry makes a second template slot of the same type
                    // take the next server entry, not the same one again.
                    sourcePromotionSettings.Remove(promotionSetting);
                }
                else
                {
                    // Creates an empty setting of the same concrete type as the template entry, by
                    // calling its constructor with the promo type.
                    promotionSetting = (BLBaseP2PPromotionSetting) Activator.CreateInstance(initialPromotionSetting.GetType(), initialPromotionSetting.PromoType);
                    resultSourcePromotionSettings.Add(promotionSetting);
                }
            }

            referringSettings.PromotionSettings = resultSourcePromotionSettings;

            actionLogic.Call(referringSettings.PromotionSettings);
        }

        /// <summary>
        /// Calls the collection logic's Save first, then copies the pay-bonus flag from the bean
        /// into the target object.
        /// </summary>
        private void SaveSettings(BLPlayerReferringSettingsEditable referringSettings)
        {
            actionLogic.Save();
            referringSettings.BonusEnabled = bean.PayBonus;
        }

        private void AfterLoad(bool isLoaded)
        {
            bean.UpdateGUIAfterLoading?.Invoke(isLoaded);
        }

        /// <summary>
        /// Copies the common flag and promotion list into the player object and runs Init again.
        /// Nothing goes to the server until Save.
        /// </summary>
        private void Reset()
        {
            playerReferringSettings.BonusEnabled = commonReferringSettings.BonusEnabled;
            playerReferringSettings.PromotionSettings = new List<BLBaseP2PPromotionSetting>(commonReferringSettings.PromotionSettings);

            Init(playerReferringSettings);
        }

        /// <summary>
        /// The player save sends only the settings. The common save also sends the flag to delete
        /// every player's personal settings.
        /// </summary>
        private void Save()
        {
            if (playerId != null)
            {
                SaveSettings(playerReferringSettings);
                SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_PLAYERS_REFERRING_SETTINGS, server, new object[]{playerReferringSettings.CreateTransport()}, typeof(BLPlayerReferringSettings), SavingCompleted);
            }
            else
            {
                SaveSettings(commonReferringSettings);
                SimplifiedServiceCall.AsyncCall(MethodIdCM.SET_REFERRING_SETTINGS, server, new object[]{commonReferringSettings.CreateTransport(), bean.DeletePersonalSettingsForAllUsers}, typeof(BLReferringSettings), SavingCompleted);
            }
        }

        /// <summary>
        /// Notifies the external OnSave listener first, then the form. The form closes on success
        /// and enables its buttons again on failure.
        /// </summary>
        private void SavingCompleted(object sender, AsyncCallEventArgs eventArgs)
        {
            var isSaved = eventArgs.IsLoaded;
            OnSave?.Invoke(isSaved);
            bean.UpdateGUIAfterSaving?.Invoke(isSaved);
        }
    }
}
